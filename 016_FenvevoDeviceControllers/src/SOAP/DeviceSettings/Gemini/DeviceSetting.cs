namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IMAGE_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY auto_copy_density_adjustmentField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_copy_density_adjustmentField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY auto_scan_density_adjustmentField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_scan_density_adjustmentField;
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY auto_copy_density_adjustment {
            get {
                return this.auto_copy_density_adjustmentField;
            }
            set {
                this.auto_copy_density_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_copy_density_adjustment {
            get {
                return this.manual_copy_density_adjustmentField;
            }
            set {
                this.manual_copy_density_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY auto_scan_density_adjustment {
            get {
                return this.auto_scan_density_adjustmentField;
            }
            set {
                this.auto_scan_density_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_scan_density_adjustment {
            get {
                return this.manual_scan_density_adjustmentField;
            }
            set {
                this.manual_scan_density_adjustmentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class ADJUSTMENT_SETTING_CAPABILITY_ENTRY {
        
        private IMAGE_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY image_density_adjustment_settingField;
        
        private BLACK_LINE_REDUCTION_TYPE_CAPABILITY_ENTRY black_line_reduction_settingField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY lcd_density_adjustment_settingField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY silent_mode_settingField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY print_density_settingField;
        
        /// <remarks/>
        public IMAGE_DENSITY_ADJUSTMENT_CAPABILITY_ENTRY image_density_adjustment_setting {
            get {
                return this.image_density_adjustment_settingField;
            }
            set {
                this.image_density_adjustment_settingField = value;
            }
        }
        
        /// <remarks/>
        public BLACK_LINE_REDUCTION_TYPE_CAPABILITY_ENTRY black_line_reduction_setting {
            get {
                return this.black_line_reduction_settingField;
            }
            set {
                this.black_line_reduction_settingField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY lcd_density_adjustment_setting {
            get {
                return this.lcd_density_adjustment_settingField;
            }
            set {
                this.lcd_density_adjustment_settingField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY silent_mode_setting {
            get {
                return this.silent_mode_settingField;
            }
            set {
                this.silent_mode_settingField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY print_density_setting {
            get {
                return this.print_density_settingField;
            }
            set {
                this.print_density_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SYSTEM_SETTING_CAPABILITY_ENTRY {
        
        private ADJUSTMENT_SETTING_CAPABILITY_ENTRY adjustment_settingField;
        
        private AUTO_COLOR_SELECT_SETTING_CAPABILITY_ENTRY auto_color_select_settingField;
        
        private COLOR_POSITION_OFFSET_SETTING_CAPABILITY_ENTRY color_position_offset_settingField;
        
        private AFTER_TREATMENT_NOTIFICATION_SETTING_CAPABILITY_ENTRY after_treatment_notification_settingField;
        
        private COPIES_LIMIT_SETTING_CAPABILITY_ENTRY copies_limit_settingField;
        
        private INTERFACE_BLOCK_SETTING_CAPABILITY_ENTRY interface_block_settingField;
        
        private DATE_TIME_SETTING_CAPABILITY_ENTRY date_time_settingField;
        
        private TIEMR_SETTING_CAPABILITY_ENTRY timer_settingField;
        
        private SECURITY_KIT_SETTING_CAPABILITY_ENTRY security_kit_settingField;
        
        private CENTI_INCH_SWITCH_SETTING_CAPABILITY_ENTRY centi_inch_switch_settingField;
        
        private FULL_KEY_BOARD_SETTING_CAPABILITY_ENTRY full_key_board_settingField;
        
        private SOUND_SETTING_CAPABILITY_ENTRY sound_settingField;
        
        private SCAN_ORIGINAL_SETTING_CAPABILITY_ENTRY scan_original_settingField;
        
        private AUTO_SCALE_PRIORITY_SETTING_CAPABILITY_ENTRY auto_scale_priority_settingField;
        
        private PAPER_HANDLING_SETTING_CAPABILITY_ENTRY paper_handling_settingField;
        
        private SEND_SETTING_CAPABILITY_ENTRY send_settingField;
        
        private REPORT_SETTING_CAPABILITY_ENTRY report_settingField;
        
        private FAX_REMOTE_DIAGNOSTICS_SETTING_CAPABILITY_ENTRY fax_remote_diagnostics_settingField;
        
        private CALIBRATION_SETTING_CAPABILITY_ENTRY calibration_settingField;
        
        private FILE_SETTING_CAPABILITY_ENTRY file_settingField;
        
        private JOB_LOG_SETTING_CAPABILITY_ENTRY job_log_settingField;
        
        private ASSETTE_NUMBER_SETTING_CAPABILITY_ENTRY assette_number_settingField;
        
        private EXCLUSIVE_BLACK_AND_WHITE_SETTING_CAPABILITY_ENTRY exclusive_black_and_white_settingField;
        
        private CONFIDENTIAL_DOCUMENT_GUARD_SETTING_CAPABILITY_ENTRY confidential_document_guard_settingField;
        
        private ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_CAPABILITY_ENTRY original_orientation_confirmation_settingField;
        
        private IC_CARD_SETTING_CAPABILITY_ENTRY ic_card_settingField;
        
        private JOB_SEPARATE_MODE_SETTING_CAPABILITY_ENTRY job_separate_mode_settingField;
        
        private SSFC_JOB_LOG_SETTING_CAPABILITY_ENTRY ssfc_job_log_settingField;
        
        /// <remarks/>
        public ADJUSTMENT_SETTING_CAPABILITY_ENTRY adjustment_setting {
            get {
                return this.adjustment_settingField;
            }
            set {
                this.adjustment_settingField = value;
            }
        }
        
        /// <remarks/>
        public AUTO_COLOR_SELECT_SETTING_CAPABILITY_ENTRY auto_color_select_setting {
            get {
                return this.auto_color_select_settingField;
            }
            set {
                this.auto_color_select_settingField = value;
            }
        }
        
        /// <remarks/>
        public COLOR_POSITION_OFFSET_SETTING_CAPABILITY_ENTRY color_position_offset_setting {
            get {
                return this.color_position_offset_settingField;
            }
            set {
                this.color_position_offset_settingField = value;
            }
        }

        /// <remarks/>
        public AFTER_TREATMENT_NOTIFICATION_SETTING_CAPABILITY_ENTRY after_treatment_notification_setting {
            get {
                return this.after_treatment_notification_settingField;
            }
            set {
                this.after_treatment_notification_settingField = value;
            }
        }

        /// <remarks/>
        public COPIES_LIMIT_SETTING_CAPABILITY_ENTRY copies_limit_setting {
            get {
                return this.copies_limit_settingField;
            }
            set {
                this.copies_limit_settingField = value;
            }
        }
        
        /// <remarks/>
        public INTERFACE_BLOCK_SETTING_CAPABILITY_ENTRY interface_block_setting {
            get {
                return this.interface_block_settingField;
            }
            set {
                this.interface_block_settingField = value;
            }
        }
        
        /// <remarks/>
        public DATE_TIME_SETTING_CAPABILITY_ENTRY date_time_setting {
            get {
                return this.date_time_settingField;
            }
            set {
                this.date_time_settingField = value;
            }
        }
        
        /// <remarks/>
        public TIEMR_SETTING_CAPABILITY_ENTRY timer_setting {
            get {
                return this.timer_settingField;
            }
            set {
                this.timer_settingField = value;
            }
        }
        
        /// <remarks/>
        public SECURITY_KIT_SETTING_CAPABILITY_ENTRY security_kit_setting {
            get {
                return this.security_kit_settingField;
            }
            set {
                this.security_kit_settingField = value;
            }
        }
        
        /// <remarks/>
        public CENTI_INCH_SWITCH_SETTING_CAPABILITY_ENTRY centi_inch_switch_setting {
            get {
                return this.centi_inch_switch_settingField;
            }
            set {
                this.centi_inch_switch_settingField = value;
            }
        }
        
        /// <remarks/>
        public FULL_KEY_BOARD_SETTING_CAPABILITY_ENTRY full_key_board_setting {
            get {
                return this.full_key_board_settingField;
            }
            set {
                this.full_key_board_settingField = value;
            }
        }
        
        /// <remarks/>
        public SOUND_SETTING_CAPABILITY_ENTRY sound_setting {
            get {
                return this.sound_settingField;
            }
            set {
                this.sound_settingField = value;
            }
        }
        
        /// <remarks/>
        public SCAN_ORIGINAL_SETTING_CAPABILITY_ENTRY scan_original_setting {
            get {
                return this.scan_original_settingField;
            }
            set {
                this.scan_original_settingField = value;
            }
        }
        
        /// <remarks/>
        public AUTO_SCALE_PRIORITY_SETTING_CAPABILITY_ENTRY auto_scale_priority_setting {
            get {
                return this.auto_scale_priority_settingField;
            }
            set {
                this.auto_scale_priority_settingField = value;
            }
        }
        
        /// <remarks/>
        public PAPER_HANDLING_SETTING_CAPABILITY_ENTRY paper_handling_setting {
            get {
                return this.paper_handling_settingField;
            }
            set {
                this.paper_handling_settingField = value;
            }
        }
        
        /// <remarks/>
        public SEND_SETTING_CAPABILITY_ENTRY send_setting {
            get {
                return this.send_settingField;
            }
            set {
                this.send_settingField = value;
            }
        }
        
        /// <remarks/>
        public REPORT_SETTING_CAPABILITY_ENTRY report_setting {
            get {
                return this.report_settingField;
            }
            set {
                this.report_settingField = value;
            }
        }
        
        /// <remarks/>
        public FAX_REMOTE_DIAGNOSTICS_SETTING_CAPABILITY_ENTRY fax_remote_diagnostics_setting {
            get {
                return this.fax_remote_diagnostics_settingField;
            }
            set {
                this.fax_remote_diagnostics_settingField = value;
            }
        }
        
        /// <remarks/>
        public CALIBRATION_SETTING_CAPABILITY_ENTRY calibration_setting {
            get {
                return this.calibration_settingField;
            }
            set {
                this.calibration_settingField = value;
            }
        }
        
        /// <remarks/>
        public FILE_SETTING_CAPABILITY_ENTRY file_setting {
            get {
                return this.file_settingField;
            }
            set {
                this.file_settingField = value;
            }
        }
        
        /// <remarks/>
        public JOB_LOG_SETTING_CAPABILITY_ENTRY job_log_setting {
            get {
                return this.job_log_settingField;
            }
            set {
                this.job_log_settingField = value;
            }
        }
        
        /// <remarks/>
        public ASSETTE_NUMBER_SETTING_CAPABILITY_ENTRY assette_number_setting {
            get {
                return this.assette_number_settingField;
            }
            set {
                this.assette_number_settingField = value;
            }
        }
        
        /// <remarks/>
        public EXCLUSIVE_BLACK_AND_WHITE_SETTING_CAPABILITY_ENTRY exclusive_black_and_white_setting {
            get {
                return this.exclusive_black_and_white_settingField;
            }
            set {
                this.exclusive_black_and_white_settingField = value;
            }
        }
        
        /// <remarks/>
        public CONFIDENTIAL_DOCUMENT_GUARD_SETTING_CAPABILITY_ENTRY confidential_document_guard_setting {
            get {
                return this.confidential_document_guard_settingField;
            }
            set {
                this.confidential_document_guard_settingField = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_CAPABILITY_ENTRY original_orientation_confirmation_setting {
            get {
                return this.original_orientation_confirmation_settingField;
            }
            set {
                this.original_orientation_confirmation_settingField = value;
            }
        }
        
        /// <remarks/>
        public IC_CARD_SETTING_CAPABILITY_ENTRY ic_card_setting {
            get {
                return this.ic_card_settingField;
            }
            set {
                this.ic_card_settingField = value;
            }
        }
        
        /// <remarks/>
        public JOB_SEPARATE_MODE_SETTING_CAPABILITY_ENTRY job_separate_mode_setting {
            get {
                return this.job_separate_mode_settingField;
            }
            set {
                this.job_separate_mode_settingField = value;
            }
        }
        
        /// <remarks/>
        public SSFC_JOB_LOG_SETTING_CAPABILITY_ENTRY ssfc_job_log_setting {
            get {
                return this.ssfc_job_log_settingField;
            }
            set {
                this.ssfc_job_log_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SSFC_JOB_LOG_SETTING_ENTRY {
        
        private string subjectField;
        
        /// <remarks/>
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class JOB_SEPARATE_MODE_SETTING_ENTRY {
        
        private string job_separate_modeField;
        
        /// <remarks/>
        public string job_separate_mode {
            get {
                return this.job_separate_modeField;
            }
            set {
                this.job_separate_modeField = value;
            }
        }
    }
}
