#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SMTP_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY smtp_port_numberField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY smtp_server_nameField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY smtp_server_timeoutField;
        
        private SMTP_AUTHENTICATION_PROTOCOL_TYPE_CAPABILITY_ENTRY authentication_protocolField;
        
        private SMTP_AUTHENTICATE_AS_TYPE_CAPABILITY_ENTRY authenticate_asField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_passwordField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY pop_before_smtp_timeoutField;
        
        private SMTP_MESSAGE_SETTING_CAPABILITY_ENTRY send_message_settingField;
        
        private EMAIL_DOMAIN_RESTRICTION_TYPE_CAPABILITY_ENTRY domain_restriction_modeField;
        
        private OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY domain_nameField;

        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY smtp_port_number {
            get {
                return this.smtp_port_numberField;
            }
            set {
                this.smtp_port_numberField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY smtp_server_name {
            get {
                return this.smtp_server_nameField;
            }
            set {
                this.smtp_server_nameField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY smtp_server_timeout {
            get {
                return this.smtp_server_timeoutField;
            }
            set {
                this.smtp_server_timeoutField = value;
            }
        }
        
        /// <remarks/>
        public SMTP_AUTHENTICATION_PROTOCOL_TYPE_CAPABILITY_ENTRY authentication_protocol {
            get {
                return this.authentication_protocolField;
            }
            set {
                this.authentication_protocolField = value;
            }
        }
        
        /// <remarks/>
        public SMTP_AUTHENTICATE_AS_TYPE_CAPABILITY_ENTRY authenticate_as {
            get {
                return this.authenticate_asField;
            }
            set {
                this.authenticate_asField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_user_name {
            get {
                return this.login_user_nameField;
            }
            set {
                this.login_user_nameField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY login_password {
            get {
                return this.login_passwordField;
            }
            set {
                this.login_passwordField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY pop_before_smtp_timeout {
            get {
                return this.pop_before_smtp_timeoutField;
            }
            set {
                this.pop_before_smtp_timeoutField = value;
            }
        }
        
        /// <remarks/>
        public SMTP_MESSAGE_SETTING_CAPABILITY_ENTRY send_message_setting {
            get {
                return this.send_message_settingField;
            }
            set {
                this.send_message_settingField = value;
            }
        }
        
        /// <remarks/>
        public EMAIL_DOMAIN_RESTRICTION_TYPE_CAPABILITY_ENTRY domain_restriction_mode {
            get {
                return this.domain_restriction_modeField;
            }
            set {
                this.domain_restriction_modeField = value;
            }
        }
        
        /// <remarks/>
        public OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
    }
}

#pragma warning restore 1591
