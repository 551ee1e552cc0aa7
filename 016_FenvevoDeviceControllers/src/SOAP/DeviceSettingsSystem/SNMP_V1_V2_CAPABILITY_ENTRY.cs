namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SNMP_V1_V2_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_communityField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY write_communityField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_contactField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_nameField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_locationField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY hp_web_jetadmin_compatibilityField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY authentication_trapsField;
        
        private SNMP_TRAP_RECIPIENT_CAPABILITY_ENTRY trap_recipientField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY read_community {
            get {
                return this.read_communityField;
            }
            set {
                this.read_communityField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY write_community {
            get {
                return this.write_communityField;
            }
            set {
                this.write_communityField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_contact {
            get {
                return this.sys_contactField;
            }
            set {
                this.sys_contactField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_name {
            get {
                return this.sys_nameField;
            }
            set {
                this.sys_nameField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY sys_location {
            get {
                return this.sys_locationField;
            }
            set {
                this.sys_locationField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY hp_web_jetadmin_compatibility {
            get {
                return this.hp_web_jetadmin_compatibilityField;
            }
            set {
                this.hp_web_jetadmin_compatibilityField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY authentication_traps {
            get {
                return this.authentication_trapsField;
            }
            set {
                this.authentication_trapsField = value;
            }
        }
        
        public SNMP_TRAP_RECIPIENT_CAPABILITY_ENTRY trap_recipient {
            get {
                return this.trap_recipientField;
            }
            set {
                this.trap_recipientField = value;
            }
        }
    }
}
