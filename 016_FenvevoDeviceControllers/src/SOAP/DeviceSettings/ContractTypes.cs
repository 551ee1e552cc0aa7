// The DeviceSettings contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them). An enumeration whose values no caller
// names and no other copy lists holds NONE alone: the serializer maps no enumeration without members.
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {

    /// <summary>
    /// NONE is the only member, so a field of this type can only hold or receive NONE. The same
    /// holds for every one-member list below. A reply with other text for such a field makes
    /// XmlSerializer throw while reading the whole response, not just skip the field.
    /// </summary>
    [System.SerializableAttribute()]
    public enum _4_IN_1_LAYOUT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum A6_HAGAKI_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum ADJUST_LEVEL_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum ALTERNATIVE_EMULATION_TYPE {
        NONE,
    }

    /// <summary>
    /// No members: an instance serializes as an empty element. XmlSerializer skips child elements
    /// it has no member for, so none of this entry's content in a reply reaches callers. The same
    /// holds for every memberless entry below.
    /// </summary>
    [System.SerializableAttribute()]
    public class APPLETALK_ENTRY {
    }

    [System.SerializableAttribute()]
    public class ASSETTE_NUMBER_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum ATTACHMENT_IMAGE_SETTING_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class AUTHENTICATION_SETTING_ENTRY {
    }

    /// <summary>
    /// ALL is the only member and the default. Every get_authentication_settingRequest and
    /// set_authentication_settingRequest therefore names the whole entry.
    /// </summary>
    [System.SerializableAttribute()]
    public enum AUTHENTICATION_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public enum AUTO_DRUM_REFRESH_ACTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum AUTO_ORIENTATION_ACTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum AUTO_PAPER_SELECT_TYPE {
        NONE,
    }

    /// <summary>
    /// NONE is 0 and the default, and the box kinds follow it, so (int)USER_BOX is 1 and
    /// (int)USB_BOX is 5 for code that casts numbers to this type.
    /// </summary>
    [System.SerializableAttribute()]
    public enum AVAILABLE_BOX_TYPE {
        NONE,
        USER_BOX,
        FAX_BOX,
        F_CODE_BOX,
        FAX_POLLING_BOX,
        USB_BOX,
    }

    [System.SerializableAttribute()]
    public enum AVAILABLE_NETWORK_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum BACK_BORDER_ERASE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum BACKGROUND_ADJUST_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum BLACK_LINE_REDUCTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum BLANK_PAGE_DETECTIVE_LEVEL_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum BOUNDARY_LINE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class CALIBRATION_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum CANCEL_ACTION_SETTING_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum CARRIAGE_RETURN_TYPE {
        NONE,
    }

    /// <summary>
    /// CASSETTE_1 is 0, so cassette number n sits at value n - 1: cassette 3 is (CASSETTE_TYPE)2.
    /// An unset field reads as CASSETTE_1.
    /// </summary>
    [System.SerializableAttribute()]
    public enum CASSETTE_TYPE {
        CASSETTE_1,
        CASSETTE_2,
        CASSETTE_3,
        CASSETTE_4,
        CASSETTE_5,
        CASSETTE_6,
        CASSETTE_7,
    }

    /// <summary>
    /// BLACK_AND_WHITE is 0, so an unset color mode reads as black and white. These nine
    /// identifiers are the only text the reader accepts for the field.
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
    public enum COLOR_POSITION_OFFSET_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum CONTRAST_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class COPY_JOB_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum COPY_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum COPY_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public enum DEEP_SLEEP_STATE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum DESTINATION_INDICATION_RULE_TYPE {
        NONE,
    }

    /// <summary>
    /// ENGLISH is the only member. DISPLAY_LANGUAGE_TYPE_CAPABILITY_ENTRY's list can only carry
    /// ENGLISH, and a reply naming any other language fails to deserialize.
    /// </summary>
    [System.SerializableAttribute()]
    public enum DISPLAY_LANGUAGE_TYPE {
        ENGLISH,
    }

    [System.SerializableAttribute()]
    public enum DOCUMENT_PROCESSOR_COPY_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum DSM_CLIENT_CERTIFICATE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum DUPLEX_BINDING_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class EMAIL_ENTRY {
    }

    [System.SerializableAttribute()]
    public class EMULATION_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum EMULATION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum ENERGY_CONSERVATION_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum ENLARGE_REDUCE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class ESCL_ENTRY {
    }

    [System.SerializableAttribute()]
    public class ESCLS_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum ETHER_MODE_TYPE {
        NONE,
    }

    /// <summary>
    /// Each trap item is an ON_OFF_TYPE whose bool Specified partner XmlSerializer checks before
    /// writing it. With add_paper = ON but add_paperSpecified false, no add_paper element is sent.
    /// On reading, a flag turns true only for items present in the reply; absent items read as OFF
    /// with the flag false.
    /// </summary>
    [System.SerializableAttribute()]
    public class EVENT_ERROR_TRAP_ITEM_ENTRY {
        public ON_OFF_TYPE add_paper { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool add_paperSpecified { get; set; }
        public ON_OFF_TYPE add_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool add_tonerSpecified { get; set; }
        public ON_OFF_TYPE all_other_errors { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool all_other_errorsSpecified { get; set; }
        public ON_OFF_TYPE cover_open { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_openSpecified { get; set; }
        public ON_OFF_TYPE low_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_tonerSpecified { get; set; }
        public ON_OFF_TYPE near_full_waste_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool near_full_waste_tonerSpecified { get; set; }
        public ON_OFF_TYPE full_waste_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_waste_tonerSpecified { get; set; }
        public ON_OFF_TYPE paper_jam { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_jamSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum FAX_SENDING_REPORT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum FAX_SERVER_ADDRESS_BOOK_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum FAX_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public class FIERY_OPTION_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum FILE_FORMAT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class FILE_JOB_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum FILE_SEPARATION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class FILE_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FINISH_JOB_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum FINISHER_COVER_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class FIRMWARE_UPDATE_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum FIRST_PRINT_POSITION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum FONT_WIDTH_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class FTP_ENTRY {
        /// <summary>
        /// ssl_mode is sent only while this flag is true; assigning ssl_mode alone leaves the
        /// element out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_modeSpecified { get; set; }
        public ON_OFF_TYPE ssl_mode { get; set; }
    }

    [System.SerializableAttribute()]
    public enum FULL_KEY_BOARD_SETTING_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class get_authentication_settingRequest {
        public AUTHENTICATION_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_authentication_settingResponse {
        /// <summary>
        /// result and information come from the reply. A reply without information leaves it null,
        /// so check result and null before touching information's members; the other get responses
        /// below follow the same rule.
        /// </summary>
        public RESULT_CODE_TYPE result { get; set; }
        public AUTHENTICATION_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_copy_settingRequest {
        public COPY_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_copy_settingResponse {
        public RESULT_CODE_TYPE result { get; set; }
        public COPY_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_job_setting_capabilityRequest {
        /// <summary>
        /// type is a value with no Specified flag and is always written; ALL is its only value, so
        /// the capability request always names the full entry.
        /// </summary>
        public JOB_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_job_setting_capabilityResponse {
        public RESULT_CODE_TYPE result { get; set; }
        public JOB_SETTING_CAPABILITY_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_job_settingRequest {
        public JOB_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_job_settingResponse {
        public RESULT_CODE_TYPE result { get; set; }
        public JOB_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_system_settingRequest {
        /// <summary>
        /// Always written, with no Specified flag; unset, it holds the first member of
        /// SYSTEM_SETTING_ENTRY_TYPE.
        /// </summary>
        public SYSTEM_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_system_settingResponse {
        public RESULT_CODE_TYPE result { get; set; }
        public SYSTEM_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public enum HIGH_COMPRESSION_PDF_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum HIGHLANDS_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class HYPAS_APPLICATION_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum I_FAX_SEND_RESOLUTION_TYPE {
        NONE,
    }

    /// <summary>
    /// PEAP is 0 and the default of an unset field.
    /// </summary>
    [System.SerializableAttribute()]
    public enum IEEE_802_1X_AUTHENTICATION_TYPE {
        PEAP,
        EAP_TTLS,
        EAP_FAST,
    }

    [System.SerializableAttribute()]
    public class IEEE_802_1X_ENTRY {
        /// <summary>
        /// authentication_mode goes out only while this flag is true, so the default PEAP is not
        /// sent unless the flag is set. password and common_name are strings left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified { get; set; }
        public IEEE_802_1X_AUTHENTICATION_TYPE authentication_mode { get; set; }
        public string password { get; set; }
        public string common_name { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool check_modeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public enum INPUT_INCH_CENTIMETER_TYPE {
        INCH,
        CENTIMETER,
    }

    [System.SerializableAttribute()]
    public class IPP_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPPS_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPSEC_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum IPSEC_IKE_AUTHENTICATION_TYPE {
        PRE_SHARED_KEY,
        CERTIFICATE,
    }

    [System.SerializableAttribute()]
    public enum IPSEC_IKE_DIFFIE_HELLMAN_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum IPSEC_IKE_ENCRYPTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum IPSEC_IKE_HASH_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum IPSEC_IKE_PHASE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum IPSEC_IKE_PROTOCOL_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class IPSEC_RULE_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPV4_ADDRESS_TYPE {
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV4_ENTRY {
        /// <summary>
        /// dhcp is written only while dhcpSpecified is true. The address fields are references, and
        /// XmlSerializer honours their Specified flags too: a non-null ip_address with
        /// ip_addressSpecified false is still left out.
        /// </summary>
        public ON_OFF_TYPE dhcp { get; set; }
        public IPV4_ADDRESS_TYPE ip_address { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ip_addressSpecified { get; set; }
        public IPV4_ADDRESS_TYPE subnet_mask { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnet_maskSpecified { get; set; }
        public IPV4_ADDRESS_TYPE default_gateway { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_gatewaySpecified { get; set; }
        /// <summary>
        /// No flag: left out while null, written otherwise.
        /// </summary>
        public string domain_name { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_dns_server_from_dhcpSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_wins_server_from_dhcpSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV4_FILTER_ENTRY {
        public IPV4_ADDRESS_TYPE ip_address { get; set; }
        public IPV4_ADDRESS_TYPE subnet_mask { get; set; }
        /// <summary>
        /// No XmlElement attribute, so the array is written inside one protocol element with an
        /// item element per value. This differs from the flat repeated elements of the lists marked
        /// XmlElement further down. A null array is left out; an empty one gives an empty protocol
        /// element.
        /// </summary>
        public IPV4_FILTER_PROTOCOL_TYPE[] protocol { get; set; }
    }

    [System.SerializableAttribute()]
    public enum IPV4_FILTER_PROTOCOL_TYPE {
        /// <summary>
        /// CLEAR is 0 and the default; the IPv6 filter list below has the same names at the same
        /// positions.
        /// </summary>
        CLEAR,
        THINPRINT,
    }

    [System.SerializableAttribute()]
    public class IPV6_ADDRESS_TYPE {
        /// <summary>
        /// Same text form as IPV4_ADDRESS_TYPE: the address is the element's text, and a null Value
        /// gives an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV6_ENTRY {
        /// <summary>
        /// The address fields have no flags and go out whenever they are non-null. ra, dhcp and
        /// is_use_dns_server_from_dhcp go out only with their Specified flags set.
        /// </summary>
        public IPV6_ADDRESS_TYPE manual_ip_address { get; set; }
        public IPV6_ADDRESS_TYPE stateful_ip_address { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool raSpecified { get; set; }
        public ON_OFF_TYPE ra { get; set; }
        public IPV6_ADDRESS_TYPE default_gateway { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpSpecified { get; set; }
        public ON_OFF_TYPE dhcp { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_dns_server_from_dhcpSpecified { get; set; }
        public string domain_name { get; set; }
        public ON_OFF_TYPE is_use_dns_server_from_dhcp { get; set; }
        public IPV6_ADDRESS_TYPE primary_dns_server { get; set; }
        public IPV6_ADDRESS_TYPE secoundary_dns_server { get; set; }
        public IPV6_ADDRESS_TYPE linklocal_ip_address { get; set; }
        /// <summary>
        /// stateless_ip_address and stateless_ip_address_prefix_length are two separate wrapped
        /// arrays; nothing here keeps their lengths equal.
        /// </summary>
        public IPV6_ADDRESS_TYPE[] stateless_ip_address { get; set; }
        public int[] stateless_ip_address_prefix_length { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateful_ip_address_prefix_lengthSpecified { get; set; }
    }

    /// <summary>The wireless interface's IPv4 and IPv6 settings (as device_information's network entry names them).</summary>
    public partial class NETWORK_SETTING_ENTRY {
        /// <summary>
        /// The wireless entries use the same types as the wired ones, so every rule of IPV4_ENTRY
        /// and IPV6_ENTRY applies, Specified flags included. Left null, either is omitted.
        /// </summary>
        public IPV4_ENTRY ipv4_for_wireless { get; set; }
        public IPV6_ENTRY ipv6_for_wireless { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV6_FILTER_ENTRY {
        public IPV6_ADDRESS_TYPE ip_address { get; set; }
        /// <summary>
        /// prefix_length is an int written only when prefix_lengthSpecified is true; without the
        /// flag, an unset entry would send 0 as the prefix.
        /// </summary>
        public int prefix_length { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prefix_lengthSpecified { get; set; }
        public IPV6_FILTER_PROTOCOL_TYPE[] protocol { get; set; }
    }

    [System.SerializableAttribute()]
    public enum IPV6_FILTER_PROTOCOL_TYPE {
        CLEAR,
        THINPRINT,
    }

    [System.SerializableAttribute()]
    public class IPX_ADDRESS_TYPE {
        /// <summary>
        /// Unlike the IPv4 and IPv6 address types, Value carries no XmlText attribute, so it is
        /// written as a child element named Value inside the address element.
        /// </summary>
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    public enum JOB_ADD_INFORMATION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class JOB_ADD_INFORMATION_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class JOB_DISPLAY_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class JOB_LOG_SETTING_ENTRY {
    }

    /// <summary>
    /// ALL is the only member. It serves get_job_settingRequest, set_job_settingRequest and
    /// get_job_setting_capabilityRequest alike, so all three name the full entry.
    /// </summary>
    [System.SerializableAttribute()]
    public enum JOB_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public enum LCD_BACKLIGHT_TYPE {
        NONE,
    }

    /// <summary>
    /// Distinct from AuthenticationAuthorizationSetting's type of the same name. Both have NORMAL
    /// at 0 and SASL at 1, so a cast between them by value or a parse by name gives the same
    /// member.
    /// </summary>
    [System.SerializableAttribute()]
    public enum LDAP_AUTHENTICATION_MODE_TYPE {
        NORMAL,
        SASL,
    }

    [System.SerializableAttribute()]
    public enum LDAP_DISPLAY_MODE_TYPE {
        FAMILY_NAME,
        FIRST_NAME,
    }

    /// <summary>
    /// Same names and order as the AuthenticationAuthorizationSetting copy: OFF 0, LDAP_OVER_SSL 1,
    /// LDAP_V3_TLS 2.
    /// </summary>
    [System.SerializableAttribute()]
    public enum LDAP_ENCRYPTION_TYPE {
        OFF,
        LDAP_OVER_SSL,
        LDAP_V3_TLS,
    }

    [System.SerializableAttribute()]
    public class LDAP_ENTRY {
        /// <summary>
        /// No XmlElement attribute: the servers are wrapped inside one multi_ldap_server_setting
        /// element, and a null array is left out.
        /// </summary>
        public MULTI_LDAP_SERVER_SETTING_ENTRY[] multi_ldap_server_setting { get; set; }
    }

    [System.SerializableAttribute()]
    public enum LEGAL_OFICIO2_216_X_340_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum LINE_FEED_ACTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class LOGICAL_PRINTER_ENTRY {
        /// <summary>
        /// port_number and bi_directional_printing_mode are written only with their Specified flags
        /// set, and the two job strings are left out while null. Setting port_number and
        /// port_numberSpecified alone sends just the port.
        /// </summary>
        public ON_OFF_TYPE bi_directional_printing_mode { get; set; }
        public string end_of_job_string { get; set; }
        public int port_number { get; set; }
        public string start_of_job_string { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bi_directional_printing_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public enum MAIN_COVER_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class MAINTENANCE_MAIL_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum MEDIA_DUPLEX_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum MEDIA_SIZE_TYPE {
        /// <summary>
        /// Values travel as their identifiers, leading underscore included, since no XmlEnum
        /// renames them. Numerically they are positions counting from CustomMediaSize at 0, so
        /// A4Size is 16 and inserting a member shifts every later number for code that casts ints.
        /// </summary>
        CustomMediaSize,
        PrintSizeEntry,
        AutoMetric,
        AutoInch,
        MonarchEnvelope,
        Env10Envelope,
        Env10REnvelope,
        Env6Envelope,
        Env9Envelope,
        C4Envelope,
        C4REnvelope,
        C5Envelope,
        C5REnvelope,
        DLEnvelope,
        DLREnvelope,
        A3Size,
        A4Size,
        A4RSize,
        A5Size,
        A5RSize,
        A6Size,
        B4Size,
        B5Size,
        JISB5Size,
        B5RSize,
        B6Size,
        CustomSize1,
        CustomSize2,
        CustomSize3,
        CustomSize4,
        ExecutiveSize,
        FolioSize,
        HagakiSize,
        KAKUNAGA2Envelope,
        LedgerSize,
        LegalSize,
        LetterSize,
        LetterRSize,
        _3RSize,
        NAGAGATA3Envelope,
        NAGAGATA4Envelope,
        OficioIISize,
        OUFUKUHagakiSize,
        SRA3Size,
        StatementSize,
        StatementRSize,
        YOUKEI2Envelope,
        YOUKEI2REnvelope,
        YOUKEI4Envelope,
        YOUKEI4REnvelope,
        YOUNAGA3Envelope,
        YOUNAGA3REnvelope,
        _11x15Size,
        _12x18Size,
        _13x19Size,
        _13x19_2Size,
        _16KSize,
        _16KRSize,
        _216x340Size,
        _8KSize,
        _8_5x13_5Size,
        B4LongEdge,
        LedgerLongEdge,
    }

    [System.SerializableAttribute()]
    public enum MEDIA_TYPE {
        /// <summary>
        /// ALL, not NONE, is member 0, so an unset MEDIA_TYPE field reads as ALL. Test for NONE
        /// explicitly rather than relying on the default.
        /// </summary>
        ALL,
        NONE,
        PLAIN,
        TRANSPARENCY,
        PREPRINTED,
        LABELS,
        BOND,
        RECYCLE,
        VELLUM,
        ROUGH,
        LETTERHEAD,
        COLOR,
        PREPUNCHED,
        ENVELOPE,
        CARDSTOCK,
        COATED,
        _2ND_SIDE,
        THICK,
        HIGH_QUALITY,
        CUSTOM1,
        CUSTOM2,
        CUSTOM3,
        CUSTOM4,
        CUSTOM5,
        CUSTOM6,
        CUSTOM7,
        CUSTOM8,
        INDEX_TAB_DIVIDERS,
        THIN_PAPER,
    }

    [System.SerializableAttribute()]
    public enum MEDIA_WEIGHT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum MEMORY_DEVICE_TYPE {
        /// <summary>
        /// SDD is 0 and the default of an unset field.
        /// </summary>
        SDD,
        HDD,
    }

    [System.SerializableAttribute()]
    public enum MEMORY_DEVICE_UNIT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class MOBILE_APPLICATION_INFORMATION_ENTRY {
    }

    [System.SerializableAttribute()]
    public class MULTI_LDAP_SERVER_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETBEUI_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETWARE_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum NETWORK_SETTING_ENTRY_TYPE {
        /// <summary>
        /// ALL is 0 and the default, so a request built without setting type names everything
        /// rather than HTTP_PROXY.
        /// </summary>
        ALL,
        HTTP_PROXY, // the HTTP proxy 081's registration goes out through
    }

    [System.SerializableAttribute()]
    public enum NONE_AUTO_MANUAL_TYPE {
        /// <summary>
        /// NONE is 0, so an unset field reads as NONE, not AUTO.
        /// </summary>
        NONE,
        AUTO,
        MANUAL,
    }

    [System.SerializableAttribute()]
    public enum ON_OFF_TYPE {
        /// <summary>
        /// OFF is 0, so every ON_OFF_TYPE field here defaults to OFF. A switch with a Specified
        /// flag that is never set is not sent at all.
        /// </summary>
        OFF,
        ON,
    }

    [System.SerializableAttribute()]
    public enum OPEN_CLOSE_STATUS_TYPE {
        /// <summary>
        /// OPEN is 0 and the default of an unset status.
        /// </summary>
        OPEN,
        CLOSE,
    }

    [System.SerializableAttribute()]
    public enum OPTION_DEVICE_TYPE {
        /// <summary>
        /// DOCUMENT_PROCESSOR is 0, so an unset option device reads as the document processor.
        /// </summary>
        DOCUMENT_PROCESSOR,
        DOCUMENT_FINISHER,
        BOOKLET,
        SMT,
        FEEDER_1500_X_2,
        FEEDER_3000,
        FEEDER_500_X_2,
        FEEDER_500,
        FEEDER_2000,
    }

    [System.SerializableAttribute()]
    public class OPTION_KIT_INFORMATION_ENTRY {
        /// <summary>
        /// type and status have no Specified flags and are always written. With one member each, an
        /// entry can only describe SEARCHABLE_PDF_KIT with status NONE.
        /// </summary>
        public OPTION_KIT_TYPE type { get; set; }
        public OPTION_KIT_STATUS_TYPE status { get; set; }
    }

    [System.SerializableAttribute()]
    public enum OPTION_KIT_STATUS_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum OPTION_KIT_TYPE {
        SEARCHABLE_PDF_KIT,
    }

    [System.SerializableAttribute()]
    public enum OPTION_NETWORK_INTERFACE_TYPE {
        /// <summary>
        /// OPT_NIC_TYPE_WIRELESS_FD is 0 and thus the default of an unset field.
        /// </summary>
        OPT_NIC_TYPE_WIRELESS_FD,
        OPT_NIC_TYPE_WIRELESS_CP,
        MFM_5,
        MFM_7,
        KM_7,
    }

    [System.SerializableAttribute()]
    public enum ORIENTATION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum ORIGINAL_IMAGE_COPY_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum ORIGINAL_IMAGE_TYPE {
        /// <summary>
        /// TEXT_AND_PHOTO is 0 and the default.
        /// </summary>
        TEXT_AND_PHOTO,
        TEXT,
        PHOTO,
        FOR_OCR,
        PRINT_PHOTO,
        MAP,
        PRINT_DOCUMENT,
        CUSTOM,
        LIGHT_TEXT,
    }

    [System.SerializableAttribute()]
    public enum ORIGINAL_ORIENTATION_TYPE {
        TOP_EDGE_TOP,
        TOP_EDGE_LEFT,
    }

    [System.SerializableAttribute()]
    public enum ORIGINAL_SIZE_TYPE {
        /// <summary>
        /// AUTO is 0 and the default. Members with a leading underscore, such as _11_X_15, are
        /// written with the underscore as spelled.
        /// </summary>
        AUTO,
        A3,
        A4,
        A4_R,
        A5,
        A5_R,
        A6,
        B4,
        B5,
        B5_R,
        B6,
        B6_R,
        LEDGER,
        LETTER,
        LETTER_R,
        LEGAL,
        STATEMENT,
        STATEMENT_R,
        _11_X_15,
        _8_5_X_13_5,
        OFICIO_II,
        FOLIO,
        _8K,
        _16K,
        _16K_R,
        HAGAKI,
        OUFUKU_HAGAKI,
        CUSTOM,
        ENVELOPE_MONARCH,
        ENVELOPE_10,
        ENVELOPE_9,
        ENVELOPE_6,
        ENVELOPE_DL,
        ENVELOPE_C5,
        EXECUTIVE,
        B5_ISO,
        YOUKEI_2,
        YOUKEI_4,
        _216_X_340,
        CUSTOM_1,
        CUSTOM_2,
        CUSTOM_3,
        CUSTOM_4,
    }

    [System.SerializableAttribute()]
    public enum OUTPUT_BIN_TYPE {
        /// <summary>
        /// TOP_TRAY is 0, so an unset output bin reads as the top tray.
        /// </summary>
        TOP_TRAY,
        LEFT_TRAY,
        UPPER_LEFT,
        JOB_SEPARATOR,
        JOB_SEPARATOR_RIGHT,
        FINISHER_TRAY,
        FINISHER_TRAY_A,
        FINISHER_TRAY_B,
        FINISHER_TRAY_C,
        MAILBOX_TRAY_1,
        MAILBOX_TRAY_2,
        MAILBOX_TRAY_3,
        MAILBOX_TRAY_4,
        MAILBOX_TRAY_5,
        MAILBOX_TRAY_6,
        MAILBOX_TRAY_7,
        INNER_FINISHER,
        LOWER_LEFT_TRAY,
        FINISHER_TRAY_UPPER_LEFT,
        FINISHER_TRAY_LEFT,
        REAR_TRAY,
    }

    [System.SerializableAttribute()]
    public enum OUTPUT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum OVERWRITE_FREQUENCY_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PAGE_INSERT_FEEDER_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PANEL_LOCK_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PAPER_REMAIN_EXIST_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PAPER_SELECT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PAPER_SIZE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PEN_COLOR_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum POLICY_MANAGER_FUNCTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class POP3_ENTRY {
    }

    [System.SerializableAttribute()]
    public class POP3_USER_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apop_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_page_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delete_email_after_retrievalSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool email_size_limitSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pops_protocol_modeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class PRINT_JOB_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum PRINTER_RESOLUTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PRINTER_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public class PRINTING_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum PRIORITY_NETWORK_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PROXY_MODE_TYPE {
        /// <summary>
        /// The only member: a proxy mode can be sent or read only as NOT_USE.
        /// </summary>
        NOT_USE,
    }

    [System.SerializableAttribute()]
    public enum PUNCH_FUNCTIONALITY_STATUS_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum READ_WRITE_TYPE {
        /// <summary>
        /// READ_ONLY is 0 and the default of an unset field.
        /// </summary>
        READ_ONLY,
        READ_AND_WRITE,
    }

    [System.SerializableAttribute()]
    public enum RECEIVING_REPORT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class REPORT_MAIL_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SCAN_JOB_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SECURE_PROTOCOLS_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SEND_JOB_ENCRYPTION_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SEND_JOB_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class set_authentication_settingRequest {
        /// <summary>
        /// type is always written, while information is left out while null. The response below
        /// carries only a result, so a set returns nothing else.
        /// </summary>
        public AUTHENTICATION_SETTING_ENTRY_TYPE type { get; set; }
        public AUTHENTICATION_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_authentication_settingResponse {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_copy_settingRequest {
        public COPY_SETTING_ENTRY_TYPE type { get; set; }
        public COPY_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_copy_settingResponse {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_fax_settingRequest {
        /// <summary>
        /// FAX_SETTING_ENTRY_TYPE has ALL as its only member, so the request always names the whole
        /// fax entry.
        /// </summary>
        public FAX_SETTING_ENTRY_TYPE type { get; set; }
        public FAX_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_fax_settingResponse {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_job_settingRequest {
        public JOB_SETTING_ENTRY_TYPE type { get; set; }
        public JOB_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_job_settingResponse {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_system_settingRequest {
        /// <summary>
        /// type is always written; information is left out while null.
        /// </summary>
        public SYSTEM_SETTING_ENTRY_TYPE type { get; set; }
        public SYSTEM_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_system_settingResponse {
        public RESULT_CODE_TYPE result { get; set; }
    }

    [System.SerializableAttribute()]
    public enum SIGNATURE_METHOD_TYPE {
        /// <summary>
        /// NAME is 0 and the default of an unset signature method.
        /// </summary>
        NAME,
        IMAGE1,
        IMAGE2,
        IMAGE3,
    }

    [System.SerializableAttribute()]
    public class SMB_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SMTP_ENTRY {
        /// <summary>
        /// authentication_protocol and authenticate_as each go out only with their Specified flags
        /// true. login_user_name and login_password go out whenever non-null, independent of those
        /// flags.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_protocolSpecified { get; set; }
        public SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocol { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticate_asSpecified { get; set; }
        public string login_password { get; set; }
        public string login_user_name { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pop_before_smtp_timeoutSpecified { get; set; }
        public SMTP_AUTHENTICATE_AS_TYPE authenticate_as { get; set; }
    }

    [System.SerializableAttribute()]
    public class SNMP_TRAP_RECIPIENT_ENTRY {
        /// <summary>
        /// Each address family has its own address and enable switch. A switch is sent only with
        /// its Specified flag and an address whenever it is non-null, so a recipient can carry an
        /// IPv4 address while trap_ipv4_enable_mode stays unsent. selected_errors follows
        /// EVENT_ERROR_TRAP_ITEM_ENTRY's per-item flags.
        /// </summary>
        public IPX_ADDRESS_TYPE trap_ipx_address { get; set; }
        public EVENT_ERROR_TRAP_ITEM_ENTRY selected_errors { get; set; }
        public IPV4_ADDRESS_TYPE trap_ipv4_address { get; set; }
        public IPV6_ADDRESS_TYPE trap_ipv6_address { get; set; }
        public ON_OFF_TYPE trap_ipv4_enable_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trap_ipv4_enable_modeSpecified { get; set; }
        public ON_OFF_TYPE trap_ipv6_enable_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trap_ipv6_enable_modeSpecified { get; set; }
        public ON_OFF_TYPE trap_ipx_enable_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trap_ipx_enable_modeSpecified { get; set; }
        public string trap_community { get; set; }
    }

    [System.SerializableAttribute()]
    public class SNMP_V1_V2_ENTRY {
        /// <summary>
        /// No XmlElement attribute: recipients are wrapped inside one trap_recipient element, and a
        /// null array is left out.
        /// </summary>
        public SNMP_TRAP_RECIPIENT_ENTRY[] trap_recipient { get; set; }
    }

    [System.SerializableAttribute()]
    public class SNMP_V3_ENTRY {
        /// <summary>
        /// protocol_mode, authentication_mode and privacy_mode are written only with their
        /// Specified flags. The user names and passwords are strings sent whenever non-null.
        /// </summary>
        public ON_OFF_TYPE protocol_mode { get; set; }
        public string read_user_name { get; set; }
        public string read_user_password { get; set; }
        public string read_write__user_name { get; set; }
        public string read_write__user_password { get; set; }
        public ON_OFF_TYPE authentication_mode { get; set; }
        public ON_OFF_TYPE privacy_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hash_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privacy_modeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class SNTP_ENTRY {
    }

    [System.SerializableAttribute()]
    public class TCPIP_GENERAL_ENTRY {
    }

    [System.SerializableAttribute()]
    public class VARIABLE_TYPE_STRING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class WSD_PRINT_ENTRY {
    }

    [System.SerializableAttribute()]
    public class WSD_SCAN_ENTRY {
    }

    // Written for the convertors (016 DeviceController/Convertors), from their use.
    [System.SerializableAttribute()]
    public class VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY {
        /// <summary>
        /// min_value and max_value are plain ints with no Specified flags, so both are always
        /// written and a missing element reads as 0. Nothing here checks that min_value does not
        /// exceed max_value.
        /// </summary>
        public int min_value { get; set; }
        public int max_value { get; set; }
    }

    [System.SerializableAttribute()]
    public class ORIGINAL_SIZE_TYPE_CAPABILITY_ENTRY {
        /// <summary>
        /// XmlElement with the member's own name writes the array as repeated original_size
        /// elements directly in the entry, with no wrapper. A null or empty array writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("original_size")]
        public ORIGINAL_SIZE_TYPE[] original_size { get; set; }
    }

    [System.SerializableAttribute()]
    public class DISPLAY_LANGUAGE_TYPE_CAPABILITY_ENTRY {
        /// <summary>
        /// Flat like original_size above: one display_language element per value, with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("display_language")]
        public DISPLAY_LANGUAGE_TYPE[] display_language { get; set; }
    }

    [System.SerializableAttribute()]
    public enum SERVER_CERTIFICATION_TYPE {
        /// <summary>
        /// NONE is 0, so LEVEL_0 is 1 and LEVEL_4 is 5; an unset field reads as NONE.
        /// </summary>
        NONE,
        LEVEL_0,
        LEVEL_1,
        LEVEL_2,
        LEVEL_3,
        LEVEL_4,
    }

    [System.SerializableAttribute()]
    public enum CO2_DISPAY_INFO_TYPE {
        /// <summary>
        /// CO2 is 0 and the default; in the accumulation list below, MONTH is.
        /// </summary>
        CO2,
        POWER,
    }

    [System.SerializableAttribute()]
    public enum CO2_ACCUMULATION_TYPE {
        MONTH,
        YEAR,
    }

    [System.SerializableAttribute()]
    public class DEFAULT_DISPLAY_SETTING_ENTRY {
        /// <summary>
        /// Both fields are sent only with their Specified flags, so an entry can change the
        /// cumulative unit alone.
        /// </summary>
        public CO2_DISPAY_INFO_TYPE display_information { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_informationSpecified { get; set; }
        public CO2_ACCUMULATION_TYPE cumulative_unit { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cumulative_unitSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class DETECT_CHARACTER_KIND_ENTRY {
        /// <summary>
        /// Each of the 26 slots (string1 to string16, five ai and five ocr) is a separate reference
        /// left out while null. A reply that names only some slots leaves the rest null, so test
        /// each before reading mode.
        /// </summary>
        public DETECT_CHARACTER_SETTING_ENTRY string1 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string2 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string3 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string4 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string5 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string6 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string7 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string8 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string9 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string10 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string11 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string12 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string13 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string14 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string15 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string16 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ai1 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ai2 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ai3 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ai4 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ai5 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ocr1 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ocr2 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ocr3 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ocr4 { get; set; }
        public DETECT_CHARACTER_SETTING_ENTRY string_ocr5 { get; set; }
    }

    [System.SerializableAttribute()]
    public class DETECT_CHARACTER_SETTING_ENTRY {
        /// <summary>
        /// No Specified flag: mode is always written, as OFF when never assigned.
        /// </summary>
        public ON_OFF_TYPE mode { get; set; }
    }

    [System.SerializableAttribute()]
    public enum DETECT_CHARACTER_POSITON_TYPE {
        /// <summary>
        /// TOP_RIGHT is 0 and the default of an unset position.
        /// </summary>
        TOP_RIGHT,
        TOP_CENTER,
        TOP_LEFT,
        BOTTOM_RIGHT,
        BOTTOM_CENTER,
        BOTTOM_LEFT,
    }

    // The rest of DeviceSettings.NetworkEntries.cs's PROXY_ACCOUNT_ENTRY: ProxyAccountTypeConvertor marks its service type as given.
    public partial class PROXY_ACCOUNT_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool service_typeSpecified { get; set; }
    }

    // The custom paper sizes as CustomSizeConvertor reads them (60330/60331: a list of sizes) are the
    // sizes of all_custom_media_information's entries; their switches (60328, CustomSizeEnableConvertor)
    // are named as scan_original_custom_size_enable beside scan_original_custom_size.
    public partial class PAPER_HANDLING_SETTING_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CUSTOM_MEDIA_SIZE_ENTRY[] custom_media_size {
            get { return all_custom_media_information == null ? null : System.Array.ConvertAll(all_custom_media_information, e => e.custom_media_size); }
            // Replaces all_custom_media_information with fresh entries that hold only the given
            // sizes, dropping anything else the old entries carried. Setting three sizes over two
            // full entries leaves three entries with only custom_media_size set. Null sets the
            // list to null; an empty array gives an empty list.
            set { all_custom_media_information = value == null ? null : System.Array.ConvertAll(value, s => new CUSTOM_MEDIA_INFORMATION_ENTRY { custom_media_size = s }); }
        }

        [System.Xml.Serialization.XmlElementAttribute("custom_media_size_enable")]
        public ON_OFF_TYPE[] custom_media_size_enable { get; set; }
    }

    [System.SerializableAttribute()]
    public class CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY {
        /// <summary>
        /// Each dimension is a numerical range, left out while null.
        /// </summary>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY width { get; set; }
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY height { get; set; }
    }

    [System.SerializableAttribute()]
    public enum BACKUP_SELECTION_METHOD_TYPE {
        /// <summary>
        /// ALL is 0 and the default, so an unset selection method reads as all data.
        /// </summary>
        ALL,
        ITEMS_FROM_LIST,
    }

    [System.SerializableAttribute()]
    public enum BACKUP_MODE_TYPE {
        /// <summary>
        /// NONE is 0, DAILY 1 and WEEKLY 2; an unset mode reads as NONE.
        /// </summary>
        NONE,
        DAILY,
        WEEKLY,
    }

    [System.SerializableAttribute()]
    public class TARGET_DATA_SETTING_ENTRY {
        /// <summary>
        /// Written only while selection_methodSpecified is true, so an unset entry sends no
        /// selection method at all.
        /// </summary>
        public BACKUP_SELECTION_METHOD_TYPE selection_method { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool selection_methodSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class BACKUP_TARGET_DATA_ENTRY {
        /// <summary>
        /// Ten backup targets, each an ON_OFF_TYPE written only with its Specified flag. To select
        /// just the address book, set device_addr_book = ON and device_addr_bookSpecified = true
        /// and leave the other flags false; one element is sent.
        /// </summary>
        public ON_OFF_TYPE device { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceSpecified { get; set; }
        public ON_OFF_TYPE network { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkSpecified { get; set; }
        public ON_OFF_TYPE user_information_and_box { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool user_information_and_boxSpecified { get; set; }
        public ON_OFF_TYPE custom_box_doc { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool custom_box_docSpecified { get; set; }
        public ON_OFF_TYPE fax_box_doc { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_box_docSpecified { get; set; }
        public ON_OFF_TYPE device_addr_book { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool device_addr_bookSpecified { get; set; }
        public ON_OFF_TYPE fax_rx_data { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_rx_dataSpecified { get; set; }
        public ON_OFF_TYPE media_catalog { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool media_catalogSpecified { get; set; }
        public ON_OFF_TYPE job_account_and_user_auth { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_account_and_user_authSpecified { get; set; }
        public ON_OFF_TYPE other_doc { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool other_docSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class AUTO_BACKUP_SETTING_ENTRY {
        /// <summary>
        /// backup_mode and backup_mode_weekly are each gated only by their own flag. Nothing here
        /// ties sending the weekly day to backup_mode being WEEKLY.
        /// </summary>
        public BACKUP_MODE_TYPE backup_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool backup_modeSpecified { get; set; }
        public WEEK_TYPE backup_mode_weekly { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool backup_mode_weeklySpecified { get; set; }
    }

    // The custom name of a media type that CustomNameMediaTypeConvertor reads and sends, the rest of
    // Device.cs's MEDIA_TYPE_ATTRIBUTE_ENTRY.
    public partial class MEDIA_TYPE_ATTRIBUTE_ENTRY {
        /// <summary>
        /// A string with no flag: left out while null, written otherwise.
        /// </summary>
        public string name_attribute { get; set; }
    }
}
