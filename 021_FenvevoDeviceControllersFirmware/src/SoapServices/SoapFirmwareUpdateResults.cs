using Fenvevo.Device.Controllers.FirmwareController.SoapServices.FirmwareUpdate;

namespace Fenvevo.Device.Controllers.FirmwareController.SoapServices
{
    /// <summary>Answer to start_firmware_update: the request's id and result.</summary>
    public class FirmwareUpdateResult
    {
        public int Id { get; set; }

        public RESULT_CODE_TYPE Result { get; set; }
    }

    /// <summary>Answer to get_download_status.</summary>
    public class DownloadStatusResult
    {
        public RESULT_CODE_TYPE Result { get; set; }

        public STATUS_TYPE Status { get; set; }
    }
}
