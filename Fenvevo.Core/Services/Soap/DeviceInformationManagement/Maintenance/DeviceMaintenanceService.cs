/*
 * Sends the device's maintenance operations as SOAP calls: registering the device with a
 * maintenance manager, and reading or writing its remote services settings. Each method starts a
 * request through Request, which attaches the current UserToken's token or none, and adds the
 * request's fields as named parameters. It then passes the request to the inherited Invoke along
 * with the response type and casts the result back. UserToken must be set before any call that
 * needs a login; Url and Timeout come from SoapClientService.
 */
using System.Xml.Serialization;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.Maintenance
{
    /// <summary>
    /// Client of the device's maintenance web service (/ws/km-wsdl/information/maintenance): the
    /// registration to a maintenance manager (081's DeviceRegistrationController) and the remote
    /// services settings (081's DeviceRemoteSettingsController), written from their callers. The
    /// login token goes in the SOAP header.
    /// </summary>
    public interface IDeviceMaintenanceService
    {
        string Url { get; set; }
        int Timeout { get; set; }
        USERTOKEN_ENTRY UserToken { get; set; }
        register_to_maintenance_managerResponse register_to_maintenance_manager(register_to_maintenance_managerRequest register_to_maintenance_managerRequest);
        get_remote_services_settingResponse get_remote_services_setting(get_remote_services_settingRequest get_remote_services_settingRequest);
        set_remote_services_settingResponse set_remote_services_setting(set_remote_services_settingRequest set_remote_services_settingRequest);
    }

    public class DeviceMaintenanceService : SoapClientService, IDeviceMaintenanceService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/information/maintenance";

        /// <summary>
        /// The base URL is only a starting default on the loopback address, and Url can replace it
        /// before a call.
        /// </summary>
        public DeviceMaintenanceService() : base("http://127.0.0.1:9090/ws/km-wsdl/information/maintenance")
        {
        }

        public USERTOKEN_ENTRY UserToken { get; set; }

        private SoapRequest Request(string operation)
        {
            // A null UserToken sends the request with a null token rather than failing, so a call
            // made before login still goes out.
            return new SoapRequest(prefix, operation, @namespace, UserToken == null ? null : UserToken.token);
        }

        public register_to_maintenance_managerResponse register_to_maintenance_manager(register_to_maintenance_managerRequest register_to_maintenance_managerRequest)
        {
            SoapRequest request = Request("register_to_maintenance_manager");
            request.addParam("device_description", register_to_maintenance_managerRequest.device_description);
            request.addParam("url", register_to_maintenance_managerRequest.url);
            // The credential goes as one nested parameter that holds the user name, password and
            // access code together.
            request.addParam("remote_maintenance_credential", register_to_maintenance_managerRequest.remote_maintenance_credential);
            return (register_to_maintenance_managerResponse)Invoke(request, typeof(register_to_maintenance_managerResponse));
        }

        public get_remote_services_settingResponse get_remote_services_setting(get_remote_services_settingRequest get_remote_services_settingRequest)
        {
            // The request argument is not read, because get_remote_services_settingRequest has no
            // members.
            return (get_remote_services_settingResponse)Invoke(Request("get_remote_services_setting"), typeof(get_remote_services_settingResponse));
        }

        public set_remote_services_settingResponse set_remote_services_setting(set_remote_services_settingRequest set_remote_services_settingRequest)
        {
            SoapRequest request = Request("set_remote_services_setting");
            // Each entry becomes its own setting parameter, giving the same repeated setting
            // elements that the get response reads. An empty array sends none, and a null array
            // throws NullReferenceException before anything is sent.
            foreach (REMOTE_SERVICES_SETTING_ENTRY setting in set_remote_services_settingRequest.setting)
                request.addParam("setting", setting);
            return (set_remote_services_settingResponse)Invoke(request, typeof(set_remote_services_settingResponse));
        }
    }

    public enum RESULT_CODE_TYPE
    {
        /// <summary>
        /// SUCCESS is 0, the value a new response's result holds until something sets it.
        /// </summary>
        SUCCESS,
        ALREADY_REGISTERED,
        INVALID_PARAMETER,
        FAILURE
    }

    public class REMOTE_MAINTENANCE_CREDENTIAL_ENTRY
    {
        public string user_name { get; set; }
        public string password { get; set; }
        public string access_code { get; set; }
    }

    public class register_to_maintenance_managerRequest
    {
        public string device_description { get; set; }
        public string url { get; set; }
        public REMOTE_MAINTENANCE_CREDENTIAL_ENTRY remote_maintenance_credential { get; set; }
    }

    public class register_to_maintenance_managerResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    /// <summary>One remote services setting by the name 081's settings objects give it, and its value.</summary>
    public class REMOTE_SERVICES_SETTING_ENTRY
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    public class get_remote_services_settingRequest { }

    public class get_remote_services_settingResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// XmlElement makes the array items appear as sibling setting elements, with no wrapping
        /// element around them.
        /// </summary>
        [XmlElement("setting")]
        public REMOTE_SERVICES_SETTING_ENTRY[] setting { get; set; }
    }

    public class set_remote_services_settingRequest
    {
        public REMOTE_SERVICES_SETTING_ENTRY[] setting { get; set; }
    }

    public class set_remote_services_settingResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }
}
