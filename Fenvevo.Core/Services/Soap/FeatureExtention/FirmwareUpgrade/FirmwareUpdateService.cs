using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade
{
    /// <summary>
    /// Client of the device's firmware_update web service, as 080's service factory builds it (its
    /// address and timeout); no caller in the build makes a call of it (021's client is not built).
    /// </summary>
    public interface IFirmwareUpdateService
    {
        string Url { get; set; }
        int Timeout { get; set; }
    }

    public class FirmwareUpdateService : SoapClientService, IFirmwareUpdateService
    {
        public FirmwareUpdateService() : base("http://127.0.0.1:9090/ws/km-wsdl/extension/firmware_update")
        {
        }
    }
}
