namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class COVER_PAGE_CAPABILITY_ENTRY {
        
        private CASSETTE_TYPE_CAPABILITY_ENTRY cover_page_cassetteField;
        
        /// <remarks/>
        public CASSETTE_TYPE_CAPABILITY_ENTRY cover_page_cassette {
            get {
                return this.cover_page_cassetteField;
            }
            set {
                this.cover_page_cassetteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CASSETTE_TYPE_CAPABILITY_ENTRY {
        
        private string[] cassetteField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cassette")]
        public string[] cassette {
            get {
                return this.cassetteField;
            }
            set {
                this.cassetteField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MEDIA_DUPLEX_TYPE_CAPABILITY_ENTRY {
        
        private string[] media_duplexField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("media_duplex")]
        public string[] media_duplex {
            get {
                return this.media_duplexField;
            }
            set {
                this.media_duplexField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MEDIA_WEIGHT_TYPE_CAPABILITY_ENTRY {
        
        private string[] media_weightField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("media_weight")]
        public string[] media_weight {
            get {
                return this.media_weightField;
            }
            set {
                this.media_weightField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MEDIA_TYPE_ATTRIBUTE_CAPABILITY_ENTRY {
        
        private MEDIA_TYPE_CAPABILITY_ENTRY media_typeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY nameField;
        
        private MEDIA_WEIGHT_TYPE_CAPABILITY_ENTRY weightField;
        
        private MEDIA_DUPLEX_TYPE_CAPABILITY_ENTRY duplexField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        public MEDIA_TYPE_CAPABILITY_ENTRY media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_WEIGHT_TYPE_CAPABILITY_ENTRY weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_DUPLEX_TYPE_CAPABILITY_ENTRY duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MEDIA_TYPE_CAPABILITY_ENTRY {
        
        private string[] mediaField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("media")]
        public string[] media {
            get {
                return this.mediaField;
            }
            set {
                this.mediaField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ALL_MEDIA_TYPE_ATTRIBUTE_CAPABILITY_ENTRY {
        
        private MEDIA_TYPE_ATTRIBUTE_CAPABILITY_ENTRY media_type_attributeField;
        
        /// <remarks/>
        public MEDIA_TYPE_ATTRIBUTE_CAPABILITY_ENTRY media_type_attribute {
            get {
                return this.media_type_attributeField;
            }
            set {
                this.media_type_attributeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY {
        
        private CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY custom_media_sizeField;
        
        private MEDIA_TYPE_CAPABILITY_ENTRY custom_media_typeField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        public CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY custom_media_size {
            get {
                return this.custom_media_sizeField;
            }
            set {
                this.custom_media_sizeField = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_TYPE_CAPABILITY_ENTRY custom_media_type {
            get {
                return this.custom_media_typeField;
            }
            set {
                this.custom_media_typeField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY widthField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY heightField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ALL_CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY {
        
        private CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY custom_media_informationField;
        
        /// <remarks/>
        public CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY custom_media_information {
            get {
                return this.custom_media_informationField;
            }
            set {
                this.custom_media_informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY {
        
        private CASSETTE_TYPE_CAPABILITY_ENTRY cassette_typeField;
        
        private MEDIA_SIZE_TYPE_CAPABILITY_ENTRY media_sizeField;
        
        private MEDIA_TYPE_CAPABILITY_ENTRY media_typeField;
        
        private CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY custom_inputField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        public CASSETTE_TYPE_CAPABILITY_ENTRY cassette_type {
            get {
                return this.cassette_typeField;
            }
            set {
                this.cassette_typeField = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_SIZE_TYPE_CAPABILITY_ENTRY media_size {
            get {
                return this.media_sizeField;
            }
            set {
                this.media_sizeField = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_TYPE_CAPABILITY_ENTRY media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
            }
        }
        
        /// <remarks/>
        public CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY custom_input {
            get {
                return this.custom_inputField;
            }
            set {
                this.custom_inputField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ALL_CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY {
        
        private CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY cassette_media_informationField;
        
        /// <remarks/>
        public CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY cassette_media_information {
            get {
                return this.cassette_media_informationField;
            }
            set {
                this.cassette_media_informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AUTO_MEDIA_TYPE_CAPABILITY_ENTRY {
        
        private MEDIA_TYPE_CAPABILITY_ENTRY full_color_auto_media_typeField;
        
        private MEDIA_TYPE_CAPABILITY_ENTRY monochrome_auto_media_typeField;
        
        /// <remarks/>
        public MEDIA_TYPE_CAPABILITY_ENTRY full_color_auto_media_type {
            get {
                return this.full_color_auto_media_typeField;
            }
            set {
                this.full_color_auto_media_typeField = value;
            }
        }
        
        /// <remarks/>
        public MEDIA_TYPE_CAPABILITY_ENTRY monochrome_auto_media_type {
            get {
                return this.monochrome_auto_media_typeField;
            }
            set {
                this.monochrome_auto_media_typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SPECIAL_MEDIA_TYPE_CAPABILITY_ENTRY {
        
        private string[] special_mediaField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("special_media")]
        public string[] special_media {
            get {
                return this.special_mediaField;
            }
            set {
                this.special_mediaField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AUTO_PAPER_SELECT_TYPE_CAPABILITY_ENTRY {
        
        private string[] auto_paper_selectField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("auto_paper_select")]
        public string[] auto_paper_select {
            get {
                return this.auto_paper_selectField;
            }
            set {
                this.auto_paper_selectField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PAPER_SELECT_TYPE_CAPABILITY_ENTRY {
        
        private string[] paper_selectField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("paper_select")]
        public string[] paper_select {
            get {
                return this.paper_selectField;
            }
            set {
                this.paper_selectField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PAPER_HANDLING_SETTING_CAPABILITY_ENTRY {
        
        private PAPER_SELECT_TYPE_CAPABILITY_ENTRY paper_selectField;
        
        private AUTO_PAPER_SELECT_TYPE_CAPABILITY_ENTRY auto_paper_selectField;
        
        private CASSETTE_TYPE_CAPABILITY_ENTRY default_cassetteField;
        
        private SPECIAL_MEDIA_TYPE_CAPABILITY_ENTRY special_media_typeField;
        
        private AUTO_MEDIA_TYPE_CAPABILITY_ENTRY auto_media_typeField;
        
        private ALL_CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY all_cassette_media_informationField;
        
        private ALL_CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY all_custom_media_informationField;
        
        private ALL_MEDIA_TYPE_ATTRIBUTE_CAPABILITY_ENTRY all_media_type_attributeField;
        
        private COVER_PAGE_CAPABILITY_ENTRY cover_pageField;
        
        /// <remarks/>
        public PAPER_SELECT_TYPE_CAPABILITY_ENTRY paper_select {
            get {
                return this.paper_selectField;
            }
            set {
                this.paper_selectField = value;
            }
        }
        
        /// <remarks/>
        public AUTO_PAPER_SELECT_TYPE_CAPABILITY_ENTRY auto_paper_select {
            get {
                return this.auto_paper_selectField;
            }
            set {
                this.auto_paper_selectField = value;
            }
        }
        
        /// <remarks/>
        public CASSETTE_TYPE_CAPABILITY_ENTRY default_cassette {
            get {
                return this.default_cassetteField;
            }
            set {
                this.default_cassetteField = value;
            }
        }
        
        /// <remarks/>
        public SPECIAL_MEDIA_TYPE_CAPABILITY_ENTRY special_media_type {
            get {
                return this.special_media_typeField;
            }
            set {
                this.special_media_typeField = value;
            }
        }
        
        /// <remarks/>
        public AUTO_MEDIA_TYPE_CAPABILITY_ENTRY auto_media_type {
            get {
                return this.auto_media_typeField;
            }
            set {
                this.auto_media_typeField = value;
            }
        }
        
        /// <remarks/>
        public ALL_CASSETTE_MEDIA_INFORMATION_CAPABILITY_ENTRY all_cassette_media_information {
            get {
                return this.all_cassette_media_informationField;
            }
            set {
                this.all_cassette_media_informationField = value;
            }
        }
        
        /// <remarks/>
        public ALL_CUSTOM_MEDIA_INFORMATION_CAPABILITY_ENTRY all_custom_media_information {
            get {
                return this.all_custom_media_informationField;
            }
            set {
                this.all_custom_media_informationField = value;
            }
        }
        
        /// <remarks/>
        public ALL_MEDIA_TYPE_ATTRIBUTE_CAPABILITY_ENTRY all_media_type_attribute {
            get {
                return this.all_media_type_attributeField;
            }
            set {
                this.all_media_type_attributeField = value;
            }
        }
        
        /// <remarks/>
        public COVER_PAGE_CAPABILITY_ENTRY cover_page {
            get {
                return this.cover_pageField;
            }
            set {
                this.cover_pageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AUTO_SCALE_PRIORITY_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY auto_scale_priorityField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY auto_scale_priority {
            get {
                return this.auto_scale_priorityField;
            }
            set {
                this.auto_scale_priorityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class A6_HAGAKI_TYPE_CAPABILITY_ENTRY {
        
        private string[] a6_hagakiField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("a6_hagaki")]
        public string[] a6_hagaki {
            get {
                return this.a6_hagakiField;
            }
            set {
                this.a6_hagakiField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SCAN_ORIGINAL_AUTO_DETECT_SWITCH_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY _11_x_15Field;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY folioField;
        
        private A6_HAGAKI_TYPE_CAPABILITY_ENTRY a6_hagakiField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY _11_x_15 {
            get {
                return this._11_x_15Field;
            }
            set {
                this._11_x_15Field = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY folio {
            get {
                return this.folioField;
            }
            set {
                this.folioField = value;
            }
        }
        
        /// <remarks/>
        public A6_HAGAKI_TYPE_CAPABILITY_ENTRY a6_hagaki {
            get {
                return this.a6_hagakiField;
            }
            set {
                this.a6_hagakiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SCAN_ORIGINAL_CUSTOM_SIZE_CAPABILITY_ENTRY {
        
        private CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY custom_media_sizeField;
        
        /// <remarks/>
        public CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY custom_media_size {
            get {
                return this.custom_media_sizeField;
            }
            set {
                this.custom_media_sizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SCAN_ORIGINAL_SETTING_CAPABILITY_ENTRY {
        
        private SCAN_ORIGINAL_CUSTOM_SIZE_CAPABILITY_ENTRY scan_original_custom_sizeField;
        
        private SCAN_ORIGINAL_AUTO_DETECT_SWITCH_CAPABILITY_ENTRY scan_original_size_auto_detect_switchField;
        
        /// <remarks/>
        public SCAN_ORIGINAL_CUSTOM_SIZE_CAPABILITY_ENTRY scan_original_custom_size {
            get {
                return this.scan_original_custom_sizeField;
            }
            set {
                this.scan_original_custom_sizeField = value;
            }
        }
        
        /// <remarks/>
        public SCAN_ORIGINAL_AUTO_DETECT_SWITCH_CAPABILITY_ENTRY scan_original_size_auto_detect_switch {
            get {
                return this.scan_original_size_auto_detect_switchField;
            }
            set {
                this.scan_original_size_auto_detect_switchField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SOUND_SETTING_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY volumeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY buzzerField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY job_finishField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY readyField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY warningField;
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY buzzer {
            get {
                return this.buzzerField;
            }
            set {
                this.buzzerField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY job_finish {
            get {
                return this.job_finishField;
            }
            set {
                this.job_finishField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY ready {
            get {
                return this.readyField;
            }
            set {
                this.readyField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FULL_KEY_BOARD_SETTING_TYPE_CAPABILITY_ENTRY {
        
        private string[] full_key_board_settingField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("full_key_board_setting")]
        public string[] full_key_board_setting {
            get {
                return this.full_key_board_settingField;
            }
            set {
                this.full_key_board_settingField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FULL_KEY_BOARD_SETTING_CAPABILITY_ENTRY {
        
        private FULL_KEY_BOARD_SETTING_TYPE_CAPABILITY_ENTRY full_key_boardField;
        
        /// <remarks/>
        public FULL_KEY_BOARD_SETTING_TYPE_CAPABILITY_ENTRY full_key_board {
            get {
                return this.full_key_boardField;
            }
            set {
                this.full_key_boardField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class INPUT_INCH_CENTIMETER_TYPE_CAPABILITY_ENTRY {
        
        private string[] input_inch_centimeterField;
        
        private string read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("input_inch_centimeter")]
        public string[] input_inch_centimeter {
            get {
                return this.input_inch_centimeterField;
            }
            set {
                this.input_inch_centimeterField = value;
            }
        }
        
        /// <remarks/>
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CENTI_INCH_SWITCH_SETTING_CAPABILITY_ENTRY {
        
        private INPUT_INCH_CENTIMETER_TYPE_CAPABILITY_ENTRY input_inch_centimeter_switch_settingField;
        
        /// <remarks/>
        public INPUT_INCH_CENTIMETER_TYPE_CAPABILITY_ENTRY input_inch_centimeter_switch_setting {
            get {
                return this.input_inch_centimeter_switch_settingField;
            }
            set {
                this.input_inch_centimeter_switch_settingField = value;
            }
        }
    }
}
