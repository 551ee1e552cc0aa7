namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_AREA_ADJUSTMENT_ENTRY {
        
        private int landscape_adjustmentField;
        
        private bool landscape_adjustmentFieldSpecified;
        
        private int portrait_adjustmentField;
        
        private bool portrait_adjustmentFieldSpecified;
        
        public int landscape_adjustment {
            get {
                return this.landscape_adjustmentField;
            }
            set {
                this.landscape_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool landscape_adjustmentSpecified {
            get {
                return this.landscape_adjustmentFieldSpecified;
            }
            set {
                this.landscape_adjustmentFieldSpecified = value;
            }
        }
        
        public int portrait_adjustment {
            get {
                return this.portrait_adjustmentField;
            }
            set {
                this.portrait_adjustmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portrait_adjustmentSpecified {
            get {
                return this.portrait_adjustmentFieldSpecified;
            }
            set {
                this.portrait_adjustmentFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINTER_SYSTEM_ENTRY {
        
        private int form_feed_timeoutField;
        
        private bool form_feed_timeoutFieldSpecified;
        
        private PRINT_AREA_ADJUSTMENT_ENTRY print_area_adjustmentField;
        
        private JOB_RETENTION_BOX_ENTRY job_retention_boxField;
        
        private ON_OFF_TYPE prescribe_reset_settingField;
        
        private bool prescribe_reset_settingFieldSpecified;
        
        private ON_OFF_TYPE banner_print_check_display_settingField;
        
        private bool banner_print_check_display_settingFieldSpecified;
        
        private ON_OFF_TYPE remote_print_restrictionField;
        
        private bool remote_print_restrictionFieldSpecified;
        
        private APL_FILTER_ENTRY apl_filterField;
        
        private APL_FILTER_CONVERSION_STRING_ENTRY apl_filter_conversion_stringField;
        
        public int form_feed_timeout {
            get {
                return this.form_feed_timeoutField;
            }
            set {
                this.form_feed_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool form_feed_timeoutSpecified {
            get {
                return this.form_feed_timeoutFieldSpecified;
            }
            set {
                this.form_feed_timeoutFieldSpecified = value;
            }
        }
        
        public PRINT_AREA_ADJUSTMENT_ENTRY print_area_adjustment {
            get {
                return this.print_area_adjustmentField;
            }
            set {
                this.print_area_adjustmentField = value;
            }
        }
        
        public JOB_RETENTION_BOX_ENTRY job_retention_box {
            get {
                return this.job_retention_boxField;
            }
            set {
                this.job_retention_boxField = value;
            }
        }
        
        public ON_OFF_TYPE prescribe_reset_setting {
            get {
                return this.prescribe_reset_settingField;
            }
            set {
                this.prescribe_reset_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prescribe_reset_settingSpecified {
            get {
                return this.prescribe_reset_settingFieldSpecified;
            }
            set {
                this.prescribe_reset_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE banner_print_check_display_setting {
            get {
                return this.banner_print_check_display_settingField;
            }
            set {
                this.banner_print_check_display_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool banner_print_check_display_settingSpecified {
            get {
                return this.banner_print_check_display_settingFieldSpecified;
            }
            set {
                this.banner_print_check_display_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE remote_print_restriction {
            get {
                return this.remote_print_restrictionField;
            }
            set {
                this.remote_print_restrictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remote_print_restrictionSpecified {
            get {
                return this.remote_print_restrictionFieldSpecified;
            }
            set {
                this.remote_print_restrictionFieldSpecified = value;
            }
        }
        
        public APL_FILTER_ENTRY apl_filter {
            get {
                return this.apl_filterField;
            }
            set {
                this.apl_filterField = value;
            }
        }
        
        public APL_FILTER_CONVERSION_STRING_ENTRY apl_filter_conversion_string {
            get {
                return this.apl_filter_conversion_stringField;
            }
            set {
                this.apl_filter_conversion_stringField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class COLOR_PRINT_ENTRY {
        
        private PRINTER_COLOR_MODE_TYPE color_modeField;
        
        private bool color_modeFieldSpecified;
        
        public PRINTER_COLOR_MODE_TYPE color_mode {
            get {
                return this.color_modeField;
            }
            set {
                this.color_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_modeSpecified {
            get {
                return this.color_modeFieldSpecified;
            }
            set {
                this.color_modeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PAPER_ENTRY {
        
        private DUPLEX_PRINT_TYPE duplex_printField;
        
        private bool duplex_printFieldSpecified;
        
        private ON_OFF_TYPE override_a4_letterField;
        
        private bool override_a4_letterFieldSpecified;
        
        public DUPLEX_PRINT_TYPE duplex_print {
            get {
                return this.duplex_printField;
            }
            set {
                this.duplex_printField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_printSpecified {
            get {
                return this.duplex_printFieldSpecified;
            }
            set {
                this.duplex_printFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE override_a4_letter {
            get {
                return this.override_a4_letterField;
            }
            set {
                this.override_a4_letterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool override_a4_letterSpecified {
            get {
                return this.override_a4_letterFieldSpecified;
            }
            set {
                this.override_a4_letterFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_QUALITY_ENTRY {
        
        private TONE_TYPE toneField;
        
        private bool toneFieldSpecified;
        
        private ON_OFF_TYPE kirField;
        
        private bool kirFieldSpecified;
        
        private PRINTER_RESOLUTION_TYPE resolutionField;
        
        private bool resolutionFieldSpecified;
        
        private ON_OFF_TYPE gloss_modeField;
        
        private bool gloss_modeFieldSpecified;
        
        private ECOPRINT_ENTRY ecoprintField;
        
        private PRINTER_RESOLUTION_CONVERSION_TYPE printer_resolution_conversionField;
        
        private bool printer_resolution_conversionFieldSpecified;
        
        public TONE_TYPE tone {
            get {
                return this.toneField;
            }
            set {
                this.toneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneSpecified {
            get {
                return this.toneFieldSpecified;
            }
            set {
                this.toneFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE kir {
            get {
                return this.kirField;
            }
            set {
                this.kirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kirSpecified {
            get {
                return this.kirFieldSpecified;
            }
            set {
                this.kirFieldSpecified = value;
            }
        }
        
        public PRINTER_RESOLUTION_TYPE resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolutionSpecified {
            get {
                return this.resolutionFieldSpecified;
            }
            set {
                this.resolutionFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE gloss_mode {
            get {
                return this.gloss_modeField;
            }
            set {
                this.gloss_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gloss_modeSpecified {
            get {
                return this.gloss_modeFieldSpecified;
            }
            set {
                this.gloss_modeFieldSpecified = value;
            }
        }
        
        public ECOPRINT_ENTRY ecoprint {
            get {
                return this.ecoprintField;
            }
            set {
                this.ecoprintField = value;
            }
        }
        
        public PRINTER_RESOLUTION_CONVERSION_TYPE printer_resolution_conversion {
            get {
                return this.printer_resolution_conversionField;
            }
            set {
                this.printer_resolution_conversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printer_resolution_conversionSpecified {
            get {
                return this.printer_resolution_conversionFieldSpecified;
            }
            set {
                this.printer_resolution_conversionFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINTER_PAGE_SET_ENTRY {
        
        private int copiesField;
        
        private bool copiesFieldSpecified;
        
        private ZOOM_OUT_TYPE zoom_outField;
        
        private bool zoom_outFieldSpecified;
        
        private ORIENTATION_TYPE orientationField;
        
        private bool orientationFieldSpecified;
        
        private LINE_FEED_ACTION_TYPE line_feed_actionField;
        
        private bool line_feed_actionFieldSpecified;
        
        private CARRIAGE_RETURN_TYPE carriage_return_actionField;
        
        private bool carriage_return_actionFieldSpecified;
        
        private PAPER_EJECT_ENTRY printer_outputField;
        
        private ON_OFF_TYPE wide_a4Field;
        
        private bool wide_a4FieldSpecified;
        
        private ON_OFF_TYPE paper_feed_fixed_size_type_errorField;
        
        private bool paper_feed_fixed_size_type_errorFieldSpecified;
        
        private PRINT_QUALITY_ENTRY print_qualityField;
        
        private PAPER_ENTRY paperField;
        
        private COLOR_PRINT_ENTRY color_printField;
        
        private MP_TRAY_FEED_BEHAVIOR_TYPE mp_tray_feed_actionField;
        
        private bool mp_tray_feed_actionFieldSpecified;
        
        private ZOOM_OUT_OUTPUT_PAPER_SIZE_TYPE zoom_out_output_paper_sizeField;
        
        private bool zoom_out_output_paper_sizeFieldSpecified;
        
        private FEEDER_SELECTION_MODE_TYPE feeder_selection_modeField;
        
        private bool feeder_selection_modeFieldSpecified;
        
        private ON_OFF_TYPE auto_feeder_switching_modeField;
        
        private bool auto_feeder_switching_modeFieldSpecified;
        
        public int copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copiesSpecified {
            get {
                return this.copiesFieldSpecified;
            }
            set {
                this.copiesFieldSpecified = value;
            }
        }
        
        public ZOOM_OUT_TYPE zoom_out {
            get {
                return this.zoom_outField;
            }
            set {
                this.zoom_outField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoom_outSpecified {
            get {
                return this.zoom_outFieldSpecified;
            }
            set {
                this.zoom_outFieldSpecified = value;
            }
        }
        
        public ORIENTATION_TYPE orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orientationSpecified {
            get {
                return this.orientationFieldSpecified;
            }
            set {
                this.orientationFieldSpecified = value;
            }
        }
        
        public LINE_FEED_ACTION_TYPE line_feed_action {
            get {
                return this.line_feed_actionField;
            }
            set {
                this.line_feed_actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool line_feed_actionSpecified {
            get {
                return this.line_feed_actionFieldSpecified;
            }
            set {
                this.line_feed_actionFieldSpecified = value;
            }
        }
        
        public CARRIAGE_RETURN_TYPE carriage_return_action {
            get {
                return this.carriage_return_actionField;
            }
            set {
                this.carriage_return_actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool carriage_return_actionSpecified {
            get {
                return this.carriage_return_actionFieldSpecified;
            }
            set {
                this.carriage_return_actionFieldSpecified = value;
            }
        }
        
        public PAPER_EJECT_ENTRY printer_output {
            get {
                return this.printer_outputField;
            }
            set {
                this.printer_outputField = value;
            }
        }
        
        public ON_OFF_TYPE wide_a4 {
            get {
                return this.wide_a4Field;
            }
            set {
                this.wide_a4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wide_a4Specified {
            get {
                return this.wide_a4FieldSpecified;
            }
            set {
                this.wide_a4FieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE paper_feed_fixed_size_type_error {
            get {
                return this.paper_feed_fixed_size_type_errorField;
            }
            set {
                this.paper_feed_fixed_size_type_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_feed_fixed_size_type_errorSpecified {
            get {
                return this.paper_feed_fixed_size_type_errorFieldSpecified;
            }
            set {
                this.paper_feed_fixed_size_type_errorFieldSpecified = value;
            }
        }
        
        public PRINT_QUALITY_ENTRY print_quality {
            get {
                return this.print_qualityField;
            }
            set {
                this.print_qualityField = value;
            }
        }
        
        public PAPER_ENTRY paper {
            get {
                return this.paperField;
            }
            set {
                this.paperField = value;
            }
        }
        
        public COLOR_PRINT_ENTRY color_print {
            get {
                return this.color_printField;
            }
            set {
                this.color_printField = value;
            }
        }
        
        public MP_TRAY_FEED_BEHAVIOR_TYPE mp_tray_feed_action {
            get {
                return this.mp_tray_feed_actionField;
            }
            set {
                this.mp_tray_feed_actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mp_tray_feed_actionSpecified {
            get {
                return this.mp_tray_feed_actionFieldSpecified;
            }
            set {
                this.mp_tray_feed_actionFieldSpecified = value;
            }
        }
        
        public ZOOM_OUT_OUTPUT_PAPER_SIZE_TYPE zoom_out_output_paper_size {
            get {
                return this.zoom_out_output_paper_sizeField;
            }
            set {
                this.zoom_out_output_paper_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoom_out_output_paper_sizeSpecified {
            get {
                return this.zoom_out_output_paper_sizeFieldSpecified;
            }
            set {
                this.zoom_out_output_paper_sizeFieldSpecified = value;
            }
        }
        
        public FEEDER_SELECTION_MODE_TYPE feeder_selection_mode {
            get {
                return this.feeder_selection_modeField;
            }
            set {
                this.feeder_selection_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool feeder_selection_modeSpecified {
            get {
                return this.feeder_selection_modeFieldSpecified;
            }
            set {
                this.feeder_selection_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_feeder_switching_mode {
            get {
                return this.auto_feeder_switching_modeField;
            }
            set {
                this.auto_feeder_switching_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_feeder_switching_modeSpecified {
            get {
                return this.auto_feeder_switching_modeFieldSpecified;
            }
            set {
                this.auto_feeder_switching_modeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PEN_ENTRY {
        
        private int widthField;
        
        private bool widthFieldSpecified;
        
        private PEN_COLOR_TYPE colorField;
        
        private bool colorFieldSpecified;
        
        public int width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
        
        public PEN_COLOR_TYPE color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorSpecified {
            get {
                return this.colorFieldSpecified;
            }
            set {
                this.colorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class KC_GL_ENTRY {
        
        private PEN_ENTRY pen1_settingField;
        
        private PEN_ENTRY pen2_settingField;
        
        private PEN_ENTRY pen3_settingField;
        
        private PEN_ENTRY pen4_settingField;
        
        private PEN_ENTRY pen5_settingField;
        
        private PEN_ENTRY pen6_settingField;
        
        private PEN_ENTRY pen7_settingField;
        
        private PEN_ENTRY pen8_settingField;
        
        private PAPER_SIZE_TYPE paper_sizeField;
        
        private bool paper_sizeFieldSpecified;
        
        public PEN_ENTRY pen1_setting {
            get {
                return this.pen1_settingField;
            }
            set {
                this.pen1_settingField = value;
            }
        }
        
        public PEN_ENTRY pen2_setting {
            get {
                return this.pen2_settingField;
            }
            set {
                this.pen2_settingField = value;
            }
        }
        
        public PEN_ENTRY pen3_setting {
            get {
                return this.pen3_settingField;
            }
            set {
                this.pen3_settingField = value;
            }
        }
        
        public PEN_ENTRY pen4_setting {
            get {
                return this.pen4_settingField;
            }
            set {
                this.pen4_settingField = value;
            }
        }
        
        public PEN_ENTRY pen5_setting {
            get {
                return this.pen5_settingField;
            }
            set {
                this.pen5_settingField = value;
            }
        }
        
        public PEN_ENTRY pen6_setting {
            get {
                return this.pen6_settingField;
            }
            set {
                this.pen6_settingField = value;
            }
        }
        
        public PEN_ENTRY pen7_setting {
            get {
                return this.pen7_settingField;
            }
            set {
                this.pen7_settingField = value;
            }
        }
        
        public PEN_ENTRY pen8_setting {
            get {
                return this.pen8_settingField;
            }
            set {
                this.pen8_settingField = value;
            }
        }
        
        public PAPER_SIZE_TYPE paper_size {
            get {
                return this.paper_sizeField;
            }
            set {
                this.paper_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_sizeSpecified {
            get {
                return this.paper_sizeFieldSpecified;
            }
            set {
                this.paper_sizeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class KPDL_ENTRY {
        
        private ON_OFF_TYPE error_notificationField;
        
        private bool error_notificationFieldSpecified;
        
        private int alternative_emulationField;
        
        private bool alternative_emulationFieldSpecified;
        
        public ON_OFF_TYPE error_notification {
            get {
                return this.error_notificationField;
            }
            set {
                this.error_notificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool error_notificationSpecified {
            get {
                return this.error_notificationFieldSpecified;
            }
            set {
                this.error_notificationFieldSpecified = value;
            }
        }
        
        public int alternative_emulation {
            get {
                return this.alternative_emulationField;
            }
            set {
                this.alternative_emulationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternative_emulationSpecified {
            get {
                return this.alternative_emulationFieldSpecified;
            }
            set {
                this.alternative_emulationFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINTER_EMULATION_ENTRY {
        
        private int emulation_settingField;
        
        private bool emulation_settingFieldSpecified;
        
        private KPDL_ENTRY kpdlField;
        
        private KC_GL_ENTRY kc_glField;
        
        public int emulation_setting {
            get {
                return this.emulation_settingField;
            }
            set {
                this.emulation_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emulation_settingSpecified {
            get {
                return this.emulation_settingFieldSpecified;
            }
            set {
                this.emulation_settingFieldSpecified = value;
            }
        }
        
        public KPDL_ENTRY kpdl {
            get {
                return this.kpdlField;
            }
            set {
                this.kpdlField = value;
            }
        }
        
        public KC_GL_ENTRY kc_gl {
            get {
                return this.kc_glField;
            }
            set {
                this.kc_glField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class CUSTOM_IMAGE_QUALITY_ENTRY {
        
        private string custom_1_nameField;
        
        private string custom_2_nameField;
        
        public string custom_1_name {
            get {
                return this.custom_1_nameField;
            }
            set {
                this.custom_1_nameField = value;
            }
        }
        
        public string custom_2_name {
            get {
                return this.custom_2_nameField;
            }
            set {
                this.custom_2_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class COPY_SETTING_ENTRY {
        
        private int maximum_number_of_recopyField;
        
        private bool maximum_number_of_recopyFieldSpecified;
        
        private ON_OFF_TYPE reserve_next_priorityField;
        
        private bool reserve_next_priorityFieldSpecified;
        
        private OUTPUT_FACE_TYPE face_up_print_out_settingField;
        
        private bool face_up_print_out_settingFieldSpecified;
        
        private SMALL_SIZE_COPY_PRINTING_PAPER_TYPE printing_paper_selection_in_the_small_size_copyField;
        
        private bool printing_paper_selection_in_the_small_size_copyFieldSpecified;
        
        private CUSTOM_IMAGE_QUALITY_ENTRY custom_image_quality_settingField;
        
        public int maximum_number_of_recopy {
            get {
                return this.maximum_number_of_recopyField;
            }
            set {
                this.maximum_number_of_recopyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximum_number_of_recopySpecified {
            get {
                return this.maximum_number_of_recopyFieldSpecified;
            }
            set {
                this.maximum_number_of_recopyFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE reserve_next_priority {
            get {
                return this.reserve_next_priorityField;
            }
            set {
                this.reserve_next_priorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reserve_next_prioritySpecified {
            get {
                return this.reserve_next_priorityFieldSpecified;
            }
            set {
                this.reserve_next_priorityFieldSpecified = value;
            }
        }
        
        public OUTPUT_FACE_TYPE face_up_print_out_setting {
            get {
                return this.face_up_print_out_settingField;
            }
            set {
                this.face_up_print_out_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool face_up_print_out_settingSpecified {
            get {
                return this.face_up_print_out_settingFieldSpecified;
            }
            set {
                this.face_up_print_out_settingFieldSpecified = value;
            }
        }
        
        public SMALL_SIZE_COPY_PRINTING_PAPER_TYPE printing_paper_selection_in_the_small_size_copy {
            get {
                return this.printing_paper_selection_in_the_small_size_copyField;
            }
            set {
                this.printing_paper_selection_in_the_small_size_copyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printing_paper_selection_in_the_small_size_copySpecified {
            get {
                return this.printing_paper_selection_in_the_small_size_copyFieldSpecified;
            }
            set {
                this.printing_paper_selection_in_the_small_size_copyFieldSpecified = value;
            }
        }
        
        public CUSTOM_IMAGE_QUALITY_ENTRY custom_image_quality_setting {
            get {
                return this.custom_image_quality_settingField;
            }
            set {
                this.custom_image_quality_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_SETTING_ENTRY {
        
        private COPY_SETTING_ENTRY copy_settingField;
        
        private PRINTER_EMULATION_ENTRY printer_emulationField;
        
        private PRINTER_PAGE_SET_ENTRY printer_page_setField;
        
        private PRINTER_SYSTEM_ENTRY printer_systemField;
        
        public COPY_SETTING_ENTRY copy_setting {
            get {
                return this.copy_settingField;
            }
            set {
                this.copy_settingField = value;
            }
        }
        
        public PRINTER_EMULATION_ENTRY printer_emulation {
            get {
                return this.printer_emulationField;
            }
            set {
                this.printer_emulationField = value;
            }
        }
        
        public PRINTER_PAGE_SET_ENTRY printer_page_set {
            get {
                return this.printer_page_setField;
            }
            set {
                this.printer_page_setField = value;
            }
        }
        
        public PRINTER_SYSTEM_ENTRY printer_system {
            get {
                return this.printer_systemField;
            }
            set {
                this.printer_systemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SERVICE_TYPE_CAPABILITY_ENTRY {
        
        private string[] serviceField;
        
        private string read_writeField;
        
        public string[] service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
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
    public class PROXY_ACCOUNT_CAPABILITY_ENTRY {
        
        private SERVICE_TYPE_CAPABILITY_ENTRY service_typeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY passwordField;
        
        private int max_occurrenceField;
        
        public SERVICE_TYPE_CAPABILITY_ENTRY service_type {
            get {
                return this.service_typeField;
            }
            set {
                this.service_typeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
}
