// The DeviceSettingsSystem contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them).
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {

    /// <summary>
    /// XmlSerializer writes priority_feeder_automatic_change only when
    /// priority_feeder_automatic_changeSpecified is true, and it sets that flag to true when it
    /// reads the element. A new instance therefore sends nothing for this setting, even though the
    /// enum already holds OFF, its zero value. A caller that changes the value must also raise the
    /// flag, or the change is never sent.
    /// </summary>
    [System.SerializableAttribute()]
    public class ADJUSTMENT_SETTING_ENTRY {
        public ON_OFF_TYPE priority_feeder_automatic_change { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML. Without it the public bool would be serialized
        /// as an element of its own, next to the setting it controls.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priority_feeder_automatic_changeSpecified { get; set; }
    }

    /// <summary>
    /// Uses the same Specified pairing as ADJUSTMENT_SETTING_ENTRY: offset_each_job is written only
    /// while offset_each_jobSpecified is true. An unset instance serializes as an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    public class AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY {
        public ON_OFF_TYPE offset_each_job { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offset_each_jobSpecified { get; set; }
    }

    /// <summary>
    /// Each ...Specified flag controls the property whose name it extends. The two settings are
    /// sent independently, so a request can carry the cassette without the confirmation switch, or
    /// the reverse.
    /// </summary>
    [System.SerializableAttribute()]
    public class CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool setting_confirmationSpecified { get; set; }
        public ON_OFF_TYPE setting_confirmation { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cassette_typeSpecified { get; set; }
        /// <summary>
        /// CASSETTE_1 is the enum's zero value, so an instance that is never assigned holds
        /// CASSETTE_1. Only cassette_typeSpecified tells a real CASSETTE_1 apart from no value,
        /// because reading XML that lacks the element leaves both the zero and a false flag.
        /// </summary>
        public CASSETTE_TYPE cassette_type { get; set; }
    }

    [System.SerializableAttribute()]
    public class CASSETTE_GROUP_SETTING_ENTRY {
        /// <summary>
        /// With XmlElement on an array, each item becomes a sibling element named group_setting
        /// with no wrapper. For example, {"a","b"} is written as two group_setting elements
        /// directly inside the parent. A null array and an empty array both write nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("group_setting")]
        public string[] group_setting { get; set; }
    }

    [System.SerializableAttribute()]
    public enum CASSETTE_TYPE {
        /// <summary>
        /// CASSETTE_1 is value 0 and CASSETTE_7 is value 6, one below the number in the name. Code
        /// that casts a cassette number to this enum has to subtract one.
        /// </summary>
        CASSETTE_1,
        CASSETTE_2,
        CASSETTE_3,
        CASSETTE_4,
        CASSETTE_5,
        CASSETTE_6,
        CASSETTE_7,
    }

    /// <summary>
    /// All five value properties are value types, so each one is written only while its own
    /// Specified flag is true. For example, assigning sleep_in_timer without setting
    /// sleep_in_timerSpecified sends nothing for that time, while the enable switch may still go
    /// out.
    /// </summary>
    [System.SerializableAttribute()]
    public class ENERGY_SAVING_TIMER_ENTRY {
        /// <summary>
        /// day_of_the_week defaults to SUNDAY, the zero member of WEEK_TYPE. An entry read from XML
        /// without that element reports SUNDAY with day_of_the_weekSpecified false.
        /// </summary>
        public WEEK_TYPE day_of_the_week { get; set; }
        public ON_OFF_TYPE sleep_out_timer_enable { get; set; }
        /// <summary>
        /// XmlSerializer writes a DateTime as xs:dateTime text, so the date part goes on the wire
        /// along with the time of day. The value is written only while sleep_out_timerSpecified is
        /// true.
        /// </summary>
        public System.DateTime sleep_out_timer { get; set; }
        public ON_OFF_TYPE sleep_in_timer_enable { get; set; }
        public System.DateTime sleep_in_timer { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool day_of_the_weekSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_in_timer_enableSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_in_timerSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_out_timer_enableSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_out_timerSpecified { get; set; }
    }

    public interface IDeviceSettingService {
    }

    // The job status lists hold the item names as the status display convertors read and write
    // them (string arrays), one element a column.
    [System.SerializableAttribute()]
    public class JOB_DISPLAY_SETTING_ENTRY {
        /// <summary>
        /// Each array is flattened into repeated elements named after the property, with no
        /// wrapper. The three lists are independent: a null list writes nothing and does not affect
        /// the other two.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("print_job_status_display_item")]
        public string[] print_job_status_display_item { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("send_job_status_display_item")]
        public string[] send_job_status_display_item { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("store_job_status_display_item")]
        public string[] store_job_status_display_item { get; set; }
    }

    [System.SerializableAttribute()]
    public class JOB_LOG_SETTING_ENTRY {
        /// <summary>
        /// The int defaults to 0. That 0 is written only when maximum_number_of_job_logSpecified is
        /// true, so an unflagged instance never asks the device for a limit of zero.
        /// </summary>
        public int maximum_number_of_job_log { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximum_number_of_job_logSpecified { get; set; }
    }

    /// <summary>
    /// Declares no properties, so an instance serializes as an empty element. When reading,
    /// XmlSerializer skips any child elements it finds, raising its UnknownElement event instead of
    /// failing.
    /// </summary>
    [System.SerializableAttribute()]
    public class JOB_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum JOB_SETTING_ENTRY_TYPE {
        /// <summary>
        /// ALL is the only member. XmlSerializer matches enum text exactly, so any other name in a
        /// response makes deserialization throw InvalidOperationException.
        /// </summary>
        ALL,
    }

    /// <summary>
    /// target_month is a reference type: it is written only when it is not null, and it stays null
    /// when the element is absent. The two ints follow the Specified pairing, so a date of 0 is not
    /// sent unless mail_sending_dateSpecified is true.
    /// </summary>
    [System.SerializableAttribute()]
    public class MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY {
        public int mail_sending_time { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_timeSpecified { get; set; }
        public MONTH_SETTING_ENTRY target_month { get; set; }
        public int mail_sending_date { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_dateSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class MAIL_SENDING_INTERVAL_SETTING_ENTRY {
        /// <summary>
        /// interval_for_month and interval_for_week are omitted from the XML while null. A caller
        /// that sets interval_type must fill the matching nested entry itself, because nothing here
        /// ties the two together.
        /// </summary>
        public MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY interval_for_month { get; set; }
        public MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY interval_for_week { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_for_daySpecified { get; set; }
        public int interval_for_day { get; set; }
        /// <summary>
        /// Its default is NONE, the zero member of MAIL_SENDING_INTERVAL_TYPE. It goes on the wire
        /// only when interval_typeSpecified is true.
        /// </summary>
        public MAIL_SENDING_INTERVAL_TYPE interval_type { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_typeSpecified { get; set; }
        public int interval_for_time { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_for_timeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public enum MAIL_SENDING_INTERVAL_TYPE {
        /// <summary>
        /// NONE is value 0. The other members follow in declared order, MONTH 1 through TIME 4, so
        /// inserting a member shifts every later number, while the XML text, being the names, stays
        /// the same.
        /// </summary>
        NONE,
        MONTH,
        WEEK,
        DAY,
        TIME,
    }

    [System.SerializableAttribute()]
    public enum NETWORK_SETTING_ENTRY_TYPE {
        /// <summary>
        /// As with JOB_SETTING_ENTRY_TYPE, ALL is the only name the serializer accepts when
        /// reading.
        /// </summary>
        ALL,
    }

    // a type name of its own: SYSTEM_SETTING_ENTRY also holds DeviceSettings' entries with DeviceSettings'
    // ON_OFF_TYPE, and the serializer refuses two types under one name (the wire writes only the values)
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("SYSTEM_ON_OFF_TYPE")]
    public enum ON_OFF_TYPE {
        /// <summary>
        /// OFF is 0 and ON is 1, so a property of this type reads OFF until assigned. The wire
        /// carries the text OFF or ON.
        /// </summary>
        OFF,
        ON,
    }

    [System.SerializableAttribute()]
    public enum PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE {
        /// <summary>
        /// JOB_DISPLAY_SETTING_ENTRY types its lists as string[], so the serializer never checks
        /// their text against these names. A string outside this list passes through unchanged in
        /// both directions.
        /// </summary>
        COPIES,
        ORIGINAL_INFORMATION,
        PRINT_OUT_COUNT,
        JOB_NAME,
        USER_NAME,
    }

    [System.SerializableAttribute()]
    public enum SEND_JOB_STATUS_DISPLAY_ITEM_TYPE {
        /// <summary>
        /// The three display-item enums order their shared names differently. USER_NAME is 4 here
        /// in PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE, 1 in SEND_JOB_STATUS_DISPLAY_ITEM_TYPE and 1 in
        /// STORE_JOB_STATUS_DISPLAY_ITEM_TYPE, while JOB_NAME is 3, 2 and 0. Converting between
        /// them has to go by name, not by number.
        /// </summary>
        DESTINATION,
        USER_NAME,
        JOB_NAME,
        ORIGINAL_PAGES,
        ORIGINAL_INFORMATION,
    }

    [System.SerializableAttribute()]
    public enum STORE_JOB_STATUS_DISPLAY_ITEM_TYPE {
        /// <summary>
        /// JOB_NAME is 0 here, so it is the default value of this enum, unlike the print and send
        /// lists.
        /// </summary>
        JOB_NAME,
        USER_NAME,
        ORIGINAL_PAGES,
        ORIGINAL_INFORMATION,
    }

    /// <summary>
    /// Has no properties; like JOB_SETTING_CAPABILITY_ENTRY, it reads and writes as an empty
    /// element.
    /// </summary>
    [System.SerializableAttribute()]
    public class PRINT_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum PRINT_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public class SCHEDULED_REPORT_MAIL_SETTING_ENTRY {
        /// <summary>
        /// counter_status follows the Specified pairing. mail_sending_interval is a reference that
        /// is omitted while null, so a request can change the switch without touching the interval.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool counter_statusSpecified { get; set; }
        public ON_OFF_TYPE counter_status { get; set; }
        public MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_interval { get; set; }
    }

    /// <summary>
    /// The custom size ranges sit three levels deep on each path, for example
    /// scan_original_setting, then scan_original_custom_size, then custom_media_size. XmlSerializer
    /// leaves each level null when its element is absent, so a reader must check every level before
    /// going down.
    /// </summary>
    [System.SerializableAttribute()]
    public class SYSTEM_SETTING_CAPABILITY_ENTRY {
        public SCAN_ORIGINAL_SETTING_CAPABILITY_ENTRY scan_original_setting { get; set; }
        public PAPER_HANDLING_SETTING_CAPABILITY_ENTRY paper_handling_setting { get; set; }
    }

    // The custom paper sizes' ranges (60334-60337), as the Gemini copy of the contract names them.
    [System.SerializableAttribute()]
    public class PAPER_HANDLING_SETTING_CAPABILITY_ENTRY {
        /// <summary>
        /// all_custom_media_information is null unless the response contains that element. The
        /// paper path has one more level than the scan path before reaching the size ranges.
        /// </summary>
        public ALL_CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY all_custom_media_information { get; set; }
    }

    [System.SerializableAttribute()]
    public class ALL_CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY {
        public CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY custom_media_information { get; set; }
    }

    [System.SerializableAttribute()]
    public class CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY {
        /// <summary>
        /// Uses the same DeviceSettings type as
        /// SCAN_ORIGINAL_CUSTOM_SIZE_CAPABILITY_ENTRY.custom_media_size, so one routine can read
        /// the ranges from either path.
        /// </summary>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY custom_media_size { get; set; }
    }

    // The custom original sizes' ranges (60338-60341), as the Gemini copy of the contract names them;
    // CustomSizeConvertor reads the device_setting contract's CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY.
    [System.SerializableAttribute()]
    public class SCAN_ORIGINAL_SETTING_CAPABILITY_ENTRY {
        public SCAN_ORIGINAL_CUSTOM_SIZE_CAPABILITY_ENTRY scan_original_custom_size { get; set; }
    }

    [System.SerializableAttribute()]
    public class SCAN_ORIGINAL_CUSTOM_SIZE_CAPABILITY_ENTRY {
        /// <summary>
        /// Same type as CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY.custom_media_size. Changing
        /// either property's type would break code that treats the two paths alike.
        /// </summary>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY custom_media_size { get; set; }
    }

    [System.SerializableAttribute()]
    public class SYSTEM_SETTING_ENTRY {
        /// <summary>
        /// Every member is a reference or an array, and XmlSerializer omits each one while it is
        /// null. A request can therefore carry a single group, such as only job_log_setting, and
        /// leave the rest unsent.
        /// </summary>
        public JOB_LOG_SETTING_ENTRY job_log_setting { get; set; }
        public JOB_DISPLAY_SETTING_ENTRY job_display_setting { get; set; }
        public ADJUSTMENT_SETTING_ENTRY adjustment_setting { get; set; }
        public AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY after_treatment_notification_setting { get; set; }
        // the custom original sizes (60332/60333, CustomSizeConvertor: the device_setting contract's entries)
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.SCAN_ORIGINAL_SETTING_ENTRY scan_original_setting { get; set; }
        // the custom paper sizes and their switches (60328, 60330/60331) and the length unit (60184)
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.PAPER_HANDLING_SETTING_ENTRY paper_handling_setting { get; set; }
        /// <summary>
        /// Typed from the DeviceSettings contract like the two properties above. Setting it to null
        /// leaves the length-unit switch out of the request.
        /// </summary>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.CENTI_INCH_SWITCH_SETTING_ENTRY centi_inch_switch_setting { get; set; }
        // the maintenance report's mail (053 MaintenanceReportSection, 31550-31553)
        public REPORT_SETTING_ENTRY report_setting { get; set; }
        // the weekly timer's days (053 WeeklyTimerSettingsSection, 30000; EnergySavingTimerConvertor)
        [System.Xml.Serialization.XmlElementAttribute("energy_saving_timer")]
        public ENERGY_SAVING_TIMER_ENTRY[] energy_saving_timer { get; set; }
    }

    [System.SerializableAttribute()]
    public enum SYSTEM_SETTING_ENTRY_TYPE {
        /// <summary>
        /// ALL is 0 and the rest number upward in declared order, for example JOB_LOG 21 and
        /// FAX_SERVER 41. The XML carries names, so only code that casts these to or from integers
        /// depends on that order.
        /// </summary>
        ALL,
        ADJUSTMENT,
        ACS,
        COLOR_POSITION_OFFSET,
        AFTER_TREATMENT_NOTIFICATION,
        PRESET_LIMIT,
        INTERFACE_BLOCK,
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
        FAX_SERVER,
    }

    [System.SerializableAttribute()]
    public enum WEEK_TYPE {
        /// <summary>
        /// SUNDAY is 0 and SATURDAY is 6, the same numbering as System.DayOfWeek, so a cast between
        /// the two keeps the day. Reordering these members would break that correspondence.
        /// </summary>
        SUNDAY,
        MONDAY,
        TUESDAY,
        WEDNESDAY,
        THURSDAY,
        FRIDAY,
        SATURDAY,
    }

    [System.SerializableAttribute()]
    public enum ADJUST_LEVEL_TYPE {
        /// <summary>
        /// Holds only NONE. Reading any other text for a property of this type throws, just as with
        /// the other single-member enums in this namespace.
        /// </summary>
        NONE,
    }

    /// <summary>
    /// Declares no properties and is written as an empty element. On reading, the serializer skips
    /// whatever children the device sends.
    /// </summary>
    [System.SerializableAttribute()]
    public class APL_FILTER_CONVERSION_STRING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class APL_FILTER_ENTRY {
    }

    [System.SerializableAttribute()]
    public class APPLETALK_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class APPLETALK_ENTRY {
    }

    /// <summary>
    /// Like the other single-member enums, it accepts only NONE from the wire, and NONE is also the
    /// default.
    /// </summary>
    [System.SerializableAttribute()]
    public enum ATTACHMENT_IMAGE_SETTING_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum AUTO_ORIENTATION_ACTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum AVAILABLE_NETWORK_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum BACKGROUND_ADJUST_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum BACK_BORDER_ERASE_TYPE {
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
    public enum CANCEL_ACTION_SETTING_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum CARRIAGE_RETURN_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum COLOR_MODE_TYPE {
        /// <summary>
        /// BLACK_AND_WHITE is the zero value, so an unassigned color mode reads as BLACK_AND_WHITE,
        /// not AUTO_COLOR.
        /// </summary>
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
    public enum COPY_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum DESTINATION_INDICATION_RULE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum DISPLAY_LANGUAGE_TYPE {
        ENGLISH,
    }

    [System.SerializableAttribute()]
    public enum DOCUMENT_PROCESSOR_COPY_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class DSM_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class DSM_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum DUPLEX_BINDING_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum DUPLEX_PRINT_TYPE {
        /// <summary>
        /// Here ON is 0, the reverse of ON_OFF_TYPE where OFF is 0. An unassigned DUPLEX_PRINT_TYPE
        /// therefore holds ON, and casting numbers between the two enums swaps the meaning.
        /// </summary>
        ON,
        OFF,
        duplicateCheck,
    }

    [System.SerializableAttribute()]
    public class EMAIL_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum EMAIL_SELECT_INFORMATION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class ENHANCED_WSD_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class ENHANCED_WSD_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum ENLARGE_REDUCE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum ETHER_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum FAX_SENDING_REPORT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum FEEDER_SELECTION_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum FILE_FORMAT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum FILE_SEPARATION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class FINISH_JOB_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FTP_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FTP_SERVER_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class FTP_SERVER_ENTRY {
    }

    [System.SerializableAttribute()]
    public class GOOGLE_CLOUD_PRINT_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class GOOGLE_CLOUD_PRINT_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum HIGH_COMPRESS_PDF_QUALITY_TYPE {
        /// <summary>
        /// LOW_QUALITY is 0 and HIGH_QUALITY is 2. The default of an unassigned property is
        /// LOW_QUALITY.
        /// </summary>
        LOW_QUALITY,
        MIDDLE_QUALITY,
        HIGH_QUALITY,
    }

    [System.SerializableAttribute()]
    public class HTTP_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class HTTP_ENTRY {
    }

    [System.SerializableAttribute()]
    public class HTTP_PROXY_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class HTTP_PROXY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IEEE_802_1X_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IEEE_802_1X_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPPS_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPPS_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPP_AUTHENTICATION_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPP_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPP_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPSEC_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPSEC_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPSEC_RULE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPSEC_RULE_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPV4_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPV4_FILTER_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum IPV4_FILTER_PROTOCOL_TYPE {
        /// <summary>
        /// CLEAR is the zero value and THINPRINT is 1. Only these two names deserialize.
        /// </summary>
        CLEAR,
        THINPRINT,
    }

    [System.SerializableAttribute()]
    public class IPV6_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPV6_FILTER_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class IPV6_FILTER_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum JOB_ACCOUNTING_MODE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum JOB_ADD_INFORMATION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class JOB_RETENTION_BOX_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum JPEG_PRINTING_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum LDAP_AUTHENTICATION_MODE_TYPE {
        /// <summary>
        /// NORMAL is the default. The wire text is NORMAL or SASL in exactly that case.
        /// </summary>
        NORMAL,
        SASL,
    }

    [System.SerializableAttribute()]
    public class LDAP_AUTHENTICATION_MODE_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class LDAP_DISPLAY_MODE_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum LDAP_ENCRYPTION_TYPE {
        /// <summary>
        /// OFF is 0, so an unassigned encryption setting reads as OFF. LDAP_V3_TLS is 2.
        /// </summary>
        OFF,
        LDAP_OVER_SSL,
        LDAP_V3_TLS,
    }

    [System.SerializableAttribute()]
    public class LDAP_ENCRYPTION_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class LDAP_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum LINE_FEED_ACTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class LLTD_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class LOGICAL_PRINTER_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class LOGICAL_PRINTER_ENTRY {
    }

    [System.SerializableAttribute()]
    public class LPD_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class LPD_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum MP_TRAY_FEED_BEHAVIOR_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class NETBEUI_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETBEUI_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETWARE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETWARE_ENTRY {
    }

    [System.SerializableAttribute()]
    public class OCCURRENCE_NUMERICAL_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class ON_OFF_TYPE_CAPABILITY_ENTRY {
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
        /// TEXT_AND_PHOTO is 0 and is the default. LIGHT_TEXT, the last member, is 8.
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
        /// AUTO is 0 and is the default. Members with a leading underscore go on the wire with the
        /// underscore, for example the text _11_X_15, since no XmlEnum attribute renames them.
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
        /// TOP_TRAY is the zero value. REAR_TRAY, the last member, is 20, so appending new trays
        /// after it keeps the existing numbers.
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
    public enum OUTPUT_FACE_TYPE {
        /// <summary>
        /// FACE_UP is 0 and is the default.
        /// </summary>
        FACE_UP,
        FACE_DOWN,
    }

    [System.SerializableAttribute()]
    public enum PAGE_INSERT_FEEDER_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PAPER_SIZE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PDF_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PEN_COLOR_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PJL_JOB_NAME_DISPLAY_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class POP3_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class POP3_ENTRY {
    }

    [System.SerializableAttribute()]
    public class POP3_USER_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class POP3_USER_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum PRINTER_COLOR_MODE_TYPE {
        /// <summary>
        /// The names are lower case. XmlSerializer matches enum text case-sensitively, so text
        /// reading AUTO would fail to deserialize where auto succeeds.
        /// </summary>
        auto,
        full,
        mono,
    }

    [System.SerializableAttribute()]
    public enum PRINTER_RESOLUTION_CONVERSION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum PRINTER_RESOLUTION_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class RAW_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class RAW_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum READ_WRITE_TYPE {
        /// <summary>
        /// READ_ONLY is 0, so an unassigned property of this type reports read-only.
        /// </summary>
        READ_ONLY,
        READ_AND_WRITE,
    }

    [System.SerializableAttribute()]
    public enum RECEIVING_REPORT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum REPORT_METHOD_TYPE {
        /// <summary>
        /// OUTPUT is the default; SEND is 1.
        /// </summary>
        OUTPUT,
        SEND,
    }

    [System.SerializableAttribute()]
    public enum SCAN_RESOLUTION_TYPE {
        /// <summary>
        /// RESOLUTION_200X100 is 0, the default, and RESOLUTION_600X600 is 5. The numbers follow
        /// declared order, not resolution.
        /// </summary>
        RESOLUTION_200X100,
        RESOLUTION_200X200,
        RESOLUTION_200X400,
        RESOLUTION_300X300,
        RESOLUTION_400X400,
        RESOLUTION_600X600,
    }

    [System.SerializableAttribute()]
    public class SECURE_PROTOCOLS_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SECURE_PROTOCOLS_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum SENDING_REPORT_TYPE {
        /// <summary>
        /// As in DUPLEX_PRINT_TYPE, ON is 0 here, so the default is ON. ERROR_ONLY is 2.
        /// </summary>
        ON,
        OFF,
        ERROR_ONLY,
    }

    [System.SerializableAttribute()]
    public enum SEND_DEFAULT_SCREEN_TYPE {
        /// <summary>
        /// DESTINATION is the default screen value.
        /// </summary>
        DESTINATION,
        ADDRESS_BOOK,
    }

    [System.SerializableAttribute()]
    public enum SEND_ENCRYPTION_TYPE {
        /// <summary>
        /// _3DES goes on the wire with its leading underscore. DES is 0 and is the default.
        /// </summary>
        DES,
        _3DES,
        AES,
    }

    [System.SerializableAttribute()]
    public class SEND_JOB_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum SMALL_SIZE_COPY_PRINTING_PAPER_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public class SMB_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum SMTP_AUTHENTICATE_AS_TYPE {
        /// <summary>
        /// POP3_ACCOUNT_1 is 0 and is the default. OTHER is 4.
        /// </summary>
        POP3_ACCOUNT_1,
        POP3_ACCOUNT_2,
        POP3_ACCOUNT_3,
        POP3_ACCOUNT_IFAX,
        OTHER,
    }

    [System.SerializableAttribute()]
    public enum SMTP_AUTHENTICATION_PROTOCOL_TYPE {
        /// <summary>
        /// ON is 0, POP_BEFORE_SMTP is 1 and OFF is 2, so an unassigned protocol reads ON.
        /// </summary>
        ON,
        POP_BEFORE_SMTP,
        OFF,
    }

    [System.SerializableAttribute()]
    public class SMTP_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SMTP_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SNMP_V1_V2_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum SNMP_V3_ENCRYPTION_TYPE {
        /// <summary>
        /// DES is the default; AES is 1.
        /// </summary>
        DES,
        AES,
    }

    [System.SerializableAttribute()]
    public class SNMP_V3_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SNMP_V3_HASH_TYPE_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SNTP_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum TABLE_COPY_MODE_TYPE {
        /// <summary>
        /// QUALITY_PRIORITY is 0 and is the default.
        /// </summary>
        QUALITY_PRIORITY,
        SPEED_PRIORITY,
    }

    [System.SerializableAttribute()]
    public class THINPRINT_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class THINPRINT_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum TONE_TYPE {
        /// <summary>
        /// Names mix cases, such as textHq and text_photoHq, and each must match exactly when read.
        /// auto is 0 and is the default.
        /// </summary>
        auto,
        text,
        textHq,
        textPhoto,
        photo,
        text_photoHq,
        photoMode,
        text_photoMode,
        graphicHq,
        graphicMode,
    }

    [System.SerializableAttribute()]
    public class VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class VARIABLE_TYPE_STRING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class WIRELESS_LAN_ENTRY {
    }

    [System.SerializableAttribute()]
    public class WSD_PRINT_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class WSD_PRINT_ENTRY {
    }

    [System.SerializableAttribute()]
    public class WSD_SCAN_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class WSD_SCAN_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum ZOOM_OUT_OUTPUT_PAPER_SIZE_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum ZOOM_OUT_TYPE {
        /// <summary>
        /// _100_PERCENT is 0 and comes before _70_PERCENT, so sorting by numeric value does not
        /// sort by percentage. On the wire each name keeps its leading underscore.
        /// </summary>
        _100_PERCENT,
        _70_PERCENT,
        _81_PERCENT,
        _86_PERCENT,
        _94_PERCENT,
        _98_PERCENT,
    }

    [System.SerializableAttribute()]
    public enum _2_IN_1_LAYOUT_TYPE {
        /// <summary>
        /// LEFT_RIGHT is the default; RIGHT_LEFT is 1.
        /// </summary>
        LEFT_RIGHT,
        RIGHT_LEFT,
    }

    [System.SerializableAttribute()]
    public enum _4_IN_1_LAYOUT_TYPE {
        NONE,
    }

    [System.SerializableAttribute()]
    public enum TIME_ZONE_TYPE {
        /// <summary>
        /// Holds zone names only, no offsets, so any conversion to a time offset has to map each
        /// name itself. DATELINE is 0 and is the default. The serializer accepts only these exact
        /// names, so a zone text missing from the list fails deserialization, and new zones belong
        /// at the end to keep the existing numbers.
        /// </summary>
        DATELINE,
        TIJUANA,
        CHIHUAHUA,
        MANAUS,
        LA_PAZ,
        MONTEVIDEO,
        AMMAN,
        WINDHOEK,
        MINSK,
        TBILISI,
        CAUCASUS,
        BEIRUT,
        YEREVAN,
        HAWAII,
        ALASKA,
        PFIC_TIME,
        ARIZONA,
        MTAIN_TIM,
        SASKATCHE,
        MEXICO_CI,
        CTL_AMERI,
        CTL_TIME,
        INDIANA,
        BOGOT,
        ESTN_TIME,
        CARACAS,
        SANTIAGO,
        ATLN_TIME,
        NEWFOUND,
        GREENLAND,
        BUENOS_AI,
        BRASILIA,
        MID_ATLAN,
        AZORES,
        CAPE_VERD,
        CASABLANC,
        GMT,
        GREENWICH,
        AMSTERDAM,
        SARAJEVO,
        BRUSSELS,
        BELGRADE,
        WST_C_AFR,
        ATHENS,
        JERUSALEM,
        CAIRO,
        HARARE,
        HELSINKI,
        KUWAIT,
        NAIROBI,
        BAGHDAD,
        MOSCOW,
        TEHRAN,
        ABU_DHABI,
        BAKU,
        KABUL,
        ISLAMABAD,
        EKATERINB,
        CALCUTTA,
        KATHMANDU,
        ASTANA,
        ALMATY,
        SRI_JAYAW,
        RANGOON,
        KRASNOYAR,
        BANGKOK,
        IRKUTSK,
        KUALA_LUM,
        PERTH,
        TAIPEI,
        BEIJING,
        SEOUL,
        YAKUTSK,
        TOKYO,
        ADELAIDE,
        DARWIN,
        VLADIVOST,
        CANBERRA,
        GUAM,
        BRISBANE,
        HOBART,
        MAGADAN,
        AUCKLAND,
        FIJI,
        NUKUALOF,
        BANGLADESH,
        CTL_BRAZIL,
        DAMASCUS,
        EST_EU,
        ISTANBUL,
        KALININGRAD,
        KAMCHATKA,
        KOLKATA,
        MAURITIUS,
        N_CTL_ASIA,
        PARAGUAY,
        PFIC_MEXICO,
        SALVADOR,
        SAMOA,
        SA_EAST,
        SOLOMON,
        ULANBTR,
        UTC,
        UTC_M02,
        UTC_M11,
        UTC_P12,
        WEST_ASIA,
    }
}
