namespace Fenvevo.Device.Controllers. SOAP.AuthenticationAuthorizationSetting {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class SIMPLE_LOGIN_ERROR_INFORMATION_ENTRY {
        
        private SIMPLE_LOGIN_INFORMATION_ENTRY informationField;
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public SIMPLE_LOGIN_INFORMATION_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    ///  <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class SIMPLE_LOGIN_INFORMATION_ENTRY {
        
        private int idField;

        private bool idFieldSpecified;
        
        private string nameField;
        
        private ICON_TYPE iconField;

        private bool iconFieldSpecified;
        
        private AUTHENTICATION_MODE_TYPE authentication_modeField;

        private bool authentication_modeFieldSpecified;

        private ON_OFF_TYPE password_input_modeField;

        private bool password_input_modeFieldSpecified;
        
        private LOCAL_USER_SIMPLE_LOGIN_SETTING_ENTRY local_user_settingField;
        
        private NETWORK_USER_SIMPLE_LOGIN_SETTING_ENTRY network_user_settingField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public ICON_TYPE icon {
            get {
                return this.iconField;
            }
            set {
                this.iconField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iconSpecified {
            get {
                return this.iconFieldSpecified;
            }
            set {
                this.iconFieldSpecified = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE password_input_mode {
            get {
                return this.password_input_modeField;
            }
            set {
                this.password_input_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool password_input_modeSpecified {
            get {
                return this.password_input_modeFieldSpecified;
            }
            set {
                this.password_input_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LOCAL_USER_SIMPLE_LOGIN_SETTING_ENTRY local_user_setting {
            get {
                return this.local_user_settingField;
            }
            set {
                this.local_user_settingField = value;
            }
        }
        
        /// <remarks/>
        public NETWORK_USER_SIMPLE_LOGIN_SETTING_ENTRY network_user_setting {
            get {
                return this.network_user_settingField;
            }
            set {
                this.network_user_settingField = value;
            }
        }
    }
    ///  <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class LOCAL_USER_SIMPLE_LOGIN_SETTING_ENTRY {
        
        private int idField;

        private bool idFieldSpecified;
        
        private string login_user_nameField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class NETWORK_USER_SIMPLE_LOGIN_SETTING_ENTRY {
        
        private string login_idField;
        
        private string passwordField;
        
        private string domain_nameField;
        
        /// <remarks/>
        public string login_id {
            get {
                return this.login_idField;
            }
            set {
                this.login_idField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY {
        
        private uint group_idField;
        
        private GROUP_AUTHORIZATION_PROPERTY_ENTRY informationField;
        
        /// <remarks/>
        public uint group_id {
            get {
                return this.group_idField;
            }
            set {
                this.group_idField = value;
            }
        }
        
        /// <remarks/>
        public GROUP_AUTHORIZATION_PROPERTY_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class GROUP_AUTHORIZATION_PROPERTY_ENTRY {
        
        private uint group_idField;
        
        private string group_nameField;
        
        private ACCESS_LEVEL_TYPE access_levelField;

        private bool access_levelFieldSpecified;
        
        private JOB_AUTHORIZATION_ENTRY job_authorizationField;
        
        /// <remarks/>
        public uint group_id {
            get {
                return this.group_idField;
            }
            set {
                this.group_idField = value;
            }
        }
        
        /// <remarks/>
        public string group_name {
            get {
                return this.group_nameField;
            }
            set {
                this.group_nameField = value;
            }
        }
        
        /// <remarks/>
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
        public JOB_AUTHORIZATION_ENTRY job_authorization {
            get {
                return this.job_authorizationField;
            }
            set {
                this.job_authorizationField = value;
            }
        }
    }
}
