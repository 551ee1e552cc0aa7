// The DeviceSettings.Gemini contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them).
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {

    [System.SerializableAttribute()]
    public class COPY_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum COPY_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public class JOB_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum JOB_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public class PRINTER_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public enum PRINTER_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public class SYSTEM_SETTING_ENTRY {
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
    public class get_copy_settingRequest {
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
    public class get_printer_settingRequest {
        public PRINTER_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_printer_settingResponse {
    }

    [System.SerializableAttribute()]
    public class get_service_informationResponse {
        public string version { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_system_settingRequest {
        public SYSTEM_SETTING_ENTRY_TYPE type { get; set; }
    }

    [System.SerializableAttribute()]
    public class get_system_settingResponse {
    }

    [System.SerializableAttribute()]
    public class set_copy_settingRequest {
        public COPY_SETTING_ENTRY_TYPE type { get; set; }
        public COPY_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_copy_settingResponse {
    }

    [System.SerializableAttribute()]
    public class set_job_settingRequest {
        public JOB_SETTING_ENTRY_TYPE type { get; set; }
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
        public SYSTEM_SETTING_ENTRY information { get; set; }
    }

    [System.SerializableAttribute()]
    public class set_system_settingResponse {
    }
}
