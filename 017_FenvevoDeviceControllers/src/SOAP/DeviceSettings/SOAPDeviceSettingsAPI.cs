namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SCAN_ORIGINAL_SETTING_ENTRY {
        
        private CUSTOM_MEDIA_SIZE_ENTRY[] scan_original_custom_sizeField;
        
        private SCAN_ORIGINAL_AUTO_DETECT_SWITCH_ENTRY scan_original_size_auto_detect_switchField;

        [System.Xml.Serialization.XmlArrayItemAttribute("custom_media_size", IsNullable=false)]
        public CUSTOM_MEDIA_SIZE_ENTRY[] scan_original_custom_size {
            get {
                return this.scan_original_custom_sizeField;
            }
            set {
                this.scan_original_custom_sizeField = value;
            }
        }
        
        public SCAN_ORIGINAL_AUTO_DETECT_SWITCH_ENTRY scan_original_size_auto_detect_switch {
            get {
                return this.scan_original_size_auto_detect_switchField;
            }
            set {
                this.scan_original_size_auto_detect_switchField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SOUND_SETTING_ENTRY {
        
        private ON_OFF_TYPE buzzerField;
        
        private bool buzzerFieldSpecified;
        
        private int fax_monitorField;
        
        private bool fax_monitorFieldSpecified;
        
        private int fax_speakerField;
        
        private bool fax_speakerFieldSpecified;
        
        private ON_OFF_TYPE job_finishField;
        
        private bool job_finishFieldSpecified;
        
        private ON_OFF_TYPE readyField;
        
        private bool readyFieldSpecified;
        
        private int volumeField;
        
        private bool volumeFieldSpecified;
        
        private ON_OFF_TYPE warningField;
        
        private bool warningFieldSpecified;
        
        public int volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSpecified {
            get {
                return this.volumeFieldSpecified;
            }
            set {
                this.volumeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE buzzer {
            get {
                return this.buzzerField;
            }
            set {
                this.buzzerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buzzerSpecified {
            get {
                return this.buzzerFieldSpecified;
            }
            set {
                this.buzzerFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE job_finish {
            get {
                return this.job_finishField;
            }
            set {
                this.job_finishField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_finishSpecified {
            get {
                return this.job_finishFieldSpecified;
            }
            set {
                this.job_finishFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE ready {
            get {
                return this.readyField;
            }
            set {
                this.readyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readySpecified {
            get {
                return this.readyFieldSpecified;
            }
            set {
                this.readyFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warningSpecified {
            get {
                return this.warningFieldSpecified;
            }
            set {
                this.warningFieldSpecified = value;
            }
        }
        
        public int fax_speaker {
            get {
                return this.fax_speakerField;
            }
            set {
                this.fax_speakerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_speakerSpecified {
            get {
                return this.fax_speakerFieldSpecified;
            }
            set {
                this.fax_speakerFieldSpecified = value;
            }
        }
        
        public int fax_monitor {
            get {
                return this.fax_monitorField;
            }
            set {
                this.fax_monitorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_monitorSpecified {
            get {
                return this.fax_monitorFieldSpecified;
            }
            set {
                this.fax_monitorFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FULL_KEY_BOARD_SETTING_ENTRY {
        
        private FULL_KEY_BOARD_SETTING_TYPE full_key_boardField;

        public FULL_KEY_BOARD_SETTING_TYPE full_key_board {
            get {
                return this.full_key_boardField;
            }
            set {
                this.full_key_boardField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class CENTI_INCH_SWITCH_SETTING_ENTRY {
        
        private INPUT_INCH_CENTIMETER_TYPE input_inch_centimeter_switch_settingField;
        
        private bool input_inch_centimeter_switch_settingFieldSpecified;
        
        public INPUT_INCH_CENTIMETER_TYPE input_inch_centimeter_switch_setting {
            get {
                return this.input_inch_centimeter_switch_settingField;
            }
            set {
                this.input_inch_centimeter_switch_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool input_inch_centimeter_switch_settingSpecified {
            get {
                return this.input_inch_centimeter_switch_settingFieldSpecified;
            }
            set {
                this.input_inch_centimeter_switch_settingFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SECURITY_KIT_SETTING_ENTRY {
        
        private string data_for_generating_encryption_keyField;
        
        private OVERWRITE_FREQUENCY_TYPE hdd_overwrite_frequencyField;
        
        private bool hdd_overwrite_frequencyFieldSpecified;
        
        private string security_setting_passwordField;
        
        public string security_setting_password {
            get {
                return this.security_setting_passwordField;
            }
            set {
                this.security_setting_passwordField = value;
            }
        }
        
        public string data_for_generating_encryption_key {
            get {
                return this.data_for_generating_encryption_keyField;
            }
            set {
                this.data_for_generating_encryption_keyField = value;
            }
        }
        
        public OVERWRITE_FREQUENCY_TYPE hdd_overwrite_frequency {
            get {
                return this.hdd_overwrite_frequencyField;
            }
            set {
                this.hdd_overwrite_frequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hdd_overwrite_frequencySpecified {
            get {
                return this.hdd_overwrite_frequencyFieldSpecified;
            }
            set {
                this.hdd_overwrite_frequencyFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class TIEMR_SETTING_ENTRY {
        
        private ON_OFF_TYPE auto_error_clear_settingField;
        
        private bool auto_error_clear_settingFieldSpecified;
        
        private ON_OFF_TYPE auto_sleep_settingField;
        
        private bool auto_sleep_settingFieldSpecified;
        
        private int error_clear_timer_settingField;
        
        private bool error_clear_timer_settingFieldSpecified;
        
        private int interrupted_copy_timer_settingField;
        
        private bool interrupted_copy_timer_settingFieldSpecified;
        
        private int low_power_timer_settingField;
        
        private bool low_power_timer_settingFieldSpecified;
        
        private int sleep_timer_settingField;
        
        private bool sleep_timer_settingFieldSpecified;
        
        public ON_OFF_TYPE auto_error_clear_setting {
            get {
                return this.auto_error_clear_settingField;
            }
            set {
                this.auto_error_clear_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_error_clear_settingSpecified {
            get {
                return this.auto_error_clear_settingFieldSpecified;
            }
            set {
                this.auto_error_clear_settingFieldSpecified = value;
            }
        }
        
        public int error_clear_timer_setting {
            get {
                return this.error_clear_timer_settingField;
            }
            set {
                this.error_clear_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool error_clear_timer_settingSpecified {
            get {
                return this.error_clear_timer_settingFieldSpecified;
            }
            set {
                this.error_clear_timer_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_sleep_setting {
            get {
                return this.auto_sleep_settingField;
            }
            set {
                this.auto_sleep_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_sleep_settingSpecified {
            get {
                return this.auto_sleep_settingFieldSpecified;
            }
            set {
                this.auto_sleep_settingFieldSpecified = value;
            }
        }
        
        public int sleep_timer_setting {
            get {
                return this.sleep_timer_settingField;
            }
            set {
                this.sleep_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_timer_settingSpecified {
            get {
                return this.sleep_timer_settingFieldSpecified;
            }
            set {
                this.sleep_timer_settingFieldSpecified = value;
            }
        }
        
        public int low_power_timer_setting {
            get {
                return this.low_power_timer_settingField;
            }
            set {
                this.low_power_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_power_timer_settingSpecified {
            get {
                return this.low_power_timer_settingFieldSpecified;
            }
            set {
                this.low_power_timer_settingFieldSpecified = value;
            }
        }
        
        public int interrupted_copy_timer_setting {
            get {
                return this.interrupted_copy_timer_settingField;
            }
            set {
                this.interrupted_copy_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interrupted_copy_timer_settingSpecified {
            get {
                return this.interrupted_copy_timer_settingFieldSpecified;
            }
            set {
                this.interrupted_copy_timer_settingFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class DATE_TIME_SETTING_ENTRY {
        
        private int date_time_settingField;
        
        private bool date_time_settingFieldSpecified;
        
        private TIME_DISPLAY_TYPE display_settingField;
        
        private bool display_settingFieldSpecified;
        
        private ON_OFF_TYPE summer_time_settingField;
        
        private bool summer_time_settingFieldSpecified;
        
        private TIME_ZONE_TYPE time_zone_settingField;
        
        private bool time_zone_settingFieldSpecified;
        
        public int date_time_setting {
            get {
                return this.date_time_settingField;
            }
            set {
                this.date_time_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_time_settingSpecified {
            get {
                return this.date_time_settingFieldSpecified;
            }
            set {
                this.date_time_settingFieldSpecified = value;
            }
        }
        
        public TIME_DISPLAY_TYPE display_setting {
            get {
                return this.display_settingField;
            }
            set {
                this.display_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_settingSpecified {
            get {
                return this.display_settingFieldSpecified;
            }
            set {
                this.display_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE summer_time_setting {
            get {
                return this.summer_time_settingField;
            }
            set {
                this.summer_time_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summer_time_settingSpecified {
            get {
                return this.summer_time_settingFieldSpecified;
            }
            set {
                this.summer_time_settingFieldSpecified = value;
            }
        }
        
        public TIME_ZONE_TYPE time_zone_setting {
            get {
                return this.time_zone_settingField;
            }
            set {
                this.time_zone_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_zone_settingSpecified {
            get {
                return this.time_zone_settingFieldSpecified;
            }
            set {
                this.time_zone_settingFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class OPTION_INTERFACE_SETTING_ENTRY {
        
        private ON_OFF_TYPE slot_1Field;
        
        private bool slot_1FieldSpecified;
        
        private ON_OFF_TYPE slot_2Field;
        
        private bool slot_2FieldSpecified;
        
        public ON_OFF_TYPE slot_1 {
            get {
                return this.slot_1Field;
            }
            set {
                this.slot_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slot_1Specified {
            get {
                return this.slot_1FieldSpecified;
            }
            set {
                this.slot_1FieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE slot_2 {
            get {
                return this.slot_2Field;
            }
            set {
                this.slot_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slot_2Specified {
            get {
                return this.slot_2FieldSpecified;
            }
            set {
                this.slot_2FieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class INTERFACE_BLOCK_SETTING_ENTRY {
        
        private OPTION_INTERFACE_SETTING_ENTRY option_interface_settingField;
        
        private ON_OFF_TYPE usb_device_settingField;
        
        private bool usb_device_settingFieldSpecified;
        
        private ON_OFF_TYPE usb_host_settingField;
        
        private bool usb_host_settingFieldSpecified;

        public ON_OFF_TYPE usb_host_setting {
            get {
                return this.usb_host_settingField;
            }
            set {
                this.usb_host_settingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_host_settingSpecified {
            get {
                return this.usb_host_settingFieldSpecified;
            }
            set {
                this.usb_host_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE usb_device_setting {
            get {
                return this.usb_device_settingField;
            }
            set {
                this.usb_device_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_device_settingSpecified {
            get {
                return this.usb_device_settingFieldSpecified;
            }
            set {
                this.usb_device_settingFieldSpecified = value;
            }
        }
        
        public OPTION_INTERFACE_SETTING_ENTRY option_interface_setting {
            get {
                return this.option_interface_settingField;
            }
            set {
                this.option_interface_settingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class COPIES_LIMIT_SETTING_ENTRY {
        
        private int copies_limitField;
        
        private bool copies_limitFieldSpecified;
        
        public int copies_limit {
            get {
                return this.copies_limitField;
            }
            set {
                this.copies_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copies_limitSpecified {
            get {
                return this.copies_limitFieldSpecified;
            }
            set {
                this.copies_limitFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY {
        
        private ON_OFF_TYPE duplexField;
        
        private bool duplexFieldSpecified;
        
        private ON_OFF_TYPE max_stapleField;
        
        private bool max_stapleFieldSpecified;
        
        private ON_OFF_TYPE punch_wasteField;
        
        private bool punch_wasteFieldSpecified;
        
        private ON_OFF_TYPE staple_punch_prohibitField;
        
        private bool staple_punch_prohibitFieldSpecified;
        
        private ON_OFF_TYPE stapleField;
        
        private bool stapleFieldSpecified;

        public ON_OFF_TYPE duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplexSpecified {
            get {
                return this.duplexFieldSpecified;
            }
            set {
                this.duplexFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE staple {
            get {
                return this.stapleField;
            }
            set {
                this.stapleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stapleSpecified {
            get {
                return this.stapleFieldSpecified;
            }
            set {
                this.stapleFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE punch_waste {
            get {
                return this.punch_wasteField;
            }
            set {
                this.punch_wasteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool punch_wasteSpecified {
            get {
                return this.punch_wasteFieldSpecified;
            }
            set {
                this.punch_wasteFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE max_staple {
            get {
                return this.max_stapleField;
            }
            set {
                this.max_stapleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_stapleSpecified {
            get {
                return this.max_stapleFieldSpecified;
            }
            set {
                this.max_stapleFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE staple_punch_prohibit {
            get {
                return this.staple_punch_prohibitField;
            }
            set {
                this.staple_punch_prohibitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staple_punch_prohibitSpecified {
            get {
                return this.staple_punch_prohibitFieldSpecified;
            }
            set {
                this.staple_punch_prohibitFieldSpecified = value;
            }
        }
    }
}
