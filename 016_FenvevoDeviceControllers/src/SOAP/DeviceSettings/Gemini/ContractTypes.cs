// The DeviceSettings.Gemini contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them).
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {

    /// <summary>
    /// Marked serializable yet declares no members, so an instance carries no data of its own. This
    /// and the other empty classes below serve only as types that callers can construct, return and
    /// pass. Adding a field here changes what a serialized instance contains.
    /// </summary>
    [System.SerializableAttribute()]
    public class AFTER_TREATMENT_NOTIFICATION_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class APPLETALK_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class ASSETTE_NUMBER_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class AUTO_COLOR_SELECT_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class BLACK_LINE_REDUCTION_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class CALIBRATION_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class COLOR_POSITION_OFFSET_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class CONFIDENTIAL_DOCUMENT_GUARD_SETTING_CAPABILITY_ENTRY {
    }

    /// <summary>
    /// Empty like its CAPABILITY_ENTRY counterpart above. The two are distinct classes, so one
    /// cannot be passed where the other is expected.
    /// </summary>
    [System.SerializableAttribute()]
    public class CONFIDENTIAL_DOCUMENT_GUARD_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class COPIES_LIMIT_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class COPY_SETTING_ENTRY {
    }

    /// <summary>
    /// The members have no explicit values, so they are numbered from zero in declaration order;
    /// ALL is therefore 0 and is also the default value of the type.
    /// </summary>
    [System.SerializableAttribute()]
    public enum COPY_SETTING_ENTRY_TYPE {
        /// <summary>
        /// Because ALL is the zero value, a get_copy_settingRequest or set_copy_settingRequest
        /// built without assigning type already carries ALL.
        /// </summary>
        ALL,
    }

    [System.SerializableAttribute()]
    public class DATE_TIME_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class EMAIL_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class EMAIL_DOMAIN_RESTRICTION_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class EXCLUSIVE_BLACK_AND_WHITE_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class EXCLUSIVE_BLACK_AND_WHITE_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FAX_REMOTE_DIAGNOSTICS_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FILE_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FTP_CAPABILITY_ENTRY {
    }

    /// <summary>
    /// Response types like this one have no members, so a caller receiving one can learn nothing
    /// from it beyond its type and whether it is null.
    /// </summary>
    [System.SerializableAttribute()]
    public class get_copy_setting_capabilityResponse {
    }

    [System.SerializableAttribute()]
    public class get_copy_settingRequest {
        /// <summary>
        /// An auto-property of enum type, so it holds the enum's zero value, ALL, until assigned.
        /// </summary>
        public COPY_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_copy_settingResponse {
    }

    [System.SerializableAttribute()]
    public class get_job_settingRequest {
        public JOB_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_job_settingResponse {
    }

    [System.SerializableAttribute()]
    public class get_network_settingResponse {
    }

    [System.SerializableAttribute()]
    public class get_printer_setting_capabilityResponse {
    }

    [System.SerializableAttribute()]
    public class get_printer_settingRequest {
        public PRINTER_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_printer_settingResponse {
    }

    [System.SerializableAttribute()]
    public class get_service_informationResponse {
        /// <summary>
        /// String is a reference type, so this is null until assigned; a caller reading it should
        /// allow for null before using it as text.
        /// </summary>
        public string version { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_system_setting_capabilityResponse {
    }

    [System.SerializableAttribute()]
    public class get_system_settingRequest {
        public SYSTEM_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_system_settingResponse {
    }

    [System.SerializableAttribute()]
    public class IC_CARD_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IC_CARD_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IEEE_802_1X_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class INTERFACE_BLOCK_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPP_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPPS_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPSEC_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPSEC_RULE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPV6_FILTER_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class JOB_LOG_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class JOB_SEPARATE_MODE_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class JOB_SETTING_ENTRY {
    }

    /// <summary>
    /// Same single-member shape as COPY_SETTING_ENTRY_TYPE, and its ALL is also 0. The two enums
    /// are distinct types, so a copy value cannot be assigned to a job request's type without a
    /// cast.
    /// </summary>
    [System.SerializableAttribute()]
    public enum JOB_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public class LDAP_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class LOGICAL_PRINTER_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class LPD_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class MEDIA_SIZE_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETBEUI_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETWARE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class OCCURRENCE_NUMERICAL_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class POP3_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class POP3_USER_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class PRINTER_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum PRINTER_SETTING_ENTRY_TYPE {
        /// <summary>
        /// ALL is the only member and equals 0, so get_printer_settingRequest.type has no other
        /// named value to take.
        /// </summary>
        ALL,
    }

    [System.SerializableAttribute()]
    public class RAW_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class REPORT_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SECURE_PROTOCOLS_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SECURITY_KIT_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SEND_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class set_copy_settingRequest {
        public COPY_SETTING_ENTRY_TYPE type { get; set; }
        /// <summary>
        /// A reference-type auto-property, so it is null until assigned; a request built with only
        /// type set carries no entry.
        /// </summary>
        public COPY_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_copy_settingResponse {
    }

    [System.SerializableAttribute()]
    public class set_job_settingRequest {
        public JOB_SETTING_ENTRY_TYPE type { get; set; }
        /// <summary>
        /// As in the other set requests, the enum type and the entry travel together in one request
        /// object. information stays null until assigned.
        /// </summary>
        public JOB_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_job_settingResponse {
    }

    [System.SerializableAttribute()]
    public class set_network_settingResponse {
    }

    [System.SerializableAttribute()]
    public class set_printer_settingRequest {
        public PRINTER_SETTING_ENTRY_TYPE type { get; set; }
        public PRINTER_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_printer_settingResponse {
    }

    [System.SerializableAttribute()]
    public class set_system_settingRequest {
        public SYSTEM_SETTING_ENTRY_TYPE type { get; set; }
        /// <summary>
        /// SYSTEM_SETTING_ENTRY_TYPE has many members, so unlike in the copy, job and printer
        /// requests, type here can name a value other than ALL. information is null until assigned.
        /// </summary>
        public SYSTEM_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_system_settingResponse {
    }

    [System.SerializableAttribute()]
    public class SMB_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SMTP_AUTHENTICATE_AS_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SMTP_AUTHENTICATION_PROTOCOL_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SMTP_MESSAGE_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SNMP_V1_V2_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SNMP_V3_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SNTP_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SSFC_JOB_LOG_SETTING_CAPABILITY_ENTRY {
    }

    /// <summary>
    /// Members have no explicit values, so each takes its position counted from zero: ALL is 0,
    /// ADJUSTMENT 1, ACS 2, and so on to FAX_SERVER at 41. Inserting or moving a member shifts the
    /// number behind every later name, which matters wherever a value is stored or exchanged as an
    /// integer.
    /// </summary>
    [System.SerializableAttribute()]
    public enum SYSTEM_SETTING_ENTRY_TYPE {
        ALL,
        ADJUSTMENT,
        ACS,
        COLOR_POSITION_OFFSET,
        AFTER_TREATMENT_NOTIFICATION,
        PRESET_LIMIT,
        INTERFACE_BLOCK,
        /// <summary>
        /// Counting from ALL at 0, DATE_TIME is 7 because it is the eighth member listed.
        /// </summary>
        DATE_TIME,
        TIMER,
        SECURITY_KIT,
        CENTI_INCH_SWITCH,
        FULL_KEY_BOARD,
        SOUND,
        SCAN_ORIGINAL,
        AUTO_SCALE_PRIORITY,
        PAPER_HANDLING,
        SEND,
        REPORT,
        FAX_REMOTE_DIAGNOSTICS,
        CALIBRATION,
        FILE,
        JOB_LOG,
        ASSET_NUMBER,
        EXCLUSIVE_BLACK_AND_WHITE,
        CONFIDENTIAL_DOCUMENT_GUARD,
        ORIGINAL_ORIENTATION_CONFIRMATION,
        IC_CARD,
        JOB_SEPARATE_MODE,
        SSFC_JOB_LOG,
        STORE_SENDING_ORIGINAL_IMAGE,
        BATES_STAMP,
        FINISHER,
        EXTERNAL_ADDRESS_BOOK,
        JOB_DISPLAY,
        LOGICAL_INTERFACE_BLOCK,
        JOB_ACCOUNTING,
        INSPECTION_LOG,
        GEOLOCATION,
        RAM_DISK,
        REMOTE_MAINTENANCE,
        BLUETOOTH,
        /// <summary>
        /// As the last member, FAX_SERVER is 41. A member added after it takes 42 and leaves every
        /// existing value unchanged, while one added anywhere earlier renumbers all the names that
        /// follow it.
        /// </summary>
        FAX_SERVER,
    }

    [System.SerializableAttribute()]
    public class THIN_PRINT_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class TIEMR_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class WSD_PRINT_CAPABILITY_ENTRY {
    }

    /// <summary>
    /// Last of the empty capability entries. Like the others it can be created with new and holds
    /// no state to compare, so two instances are equal only by reference.
    /// </summary>
    [System.SerializableAttribute()]
    public class WSD_SCAN_CAPABILITY_ENTRY {
    }

    // Written for the Gemini IPSecConvertor, from its use: the authentication mode as the text of
    // IPSEC_IKE_AUTHENTICATION_TYPE_PRE_SHARED / _CERTIFICATE, and the pre-shared key.
    [System.SerializableAttribute()]
    public class IPSEC_ENTRY {
        /// <summary>
        /// Null until assigned, so a reader of an IPSEC_ENTRY must handle a missing
        /// ike_authentication before reaching authentication_mode or shared_key.
        /// </summary>
        public IPSEC_IKE_AUTHENTICATION_ENTRY ike_authentication { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPSEC_IKE_AUTHENTICATION_ENTRY {
        /// <summary>
        /// Held as plain text rather than an enum, so it accepts any string, including null or a
        /// value matching neither mode. A caller comparing it must decide how to treat such values.
        /// </summary>
        public string authentication_mode { get; set; }
        /// <summary>
        /// An ordinary string property with public get and set, so any code holding the entry can
        /// read or replace the key. It is null until assigned.
        /// </summary>
        public string shared_key { get; set; }
    }
}
