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
    public class PANEL_CONFIGURATION_ENTRY {
        public FUNCTION_KEY_SETTING_ENTRY function_key_setting { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_panel_configurationRequest {
        public PANEL_CONFIGURATION_ENTRY panel_configuration { get; set; }
    }
}
