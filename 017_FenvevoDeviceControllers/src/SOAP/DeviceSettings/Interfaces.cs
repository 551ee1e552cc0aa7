namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IC_CARD_SETTING_ENTRY {
        
        private ON_OFF_TYPE keybord_loginField;
        
        private bool keybord_loginFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE keybord_login {
            get {
                return this.keybord_loginField;
            }
            set {
                this.keybord_loginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool keybord_loginSpecified {
            get {
                return this.keybord_loginFieldSpecified;
            }
            set {
                this.keybord_loginFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class NETWORK_AUTHENTICATION_SETTING_ENTRY {
        
        private string domain_nameField;
        
        private string host_nameField;
        
        private NETWORK_AUTHENTICATION_SERVER_TYPE server_typeField;
        
        private bool server_typeFieldSpecified;
        
        /// <remarks/>
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        /// <remarks/>
        public string host_name {
            get {
                return this.host_nameField;
            }
            set {
                this.host_nameField = value;
            }
        }
        
        /// <remarks/>
        public NETWORK_AUTHENTICATION_SERVER_TYPE server_type {
            get {
                return this.server_typeField;
            }
            set {
                this.server_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool server_typeSpecified {
            get {
                return this.server_typeFieldSpecified;
            }
            set {
                this.server_typeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class USER_AUTHENTICATION_SETTING_ENTRY {
        
        private AUTHENTICATION_MODE_TYPE authentication_modeField;
        
        private NETWORK_AUTHENTICATION_SETTING_ENTRY network_authentication_settingField;
        
        private PERMIT_NO_LOGIN_ID_PRINT_TYPE permit_no_login_id_printField;
        
        private string commandcenter_administrator_passwordField;
        
        /// <remarks/>
        public AUTHENTICATION_MODE_TYPE authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        /// <remarks/>
        public NETWORK_AUTHENTICATION_SETTING_ENTRY network_authentication_setting {
            get {
                return this.network_authentication_settingField;
            }
            set {
                this.network_authentication_settingField = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_NO_LOGIN_ID_PRINT_TYPE permit_no_login_id_print {
            get {
                return this.permit_no_login_id_printField;
            }
            set {
                this.permit_no_login_id_printField = value;
            }
        }
        
        /// <remarks/>
        public string commandcenter_administrator_password {
            get {
                return this.commandcenter_administrator_passwordField;
            }
            set {
                this.commandcenter_administrator_passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class AUTHENTICATION_SETTING_ENTRY {
        
        private USER_AUTHENTICATION_SETTING_ENTRY user_authentication_settingField;
        
        private IC_CARD_SETTING_ENTRY ic_card_settingField;
        
        /// <remarks/>
        public USER_AUTHENTICATION_SETTING_ENTRY user_authentication_setting {
            get {
                return this.user_authentication_settingField;
            }
            set {
                this.user_authentication_settingField = value;
            }
        }
        
        /// <remarks/>
        public IC_CARD_SETTING_ENTRY ic_card_setting {
            get {
                return this.ic_card_settingField;
            }
            set {
                this.ic_card_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class COPY_SETTING_ENTRY {
        
        private int maximum_number_of_recopyField;
        
        private bool maximum_number_of_recopyFieldSpecified;
        
        /// <remarks/>
        public int maximum_number_of_recopy {
            get {
                return this.maximum_number_of_recopyField;
            }
            set {
                this.maximum_number_of_recopyField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SENDER_INFORMATION_ADDITIONAL_AREA_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private SENDER_INFORMATION_ADDITIONAL_POSITION_TYPE positionField;
        
        private bool positionFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SENDER_INFORMATION_ADDITIONAL_POSITION_TYPE position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool positionSpecified {
            get {
                return this.positionFieldSpecified;
            }
            set {
                this.positionFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class ADDITIONAL_INFORMATION_ENTRY {
        
        private FAX_FILE_NAME_ADDITIONAL_INFORMATION_TYPE system_setting_areaField;
        
        private bool system_setting_areaFieldSpecified;
        
        private string user_setting_areaField;
        
        private SENDER_INFORMATION_ADDITIONAL_AREA_ENTRY sender_information_addtional_areaField;
        
        /// <remarks/>
        public string user_setting_area {
            get {
                return this.user_setting_areaField;
            }
            set {
                this.user_setting_areaField = value;
            }
        }
        
        /// <remarks/>
        public FAX_FILE_NAME_ADDITIONAL_INFORMATION_TYPE system_setting_area {
            get {
                return this.system_setting_areaField;
            }
            set {
                this.system_setting_areaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool system_setting_areaSpecified {
            get {
                return this.system_setting_areaFieldSpecified;
            }
            set {
                this.system_setting_areaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SENDER_INFORMATION_ADDITIONAL_AREA_ENTRY sender_information_addtional_area {
            get {
                return this.sender_information_addtional_areaField;
            }
            set {
                this.sender_information_addtional_areaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class CODED_PDF_ENTRY {
        
        private ON_OFF_TYPE coded_pdfField;
        
        private bool coded_pdfFieldSpecified;
        
        private CODED_PDF_TYPE encryption_levelField;
        
        private bool encryption_levelFieldSpecified;
        
        private string document_passwordField;
        
        private string authorization_passwordField;
        
        private PERMISSION_40_BIT_PRINT_SETTING_TYPE _40_bit_print_permissionField;
        
        private bool _40_bit_print_permissionFieldSpecified;
        
        private PERMISSION_ALTERATION_SETTING_TYPE _40_bit_alteration_paermissionField;
        
        private bool _40_bit_alteration_paermissionFieldSpecified;
        
        private ON_OFF_TYPE _40_bit_copy_accessibilityField;
        
        private bool _40_bit_copy_accessibilityFieldSpecified;
        
        private PERMISSION_128_BIT_SETTING_TYPE _128_bit_print_permissionField;
        
        private bool _128_bit_print_permissionFieldSpecified;
        
        private PERMISSION_ALTERATION_SETTING_TYPE _128_bit_alteration_permissionField;
        
        private bool _128_bit_alteration_permissionFieldSpecified;
        
        private ON_OFF_TYPE _128_bit_copy_accessiblityField;
        
        private bool _128_bit_copy_accessiblityFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE coded_pdf {
            get {
                return this.coded_pdfField;
            }
            set {
                this.coded_pdfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool coded_pdfSpecified {
            get {
                return this.coded_pdfFieldSpecified;
            }
            set {
                this.coded_pdfFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CODED_PDF_TYPE encryption_level {
            get {
                return this.encryption_levelField;
            }
            set {
                this.encryption_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_levelSpecified {
            get {
                return this.encryption_levelFieldSpecified;
            }
            set {
                this.encryption_levelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string document_password {
            get {
                return this.document_passwordField;
            }
            set {
                this.document_passwordField = value;
            }
        }
        
        /// <remarks/>
        public string authorization_password {
            get {
                return this.authorization_passwordField;
            }
            set {
                this.authorization_passwordField = value;
            }
        }
        
        /// <remarks/>
        public PERMISSION_40_BIT_PRINT_SETTING_TYPE _40_bit_print_permission {
            get {
                return this._40_bit_print_permissionField;
            }
            set {
                this._40_bit_print_permissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _40_bit_print_permissionSpecified {
            get {
                return this._40_bit_print_permissionFieldSpecified;
            }
            set {
                this._40_bit_print_permissionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMISSION_ALTERATION_SETTING_TYPE _40_bit_alteration_paermission {
            get {
                return this._40_bit_alteration_paermissionField;
            }
            set {
                this._40_bit_alteration_paermissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _40_bit_alteration_paermissionSpecified {
            get {
                return this._40_bit_alteration_paermissionFieldSpecified;
            }
            set {
                this._40_bit_alteration_paermissionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE _40_bit_copy_accessibility {
            get {
                return this._40_bit_copy_accessibilityField;
            }
            set {
                this._40_bit_copy_accessibilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _40_bit_copy_accessibilitySpecified {
            get {
                return this._40_bit_copy_accessibilityFieldSpecified;
            }
            set {
                this._40_bit_copy_accessibilityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMISSION_128_BIT_SETTING_TYPE _128_bit_print_permission {
            get {
                return this._128_bit_print_permissionField;
            }
            set {
                this._128_bit_print_permissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _128_bit_print_permissionSpecified {
            get {
                return this._128_bit_print_permissionFieldSpecified;
            }
            set {
                this._128_bit_print_permissionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMISSION_ALTERATION_SETTING_TYPE _128_bit_alteration_permission {
            get {
                return this._128_bit_alteration_permissionField;
            }
            set {
                this._128_bit_alteration_permissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _128_bit_alteration_permissionSpecified {
            get {
                return this._128_bit_alteration_permissionFieldSpecified;
            }
            set {
                this._128_bit_alteration_permissionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE _128_bit_copy_accessiblity {
            get {
                return this._128_bit_copy_accessiblityField;
            }
            set {
                this._128_bit_copy_accessiblityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _128_bit_copy_accessiblitySpecified {
            get {
                return this._128_bit_copy_accessiblityFieldSpecified;
            }
            set {
                this._128_bit_copy_accessiblityFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FILE_FORMAT_ENTRY {
        
        private FAX_IMAGE_FILE_FORMAT_TYPE file_formatField;
        
        private bool file_formatFieldSpecified;
        
        private CODED_PDF_ENTRY coded_pdf_settingField;
        
        private ADDITIONAL_INFORMATION_ENTRY additional_information_settingField;
        
        /// <remarks/>
        public FAX_IMAGE_FILE_FORMAT_TYPE file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_formatSpecified {
            get {
                return this.file_formatFieldSpecified;
            }
            set {
                this.file_formatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CODED_PDF_ENTRY coded_pdf_setting {
            get {
                return this.coded_pdf_settingField;
            }
            set {
                this.coded_pdf_settingField = value;
            }
        }
        
        /// <remarks/>
        public ADDITIONAL_INFORMATION_ENTRY additional_information_setting {
            get {
                return this.additional_information_settingField;
            }
            set {
                this.additional_information_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class LOCAL_PRINT_SETTING_ENTRY {
        
        private ON_OFF_TYPE local_print_modeField;
        
        private bool local_print_modeFieldSpecified;
        
        private int copiesField;
        
        private bool copiesFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE local_print_mode {
            get {
                return this.local_print_modeField;
            }
            set {
                this.local_print_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool local_print_modeSpecified {
            get {
                return this.local_print_modeFieldSpecified;
            }
            set {
                this.local_print_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copiesSpecified {
            get {
                return this.copiesFieldSpecified;
            }
            set {
                this.copiesFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class BOX_STORE_SETTING_ENTRY {
        
        private ON_OFF_TYPE box_store_modeField;
        
        private bool box_store_modeFieldSpecified;
        
        private int fax_confidential_rx_numberField;
        
        private bool fax_confidential_rx_numberFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE box_store_mode {
            get {
                return this.box_store_modeField;
            }
            set {
                this.box_store_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool box_store_modeSpecified {
            get {
                return this.box_store_modeFieldSpecified;
            }
            set {
                this.box_store_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int fax_confidential_rx_number {
            get {
                return this.fax_confidential_rx_numberField;
            }
            set {
                this.fax_confidential_rx_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_confidential_rx_numberSpecified {
            get {
                return this.fax_confidential_rx_numberFieldSpecified;
            }
            set {
                this.fax_confidential_rx_numberFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class I_FAX_FORWARD_SETTING_ENTRY {
        
        private I_FAX_CONNECTION_MODE_TYPE i_fax_connection_modeField;
        
        private bool i_fax_connection_modeFieldSpecified;
        
        private ON_OFF_TYPE paper_size_a4_letterField;
        
        private bool paper_size_a4_letterFieldSpecified;
        
        private ON_OFF_TYPE paper_size_b4Field;
        
        private bool paper_size_b4FieldSpecified;
        
        private ON_OFF_TYPE paper_size_a3_ledgerField;
        
        private bool paper_size_a3_ledgerFieldSpecified;
        
        private ON_OFF_TYPE resolution_200_100Field;
        
        private bool resolution_200_100FieldSpecified;
        
        private ON_OFF_TYPE resolution_200_200Field;
        
        private bool resolution_200_200FieldSpecified;
        
        private ON_OFF_TYPE resolution_200_400Field;
        
        private bool resolution_200_400FieldSpecified;
        
        private ON_OFF_TYPE resolution_400_400Field;
        
        private bool resolution_400_400FieldSpecified;
        
        private ON_OFF_TYPE resolution_600_600Field;
        
        private bool resolution_600_600FieldSpecified;
        
        private COMPRESSION_TYPE compressionField;
        
        private bool compressionFieldSpecified;
        
        private string e_mail_addressField;
        
        /// <remarks/>
        public string e_mail_address {
            get {
                return this.e_mail_addressField;
            }
            set {
                this.e_mail_addressField = value;
            }
        }
        
        /// <remarks/>
        public I_FAX_CONNECTION_MODE_TYPE i_fax_connection_mode {
            get {
                return this.i_fax_connection_modeField;
            }
            set {
                this.i_fax_connection_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool i_fax_connection_modeSpecified {
            get {
                return this.i_fax_connection_modeFieldSpecified;
            }
            set {
                this.i_fax_connection_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE paper_size_a4_letter {
            get {
                return this.paper_size_a4_letterField;
            }
            set {
                this.paper_size_a4_letterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_size_a4_letterSpecified {
            get {
                return this.paper_size_a4_letterFieldSpecified;
            }
            set {
                this.paper_size_a4_letterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE paper_size_b4 {
            get {
                return this.paper_size_b4Field;
            }
            set {
                this.paper_size_b4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_size_b4Specified {
            get {
                return this.paper_size_b4FieldSpecified;
            }
            set {
                this.paper_size_b4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE paper_size_a3_ledger {
            get {
                return this.paper_size_a3_ledgerField;
            }
            set {
                this.paper_size_a3_ledgerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_size_a3_ledgerSpecified {
            get {
                return this.paper_size_a3_ledgerFieldSpecified;
            }
            set {
                this.paper_size_a3_ledgerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE resolution_200_100 {
            get {
                return this.resolution_200_100Field;
            }
            set {
                this.resolution_200_100Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolution_200_100Specified {
            get {
                return this.resolution_200_100FieldSpecified;
            }
            set {
                this.resolution_200_100FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE resolution_200_200 {
            get {
                return this.resolution_200_200Field;
            }
            set {
                this.resolution_200_200Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolution_200_200Specified {
            get {
                return this.resolution_200_200FieldSpecified;
            }
            set {
                this.resolution_200_200FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE resolution_200_400 {
            get {
                return this.resolution_200_400Field;
            }
            set {
                this.resolution_200_400Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolution_200_400Specified {
            get {
                return this.resolution_200_400FieldSpecified;
            }
            set {
                this.resolution_200_400FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE resolution_400_400 {
            get {
                return this.resolution_400_400Field;
            }
            set {
                this.resolution_400_400Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolution_400_400Specified {
            get {
                return this.resolution_400_400FieldSpecified;
            }
            set {
                this.resolution_400_400FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE resolution_600_600 {
            get {
                return this.resolution_600_600Field;
            }
            set {
                this.resolution_600_600Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolution_600_600Specified {
            get {
                return this.resolution_600_600FieldSpecified;
            }
            set {
                this.resolution_600_600FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public COMPRESSION_TYPE compression {
            get {
                return this.compressionField;
            }
            set {
                this.compressionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compressionSpecified {
            get {
                return this.compressionFieldSpecified;
            }
            set {
                this.compressionFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FAX_SEND_SETTING_ENTRY {
        
        private string fax_numberField;
        
        private string f_code_sub_addressField;
        
        private string f_code_passwordField;
        
        private TRANSMIT_START_SPEED_TYPE transmit_start_speedField;
        
        private bool transmit_start_speedFieldSpecified;
        
        private ON_OFF_TYPE encryption_send_modeField;
        
        private bool encryption_send_modeFieldSpecified;
        
        private int encryption_idField;
        
        private bool encryption_idFieldSpecified;
        
        private ON_OFF_TYPE encryption_box_settingField;
        
        private bool encryption_box_settingFieldSpecified;
        
        private string encryption_box_numberField;
        
        private ON_OFF_TYPE ecm_settingField;
        
        private bool ecm_settingFieldSpecified;
        
        /// <remarks/>
        public string fax_number {
            get {
                return this.fax_numberField;
            }
            set {
                this.fax_numberField = value;
            }
        }
        
        /// <remarks/>
        public string f_code_sub_address {
            get {
                return this.f_code_sub_addressField;
            }
            set {
                this.f_code_sub_addressField = value;
            }
        }
        
        /// <remarks/>
        public string f_code_password {
            get {
                return this.f_code_passwordField;
            }
            set {
                this.f_code_passwordField = value;
            }
        }
        
        /// <remarks/>
        public TRANSMIT_START_SPEED_TYPE transmit_start_speed {
            get {
                return this.transmit_start_speedField;
            }
            set {
                this.transmit_start_speedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transmit_start_speedSpecified {
            get {
                return this.transmit_start_speedFieldSpecified;
            }
            set {
                this.transmit_start_speedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE encryption_send_mode {
            get {
                return this.encryption_send_modeField;
            }
            set {
                this.encryption_send_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_send_modeSpecified {
            get {
                return this.encryption_send_modeFieldSpecified;
            }
            set {
                this.encryption_send_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int encryption_id {
            get {
                return this.encryption_idField;
            }
            set {
                this.encryption_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_idSpecified {
            get {
                return this.encryption_idFieldSpecified;
            }
            set {
                this.encryption_idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE encryption_box_setting {
            get {
                return this.encryption_box_settingField;
            }
            set {
                this.encryption_box_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_box_settingSpecified {
            get {
                return this.encryption_box_settingFieldSpecified;
            }
            set {
                this.encryption_box_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string encryption_box_number {
            get {
                return this.encryption_box_numberField;
            }
            set {
                this.encryption_box_numberField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE ecm_setting {
            get {
                return this.ecm_settingField;
            }
            set {
                this.ecm_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ecm_settingSpecified {
            get {
                return this.ecm_settingFieldSpecified;
            }
            set {
                this.ecm_settingFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class E_MAIL_SEND_SETTING_ENTRY {
        
        private string addressField;
        
        private TITLE_ADDITIONAL_TYPE title_additional_informationField;
        
        private bool title_additional_informationFieldSpecified;
        
        /// <remarks/>
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public TITLE_ADDITIONAL_TYPE title_additional_information {
            get {
                return this.title_additional_informationField;
            }
            set {
                this.title_additional_informationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool title_additional_informationSpecified {
            get {
                return this.title_additional_informationFieldSpecified;
            }
            set {
                this.title_additional_informationFieldSpecified = value;
            }
        }
    }
}
