namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class FAX_SERVER_LINKAGE_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private string domain_nameField;
        
        private string prefixField;
        
        private string suffixField;
        
        private string host_nameField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private FILE_FORMAT_TYPE file_formatField;
        
        private bool file_formatFieldSpecified;
        
        private EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY[] external_address_book_settingField;
        
        private FAX_SERVER_ADDRESS_BOOK_TYPE initial_screenField;
        
        private bool initial_screenFieldSpecified;
        
        private int default_address_bookField;
        
        private bool default_address_bookFieldSpecified;
        
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        public string prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
        
        public string suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        
        public string host_name {
            get {
                return this.host_nameField;
            }
            set {
                this.host_nameField = value;
            }
        }
        
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        public FILE_FORMAT_TYPE file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_formatSpecified {
            get {
                return this.file_formatFieldSpecified;
            }
            set {
                this.file_formatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("external_address_book_setting")]
        public EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY[] external_address_book_setting {
            get {
                return this.external_address_book_settingField;
            }
            set {
                this.external_address_book_settingField = value;
            }
        }
        
        public FAX_SERVER_ADDRESS_BOOK_TYPE initial_screen {
            get {
                return this.initial_screenField;
            }
            set {
                this.initial_screenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initial_screenSpecified {
            get {
                return this.initial_screenFieldSpecified;
            }
            set {
                this.initial_screenFieldSpecified = value;
            }
        }
        
        public int default_address_book {
            get {
                return this.default_address_bookField;
            }
            set {
                this.default_address_bookField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_address_bookSpecified {
            get {
                return this.default_address_bookFieldSpecified;
            }
            set {
                this.default_address_bookFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY {
        
        private LDAP_DISPLAY_MODE_TYPE display_modeField;
        
        private bool display_modeFieldSpecified;
        
        private EXTERNAL_ADDRESS_BOOK_SEARCH_ENTRY[] search_information_settingField;
        
        private EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY[] detail_information_settingField;
        
        public LDAP_DISPLAY_MODE_TYPE display_mode {
            get {
                return this.display_modeField;
            }
            set {
                this.display_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_modeSpecified {
            get {
                return this.display_modeFieldSpecified;
            }
            set {
                this.display_modeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("search_information_setting")]
        public EXTERNAL_ADDRESS_BOOK_SEARCH_ENTRY[] search_information_setting {
            get {
                return this.search_information_settingField;
            }
            set {
                this.search_information_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("detail_information_setting")]
        public EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY[] detail_information_setting {
            get {
                return this.detail_information_settingField;
            }
            set {
                this.detail_information_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class EXTERNAL_ADDRESS_BOOK_SEARCH_ENTRY {
        
        private string item_nameField;
        
        private string ldap_parameterField;
        
        private string search_resultField;
        
        private SEND_DESTINATION_TYPE send_typeField;
        
        private bool send_typeFieldSpecified;
        
        public string item_name {
            get {
                return this.item_nameField;
            }
            set {
                this.item_nameField = value;
            }
        }
        
        public string ldap_parameter {
            get {
                return this.ldap_parameterField;
            }
            set {
                this.ldap_parameterField = value;
            }
        }
        
        public string search_result {
            get {
                return this.search_resultField;
            }
            set {
                this.search_resultField = value;
            }
        }
        
        public SEND_DESTINATION_TYPE send_type {
            get {
                return this.send_typeField;
            }
            set {
                this.send_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_typeSpecified {
            get {
                return this.send_typeFieldSpecified;
            }
            set {
                this.send_typeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class EXTERNAL_ADDRESS_BOOK_DETAIL_ENTRY {
        
        private string item_nameField;
        
        private string ldap_parameterField;
        
        public string item_name {
            get {
                return this.item_nameField;
            }
            set {
                this.item_nameField = value;
            }
        }
        
        public string ldap_parameter {
            get {
                return this.ldap_parameterField;
            }
            set {
                this.ldap_parameterField = value;
            }
        }
    }

    /// <summary>
    /// Реализация функционала работы со свойствами объекта COPY_SETTING_ENTRY SOAP.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public partial class COPY_SETTING_ENTRY {
        
        private int maximum_number_of_recopyField;
        
        private bool maximum_number_of_recopyFieldSpecified;

        /// <summary>
        /// Gets or sets maximum_number_of_recopy property.
        /// </summary>
        public int maximum_number_of_recopy {
            get {
                return this.maximum_number_of_recopyField;
            }
            set {
                this.maximum_number_of_recopyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets maximum_number_of_recopySpecified property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximum_number_of_recopySpecified {
            get {
                return this.maximum_number_of_recopyFieldSpecified;
            }
            set {
                this.maximum_number_of_recopyFieldSpecified = value;
            }
        }
    }
}
