namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SNMP_V3_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private SNMP_V3_ENCRYPTION_TYPE_CAPABILITY_ENTRY encryption_modeField;
        
        private SNMP_V3_HASH_TYPE_CAPABILITY_ENTRY hash_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY authentication_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY privacy_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_passwordField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write__user_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write__user_passwordField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public SNMP_V3_ENCRYPTION_TYPE_CAPABILITY_ENTRY encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }
        
        public SNMP_V3_HASH_TYPE_CAPABILITY_ENTRY hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY privacy_mode {
            get {
                return this.privacy_modeField;
            }
            set {
                this.privacy_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_name {
            get {
                return this.read_user_nameField;
            }
            set {
                this.read_user_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_user_password {
            get {
                return this.read_user_passwordField;
            }
            set {
                this.read_user_passwordField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write__user_name {
            get {
                return this.read_write__user_nameField;
            }
            set {
                this.read_write__user_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_write__user_password {
            get {
                return this.read_write__user_passwordField;
            }
            set {
                this.read_write__user_passwordField = value;
            }
        }
    }
}
