namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class OPTION_INTERFACE_SETTING_ENTRY {
        
        private string slot_1Field;
        
        private string slot_2Field;
        
        public string slot_1 {
            get {
                return this.slot_1Field;
            }
            set {
                this.slot_1Field = value;
            }
        }
        
        public string slot_2 {
            get {
                return this.slot_2Field;
            }
            set {
                this.slot_2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class INTERFACE_BLOCK_SETTING_ENTRY {
        
        private string usb_host_settingField;
        
        private string usb_device_settingField;
        
        private OPTION_INTERFACE_SETTING_ENTRY option_interface_settingField;
        
        public string usb_host_setting {
            get {
                return this.usb_host_settingField;
            }
            set {
                this.usb_host_settingField = value;
            }
        }
        
        public string usb_device_setting {
            get {
                return this.usb_device_settingField;
            }
            set {
                this.usb_device_settingField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY {
        
        private string duplexField;
        
        private string stapleField;
        
        private string punch_wasteField;
        
        private string max_stapleField;
        
        private string staple_punch_prohibitField;
        
        public string duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
        
        public string staple {
            get {
                return this.stapleField;
            }
            set {
                this.stapleField = value;
            }
        }
        
        public string punch_waste {
            get {
                return this.punch_wasteField;
            }
            set {
                this.punch_wasteField = value;
            }
        }
        
        public string max_staple {
            get {
                return this.max_stapleField;
            }
            set {
                this.max_stapleField = value;
            }
        }
        
        public string staple_punch_prohibit {
            get {
                return this.staple_punch_prohibitField;
            }
            set {
                this.staple_punch_prohibitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY {
        
        private string mh_1Field;
        
        private string ch_1Field;
        
        private string yh_1Field;
        
        private string mh_2Field;
        
        private string ch_2Field;
        
        private string yh_2Field;
        
        private string mh_3Field;
        
        private string ch_3Field;
        
        private string yh_3Field;
        
        private string mh_4Field;
        
        private string ch_4Field;
        
        private string yh_4Field;
        
        private string mh_5Field;
        
        private string ch_5Field;
        
        private string yh_5Field;
        
        private string mh_6Field;
        
        private string ch_6Field;
        
        private string yh_6Field;
        
        private string mh_7Field;
        
        private string ch_7Field;
        
        private string yh_7Field;
        
        private string mv_3Field;
        
        private string cv_3Field;
        
        private string yv_3Field;
        
        public string mh_1 {
            get {
                return this.mh_1Field;
            }
            set {
                this.mh_1Field = value;
            }
        }
        
        public string ch_1 {
            get {
                return this.ch_1Field;
            }
            set {
                this.ch_1Field = value;
            }
        }
        
        public string yh_1 {
            get {
                return this.yh_1Field;
            }
            set {
                this.yh_1Field = value;
            }
        }
        
        public string mh_2 {
            get {
                return this.mh_2Field;
            }
            set {
                this.mh_2Field = value;
            }
        }
        
        public string ch_2 {
            get {
                return this.ch_2Field;
            }
            set {
                this.ch_2Field = value;
            }
        }
        
        public string yh_2 {
            get {
                return this.yh_2Field;
            }
            set {
                this.yh_2Field = value;
            }
        }
        
        public string mh_3 {
            get {
                return this.mh_3Field;
            }
            set {
                this.mh_3Field = value;
            }
        }
        
        public string ch_3 {
            get {
                return this.ch_3Field;
            }
            set {
                this.ch_3Field = value;
            }
        }
        
        public string yh_3 {
            get {
                return this.yh_3Field;
            }
            set {
                this.yh_3Field = value;
            }
        }
        
        public string mh_4 {
            get {
                return this.mh_4Field;
            }
            set {
                this.mh_4Field = value;
            }
        }
        
        public string ch_4 {
            get {
                return this.ch_4Field;
            }
            set {
                this.ch_4Field = value;
            }
        }
        
        public string yh_4 {
            get {
                return this.yh_4Field;
            }
            set {
                this.yh_4Field = value;
            }
        }
        
        public string mh_5 {
            get {
                return this.mh_5Field;
            }
            set {
                this.mh_5Field = value;
            }
        }
        
        public string ch_5 {
            get {
                return this.ch_5Field;
            }
            set {
                this.ch_5Field = value;
            }
        }
        
        public string yh_5 {
            get {
                return this.yh_5Field;
            }
            set {
                this.yh_5Field = value;
            }
        }
        
        public string mh_6 {
            get {
                return this.mh_6Field;
            }
            set {
                this.mh_6Field = value;
            }
        }
        
        public string ch_6 {
            get {
                return this.ch_6Field;
            }
            set {
                this.ch_6Field = value;
            }
        }
        
        public string yh_6 {
            get {
                return this.yh_6Field;
            }
            set {
                this.yh_6Field = value;
            }
        }
        
        public string mh_7 {
            get {
                return this.mh_7Field;
            }
            set {
                this.mh_7Field = value;
            }
        }
        
        public string ch_7 {
            get {
                return this.ch_7Field;
            }
            set {
                this.ch_7Field = value;
            }
        }
        
        public string yh_7 {
            get {
                return this.yh_7Field;
            }
            set {
                this.yh_7Field = value;
            }
        }
        
        public string mv_3 {
            get {
                return this.mv_3Field;
            }
            set {
                this.mv_3Field = value;
            }
        }
        
        public string cv_3 {
            get {
                return this.cv_3Field;
            }
            set {
                this.cv_3Field = value;
            }
        }
        
        public string yv_3 {
            get {
                return this.yv_3Field;
            }
            set {
                this.yv_3Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class STANDARD_POSITION_OFFSET_SETTING_ENTRY {
        
        private int horizontal_frontField;
        
        private bool horizontal_frontFieldSpecified;
        
        private int verticalField;
        
        private bool verticalFieldSpecified;
        
        private int horizontal_rearField;
        
        private bool horizontal_rearFieldSpecified;
        
        public int horizontal_front {
            get {
                return this.horizontal_frontField;
            }
            set {
                this.horizontal_frontField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool horizontal_frontSpecified {
            get {
                return this.horizontal_frontFieldSpecified;
            }
            set {
                this.horizontal_frontFieldSpecified = value;
            }
        }
        
        public int vertical {
            get {
                return this.verticalField;
            }
            set {
                this.verticalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verticalSpecified {
            get {
                return this.verticalFieldSpecified;
            }
            set {
                this.verticalFieldSpecified = value;
            }
        }
        
        public int horizontal_rear {
            get {
                return this.horizontal_rearField;
            }
            set {
                this.horizontal_rearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool horizontal_rearSpecified {
            get {
                return this.horizontal_rearFieldSpecified;
            }
            set {
                this.horizontal_rearFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY {
        
        private STANDARD_POSITION_OFFSET_SETTING_ENTRY magenta_position_offset_settingField;
        
        private STANDARD_POSITION_OFFSET_SETTING_ENTRY cyan_position_offset_settingField;
        
        private STANDARD_POSITION_OFFSET_SETTING_ENTRY yellow_position_offset_settingField;
        
        public STANDARD_POSITION_OFFSET_SETTING_ENTRY magenta_position_offset_setting {
            get {
                return this.magenta_position_offset_settingField;
            }
            set {
                this.magenta_position_offset_settingField = value;
            }
        }
        
        public STANDARD_POSITION_OFFSET_SETTING_ENTRY cyan_position_offset_setting {
            get {
                return this.cyan_position_offset_settingField;
            }
            set {
                this.cyan_position_offset_settingField = value;
            }
        }
        
        public STANDARD_POSITION_OFFSET_SETTING_ENTRY yellow_position_offset_setting {
            get {
                return this.yellow_position_offset_settingField;
            }
            set {
                this.yellow_position_offset_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class COLOR_POSITION_OFFSET_SETTING_ENTRY {
        
        private STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY standard_color_position_offset_settingField;
        
        private DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY detail_color_position_offset_settingField;
        
        private int color_matching_table_settingField;
        
        private bool color_matching_table_settingFieldSpecified;
        
        public STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY standard_color_position_offset_setting {
            get {
                return this.standard_color_position_offset_settingField;
            }
            set {
                this.standard_color_position_offset_settingField = value;
            }
        }
        
        public DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY detail_color_position_offset_setting {
            get {
                return this.detail_color_position_offset_settingField;
            }
            set {
                this.detail_color_position_offset_settingField = value;
            }
        }
        
        public int color_matching_table_setting {
            get {
                return this.color_matching_table_settingField;
            }
            set {
                this.color_matching_table_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_matching_table_settingSpecified {
            get {
                return this.color_matching_table_settingFieldSpecified;
            }
            set {
                this.color_matching_table_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class AUTO_COLOR_SELECT_SETTING_ENTRY {
        
        private int auto_color_selectField;
        
        private bool auto_color_selectFieldSpecified;
        
        public int auto_color_select {
            get {
                return this.auto_color_selectField;
            }
            set {
                this.auto_color_selectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_color_selectSpecified {
            get {
                return this.auto_color_selectFieldSpecified;
            }
            set {
                this.auto_color_selectFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IMAGE_DENSITY_ADJUSTMENT_ENTRY {
        
        private int auto_copy_density_adjustmentField;
        
        private bool auto_copy_density_adjustmentFieldSpecified;
        
        private int manual_copy_density_adjustmentField;
        
        private bool manual_copy_density_adjustmentFieldSpecified;
        
        private int auto_scan_density_adjustmentField;
        
        private bool auto_scan_density_adjustmentFieldSpecified;
        
        private int manual_scan_density_adjustmentField;
        
        private bool manual_scan_density_adjustmentFieldSpecified;
        
        public int auto_copy_density_adjustment {
            get {
                return this.auto_copy_density_adjustmentField;
            }
            set {
                this.auto_copy_density_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_copy_density_adjustmentSpecified {
            get {
                return this.auto_copy_density_adjustmentFieldSpecified;
            }
            set {
                this.auto_copy_density_adjustmentFieldSpecified = value;
            }
        }
        
        public int manual_copy_density_adjustment {
            get {
                return this.manual_copy_density_adjustmentField;
            }
            set {
                this.manual_copy_density_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manual_copy_density_adjustmentSpecified {
            get {
                return this.manual_copy_density_adjustmentFieldSpecified;
            }
            set {
                this.manual_copy_density_adjustmentFieldSpecified = value;
            }
        }
        
        public int auto_scan_density_adjustment {
            get {
                return this.auto_scan_density_adjustmentField;
            }
            set {
                this.auto_scan_density_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_scan_density_adjustmentSpecified {
            get {
                return this.auto_scan_density_adjustmentFieldSpecified;
            }
            set {
                this.auto_scan_density_adjustmentFieldSpecified = value;
            }
        }
        
        public int manual_scan_density_adjustment {
            get {
                return this.manual_scan_density_adjustmentField;
            }
            set {
                this.manual_scan_density_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manual_scan_density_adjustmentSpecified {
            get {
                return this.manual_scan_density_adjustmentFieldSpecified;
            }
            set {
                this.manual_scan_density_adjustmentFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ADJUSTMENT_SETTING_ENTRY {
        
        private IMAGE_DENSITY_ADJUSTMENT_ENTRY image_density_adjustment_settingField;
        
        private string black_line_reduction_settingField;
        
        private int lcd_density_adjustment_settingField;
        
        private bool lcd_density_adjustment_settingFieldSpecified;
        
        private string silent_mode_settingField;
        
        private int print_density_settingField;
        
        private bool print_density_settingFieldSpecified;
        
        public IMAGE_DENSITY_ADJUSTMENT_ENTRY image_density_adjustment_setting {
            get {
                return this.image_density_adjustment_settingField;
            }
            set {
                this.image_density_adjustment_settingField = value;
            }
        }
        
        public string black_line_reduction_setting {
            get {
                return this.black_line_reduction_settingField;
            }
            set {
                this.black_line_reduction_settingField = value;
            }
        }
        
        public int lcd_density_adjustment_setting {
            get {
                return this.lcd_density_adjustment_settingField;
            }
            set {
                this.lcd_density_adjustment_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lcd_density_adjustment_settingSpecified {
            get {
                return this.lcd_density_adjustment_settingFieldSpecified;
            }
            set {
                this.lcd_density_adjustment_settingFieldSpecified = value;
            }
        }
        
        public string silent_mode_setting {
            get {
                return this.silent_mode_settingField;
            }
            set {
                this.silent_mode_settingField = value;
            }
        }
        
        public int print_density_setting {
            get {
                return this.print_density_settingField;
            }
            set {
                this.print_density_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_density_settingSpecified {
            get {
                return this.print_density_settingFieldSpecified;
            }
            set {
                this.print_density_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SYSTEM_SETTING_ENTRY {
        
        private ADJUSTMENT_SETTING_ENTRY adjustment_settingField;
        
        private AUTO_COLOR_SELECT_SETTING_ENTRY auto_color_select_settingField;
        
        private COLOR_POSITION_OFFSET_SETTING_ENTRY color_position_offset_settingField;
        
        private AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY after_treatment_notification_settingField;
        
        private COPIES_LIMIT_SETTING_ENTRY copies_limit_settingField;
        
        private INTERFACE_BLOCK_SETTING_ENTRY interface_block_settingField;
        
        private DATE_TIME_SETTING_ENTRY date_time_settingField;
        
        private TIEMR_SETTING_ENTRY timer_settingField;
        
        private SECURITY_KIT_SETTING_ENTRY security_kit_settingField;
        
        private CENTI_INCH_SWITCH_SETTING_ENTRY centi_inch_switch_settingField;
        
        private FULL_KEY_BOARD_SETTING_ENTRY full_key_board_settingField;
        
        private SOUND_SETTING_ENTRY sound_settingField;
        
        private SCAN_ORIGINAL_SETTING_ENTRY scan_original_settingField;
        
        private AUTO_SCALE_PRIORITY_SETTING_ENTRY auto_scale_priority_settingField;
        
        private PAPER_HANDLING_SETTING_ENTRY paper_handling_settingField;
        
        private SEND_SETTING_ENTRY send_settingField;
        
        private REPORT_SETTING_ENTRY report_settingField;
        
        private FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY fax_remote_diagnostics_settingField;
        
        private CALIBRATION_SETTING_ENTRY calibration_settingField;
        
        private FILE_SETTING_ENTRY file_settingField;
        
        private JOB_LOG_SETTING_ENTRY job_log_settingField;
        
        private ASSETTE_NUMBER_SETTING_ENTRY assette_number_settingField;
        
        private EXCLUSIVE_BLACK_AND_WHITE_SETTING_ENTRY exclusive_black_and_white_settingField;
        
        private CONFIDENTIAL_DOCUMENT_GUARD_SETTING_ENTRY confidential_document_guard_settingField;
        
        private ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_ENTRY original_orientation_confirmation_settingField;
        
        private IC_CARD_SETTING_ENTRY ic_card_settingField;
        
        private JOB_SEPARATE_MODE_SETTING_ENTRY job_separate_mode_settingField;
        
        private SSFC_JOB_LOG_SETTING_ENTRY ssfc_job_log_settingField;
        
        public ADJUSTMENT_SETTING_ENTRY adjustment_setting {
            get {
                return this.adjustment_settingField;
            }
            set {
                this.adjustment_settingField = value;
            }
        }
        
        public AUTO_COLOR_SELECT_SETTING_ENTRY auto_color_select_setting {
            get {
                return this.auto_color_select_settingField;
            }
            set {
                this.auto_color_select_settingField = value;
            }
        }
        
        public COLOR_POSITION_OFFSET_SETTING_ENTRY color_position_offset_setting {
            get {
                return this.color_position_offset_settingField;
            }
            set {
                this.color_position_offset_settingField = value;
            }
        }
        
        public AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY after_treatment_notification_setting {
            get {
                return this.after_treatment_notification_settingField;
            }
            set {
                this.after_treatment_notification_settingField = value;
            }
        }
        
        public COPIES_LIMIT_SETTING_ENTRY copies_limit_setting {
            get {
                return this.copies_limit_settingField;
            }
            set {
                this.copies_limit_settingField = value;
            }
        }
        
        public INTERFACE_BLOCK_SETTING_ENTRY interface_block_setting {
            get {
                return this.interface_block_settingField;
            }
            set {
                this.interface_block_settingField = value;
            }
        }
        
        public DATE_TIME_SETTING_ENTRY date_time_setting {
            get {
                return this.date_time_settingField;
            }
            set {
                this.date_time_settingField = value;
            }
        }
        
        public TIEMR_SETTING_ENTRY timer_setting {
            get {
                return this.timer_settingField;
            }
            set {
                this.timer_settingField = value;
            }
        }
        
        public SECURITY_KIT_SETTING_ENTRY security_kit_setting {
            get {
                return this.security_kit_settingField;
            }
            set {
                this.security_kit_settingField = value;
            }
        }
        
        public CENTI_INCH_SWITCH_SETTING_ENTRY centi_inch_switch_setting {
            get {
                return this.centi_inch_switch_settingField;
            }
            set {
                this.centi_inch_switch_settingField = value;
            }
        }
        
        public FULL_KEY_BOARD_SETTING_ENTRY full_key_board_setting {
            get {
                return this.full_key_board_settingField;
            }
            set {
                this.full_key_board_settingField = value;
            }
        }
        
        public SOUND_SETTING_ENTRY sound_setting {
            get {
                return this.sound_settingField;
            }
            set {
                this.sound_settingField = value;
            }
        }
        
        public SCAN_ORIGINAL_SETTING_ENTRY scan_original_setting {
            get {
                return this.scan_original_settingField;
            }
            set {
                this.scan_original_settingField = value;
            }
        }
        
        public AUTO_SCALE_PRIORITY_SETTING_ENTRY auto_scale_priority_setting {
            get {
                return this.auto_scale_priority_settingField;
            }
            set {
                this.auto_scale_priority_settingField = value;
            }
        }
        
        public PAPER_HANDLING_SETTING_ENTRY paper_handling_setting {
            get {
                return this.paper_handling_settingField;
            }
            set {
                this.paper_handling_settingField = value;
            }
        }
        
        public SEND_SETTING_ENTRY send_setting {
            get {
                return this.send_settingField;
            }
            set {
                this.send_settingField = value;
            }
        }
        
        public REPORT_SETTING_ENTRY report_setting {
            get {
                return this.report_settingField;
            }
            set {
                this.report_settingField = value;
            }
        }
        
        public FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY fax_remote_diagnostics_setting {
            get {
                return this.fax_remote_diagnostics_settingField;
            }
            set {
                this.fax_remote_diagnostics_settingField = value;
            }
        }
        
        public CALIBRATION_SETTING_ENTRY calibration_setting {
            get {
                return this.calibration_settingField;
            }
            set {
                this.calibration_settingField = value;
            }
        }
        
        public FILE_SETTING_ENTRY file_setting {
            get {
                return this.file_settingField;
            }
            set {
                this.file_settingField = value;
            }
        }
        
        public JOB_LOG_SETTING_ENTRY job_log_setting {
            get {
                return this.job_log_settingField;
            }
            set {
                this.job_log_settingField = value;
            }
        }
        
        public ASSETTE_NUMBER_SETTING_ENTRY assette_number_setting {
            get {
                return this.assette_number_settingField;
            }
            set {
                this.assette_number_settingField = value;
            }
        }
        
        public EXCLUSIVE_BLACK_AND_WHITE_SETTING_ENTRY exclusive_black_and_white_setting {
            get {
                return this.exclusive_black_and_white_settingField;
            }
            set {
                this.exclusive_black_and_white_settingField = value;
            }
        }
        
        public CONFIDENTIAL_DOCUMENT_GUARD_SETTING_ENTRY confidential_document_guard_setting {
            get {
                return this.confidential_document_guard_settingField;
            }
            set {
                this.confidential_document_guard_settingField = value;
            }
        }
        
        public ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_ENTRY original_orientation_confirmation_setting {
            get {
                return this.original_orientation_confirmation_settingField;
            }
            set {
                this.original_orientation_confirmation_settingField = value;
            }
        }
        
        public IC_CARD_SETTING_ENTRY ic_card_setting {
            get {
                return this.ic_card_settingField;
            }
            set {
                this.ic_card_settingField = value;
            }
        }
        
        public JOB_SEPARATE_MODE_SETTING_ENTRY job_separate_mode_setting {
            get {
                return this.job_separate_mode_settingField;
            }
            set {
                this.job_separate_mode_settingField = value;
            }
        }
        
        public SSFC_JOB_LOG_SETTING_ENTRY ssfc_job_log_setting {
            get {
                return this.ssfc_job_log_settingField;
            }
            set {
                this.ssfc_job_log_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FACE_UP_PRINT_OUT_TYPE_CAPABILITY_ENTRY {
        
        private string[] face_up_print_outField;
        
        private string read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("face_up_print_out")]
        public string[] face_up_print_out {
            get {
                return this.face_up_print_outField;
            }
            set {
                this.face_up_print_outField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class COPY_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY maximum_number_of_recopyField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY reserve_next_priorityField;
        
        private FACE_UP_PRINT_OUT_TYPE_CAPABILITY_ENTRY face_up_print_out_settingField;
        
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY maximum_number_of_recopy {
            get {
                return this.maximum_number_of_recopyField;
            }
            set {
                this.maximum_number_of_recopyField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY reserve_next_priority {
            get {
                return this.reserve_next_priorityField;
            }
            set {
                this.reserve_next_priorityField = value;
            }
        }
        
        public FACE_UP_PRINT_OUT_TYPE_CAPABILITY_ENTRY face_up_print_out_setting {
            get {
                return this.face_up_print_out_settingField;
            }
            set {
                this.face_up_print_out_settingField = value;
            }
        }
    }
}
