// The PanelSettings contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them). ONE_TOUCH_KEY_ENTRY is the one
// the build holds in Fenvevo.Core (its address an entry of id and type), named by alias where used.
namespace Fenvevo.Device.Controllers.SOAP.PanelSettings {

    /// <summary>
    /// XmlSerializer ignores SerializableAttribute and works from the public read-write properties.
    /// It uses each property name as the element name, so renaming a property here changes the XML
    /// sent to the device and the XML expected back. The same holds for every type below.
    /// </summary>
    [System.SerializableAttribute()]
    public class FUNCTION_KEY_SETTING_ENTRY {
        /// <summary>
        /// faxSpecified follows the XmlSerializer's member-plus-Specified convention, so fax is
        /// written only while that flag is true. Setting fax without setting the flag gives an
        /// entry that serializes with no fax element.
        /// </summary>
        public ON_OFF_TYPE fax { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer still treats it as fax's
        /// presence flag and sets it to true when a fax element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class HOME_MENU_UTILITY_AREA_ITEM_ENTRY {
        /// <summary>
        /// item_type has no Specified partner, so it is always written. An entry built without
        /// setting it carries the enum's zero value.
        /// </summary>
        public HOME_MENU_UTILITY_ITEM_TYPE item_type { get; set; }
    }

    [System.SerializableAttribute()]
    public class PANEL_CONFIGURATION_ENTRY {
        /// <summary>
        /// A null function_key_setting is left out of the XML rather than sent as an empty element,
        /// because XmlSerializer skips null reference members by default.
        /// </summary>
        public FUNCTION_KEY_SETTING_ENTRY function_key_setting { get; set; }
        /// <summary>
        /// default_address_book is written only when default_address_bookSpecified is true. Left at
        /// MACHINE_ADDRESS_BOOK, the enum's zero value, with the flag false, it does not appear in
        /// the request at all.
        /// </summary>
        public DEFAULT_ADDRESS_BOOK_TYPE default_address_book { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_address_bookSpecified { get; set; }
        /// <summary>
        /// Each address-book field has its own flag. A request can therefore send ADDRESS_BOOK_3
        /// with its flag true while leaving default_address_book out entirely.
        /// </summary>
        public DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE default_external_address_book { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_external_address_bookSpecified { get; set; }
    }

    /// <summary>
    /// No member has an explicit value, so the members number from 0 in declaration order and
    /// SUCCESS is 0. That makes SUCCESS the default of every result property below, and a response
    /// with no result element deserializes as SUCCESS. The XML carries member names, so reordering
    /// changes only the numbers.
    /// </summary>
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
        // the panel_setting service's own results (as its one-touch-key calls answer): success, last page, busy
        RESULT_OK,
        RESULT_OK_LAST,
        RESULT_BUSY,
    }

    [System.SerializableAttribute()]
    public class add_one_touch_keyResponse {
        /// <summary>
        /// When the device sends no result element, this holds SUCCESS, which is a different member
        /// from RESULT_OK. A test against RESULT_OK does not match it.
        /// </summary>
        public RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    public class delete_one_touch_keyResponse {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_one_touch_key_countResponse {
        public RESULT_CODE_TYPE result { get; set; }
        /// <summary>
        /// count has no Specified flag, so an absent element leaves 0, which cannot be told apart
        /// from a device reporting 0.
        /// </summary>
        public int count { get; set; }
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
        /// <summary>
        /// This is the only request shown that carries a PANEL_CONFIGURATION_ENTRY; a null value
        /// leaves the element out.
        /// </summary>
        public PANEL_CONFIGURATION_ENTRY panel_configuration { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_panel_configurationResponse {
    }

    [System.SerializableAttribute()]
    public class update_one_touch_keyResponse {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    public enum ADDRESS_SELECT_MODE_TYPE {
    }

    [System.SerializableAttribute()]
    public enum ADJUST_LEVEL_TYPE {
    }

    [System.SerializableAttribute()]
    public enum BACK_BORDER_ERASE_TYPE {
    }

    [System.SerializableAttribute()]
    public enum BINDING_TYPE {
    }

    [System.SerializableAttribute()]
    public enum BLANK_PAGE_DETECTIVE_LEVEL_TYPE {
    }

    [System.SerializableAttribute()]
    public class BORDER_ERASE_INDIVIDUAL_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum BORDER_ERASE_MODE_TYPE {
    }

    /// <summary>
    /// The members are numbered 0 to 8 in order, BLACK_AND_WHITE being 0 and MIXED 8. XmlSerializer
    /// writes and parses member names, so a name in the XML that is not listed here makes
    /// deserialization throw.
    /// </summary>
    [System.SerializableAttribute()]
    public enum COLOR_MODE_TYPE {
        BLACK_AND_WHITE,
        GRAYSCALE,
        FULL_COLOR,
        ONE_WAY_COLOR,
        TWO_WAY_COLOR,
        AUTO_COLOR,
        AUTO_COLOR_GRAYSCALE,
        AUTO_COLOR_BLACK_AND_WHITE,
        MIXED,
    }

    [System.SerializableAttribute()]
    public enum CONTINUOUS_SCAN_MODE_TYPE {
    }

    /// <summary>
    /// MACHINE_ADDRESS_BOOK is 0, the value an unset default_address_book holds.
    /// </summary>
    [System.SerializableAttribute()]
    public enum DEFAULT_ADDRESS_BOOK_TYPE {
        MACHINE_ADDRESS_BOOK,
        EXTERNAL_ADDRESS_BOOK,
    }

    [System.SerializableAttribute()]
    public enum DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE {
        /// <summary>
        /// ADDRESS_BOOK_1 is 0 and ADDRESS_BOOK_4 is 3, so each suffix is one more than the numeric
        /// value.
        /// </summary>
        ADDRESS_BOOK_1,
        ADDRESS_BOOK_2,
        ADDRESS_BOOK_3,
        ADDRESS_BOOK_4,
    }

    [System.SerializableAttribute()]
    public enum DIGITAL_NOTE_CHANGE_PRIORITY_TYPE {
        /// <summary>
        /// TOP is 0. Since mode has no Specified flag, a change_priority_digital_noteRequest whose
        /// mode is never set sends TOP.
        /// </summary>
        TOP,
        LOW,
    }

    [System.SerializableAttribute()]
    public class DIGITAL_NOTE_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum DUPLEX_MODE_TYPE {
        /// <summary>
        /// SIMPLEX is 0, DUPLEX 1 and BOOK 2; SIMPLEX is what an unset field of this type holds.
        /// </summary>
        SIMPLEX,
        DUPLEX,
        BOOK,
    }

    [System.SerializableAttribute()]
    public enum FILE_SEPARATION_TYPE {
    }

    [System.SerializableAttribute()]
    public class OCR_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum PANEL_QUICK_SETUP_KEY_TYPE {
    }

    [System.SerializableAttribute()]
    public enum PAPER_DIRECTION_TYPE {
    }

    [System.SerializableAttribute()]
    public enum SHARPNESS_MODE_TYPE {
    }

    [System.SerializableAttribute()]
    public class WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY {
        /// <summary>
        /// id has no Specified flag and is always written, as 0 when unset. A null password is left
        /// out of the XML.
        /// </summary>
        public int id { get; set; }
        public string password { get; set; }
    }

    [System.SerializableAttribute()]
    public class WORKFLOW_UPDATE_INFORMATION_ENTRY {
        /// <summary>
        /// A null identification is omitted.
        /// </summary>
        public WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification { get; set; }
        /// <summary>
        /// Because the property is typed object, XmlSerializer writes the runtime type as xsi:type.
        /// The value must be a primitive or a type the serializer knows, otherwise serialization
        /// throws.
        /// </summary>
        public object information { get; set; }
    }

    [System.SerializableAttribute()]
    public enum ZOOM_TYPE {
    }

    [System.SerializableAttribute()]
    public class add_digital_noteResponse {
    }

    [System.SerializableAttribute()]
    public class add_panel_programRequest {
        /// <summary>
        /// information is typed object like WORKFLOW_UPDATE_INFORMATION_ENTRY.information, so the
        /// same rule on its runtime type applies.
        /// </summary>
        public object information { get; set; }
    }

    [System.SerializableAttribute()]
    public class add_panel_programResponse {
    }

    [System.SerializableAttribute()]
    public class add_workflow_informationRequest {
        public object workflow_information { get; set; }
    }

    [System.SerializableAttribute()]
    public class add_workflow_informationResponse {
    }

    [System.SerializableAttribute()]
    public class change_priority_digital_noteRequest {
        public int id { get; set; }
        public DIGITAL_NOTE_CHANGE_PRIORITY_TYPE mode { get; set; }
    }

    [System.SerializableAttribute()]
    public class change_priority_digital_noteResponse {
    }

    [System.SerializableAttribute()]
    public class create_digital_note_enumerationRequest {
        /// <summary>
        /// number is always written, as 0 when nothing is set. The same shape is used by the panel
        /// program and workflow information create requests.
        /// </summary>
        public int number { get; set; }
    }

    [System.SerializableAttribute()]
    public class create_digital_note_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class create_panel_program_enumerationRequest {
        public int number { get; set; }
    }

    [System.SerializableAttribute()]
    public class create_panel_program_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class create_workflow_information_enumerationRequest {
        public int number { get; set; }
    }

    [System.SerializableAttribute()]
    public class create_workflow_information_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class delete_all_workflow_informationRequest {
    }

    [System.SerializableAttribute()]
    public class delete_all_workflow_informationResponse {
    }

    [System.SerializableAttribute()]
    public class delete_digital_noteResponse {
    }

    [System.SerializableAttribute()]
    public class delete_panel_programResponse {
    }

    [System.SerializableAttribute()]
    public class delete_workflow_informationResponse {
    }

    [System.SerializableAttribute()]
    public class destroy_digital_note_enumerationRequest {
        /// <summary>
        /// enumeration has the same type and name as the enumeration member of
        /// get_digital_note_listRequest. A null value leaves the element out.
        /// </summary>
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class destroy_digital_note_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class destroy_panel_program_enumerationRequest {
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class destroy_panel_program_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class destroy_workflow_information_enumerationRequest {
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class destroy_workflow_information_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class get_detail_workflow_informationResponse {
    }

    [System.SerializableAttribute()]
    public class get_digital_note_countRequest {
    }

    [System.SerializableAttribute()]
    public class get_digital_note_countResponse {
    }

    [System.SerializableAttribute()]
    public class get_digital_note_listRequest {
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_digital_note_listResponse {
    }

    [System.SerializableAttribute()]
    public class get_job_default_configurationRequest {
    }

    [System.SerializableAttribute()]
    public class get_job_default_configurationResponse {
    }

    [System.SerializableAttribute()]
    public class get_one_touch_key_countRequest {
    }

    [System.SerializableAttribute()]
    public class get_panel_configurationRequest {
    }

    [System.SerializableAttribute()]
    public class get_panel_function_key_assign_itemRequest {
    }

    [System.SerializableAttribute()]
    public class get_panel_function_key_assign_itemResponse {
    }

    [System.SerializableAttribute()]
    public class get_panel_function_key_assign_item_capabilityRequest {
    }

    [System.SerializableAttribute()]
    public class get_panel_function_key_assign_item_capabilityResponse {
    }

    [System.SerializableAttribute()]
    public class get_panel_home_menu_itemRequest {
    }

    [System.SerializableAttribute()]
    public class get_panel_home_menu_itemResponse {
    }

    [System.SerializableAttribute()]
    public class get_panel_home_menu_item_capabilityRequest {
    }

    [System.SerializableAttribute()]
    public class get_panel_home_menu_item_capabilityResponse {
    }

    [System.SerializableAttribute()]
    public class get_panel_program_countRequest {
    }

    [System.SerializableAttribute()]
    public class get_panel_program_countResponse {
    }

    [System.SerializableAttribute()]
    public class get_panel_program_listRequest {
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_panel_program_listResponse {
    }

    [System.SerializableAttribute()]
    public class get_panel_quick_setup_registrationRequest {
        public PANEL_QUICK_SETUP_KEY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_panel_quick_setup_registrationResponse {
    }

    [System.SerializableAttribute()]
    public class get_panel_shortcut_settingRequest {
        /// <summary>
        /// type is object here, whereas the quick-setup requests use PANEL_QUICK_SETUP_KEY_TYPE, so
        /// it is written with an xsi:type.
        /// </summary>
        public object type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_panel_shortcut_settingResponse {
    }

    [System.SerializableAttribute()]
    public class get_service_informationRequest {
    }

    [System.SerializableAttribute()]
    public class get_workflow_information_countRequest {
    }

    [System.SerializableAttribute()]
    public class get_workflow_information_countResponse {
    }

    [System.SerializableAttribute()]
    public class get_workflow_information_listRequest {
        public string enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_workflow_information_listResponse {
    }

    [System.SerializableAttribute()]
    public class search_digital_note_by_idRequest {
        /// <summary>
        /// The search-by-id requests carry a plain int with no Specified flag, so the id is always
        /// sent.
        /// </summary>
        public int id { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_digital_note_by_idResponse {
    }

    [System.SerializableAttribute()]
    public class search_one_touch_key_by_idRequest {
        public int id { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_panel_program_by_idRequest {
        public int id { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_panel_program_by_idResponse {
    }

    [System.SerializableAttribute()]
    public class search_workflow_information_by_idRequest {
        /// <summary>
        /// The id search uses workflow_id and the name search uses workflow_name. A null
        /// workflow_name omits the element.
        /// </summary>
        public int workflow_id { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_workflow_information_by_idResponse {
    }

    [System.SerializableAttribute()]
    public class search_workflow_information_by_nameRequest {
        public string workflow_name { get; set; }
    }

    [System.SerializableAttribute()]
    public class search_workflow_information_by_nameResponse {
    }

    [System.SerializableAttribute()]
    public class set_panel_function_key_assign_itemRequest {
        public object information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_panel_function_key_assign_itemResponse {
    }

    [System.SerializableAttribute()]
    public class set_panel_home_menu_itemRequest {
        public object information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_panel_home_menu_itemResponse {
    }

    [System.SerializableAttribute()]
    public class set_panel_quick_setup_registrationRequest {
        public PANEL_QUICK_SETUP_KEY_TYPE type { get; set; }
        public object information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_panel_quick_setup_registrationResponse {
    }

    [System.SerializableAttribute()]
    public class set_panel_shortcut_settingRequest {
        public object type { get; set; }
        /// <summary>
        /// machine_code is written only when it is non-null. type and information are object-typed
        /// and carry xsi:type.
        /// </summary>
        public string machine_code { get; set; }
        public object information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_panel_shortcut_settingResponse {
    }

    [System.SerializableAttribute()]
    public class update_digital_noteResponse {
    }

    [System.SerializableAttribute()]
    public class update_panel_programRequest {
        public object information { get; set; }
    }

    [System.SerializableAttribute()]
    public class update_panel_programResponse {
    }

    [System.SerializableAttribute()]
    public class update_workflow_informationResponse {
    }

    [System.SerializableAttribute()]
    public class FUNCTION_KEY_ASSIGN_ITEM_ENTRY {
        /// <summary>
        /// Unlike the home-menu main item entry, program_id here has no Specified flag, so 0 is
        /// sent when no program is set. application_id is omitted when null.
        /// </summary>
        public FUNCTION_KEY_ASSIGN_ITEM_TYPE item_type { get; set; }
        public int program_id { get; set; }
        public string application_id { get; set; }
    }

    [System.SerializableAttribute()]
    public class FUNCTION_KEY_ASSIGN_ITEM_INFORMATION_CAPABILITY_ENTRY {
        /// <summary>
        /// XmlElement on an array writes each item as its own function_key1 element directly under
        /// this entry, with no wrapper. For example, two items give two function_key1 siblings,
        /// followed by the function_key2 items; a null array writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("function_key1")]
        public FUNCTION_KEY_ASSIGN_ITEM_ENTRY[] function_key1 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("function_key2")]
        public FUNCTION_KEY_ASSIGN_ITEM_ENTRY[] function_key2 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("function_key3")]
        public FUNCTION_KEY_ASSIGN_ITEM_ENTRY[] function_key3 { get; set; }
    }

    [System.SerializableAttribute()]
    public class HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY {
        public HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE item_type { get; set; }
        public int program_id { get; set; }
        /// <summary>
        /// While program_idSpecified is false, program_id is not written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool program_idSpecified { get; set; }
        public string application_id { get; set; }
    }

    /// <summary>A time as the panel settings service sends it (years from 1900, months from 0): DateTimeEntryConvertor's members.</summary>
    public class DATE_TIME_ENTRY {
        /// <summary>
        /// XmlSerializer does not need SerializableAttribute, so this type serializes like the
        /// others. Each int has no Specified flag and is always written, as 0 when unset.
        /// </summary>
        public int year { get; set; }
        public int month { get; set; }
        public int day { get; set; }
        public int hour { get; set; }
        public int minute { get; set; }
        public int second { get; set; }
        public int yday { get; set; }
        public int wday { get; set; }
        public int is_dst { get; set; }
        public int time_zone { get; set; }
    }
}
