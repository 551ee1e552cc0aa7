// The AuthenticationAuthorizationSetting contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them). JOB_AUTHORIZATION_ENTRY is References.cs's;
// the service's interface is what its proxy implements, the requests have the members the proxy sends,
// the responses of the calls whose types the folder lacks are empty (no caller reads them) but for
// the result of set_authentication_authorization_configuration, which the settings controller reads.
namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting {

    /// <summary>
    /// ADMINISTRATOR is member 0, so an ACCESS_LEVEL_TYPE field that is never assigned holds
    /// ADMINISTRATOR, not USER. Set it explicitly when building entries field by field.
    /// </summary>
    [System.SerializableAttribute()]
    public enum ACCESS_LEVEL_TYPE {
        ADMINISTRATOR,
        USER,
    }

    /// <summary>
    /// LOCAL_AUTHENTICATION is 0 and therefore the default, so an unassigned mode reads as local
    /// authentication rather than OFF.
    /// </summary>
    [System.SerializableAttribute()]
    public enum AUTHENTICATION_MODE_TYPE {
        LOCAL_AUTHENTICATION,
        NETWORK_AUTHENTICATION,
        OFF,
    }

    // No caller names a value of ICON_TYPE, IC_CARD_LOGIN_METHOD_TYPE or ACCOUNT_LOCK_USER_TYPE (their
    // fields go out only when Specified), but XmlSerializer reflects no enum without members: each
    // has the plainest value list the stand-in device keeps.
    [System.SerializableAttribute()]
    public enum ICON_TYPE {
        ICON_1,
        ICON_2,
    }

    /// <summary>
    /// A separate type from DeviceSettings.ON_OFF_TYPE despite the same names. A value of one can't
    /// be assigned to the other without a cast; the cast keeps the meaning because both have OFF at
    /// 0 and ON at 1.
    /// </summary>
    [System.SerializableAttribute()]
    public enum ON_OFF_TYPE {
        OFF,
        ON,
    }

    /// <summary>The calls of the authentication_authorization_setting service.</summary>
    public interface IAuthenticationAuthorizationSettingService {
        /// <summary>
        /// The token every call of this interface relies on. No method takes one, so it is set on
        /// the implementing object before calling.
        /// </summary>
        Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY UserToken { get; set; }
        get_service_informationResponse get_service_information(get_service_informationRequest get_service_informationRequest);
        get_authentication_authorization_configurationResponse get_authentication_authorization_configuration(get_authentication_authorization_configurationRequest get_authentication_authorization_configurationRequest);
        set_authentication_authorization_configurationResponse set_authentication_authorization_configuration(set_authentication_authorization_configurationRequest set_authentication_authorization_configurationRequest);
        /// <summary>
        /// The add, update and delete calls take bare arrays instead of a request object. Group
        /// entries are deleted by uint ids, matching the uint group_id of the group search, while
        /// simple-login entries are deleted by int ids.
        /// </summary>
        add_group_authorization_informationResponse add_group_authorization_information(GROUP_AUTHORIZATION_PROPERTY_ENTRY[] add_group_authorization_informationRequest);
        update_group_authorization_informationResponse update_group_authorization_information(GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY[] update_group_authorization_informationRequest);
        delete_group_authorization_informationResponse delete_group_authorization_information(uint[] delete_group_authorization_informationRequest);
        search_group_authorization_information_by_group_idResponse search_group_authorization_information_by_group_id(search_group_authorization_information_by_group_idRequest search_group_authorization_information_by_group_idRequest);
        get_group_authorization_information_countResponse get_group_authorization_information_count(get_group_authorization_information_countRequest get_group_authorization_information_countRequest);
        /// <summary>
        /// create_..._enumeration sends a count in number, while the list and destroy requests
        /// carry only an int enumeration. Group and simple-login entries are each paged through
        /// that same create, list, destroy sequence of calls.
        /// </summary>
        create_group_authorization_information_enumerationResponse create_group_authorization_information_enumeration(create_group_authorization_information_enumerationRequest create_group_authorization_information_enumerationRequest);
        get_group_authorization_information_listResponse get_group_authorization_information_list(get_group_authorization_information_listRequest get_group_authorization_information_listRequest);
        destroy_group_authorization_information_enumerationResponse destroy_group_authorization_information_enumeration(destroy_group_authorization_information_enumerationRequest destroy_group_authorization_information_enumerationRequest);
        add_simple_login_informationResponse add_simple_login_information(SIMPLE_LOGIN_INFORMATION_ENTRY[] add_simple_login_informationRequest);
        update_simple_login_informationResponse update_simple_login_information(SIMPLE_LOGIN_INFORMATION_ENTRY[] update_simple_login_informationRequest);
        delete_simple_login_informationResponse delete_simple_login_information(int[] delete_simple_login_informationRequest);
        search_simple_login_information_by_idResponse search_simple_login_information_by_id(search_simple_login_information_by_idRequest search_simple_login_information_by_idRequest);
        get_simple_login_information_countResponse get_simple_login_information_count(get_simple_login_information_countRequest get_simple_login_information_countRequest);
        create_simple_login_information_enumerationResponse create_simple_login_information_enumeration(create_simple_login_information_enumerationRequest create_simple_login_information_enumerationRequest);
        get_simple_login_information_listResponse get_simple_login_information_list(get_simple_login_information_listRequest get_simple_login_information_listRequest);
        destroy_simple_login_information_enumerationResponse destroy_simple_login_information_enumeration(destroy_simple_login_information_enumerationRequest destroy_simple_login_information_enumerationRequest);
    }

    /// <summary>
    /// PERMIT is 0, so an unset permission reads as permitted.
    /// </summary>
    [System.SerializableAttribute()]
    public enum PERMIT_PROHIBIT_TYPE {
        PERMIT,
        PROHIBIT,
    }

    [System.SerializableAttribute()]
    public enum PASSWORD_RANDOMNESS_TYPE {
        NO_LIMITATION,
        ONE_LETTER_OR_HIGHER,
    }

    /// <summary>
    /// NO_LIMITATION is 0 here and in the duplex and EcoPrint lists below, so an unset restriction
    /// of any of the three reads as no limitation.
    /// </summary>
    [System.SerializableAttribute()]
    public enum COMBINE_PERMIT_PROHIBIT_TYPE {
        NO_LIMITATION,
        ONLY_USE_2_IN_1_AND_4_IN_1,
        ONLY_USE_4_IN_1,
    }

    [System.SerializableAttribute()]
    public enum DUPLEX_PERMIT_PROHIBIT_TYPE {
        NO_LIMITATION,
        ONLY_USE_DUPLEX,
    }

    [System.SerializableAttribute()]
    public enum ECOPRINT_PERMIT_PROHIBIT_TYPE {
        NO_LIMITATION,
        ONLY_USE_ECOPRINT,
    }

    /// <summary>
    /// Same names and order as DeviceSettings.LDAP_ENCRYPTION_TYPE but a distinct type. OFF is 0 in
    /// both, so an int cast between them keeps the meaning; an unset field reads as OFF.
    /// </summary>
    [System.SerializableAttribute()]
    public enum LDAP_ENCRYPTION_TYPE {
        OFF,
        LDAP_OVER_SSL,
        LDAP_V3_TLS,
    }

    [System.SerializableAttribute()]
    public enum LDAP_AUTHENTICATION_MODE_TYPE {
        NORMAL,
        SASL,
    }

    /// <summary>
    /// NTLM is 0, so an unset server type reads as NTLM.
    /// </summary>
    [System.SerializableAttribute()]
    public enum NETWORK_AUTHENTICATION_SERVER_TYPE {
        NTLM,
        KERBEROS,
    }

    [System.SerializableAttribute()]
    public enum IC_CARD_LOGIN_METHOD_TYPE {
        OFF,
        ON,
    }

    [System.SerializableAttribute()]
    /// <summary>Which part of AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY a set request carries.</summary>
    public enum AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE {
        USER_AUTHENTICATION_SETTING,
        NETWORK_USER_PROPERTY_SETTING,
        GROUP_AUTHORIZATION_SETTING,
        SIMPLE_LOGIN_SETTING,
        EACH_FUNCTION_LOGIN_SETTING,
    }

    /// <summary>
    /// With one member, ALL_USERS is the only value this field can hold or be read as; any other
    /// text in a reply makes deserialization of the response throw.
    /// </summary>
    [System.SerializableAttribute()]
    public enum ACCOUNT_LOCK_USER_TYPE {
        ALL_USERS,
    }

    [System.SerializableAttribute()]
    public class set_authentication_authorization_configurationRequest {
        /// <summary>
        /// information is a reference that is left out of the request while null. type is a value
        /// with no Specified flag and is always written, so the request can name a part and still
        /// send no entry when information was not filled in.
        /// </summary>
        public AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY information { get; set; }
        public AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class set_authentication_authorization_configurationResponse {
        // read by KmwsDeviceController.SetSection, as every set answer's result
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class add_group_authorization_informationResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class update_group_authorization_informationResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class delete_group_authorization_informationResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class add_simple_login_informationResponse {
    }

    [System.SerializableAttribute()]
    public class search_group_authorization_information_by_group_idRequest {
        /// <summary>
        /// uint admits no negatives. An unchecked cast from an int id wraps, turning -1 into
        /// 4294967295, so convert group ids with that in mind.
        /// </summary>
        public uint group_id { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class search_group_authorization_information_by_group_idResponse {
    }

    /// <summary>
    /// No members: the request serializes as an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    public class get_group_authorization_information_countRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class get_group_authorization_information_countResponse {
    }

    [System.SerializableAttribute()]
    public class create_group_authorization_information_enumerationRequest {
        /// <summary>
        /// An int always written, 0 when never assigned.
        /// </summary>
        public int number { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class create_group_authorization_information_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class get_group_authorization_information_listRequest {
        /// <summary>
        /// The int handle of the group enumeration, always written; the destroy request below
        /// carries the same single field.
        /// </summary>
        public int enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class get_group_authorization_information_listResponse {
    }

    [System.SerializableAttribute()]
    public class destroy_group_authorization_information_enumerationRequest {
        public int enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class destroy_group_authorization_information_enumerationResponse {
    }
}
