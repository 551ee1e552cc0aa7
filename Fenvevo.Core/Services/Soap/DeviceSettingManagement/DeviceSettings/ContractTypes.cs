/*
 * Declares the request, response and setting types of the device_setting SOAP service, and the
 * client that sends them. A caller builds a get_network_settingRequest or
 * set_network_settingRequest that names one NETWORK_SETTING_ENTRY_TYPE. DeviceSettingService turns
 * it into a SoapRequest carrying the operation name, the parameters and the current user token.
 * The inherited Invoke then reads the reply into the matching response class.
 */
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings
{
    // The device's device_setting web-service calls and types that 073's SoapCertificateController calls
    // (the network settings: SCEP servers, HTTP proxy accounts, TCP/IP host name, eSCL, ThinPrint) and nothing
    // declares, written from their use (only the members called).

    public enum RESULT_CODE_TYPE
    {
        /// <summary>
        /// Two enums here are named RESULT_CODE_TYPE, and the PanelSettings one has different
        /// members, so a file importing both namespaces must qualify the name. SUCCESS is the first
        /// member, so it is the value of an unset result.
        /// </summary>
        SUCCESS, INVALID_ACCESS, COMMUNICATION_ERROR, FAILURE,
    }

    /// <summary>
    /// With XmlSerializer an enum is written and read by its member name, so renaming a member
    /// changes the XML. An unset ON_OFF_TYPE holds ON, its first member. The PanelSettings
    /// ON_OFF_TYPE differs: its first member is SETTING_OFF.
    /// </summary>
    public enum ON_OFF_TYPE
    {
        ON, OFF,
    }

    // the LDAP settings of 016's FaxServerExtAddressBook (the fax server's external address book)
    public enum LDAP_ENCRYPTION_TYPE
    {
        LDAP_ENCRYPTION_TYPE_OFF, LDAP_ENCRYPTION_TYPE_STARTTLS, LDAP_ENCRYPTION_TYPE_TLS,
    }

    public enum LDAP_DISPLAY_MODE_TYPE
    {
        LDAP_DISPLAY_MODE_TYPE_FIRSTNAME, LDAP_DISPLAY_MODE_TYPE_LASTNAME,
    }

    public enum LDAP_AUTHENTICATION_MODE_TYPE
    {
        LDAP_AUTHENTICATION_MODE_TYPE_SIMPLE, LDAP_AUTHENTICATION_MODE_TYPE_SASL, LDAP_AUTHENTICATION_MODE_TYPE_SASL_WITH_SIGN,
    }

    public enum NETWORK_SETTING_ENTRY_TYPE
    {
        /// <summary>
        /// get_network_setting sends this value as its only parameter. A new request left untouched
        /// asks for TCPIP_GENERAL, the first member.
        /// </summary>
        TCPIP_GENERAL, FAX_G3, HTTP_PROXY, SCEP, ESCL, THINPRINT,
    }

    public enum SERVICE_TYPE
    {
        SCEP_4, SCEP_5, SCEP_6, SCEP_7,
        // 044's Universal Print proxy account
        Universal_Print,
    }

    public enum REVOCATION_TYPE
    {
        ocsp, ocsp_crl,
        // the revocation checks 072's remote services window looks for in the allowed values (property 60394)
        ONE_STEP, THREE_STEP,
        // the CRL-capable checks 044's SOAP, XJMF over TLS, Jalrovik cloud, Universal Print and online
        // software update sections look for in their supported-revocation lists
        CRL, OCSP_OR_CRL, Delta_CRL, AUTO, LIST, CRL_ONLY, OCSP_THEN_CRL, FULL, DELTA,
    }

    public class PROXY_ACCOUNT_ENTRY
    {
        public SERVICE_TYPE service_type { get; set; }
        /// <summary>
        /// With XmlSerializer, a member followed by an XmlIgnore'd bool with the same name plus
        /// Specified is written only when that bool is true, and reading the element sets the bool.
        /// So service_type set to SCEP_4 is still left out unless service_typeSpecified is also set
        /// to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool service_typeSpecified { get; set; }
        public string user_name { get; set; }
        public string password { get; set; }
    }

    public class HTTP_PROXY_ENTRY
    {
        /// <summary>
        /// XmlElement on an array writes each account as its own proxy_account element directly
        /// under http_proxy, with no wrapping element; two accounts give two sibling proxy_account
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlElement("proxy_account")]
        public PROXY_ACCOUNT_ENTRY[] proxy_account { get; set; }
    }

    public class SCEP_SERVER_SETTING_ENTRY
    {
        public string server_address { get; set; }
        public string password { get; set; }
        public ON_OFF_TYPE server_certificate_verification { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool server_certificate_verificationSpecified { get; set; }
        public ON_OFF_TYPE device_certificate_verification { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool device_certificate_verificationSpecified { get; set; }
        /// <summary>
        /// timeout, auto_renewal_period and revocation_check_period are value types, so each is
        /// sent only when its Specified flag is set. A zero left unflagged is omitted rather than
        /// sent as 0.
        /// </summary>
        public int timeout { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool timeoutSpecified { get; set; }
        public ON_OFF_TYPE auto_renewal_mode { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool auto_renewal_modeSpecified { get; set; }
        public int auto_renewal_period { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool auto_renewal_periodSpecified { get; set; }
        public DEVICE_CERTIFICATION_TYPE certificate_verification_level { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool certificate_verification_levelSpecified { get; set; }
        public int revocation_check_period { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool revocation_check_periodSpecified { get; set; }
        public SCEP_REVOCATION_CHECK_TYPE revocation_check_mode { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool revocation_check_modeSpecified { get; set; }
    }

    public class SCEP_SETTING_ENTRY
    {
        /// <summary>
        /// Each certificate_N is a reference, and with XmlSerializer a null one is left out of the
        /// XML entirely.
        /// </summary>
        public SCEP_SERVER_SETTING_ENTRY certificate_2 { get; set; }
        public SCEP_SERVER_SETTING_ENTRY certificate_3 { get; set; }
        public SCEP_SERVER_SETTING_ENTRY certificate_4 { get; set; }
        public SCEP_SERVER_SETTING_ENTRY certificate_5 { get; set; }
    }

    public class TCPIP_GENERAL_ENTRY
    {
        public string host_name { get; set; }
    }

    public class ESCL_ENTRY
    {
    }

    public class NETWORK_SETTING_ENTRY
    {
        public TCPIP_GENERAL_ENTRY tcpip_general { get; set; }
        public HTTP_PROXY_ENTRY http_proxy { get; set; }
        public SCEP_SETTING_ENTRY scep { get; set; }
        public ESCL_ENTRY escl { get; set; }
    }

    public class get_network_settingRequest
    {
        public NETWORK_SETTING_ENTRY_TYPE type { get; set; }
    }

    public class get_network_settingResponse
    {
        public NETWORK_SETTING_ENTRY information { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class set_network_settingRequest
    {
        public NETWORK_SETTING_ENTRY_TYPE type { get; set; }
        public NETWORK_SETTING_ENTRY information { get; set; }
    }

    public class set_network_settingResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public interface IDeviceSettingService
    {
        string Url { get; set; }
        int Timeout { get; set; }
        USERTOKEN_ENTRY UserToken { get; set; }
        get_network_settingResponse get_network_setting(get_network_settingRequest request);
        set_network_settingResponse set_network_setting(set_network_settingRequest request);
    }

    /// <summary>Client of the device's device_setting web service (/ws/km-wsdl/setting/device_setting): the
    /// network settings of one type, read and written (a set of one type's section keeps the others).</summary>
    public class DeviceSettingService : SoapClientService, IDeviceSettingService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting";

        /// <summary>
        /// The base constructor gets the default service URL. The interface's Url and Timeout are
        /// the ones SoapClientService provides, since this class declares neither. UserToken starts
        /// as an empty entry, so Request finds it non-null.
        /// </summary>
        public DeviceSettingService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/device_setting")
        {
            UserToken = new USERTOKEN_ENTRY();
        }

        public USERTOKEN_ENTRY UserToken { get; set; }

        private SoapRequest Request(string operation)
        {
            // UserToken is read on every call, so a token assigned after construction goes out
            // with the next request. A null UserToken sends a null token instead of throwing.
            return new SoapRequest(prefix, operation, @namespace, UserToken == null ? null : UserToken.token);
        }

        public get_network_settingResponse get_network_setting(get_network_settingRequest request)
        {
            SoapRequest soap = Request("get_network_setting");
            soap.addParam("type", request.type);
            return (get_network_settingResponse)Invoke(soap, typeof(get_network_settingResponse));
        }

        public set_network_settingResponse set_network_setting(set_network_settingRequest request)
        {
            SoapRequest soap = Request("set_network_setting");
            soap.addParam("type", request.type);
            soap.addParam("information", request.information);
            return (set_network_settingResponse)Invoke(soap, typeof(set_network_settingResponse));
        }
    }
}
