namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation
{
    // The types of the device_information call that 073's SoapCertificateController makes (whether the device
    // has a wireless LAN), written from their use (only the members called); the client is DeviceInformationService.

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
}
