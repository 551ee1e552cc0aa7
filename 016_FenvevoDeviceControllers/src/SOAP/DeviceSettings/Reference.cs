namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class FONT_ENTRY {
        
        private ANK_FONT_ENTRY ank_fontField;
        
        private KANJI_FONT_ENTRY kanji_fontField;
        
        private string code_setField;
        
        public ANK_FONT_ENTRY ank_font {
            get {
                return this.ank_fontField;
            }
            set {
                this.ank_fontField = value;
            }
        }
        
        public KANJI_FONT_ENTRY kanji_font {
            get {
                return this.kanji_fontField;
            }
            set {
                this.kanji_fontField = value;
            }
        }
        
        public string code_set {
            get {
                return this.code_setField;
            }
            set {
                this.code_setField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class ANK_FONT_ENTRY {
        
        private string ank_font_selectField;
        
        private int sizeField;
        
        private bool sizeFieldSpecified;
        
        private int pitchField;
        
        private bool pitchFieldSpecified;
        
        private FONT_WIDTH_TYPE courier_fontField;
        
        private bool courier_fontFieldSpecified;
        
        private FONT_WIDTH_TYPE letter_gothic_fontField;
        
        private bool letter_gothic_fontFieldSpecified;
        
        public string ank_font_select {
            get {
                return this.ank_font_selectField;
            }
            set {
                this.ank_font_selectField = value;
            }
        }
        
        public int size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        public int pitch {
            get {
                return this.pitchField;
            }
            set {
                this.pitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pitchSpecified {
            get {
                return this.pitchFieldSpecified;
            }
            set {
                this.pitchFieldSpecified = value;
            }
        }
        
        public FONT_WIDTH_TYPE courier_font {
            get {
                return this.courier_fontField;
            }
            set {
                this.courier_fontField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool courier_fontSpecified {
            get {
                return this.courier_fontFieldSpecified;
            }
            set {
                this.courier_fontFieldSpecified = value;
            }
        }
        
        public FONT_WIDTH_TYPE letter_gothic_font {
            get {
                return this.letter_gothic_fontField;
            }
            set {
                this.letter_gothic_fontField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool letter_gothic_fontSpecified {
            get {
                return this.letter_gothic_fontFieldSpecified;
            }
            set {
                this.letter_gothic_fontFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class EMULATION_ENTRY {
        
        private EMULATION_TYPE emulation_settingField;
        
        private bool emulation_settingFieldSpecified;
        
        public EMULATION_TYPE emulation_setting {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class PEN_ENTRY {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class KC_GL_ENTRY {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class KPDL_ENTRY {
        
        private ON_OFF_TYPE error_notificationField;
        
        private bool error_notificationFieldSpecified;
        
        private ALTERNATIVE_EMULATION_TYPE alternative_emulationField;
        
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
        
        public ALTERNATIVE_EMULATION_TYPE alternative_emulation {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class PRINTER_SETTING_ENTRY {
        
        private EMULATION_ENTRY emulationField;
        
        private KPDL_ENTRY kpdlField;
        
        private KC_GL_ENTRY kc_glField;
        
        private FONT_ENTRY fontField;
        
        private PAGE_SET_ENTRY page_setField;
        
        private PRINT_QUALITY_ENTRY print_qualityField;
        
        private PAPER_ENTRY paperField;
        
        private COLOR_PRINT_ENTRY color_printField;
        
        private SYSTEM_ENTRY systemField;
        
        private JOB_RETENTION_BOX_ENTRY job_retention_boxField;
        
        public EMULATION_ENTRY emulation {
            get {
                return this.emulationField;
            }
            set {
                this.emulationField = value;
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
        
        public FONT_ENTRY font {
            get {
                return this.fontField;
            }
            set {
                this.fontField = value;
            }
        }
        
        public PAGE_SET_ENTRY page_set {
            get {
                return this.page_setField;
            }
            set {
                this.page_setField = value;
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
        
        public SYSTEM_ENTRY system {
            get {
                return this.systemField;
            }
            set {
                this.systemField = value;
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
    }
}
