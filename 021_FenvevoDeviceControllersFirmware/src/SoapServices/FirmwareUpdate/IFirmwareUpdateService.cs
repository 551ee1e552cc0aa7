namespace Fenvevo.Device.Controllers.FirmwareController.SoapServices.FirmwareUpdate
{
    using Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization;

    /// <summary>
    /// The device's firmware_update web service as SoapFirmwareUpdateCommunicator calls it;
    /// FirmwareUpdateService implements it.
    /// </summary>
    public interface IFirmwareUpdateService
    {
        USERTOKEN_ENTRY UserToken { get; set; }

        string Url { get; set; }

        int Timeout { get; set; }

        start_firmware_updateResponse start_firmware_update(start_firmware_updateRequest start_firmware_updateRequest);

        get_download_statusResponse get_download_status(get_download_statusRequest get_download_statusRequest);
    }

    /// <summary>Result codes of the firmware_update service.</summary>
    public enum RESULT_CODE_TYPE
    {
        SUCCESS,
        INTERNAL_ERROR,
        HDD_WRITE_ERROR
    }

    /// <summary>Download status of the firmware_update service.</summary>
    public enum STATUS_TYPE
    {
        PREPARATION,
        COMPLETE_PREPARATION
    }
}
