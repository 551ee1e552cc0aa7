using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement
{
    /// <summary>
    /// Client of the device's certificate_management web service, as 080's service factory builds
    /// it (its address and timeout); no caller makes a call of it.
    /// </summary>
    public interface ICertificateManagementService
    {
        string Url { get; set; }
        int Timeout { get; set; }
    }

    public class CertificateManagementService : SoapClientService, ICertificateManagementService
    {
        public CertificateManagementService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/certificate_management")
        {
        }
    }
}
