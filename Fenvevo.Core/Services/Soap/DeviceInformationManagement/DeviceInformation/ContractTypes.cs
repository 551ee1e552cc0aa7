using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation
{
    // The device's device_information web-service call that 073's SoapCertificateController makes (whether the
    // device has a wireless LAN) and its types, written from their use (only the members called).

    public enum RESULT_CODE_TYPE
    {
        SUCCESS, FAILURE,
        // the results of the option-kit calls (080, DeviceInformationService.cs): OK is the success result under their name
        NOT_SUPPORTED, INTERNAL_ERROR,
        OK = SUCCESS,
    }

    public class WIRELESS_LAN_INFORMATION_ENTRY
    {
    }

    public class NETWORK_SETTING_INFORMATION_ENTRY
    {
        public WIRELESS_LAN_INFORMATION_ENTRY wireless_lan_information { get; set; }
    }

    public class UNIQUE_INFORMATION_ENTRY
    {
        public NETWORK_SETTING_INFORMATION_ENTRY network_setting_information { get; set; }
    }

    public class DEVICE_IDENTIFICATION_INFORMATION_ENTRY
    {
        public UNIQUE_INFORMATION_ENTRY unique_information { get; set; }
    }

    public class get_device_identification_informationRequest
    {
    }

    public class get_device_identification_informationResponse
    {
        public DEVICE_IDENTIFICATION_INFORMATION_ENTRY information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public partial interface IDeviceInformationService
    {
        string Url { get; set; }
        int Timeout { get; set; }
        USERTOKEN_ENTRY UserToken { get; set; }
        get_device_identification_informationResponse get_device_identification_information(get_device_identification_informationRequest request);
    }

    /// <summary>Client of the device's device_information web service (/ws/km-wsdl/information/device_information).</summary>
    public partial class DeviceInformationService : SoapClientService, IDeviceInformationService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/information/device_information";

        public DeviceInformationService() : base("http://127.0.0.1:9090/ws/km-wsdl/information/device_information")
        {
        }

        public USERTOKEN_ENTRY UserToken { get; set; }

        public get_device_identification_informationResponse get_device_identification_information(get_device_identification_informationRequest request)
        {
            SoapRequest soap = new SoapRequest(prefix, "get_device_identification_information", @namespace, UserToken == null ? null : UserToken.token);
            return (get_device_identification_informationResponse)Invoke(soap, typeof(get_device_identification_informationResponse));
        }
    }

    /// <summary>The firmware parts a version entry names (016's FirmwareVersionConvertor).</summary>
    public enum FONT_VERSION_TYPE
    {
        CONTROLLER, OPERATION, IU_ADDITIONAL_ROM, ENGINE,
    }

    /// <summary>One firmware part's version.</summary>
    public class VERSION_INFORMATION_ENTRY
    {
        public FONT_VERSION_TYPE type { get; set; }
        public string version { get; set; }
    }
}
