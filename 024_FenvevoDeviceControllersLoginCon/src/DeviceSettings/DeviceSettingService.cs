/*
 * Sends the get_network_setting operation of the device_setting SOAP service to an endpoint on the
 * same host, with one setting entry type and the caller's token, and reads back only a result
 * code. Inside this namespace the enums declared here take precedence over the same-named ones
 * imported from the authentication namespace. RESULT_CODE_TYPE is not declared here and comes from
 * that import.
 */
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.LoginController.AuthenticationAuthorizationService;

namespace Fenvevo.Device.Controllers.LoginController.DeviceSettings
{
    // The part of the device_setting web service that the login controller calls (get_network_setting,
    // to see whether a login token may read settings), with the contract types it needs.

    public enum ON_OFF_TYPE
    {
        OFF,
        ON
    }

    public enum IPSEC_IKE_AUTHENTICATION_TYPE
    {
        PRE_SHARED_KEY,
        CERTIFICATE
    }

    public enum NETWORK_SETTING_ENTRY_TYPE
    {
        TCPIP_GENERAL,
        WSD_PRINT,
        HTTP_PROXY,
        SCEP,
        THINPRINT,
        FAX_G3,
        ESCL
    }

    public class get_network_settingRequest
    {
        public NETWORK_SETTING_ENTRY_TYPE type { get; set; }
    }

    public class get_network_settingResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class DeviceSettingService : SoapClientService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting";

        /// <summary>
        /// The address is fixed to loopback port 9090, so the service must listen on the same
        /// machine.
        /// </summary>
        public DeviceSettingService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/device_setting")
        {
        }

        public USERTOKEN_ENTRY UserToken { get; set; }

        public get_network_settingResponse get_network_setting(get_network_settingRequest get_network_settingRequest)
        {
            // A null UserToken is sent as a null token instead of throwing.
            SoapRequest request = new SoapRequest(prefix, "get_network_setting", @namespace, UserToken == null ? null : UserToken.token);
            request.addParam(prefix, @namespace, "type", get_network_settingRequest.type);
            return (get_network_settingResponse)this.Invoke(request, typeof(get_network_settingResponse));
        }
    }
}
