namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class DEVICE_SETTING_AUTHORIZATION_SETTING_ENTRY {
        
        private PERMIT_PROHIBIT_TYPE power_user_authority1Field;
        
        private bool power_user_authority1FieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE power_user_authority2Field;
        
        private bool power_user_authority2FieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE power_user_authority3Field;
        
        private bool power_user_authority3FieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE power_user_authority4Field;
        
        private bool power_user_authority4FieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE power_user_authority5Field;
        
        private bool power_user_authority5FieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE power_user_authority6Field;
        
        private bool power_user_authority6FieldSpecified;

        public DEVICE_SETTING_AUTHORIZATION_SETTING_ENTRY() {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE power_user_authority1 {
            get {
                return this.power_user_authority1Field;
            }
            set {
                this.power_user_authority1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool power_user_authority1Specified {
            get {
                return this.power_user_authority1FieldSpecified;
            }
            set {
                this.power_user_authority1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE power_user_authority2 {
            get {
                return this.power_user_authority2Field;
            }
            set {
                this.power_user_authority2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority2Specified {
            get {
                return this.power_user_authority2FieldSpecified;
            }
            set {
                this.power_user_authority2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE power_user_authority3 {
            get {
                return this.power_user_authority3Field;
            }
            set {
                this.power_user_authority3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority3Specified {
            get {
                return this.power_user_authority3FieldSpecified;
            }
            set {
                this.power_user_authority3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE power_user_authority4 {
            get {
                return this.power_user_authority4Field;
            }
            set {
                this.power_user_authority4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority4Specified {
            get {
                return this.power_user_authority4FieldSpecified;
            }
            set {
                this.power_user_authority4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE power_user_authority5 {
            get {
                return this.power_user_authority5Field;
            }
            set {
                this.power_user_authority5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority5Specified {
            get {
                return this.power_user_authority5FieldSpecified;
            }
            set {
                this.power_user_authority5FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PERMIT_PROHIBIT_TYPE power_user_authority6 {
            get {
                return this.power_user_authority6Field;
            }
            set {
                this.power_user_authority6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool power_user_authority6Specified {
            get {
                return this.power_user_authority6FieldSpecified;
            }
            set {
                this.power_user_authority6FieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class DEFAULT_USER_AUTHORITY_SETTING_ENTRY {
        
        private ACCESS_LEVEL_TYPE access_levelField;
        
        private bool access_levelFieldSpecified;
        
        private DEVICE_SETTING_AUTHORIZATION_SETTING_ENTRY device_setting_authorizationField;
        
        private JOB_AUTHORIZATION_ENTRY job_authorization_informationField;

        public DEFAULT_USER_AUTHORITY_SETTING_ENTRY() {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ACCESS_LEVEL_TYPE access_level {
            get {
                return this.access_levelField;
            }
            set {
                this.access_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool access_levelSpecified {
            get {
                return this.access_levelFieldSpecified;
            }
            set {
                this.access_levelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public DEVICE_SETTING_AUTHORIZATION_SETTING_ENTRY device_setting_authorization {
            get {
                return this.device_setting_authorizationField;
            }
            set {
                this.device_setting_authorizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public JOB_AUTHORIZATION_ENTRY job_authorization_information {
            get {
                return this.job_authorization_informationField;
            }
            set {
                this.job_authorization_informationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class USER_INFORMATION_SETTING_ENTRY {
        
        private ON_OFF_TYPE user_registration_to_deviceField;
        
        private bool user_registration_to_deviceFieldSpecified;
        
        private ON_OFF_TYPE overwritingField;
        
        private bool overwritingFieldSpecified;
        
        private ON_OFF_TYPE expiration_settingField;
        
        private bool expiration_settingFieldSpecified;
        
        private int expiration_timeField;
        
        private bool expiration_timeFieldSpecified;

        public USER_INFORMATION_SETTING_ENTRY() {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ON_OFF_TYPE user_registration_to_device {
            get {
                return this.user_registration_to_deviceField;
            }
            set {
                this.user_registration_to_deviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool user_registration_to_deviceSpecified {
            get {
                return this.user_registration_to_deviceFieldSpecified;
            }
            set {
                this.user_registration_to_deviceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ON_OFF_TYPE overwriting {
            get {
                return this.overwritingField;
            }
            set {
                this.overwritingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overwritingSpecified {
            get {
                return this.overwritingFieldSpecified;
            }
            set {
                this.overwritingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ON_OFF_TYPE expiration_setting {
            get {
                return this.expiration_settingField;
            }
            set {
                this.expiration_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiration_settingSpecified {
            get {
                return this.expiration_settingFieldSpecified;
            }
            set {
                this.expiration_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public int expiration_time {
            get {
                return this.expiration_timeField;
            }
            set {
                this.expiration_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiration_timeSpecified {
            get {
                return this.expiration_timeFieldSpecified;
            }
            set {
                this.expiration_timeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class GUEST_USER_SETTING_ENTRY {
        
        private string user_nameField;
        
        private string furiganaField;
        
        private string account_codeField;
        
        private JOB_AUTHORIZATION_ENTRY job_authorizationField;

        public GUEST_USER_SETTING_ENTRY() {
        }

        /// <remarks/>
        public string user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        /// <remarks/>
        public string furigana {
            get {
                return this.furiganaField;
            }
            set {
                this.furiganaField = value;
            }
        }
        
        /// <remarks/>
        public string account_code {
            get {
                return this.account_codeField;
            }
            set {
                this.account_codeField = value;
            }
        }
        
        /// <remarks/>
        public JOB_AUTHORIZATION_ENTRY job_authorization {
            get {
                return this.job_authorizationField;
            }
            set {
                this.job_authorizationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class MY_JOB_BATCH_OUTPUT_SETTING_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private AUTH_STATUS_AFTER_PRINTING_TYPE auth_status_after_printingField;
        
        private bool auth_status_after_printingFieldSpecified;
        
        private ON_OFF_TYPE omit_pin_and_copiesField;
        
        private bool omit_pin_and_copiesFieldSpecified;

        public MY_JOB_BATCH_OUTPUT_SETTING_ENTRY() {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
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
        [System.Xml.Serialization.XmlElementAttribute()]
        public AUTH_STATUS_AFTER_PRINTING_TYPE auth_status_after_printing {
            get {
                return this.auth_status_after_printingField;
            }
            set {
                this.auth_status_after_printingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auth_status_after_printingSpecified {
            get {
                return this.auth_status_after_printingFieldSpecified;
            }
            set {
                this.auth_status_after_printingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ON_OFF_TYPE omit_pin_and_copies {
            get {
                return this.omit_pin_and_copiesField;
            }
            set {
                this.omit_pin_and_copiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool omit_pin_and_copiesSpecified {
            get {
                return this.omit_pin_and_copiesFieldSpecified;
            }
            set {
                this.omit_pin_and_copiesFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public enum ACCESS_LEVEL_TYPE {
        
        /// <remarks/>
        ADMINISTRATOR,
        
        /// <remarks/>
        USER,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public enum AUTH_STATUS_AFTER_PRINTING_TYPE {
        
        /// <remarks/>
        LOGOUT,
        
        /// <remarks/>
        KEEP_LOGIN,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum COMBINE_PERMIT_PROHIBIT_TYPE {
        
        /// <remarks/>
        NO_LIMITATION,
        
        /// <remarks/>
        ONLY_USE_2_IN_1_AND_4_IN_1,
        
        /// <remarks/>
        ONLY_USE_4_IN_1,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum DUPLEX_PERMIT_PROHIBIT_TYPE {
        
        /// <remarks/>
        NO_LIMITATION,
        
        /// <remarks/>
        ONLY_USE_DUPLEX,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum ECOPRINT_PERMIT_PROHIBIT_TYPE {
        
        /// <remarks/>
        NO_LIMITATION,
        
        /// <remarks/>
        ONLY_USE_ECOPRINT,
    }
}
