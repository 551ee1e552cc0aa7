// The DeviceSettingsSystem contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them).
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {

    [System.SerializableAttribute()]
    public class ADJUSTMENT_SETTING_ENTRY {
        public ON_OFF_TYPE priority_feeder_automatic_change { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priority_feeder_automatic_changeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY {
        public ON_OFF_TYPE offset_each_job { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offset_each_jobSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool setting_confirmationSpecified { get; set; }
        public ON_OFF_TYPE setting_confirmation { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cassette_typeSpecified { get; set; }
        public CASSETTE_TYPE cassette_type { get; set; }
    }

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

    [System.SerializableAttribute()]
    public class ENERGY_SAVING_TIMER_ENTRY {
        public WEEK_TYPE day_of_the_week { get; set; }
        public ON_OFF_TYPE sleep_out_timer_enable { get; set; }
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

    [System.SerializableAttribute()]
    public class EVENT_MAIL_SETTING_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool report_intervalSpecified { get; set; }
        public int report_interval { get; set; }
        public ON_OFF_TYPE cover_open_setting { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_open_settingSpecified { get; set; }
        public ON_OFF_TYPE paper_jam_setting { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_jam_settingSpecified { get; set; }
        public ON_OFF_TYPE other_errors_setting { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool other_errors_settingSpecified { get; set; }
        public ON_OFF_TYPE near_full_waste_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool near_full_waste_tonerSpecified { get; set; }
        public ON_OFF_TYPE full_waste_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_waste_tonerSpecified { get; set; }
        public ON_OFF_TYPE paper_empty_setting { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_empty_settingSpecified { get; set; }
        public ON_OFF_TYPE toner_low_setting { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toner_low_settingSpecified { get; set; }
        public ON_OFF_TYPE toner_empty_setting { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toner_empty_settingSpecified { get; set; }
    }

    public interface IDeviceSettingService {
    }

    // The job status lists hold the item names as the status display convertors read and write
    // them (string arrays), one element a column.
    [System.SerializableAttribute()]
    public class JOB_DISPLAY_SETTING_ENTRY {
        [System.Xml.Serialization.XmlElementAttribute("print_job_status_display_item")]
        public string[] print_job_status_display_item { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("send_job_status_display_item")]
        public string[] send_job_status_display_item { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("store_job_status_display_item")]
        public string[] store_job_status_display_item { get; set; }
    }

    [System.SerializableAttribute()]
    public class JOB_LOG_SETTING_ENTRY {
        public int maximum_number_of_job_log { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximum_number_of_job_logSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class JOB_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class JOB_SETTING_ENTRY {
        public SCAN_JOB_SETTING_ENTRY scan_setting_entry { get; set; }
    }

    [System.SerializableAttribute()]
    public enum JOB_SETTING_ENTRY_TYPE {
        ALL,
    }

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
    public class MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_timeSpecified { get; set; }
        public int mail_sending_time { get; set; }
        public WEEK_TYPE mail_sending_date { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_dateSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class MAIL_SENDING_INTERVAL_SETTING_ENTRY {
        public MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY interval_for_month { get; set; }
        public MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY interval_for_week { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_for_daySpecified { get; set; }
        public int interval_for_day { get; set; }
        public MAIL_SENDING_INTERVAL_TYPE interval_type { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_typeSpecified { get; set; }
        public int interval_for_time { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_for_timeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public enum MAIL_SENDING_INTERVAL_TYPE {
        NONE,
        MONTH,
        WEEK,
        DAY,
        TIME,
    }

    [System.SerializableAttribute()]
    public class MONTH_SETTING_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool januarySpecified { get; set; }
        public ON_OFF_TYPE january { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool februarySpecified { get; set; }
        public ON_OFF_TYPE february { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool marchSpecified { get; set; }
        public ON_OFF_TYPE march { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aprilSpecified { get; set; }
        public ON_OFF_TYPE april { get; set; }
        public ON_OFF_TYPE may { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maySpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool juneSpecified { get; set; }
        public ON_OFF_TYPE june { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool julySpecified { get; set; }
        public ON_OFF_TYPE july { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool augustSpecified { get; set; }
        public ON_OFF_TYPE august { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool septemberSpecified { get; set; }
        public ON_OFF_TYPE september { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool octoberSpecified { get; set; }
        public ON_OFF_TYPE october { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool novemberSpecified { get; set; }
        public ON_OFF_TYPE november { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decemberSpecified { get; set; }
        public ON_OFF_TYPE december { get; set; }
    }

    [System.SerializableAttribute()]
    public class NETWORK_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETWORK_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum NETWORK_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public enum ON_OFF_TYPE {
        OFF,
        ON,
    }

    [System.SerializableAttribute()]
    public enum PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE {
        COPIES,
        ORIGINAL_INFORMATION,
        PRINT_OUT_COUNT,
        JOB_NAME,
        USER_NAME,
    }

    [System.SerializableAttribute()]
    public enum SEND_JOB_STATUS_DISPLAY_ITEM_TYPE {
        DESTINATION,
        USER_NAME,
        JOB_NAME,
        ORIGINAL_PAGES,
        ORIGINAL_INFORMATION,
    }

    [System.SerializableAttribute()]
    public enum STORE_JOB_STATUS_DISPLAY_ITEM_TYPE {
        JOB_NAME,
        USER_NAME,
        ORIGINAL_PAGES,
        ORIGINAL_INFORMATION,
    }

    [System.SerializableAttribute()]
    public class PRINT_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class PRINT_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum PRINT_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public class REPORT_MAIL_SETTING_ENTRY {
        public string e_mail_address { get; set; }
        public string title { get; set; }
        public EVENT_MAIL_SETTING_ENTRY event_mail_setting { get; set; }
        public SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduled_report_setting { get; set; }
    }

    [System.SerializableAttribute()]
    public class SCAN_JOB_SETTING_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scan_for_faxSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class SCHEDULED_REPORT_MAIL_SETTING_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool counter_statusSpecified { get; set; }
        public ON_OFF_TYPE counter_status { get; set; }
        public MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_interval { get; set; }
    }

    [System.SerializableAttribute()]
    public class SYSTEM_SETTING_CAPABILITY_ENTRY {
    }

    [System.SerializableAttribute()]
    public class SYSTEM_SETTING_ENTRY {
        public JOB_LOG_SETTING_ENTRY job_log_setting { get; set; }
        public JOB_DISPLAY_SETTING_ENTRY job_display_setting { get; set; }
        public ADJUSTMENT_SETTING_ENTRY adjustment_setting { get; set; }
        public AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY after_treatment_notification_setting { get; set; }
    }

    [System.SerializableAttribute()]
    public enum SYSTEM_SETTING_ENTRY_TYPE {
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
        SUNDAY,
        MONDAY,
        TUESDAY,
        WEDNESDAY,
        THURSDAY,
        FRIDAY,
        SATURDAY,
    }
}
