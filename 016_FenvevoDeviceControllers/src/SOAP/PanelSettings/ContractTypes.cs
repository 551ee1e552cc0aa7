// The PanelSettings contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them).
namespace Fenvevo.Device.Controllers.SOAP.PanelSettings {

    [System.SerializableAttribute()]
    public class FUNCTION_KEY_SETTING_ENTRY {
        public ON_OFF_TYPE fax { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class HOME_MENU_UTILITY_AREA_ITEM_ENTRY {
        public HOME_MENU_UTILITY_ITEM_TYPE item_type { get; set; }
    }

    [System.SerializableAttribute()]
    public class ONE_TOUCH_KEY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class PANEL_CONFIGURATION_ENTRY {
        public FUNCTION_KEY_SETTING_ENTRY function_key_setting { get; set; }
    }

    [System.SerializableAttribute()]
    public enum RESULT_CODE_TYPE {
        SUCCESS,
        OUT_OF_LOGIN_SESSION_ERROR,
        INTERNAL_ERROR,
        INVALID_PASSWORD_OR_USERID_ERROR,
        INVALID_USERID_ERROR,
        INVALID_PASSWORD_ERROR,
        INVALID_AUTHENTICATION_TYPE_ERROR,
        INVALID_TOKEN_ERROR,
        DOMAIN_NAME_ERROR,
        KERBEROS_SKEW_ERROR,
        NOT_SUPPORTED_ERROR,
        ACCOUNT_LOCKOUT_ERROR,
        DEEP_SLEEP_NOW_ERROR,
        PASSWORD_POLICY_ERROR,
        PASSWORD_EXPIRED_ERROR,
    }

    [System.SerializableAttribute()]
    public class add_one_touch_keyResponse {
    }

    [System.SerializableAttribute()]
    public class delete_one_touch_keyResponse {
    }

    [System.SerializableAttribute()]
    public class get_one_touch_key_countResponse {
    }

    [System.SerializableAttribute()]
    public class get_panel_configurationResponse {
    }

    [System.SerializableAttribute()]
    public class get_service_informationResponse {
    }

    [System.SerializableAttribute()]
    public class search_one_touch_key_by_idResponse {
    }

    [System.SerializableAttribute()]
    public class set_panel_configurationRequest {
        public PANEL_CONFIGURATION_ENTRY panel_configuration { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_panel_configurationResponse {
    }

    [System.SerializableAttribute()]
    public class update_one_touch_keyResponse {
    }
}
