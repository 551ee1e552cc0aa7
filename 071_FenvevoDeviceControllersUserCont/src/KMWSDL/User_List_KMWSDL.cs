namespace Fenvevo.Device.Controllers.UserController.KMWSDL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class export_user_informationResponse {
        
        private USER_INFORMATION_ENTRY[] export_user_informationField;
        
        private int progressField;
        
        private bool progressFieldSpecified;
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public int progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressSpecified {
            get {
                return this.progressFieldSpecified;
            }
            set {
                this.progressFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("export_user_information")]
        public USER_INFORMATION_ENTRY[] export_user_information {
            get {
                return this.export_user_informationField;
            }
            set {
                this.export_user_informationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class search_user_information_by_login_user_nameRequest {
        
        private string login_user_nameField;
        
        /// <remarks/>
        public string login_user_name {
            get {
                return this.login_user_nameField;
            }
            set {
                this.login_user_nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class search_user_information_by_login_user_nameResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private USER_INFORMATION_ENTRY user_informationField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public USER_INFORMATION_ENTRY user_information {
            get {
                return this.user_informationField;
            }
            set {
                this.user_informationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class get_user_information_countRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class get_user_information_countResponse {

        private RESULT_CODE_TYPE resultField;

        private int countField;

        private bool countFieldSpecified;

        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        /// <remarks/>
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class JOB_AUTHORIZATION_ENTRY_ {
        
        private PERMIT_PROHIBIT_TYPE_ print_restriction_black_and_whiteField;
        
        private bool print_restriction_black_and_whiteFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE_ print_restriction_full_colorField;
        
        private bool print_restriction_full_colorFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE_ copy_restriction_black_and_whiteField;
        
        private bool copy_restriction_black_and_whiteFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE_ copy_restriction_single_colorField;
        
        private bool copy_restriction_single_colorFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE_ copy_restriction_full_colorField;
        
        private bool copy_restriction_full_colorFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE_ send_restrictionField;
        
        private bool send_restrictionFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE_ fax_send_restrictionField;
        
        private bool fax_send_restrictionFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE_ storing_restriction_in_boxField;
        
        private bool storing_restriction_in_boxFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE_ storing_restriction_in_memoryField;
        
        private bool storing_restriction_in_memoryFieldSpecified;
        
        private DUPLEX_PERMIT_PROHIBIT_TYPE copy_print_duplexField;
        
        private bool copy_print_duplexFieldSpecified;
        
        private COMBINE_PERMIT_PROHIBIT_TYPE copy_print_combineField;
        
        private bool copy_print_combineFieldSpecified;
        
        private ECOPRINT_PERMIT_PROHIBIT_TYPE copy_print_ecoprintField;
        
        private bool copy_print_ecoprintFieldSpecified;
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ print_restriction_black_and_white {
            get {
                return this.print_restriction_black_and_whiteField;
            }
            set {
                this.print_restriction_black_and_whiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_restriction_black_and_whiteSpecified {
            get {
                return this.print_restriction_black_and_whiteFieldSpecified;
            }
            set {
                this.print_restriction_black_and_whiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ print_restriction_full_color {
            get {
                return this.print_restriction_full_colorField;
            }
            set {
                this.print_restriction_full_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_restriction_full_colorSpecified {
            get {
                return this.print_restriction_full_colorFieldSpecified;
            }
            set {
                this.print_restriction_full_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ copy_restriction_black_and_white {
            get {
                return this.copy_restriction_black_and_whiteField;
            }
            set {
                this.copy_restriction_black_and_whiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_black_and_whiteSpecified {
            get {
                return this.copy_restriction_black_and_whiteFieldSpecified;
            }
            set {
                this.copy_restriction_black_and_whiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ copy_restriction_single_color {
            get {
                return this.copy_restriction_single_colorField;
            }
            set {
                this.copy_restriction_single_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_single_colorSpecified {
            get {
                return this.copy_restriction_single_colorFieldSpecified;
            }
            set {
                this.copy_restriction_single_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ copy_restriction_full_color {
            get {
                return this.copy_restriction_full_colorField;
            }
            set {
                this.copy_restriction_full_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_full_colorSpecified {
            get {
                return this.copy_restriction_full_colorFieldSpecified;
            }
            set {
                this.copy_restriction_full_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ send_restriction {
            get {
                return this.send_restrictionField;
            }
            set {
                this.send_restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_restrictionSpecified {
            get {
                return this.send_restrictionFieldSpecified;
            }
            set {
                this.send_restrictionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ fax_send_restriction {
            get {
                return this.fax_send_restrictionField;
            }
            set {
                this.fax_send_restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_send_restrictionSpecified {
            get {
                return this.fax_send_restrictionFieldSpecified;
            }
            set {
                this.fax_send_restrictionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ storing_restriction_in_box {
            get {
                return this.storing_restriction_in_boxField;
            }
            set {
                this.storing_restriction_in_boxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storing_restriction_in_boxSpecified {
            get {
                return this.storing_restriction_in_boxFieldSpecified;
            }
            set {
                this.storing_restriction_in_boxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE_ storing_restriction_in_memory {
            get {
                return this.storing_restriction_in_memoryField;
            }
            set {
                this.storing_restriction_in_memoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storing_restriction_in_memorySpecified {
            get {
                return this.storing_restriction_in_memoryFieldSpecified;
            }
            set {
                this.storing_restriction_in_memoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DUPLEX_PERMIT_PROHIBIT_TYPE copy_print_duplex {
            get {
                return this.copy_print_duplexField;
            }
            set {
                this.copy_print_duplexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_print_duplexSpecified {
            get {
                return this.copy_print_duplexFieldSpecified;
            }
            set {
                this.copy_print_duplexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public COMBINE_PERMIT_PROHIBIT_TYPE copy_print_combine {
            get {
                return this.copy_print_combineField;
            }
            set {
                this.copy_print_combineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_print_combineSpecified {
            get {
                return this.copy_print_combineFieldSpecified;
            }
            set {
                this.copy_print_combineFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ECOPRINT_PERMIT_PROHIBIT_TYPE copy_print_ecoprint {
            get {
                return this.copy_print_ecoprintField;
            }
            set {
                this.copy_print_ecoprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_print_ecoprintSpecified {
            get {
                return this.copy_print_ecoprintFieldSpecified;
            }
            set {
                this.copy_print_ecoprintFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class IC_CARD_INFORMATION_ENTRY {
        
        private string unique_idField;
        
        /// <remarks/>
        public string unique_id {
            get {
                return this.unique_idField;
            }
            set {
                this.unique_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class PERSONALIZE_INFORMATION_ENTRY {
        
        private DISPLAY_LANGUAGE_TYPE display_languageField;
        
        private bool display_languageFieldSpecified;
        
        private DEFAULT_SCREEN_TYPE default_screenField;
        
        private bool default_screenFieldSpecified;
        
        private SEND_DEFAULT_SCREEN_TYPE send_default_screenField;
        
        private bool send_default_screenFieldSpecified;
        
        private DEFAULT_ADDRESS_BOOK_TYPE default_address_bookField;
        
        private bool default_address_bookFieldSpecified;
        
        private DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE default_external_address_bookField;
        
        private bool default_external_address_bookFieldSpecified;
        
        private string default_screen_applicationField;
        
        private SYSTEM_SETTING_TYPE default_language_settingField;
        
        private bool default_language_settingFieldSpecified;
        
        private SYSTEM_SETTING_TYPE default_system_user_settingField;
        
        private bool default_system_user_settingFieldSpecified;
        
        /// <remarks/>
        public DISPLAY_LANGUAGE_TYPE display_language {
            get {
                return this.display_languageField;
            }
            set {
                this.display_languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_languageSpecified {
            get {
                return this.display_languageFieldSpecified;
            }
            set {
                this.display_languageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SYSTEM_SETTING_TYPE default_language_setting {
            get {
                return this.default_language_settingField;
            }
            set {
                this.default_language_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_language_settingSpecified {
            get {
                return this.default_language_settingFieldSpecified;
            }
            set {
                this.default_language_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SYSTEM_SETTING_TYPE default_system_user_setting {
            get {
                return this.default_system_user_settingField;
            }
            set {
                this.default_system_user_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_system_user_settingSpecified {
            get {
                return this.default_system_user_settingFieldSpecified;
            }
            set {
                this.default_system_user_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DEFAULT_SCREEN_TYPE default_screen {
            get {
                return this.default_screenField;
            }
            set {
                this.default_screenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_screenSpecified {
            get {
                return this.default_screenFieldSpecified;
            }
            set {
                this.default_screenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SEND_DEFAULT_SCREEN_TYPE send_default_screen {
            get {
                return this.send_default_screenField;
            }
            set {
                this.send_default_screenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_default_screenSpecified {
            get {
                return this.send_default_screenFieldSpecified;
            }
            set {
                this.send_default_screenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DEFAULT_ADDRESS_BOOK_TYPE default_address_book {
            get {
                return this.default_address_bookField;
            }
            set {
                this.default_address_bookField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_address_bookSpecified {
            get {
                return this.default_address_bookFieldSpecified;
            }
            set {
                this.default_address_bookFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE default_external_address_book {
            get {
                return this.default_external_address_bookField;
            }
            set {
                this.default_external_address_bookField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_external_address_bookSpecified {
            get {
                return this.default_external_address_bookFieldSpecified;
            }
            set {
                this.default_external_address_bookFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string default_screen_application {
            get {
                return this.default_screen_applicationField;
            }
            set {
                this.default_screen_applicationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list")]
    public partial class POWER_USER_AUTHORITY_ENTRY_ {

        private PERMIT_PROHIBIT_TYPE_ power_user_authority_1Field;

        private bool power_user_authority_1FieldSpecified;

        private PERMIT_PROHIBIT_TYPE_ power_user_authority_2Field;

        private bool power_user_authority_2FieldSpecified;

        private PERMIT_PROHIBIT_TYPE_ power_user_authority_3Field;

        private bool power_user_authority_3FieldSpecified;

        private PERMIT_PROHIBIT_TYPE_ power_user_authority_4Field;

        private bool power_user_authority_4FieldSpecified;

        private PERMIT_PROHIBIT_TYPE_ power_user_authority_5Field;

        private bool power_user_authority_5FieldSpecified;

        private PERMIT_PROHIBIT_TYPE_ power_user_authority_6Field;

        private bool power_user_authority_6FieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE_ power_user_authority_1 {
            get {
                return this.power_user_authority_1Field;
            }
            set {
                this.power_user_authority_1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority_1Specified {
            get {
                return this.power_user_authority_1FieldSpecified;
            }
            set {
                this.power_user_authority_1FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE_ power_user_authority_2 {
            get {
                return this.power_user_authority_2Field;
            }
            set {
                this.power_user_authority_2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority_2Specified {
            get {
                return this.power_user_authority_2FieldSpecified;
            }
            set {
                this.power_user_authority_2FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE_ power_user_authority_3 {
            get {
                return this.power_user_authority_3Field;
            }
            set {
                this.power_user_authority_3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority_3Specified {
            get {
                return this.power_user_authority_3FieldSpecified;
            }
            set {
                this.power_user_authority_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE_ power_user_authority_4 {
            get {
                return this.power_user_authority_4Field;
            }
            set {
                this.power_user_authority_4Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority_4Specified {
            get {
                return this.power_user_authority_4FieldSpecified;
            }
            set {
                this.power_user_authority_4FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE_ power_user_authority_5 {
            get {
                return this.power_user_authority_5Field;
            }
            set {
                this.power_user_authority_5Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority_5Specified {
            get {
                return this.power_user_authority_5FieldSpecified;
            }
            set {
                this.power_user_authority_5FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE_ power_user_authority_6 {
            get {
                return this.power_user_authority_6Field;
            }
            set {
                this.power_user_authority_6Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority_6Specified {
            get {
                return this.power_user_authority_6FieldSpecified;
            }
            set {
                this.power_user_authority_6FieldSpecified = value;
            }
        }
    }
}
