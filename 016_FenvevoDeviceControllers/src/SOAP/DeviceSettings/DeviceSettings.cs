namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ADJUSTMENT_SETTING_ENTRY {
        
        private IMAGE_DENSITY_ADJUSTMENT_ENTRY image_density_adjustment_settingField;
        
        private IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_ENTRY image_background_density_adjustment_settingField;
        
        private BLACK_LINE_REDUCTION_TYPE black_line_reduction_settingField;
        
        private bool black_line_reduction_settingFieldSpecified;
        
        private ADJUST_LEVEL_TYPE lcd_density_adjustment_settingField;
        
        private bool lcd_density_adjustment_settingFieldSpecified;
        
        private FIRST_PRINT_POSITION_TYPE first_print_positionField;
        
        private bool first_print_positionFieldSpecified;
        
        private ON_OFF_TYPE silent_mode_settingField;
        
        private bool silent_mode_settingFieldSpecified;
        
        private ADJUST_LEVEL_TYPE print_density_settingField;
        
        private bool print_density_settingFieldSpecified;
        
        private LOW_TONER_DETECT_ENTRY low_toner_detect_settingField;
        
        private LCD_BACKLIGHT_TYPE lcd_backlight_settingField;
        
        private bool lcd_backlight_settingFieldSpecified;
        
        private HIGHLANDS_MODE_TYPE highlands_mode_settingField;
        
        private bool highlands_mode_settingFieldSpecified;
        
        private int mc_settingField;
        
        private bool mc_settingFieldSpecified;
        
        private ON_OFF_TYPE document_processor_detection_modeField;
        
        private bool document_processor_detection_modeFieldSpecified;
        
        private ON_OFF_TYPE priority_feeder_automatic_changeField;
        
        private bool priority_feeder_automatic_changeFieldSpecified;
        
        private ON_OFF_TYPE silent_mode_change_of_each_jobField;
        
        private bool silent_mode_change_of_each_jobFieldSpecified;
        
        private AUTO_DRUM_REFRESH_ACTION_TYPE auto_drum_refresh_actionField;
        
        private bool auto_drum_refresh_actionFieldSpecified;
        
        private ON_OFF_TYPE drum_heater_settingField;
        
        private bool drum_heater_settingFieldSpecified;
        
        private SHARPNESS_TYPE copy_sharpnessField;
        
        private bool copy_sharpnessFieldSpecified;
        
        private SHARPNESS_TYPE copy_sharpness_emphasisField;
        
        private bool copy_sharpness_emphasisFieldSpecified;
        
        private SHARPNESS_TYPE send_box_sharpnessField;
        
        private bool send_box_sharpnessFieldSpecified;
        
        private SHARPNESS_TYPE send_box_sharpness_emphasisField;
        
        private bool send_box_sharpness_emphasisFieldSpecified;
        
        private CONTRAST_TYPE copy_contrastField;
        
        private bool copy_contrastFieldSpecified;
        
        private CONTRAST_TYPE send_box_contrastField;
        
        private bool send_box_contrastFieldSpecified;
        
        private ON_OFF_TYPE punch_precise_settingField;
        
        private bool punch_precise_settingFieldSpecified;
        
        private WASTE_TONER_CONTAINER_NEAR_FULL_DETECT_ENTRY waste_toner_container_near_full_detect_settingField;
        
        private ON_OFF_TYPE dp_skew_correctionField;
        
        private bool dp_skew_correctionFieldSpecified;
        
        private ON_OFF_TYPE lamp_out_mode_settingField;
        
        private bool lamp_out_mode_settingFieldSpecified;
        
        public IMAGE_DENSITY_ADJUSTMENT_ENTRY image_density_adjustment_setting {
            get {
                return this.image_density_adjustment_settingField;
            }
            set {
                this.image_density_adjustment_settingField = value;
            }
        }
        
        public IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_ENTRY image_background_density_adjustment_setting {
            get {
                return this.image_background_density_adjustment_settingField;
            }
            set {
                this.image_background_density_adjustment_settingField = value;
            }
        }
        
        public BLACK_LINE_REDUCTION_TYPE black_line_reduction_setting {
            get {
                return this.black_line_reduction_settingField;
            }
            set {
                this.black_line_reduction_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool black_line_reduction_settingSpecified {
            get {
                return this.black_line_reduction_settingFieldSpecified;
            }
            set {
                this.black_line_reduction_settingFieldSpecified = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE lcd_density_adjustment_setting {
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
        
        public FIRST_PRINT_POSITION_TYPE first_print_position {
            get {
                return this.first_print_positionField;
            }
            set {
                this.first_print_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool first_print_positionSpecified {
            get {
                return this.first_print_positionFieldSpecified;
            }
            set {
                this.first_print_positionFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE silent_mode_setting {
            get {
                return this.silent_mode_settingField;
            }
            set {
                this.silent_mode_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool silent_mode_settingSpecified {
            get {
                return this.silent_mode_settingFieldSpecified;
            }
            set {
                this.silent_mode_settingFieldSpecified = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE print_density_setting {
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
        
        public LOW_TONER_DETECT_ENTRY low_toner_detect_setting {
            get {
                return this.low_toner_detect_settingField;
            }
            set {
                this.low_toner_detect_settingField = value;
            }
        }
        
        public LCD_BACKLIGHT_TYPE lcd_backlight_setting {
            get {
                return this.lcd_backlight_settingField;
            }
            set {
                this.lcd_backlight_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lcd_backlight_settingSpecified {
            get {
                return this.lcd_backlight_settingFieldSpecified;
            }
            set {
                this.lcd_backlight_settingFieldSpecified = value;
            }
        }
        
        public HIGHLANDS_MODE_TYPE highlands_mode_setting {
            get {
                return this.highlands_mode_settingField;
            }
            set {
                this.highlands_mode_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highlands_mode_settingSpecified {
            get {
                return this.highlands_mode_settingFieldSpecified;
            }
            set {
                this.highlands_mode_settingFieldSpecified = value;
            }
        }
        
        public int mc_setting {
            get {
                return this.mc_settingField;
            }
            set {
                this.mc_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mc_settingSpecified {
            get {
                return this.mc_settingFieldSpecified;
            }
            set {
                this.mc_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE document_processor_detection_mode {
            get {
                return this.document_processor_detection_modeField;
            }
            set {
                this.document_processor_detection_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_processor_detection_modeSpecified {
            get {
                return this.document_processor_detection_modeFieldSpecified;
            }
            set {
                this.document_processor_detection_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE priority_feeder_automatic_change {
            get {
                return this.priority_feeder_automatic_changeField;
            }
            set {
                this.priority_feeder_automatic_changeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priority_feeder_automatic_changeSpecified {
            get {
                return this.priority_feeder_automatic_changeFieldSpecified;
            }
            set {
                this.priority_feeder_automatic_changeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE silent_mode_change_of_each_job {
            get {
                return this.silent_mode_change_of_each_jobField;
            }
            set {
                this.silent_mode_change_of_each_jobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool silent_mode_change_of_each_jobSpecified {
            get {
                return this.silent_mode_change_of_each_jobFieldSpecified;
            }
            set {
                this.silent_mode_change_of_each_jobFieldSpecified = value;
            }
        }
        
        public AUTO_DRUM_REFRESH_ACTION_TYPE auto_drum_refresh_action {
            get {
                return this.auto_drum_refresh_actionField;
            }
            set {
                this.auto_drum_refresh_actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_drum_refresh_actionSpecified {
            get {
                return this.auto_drum_refresh_actionFieldSpecified;
            }
            set {
                this.auto_drum_refresh_actionFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE drum_heater_setting {
            get {
                return this.drum_heater_settingField;
            }
            set {
                this.drum_heater_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drum_heater_settingSpecified {
            get {
                return this.drum_heater_settingFieldSpecified;
            }
            set {
                this.drum_heater_settingFieldSpecified = value;
            }
        }
        
        public SHARPNESS_TYPE copy_sharpness {
            get {
                return this.copy_sharpnessField;
            }
            set {
                this.copy_sharpnessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_sharpnessSpecified {
            get {
                return this.copy_sharpnessFieldSpecified;
            }
            set {
                this.copy_sharpnessFieldSpecified = value;
            }
        }
        
        public SHARPNESS_TYPE copy_sharpness_emphasis {
            get {
                return this.copy_sharpness_emphasisField;
            }
            set {
                this.copy_sharpness_emphasisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_sharpness_emphasisSpecified {
            get {
                return this.copy_sharpness_emphasisFieldSpecified;
            }
            set {
                this.copy_sharpness_emphasisFieldSpecified = value;
            }
        }
        
        public SHARPNESS_TYPE send_box_sharpness {
            get {
                return this.send_box_sharpnessField;
            }
            set {
                this.send_box_sharpnessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_box_sharpnessSpecified {
            get {
                return this.send_box_sharpnessFieldSpecified;
            }
            set {
                this.send_box_sharpnessFieldSpecified = value;
            }
        }
        
        public SHARPNESS_TYPE send_box_sharpness_emphasis {
            get {
                return this.send_box_sharpness_emphasisField;
            }
            set {
                this.send_box_sharpness_emphasisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_box_sharpness_emphasisSpecified {
            get {
                return this.send_box_sharpness_emphasisFieldSpecified;
            }
            set {
                this.send_box_sharpness_emphasisFieldSpecified = value;
            }
        }
        
        public CONTRAST_TYPE copy_contrast {
            get {
                return this.copy_contrastField;
            }
            set {
                this.copy_contrastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_contrastSpecified {
            get {
                return this.copy_contrastFieldSpecified;
            }
            set {
                this.copy_contrastFieldSpecified = value;
            }
        }
        
        public CONTRAST_TYPE send_box_contrast {
            get {
                return this.send_box_contrastField;
            }
            set {
                this.send_box_contrastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_box_contrastSpecified {
            get {
                return this.send_box_contrastFieldSpecified;
            }
            set {
                this.send_box_contrastFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE punch_precise_setting {
            get {
                return this.punch_precise_settingField;
            }
            set {
                this.punch_precise_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool punch_precise_settingSpecified {
            get {
                return this.punch_precise_settingFieldSpecified;
            }
            set {
                this.punch_precise_settingFieldSpecified = value;
            }
        }
        
        public WASTE_TONER_CONTAINER_NEAR_FULL_DETECT_ENTRY waste_toner_container_near_full_detect_setting {
            get {
                return this.waste_toner_container_near_full_detect_settingField;
            }
            set {
                this.waste_toner_container_near_full_detect_settingField = value;
            }
        }
        
        public ON_OFF_TYPE dp_skew_correction {
            get {
                return this.dp_skew_correctionField;
            }
            set {
                this.dp_skew_correctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dp_skew_correctionSpecified {
            get {
                return this.dp_skew_correctionFieldSpecified;
            }
            set {
                this.dp_skew_correctionFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE lamp_out_mode_setting {
            get {
                return this.lamp_out_mode_settingField;
            }
            set {
                this.lamp_out_mode_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lamp_out_mode_settingSpecified {
            get {
                return this.lamp_out_mode_settingFieldSpecified;
            }
            set {
                this.lamp_out_mode_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class WASTE_TONER_CONTAINER_NEAR_FULL_DETECT_ENTRY {
        
        private ON_OFF_TYPE waste_toner_container_near_full_detectField;
        
        private bool waste_toner_container_near_full_detectFieldSpecified;
        
        private int waste_toner_container_near_full_detect_levelField;
        
        private bool waste_toner_container_near_full_detect_levelFieldSpecified;
        
        public ON_OFF_TYPE waste_toner_container_near_full_detect {
            get {
                return this.waste_toner_container_near_full_detectField;
            }
            set {
                this.waste_toner_container_near_full_detectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waste_toner_container_near_full_detectSpecified {
            get {
                return this.waste_toner_container_near_full_detectFieldSpecified;
            }
            set {
                this.waste_toner_container_near_full_detectFieldSpecified = value;
            }
        }
        
        public int waste_toner_container_near_full_detect_level {
            get {
                return this.waste_toner_container_near_full_detect_levelField;
            }
            set {
                this.waste_toner_container_near_full_detect_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waste_toner_container_near_full_detect_levelSpecified {
            get {
                return this.waste_toner_container_near_full_detect_levelFieldSpecified;
            }
            set {
                this.waste_toner_container_near_full_detect_levelFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class BLUETOOTH_SETTING_ENTRY {
        
        private ON_OFF_TYPE bluetooth_modeField;
        
        private bool bluetooth_modeFieldSpecified;
        
        public ON_OFF_TYPE bluetooth_mode {
            get {
                return this.bluetooth_modeField;
            }
            set {
                this.bluetooth_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bluetooth_modeSpecified {
            get {
                return this.bluetooth_modeFieldSpecified;
            }
            set {
                this.bluetooth_modeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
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
        
        private FIRMWARE_UPDATE_SETTING_ENTRY firmware_update_settingField;
        
        private FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY fax_remote_diagnostics_settingField;
        
        private CALIBRATION_SETTING_ENTRY calibration_settingField;
        
        private FILE_SETTING_ENTRY file_settingField;
        
        private JOB_LOG_SETTING_ENTRY job_log_settingField;
        
        private ASSETTE_NUMBER_SETTING_ENTRY assette_number_settingField;
        
        private PRINTING_SETTING_ENTRY print_settingField;
        
        private JOB_DISPLAY_SETTING_ENTRY job_display_settingField;
        
        private BLUETOOTH_SETTING_ENTRY bluetooth_settingField;
        
        private FAX_SERVER_LINKAGE_ENTRY fax_server_settingField;
        
        public BLUETOOTH_SETTING_ENTRY bluetooth_setting {
            get {
                return this.bluetooth_settingField;
            }
            set {
                this.bluetooth_settingField = value;
            }
        }
        
        public JOB_DISPLAY_SETTING_ENTRY job_display_setting {
            get {
                return this.job_display_settingField;
            }
            set {
                this.job_display_settingField = value;
            }
        }
        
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
        
        public FIRMWARE_UPDATE_SETTING_ENTRY firmware_update_setting {
            get {
                return this.firmware_update_settingField;
            }
            set {
                this.firmware_update_settingField = value;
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
        
        public PRINTING_SETTING_ENTRY print_setting {
            get {
                return this.print_settingField;
            }
            set {
                this.print_settingField = value;
            }
        }
        
        public FAX_SERVER_LINKAGE_ENTRY fax_server_setting {
            get {
                return this.fax_server_settingField;
            }
            set {
                this.fax_server_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IMAGE_BACKGROUND_DENSITY_ADJUSTMENT_ENTRY {
        
        private NONE_AUTO_MANUAL_TYPE auto_copy_density_adjustment_modeField;
        
        private bool auto_copy_density_adjustment_modeFieldSpecified;
        
        private ADJUST_LEVEL_TYPE manual_copy_density_adjustmentField;
        
        private bool manual_copy_density_adjustmentFieldSpecified;
        
        private NONE_AUTO_MANUAL_TYPE auto_scan_density_adjustment_modeField;
        
        private bool auto_scan_density_adjustment_modeFieldSpecified;
        
        private ADJUST_LEVEL_TYPE manual_scan_density_adjustmentField;
        
        private bool manual_scan_density_adjustmentFieldSpecified;
        
        public NONE_AUTO_MANUAL_TYPE auto_copy_density_adjustment_mode {
            get {
                return this.auto_copy_density_adjustment_modeField;
            }
            set {
                this.auto_copy_density_adjustment_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_copy_density_adjustment_modeSpecified {
            get {
                return this.auto_copy_density_adjustment_modeFieldSpecified;
            }
            set {
                this.auto_copy_density_adjustment_modeFieldSpecified = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE manual_copy_density_adjustment {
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
        
        public NONE_AUTO_MANUAL_TYPE auto_scan_density_adjustment_mode {
            get {
                return this.auto_scan_density_adjustment_modeField;
            }
            set {
                this.auto_scan_density_adjustment_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_scan_density_adjustment_modeSpecified {
            get {
                return this.auto_scan_density_adjustment_modeFieldSpecified;
            }
            set {
                this.auto_scan_density_adjustment_modeFieldSpecified = value;
            }
        }
        
        public ADJUST_LEVEL_TYPE manual_scan_density_adjustment {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class LOW_TONER_DETECT_ENTRY {
        
        private ON_OFF_TYPE low_toner_detectField;
        
        private bool low_toner_detectFieldSpecified;
        
        private int low_toner_detect_levelField;
        
        private bool low_toner_detect_levelFieldSpecified;
        
        public ON_OFF_TYPE low_toner_detect {
            get {
                return this.low_toner_detectField;
            }
            set {
                this.low_toner_detectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_toner_detectSpecified {
            get {
                return this.low_toner_detectFieldSpecified;
            }
            set {
                this.low_toner_detectFieldSpecified = value;
            }
        }
        
        public int low_toner_detect_level {
            get {
                return this.low_toner_detect_levelField;
            }
            set {
                this.low_toner_detect_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_toner_detect_levelSpecified {
            get {
                return this.low_toner_detect_levelFieldSpecified;
            }
            set {
                this.low_toner_detect_levelFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class CONTRAST_TYPE_CAPABILITY_ENTRY {
        
        private string[] contrastField;
        
        private string read_writeField;
        
        public string[] contrast {
            get {
                return this.contrastField;
            }
            set {
                this.contrastField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SHARPNESS_TYPE_CAPABILITY_ENTRY {
        
        private string[] sharpnessField;
        
        private string read_writeField;
        
        public string[] sharpness {
            get {
                return this.sharpnessField;
            }
            set {
                this.sharpnessField = value;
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
}
