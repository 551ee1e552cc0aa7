namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SNMP_TRAP_RECIPIENT_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_communityField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipv4_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipv6_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipx_addressField;
        
        private EVENT_ERROR_TRAP_ITEM_CAPABILITY_ENTRY selected_errorsField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipv4_enable_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipv6_enable_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipx_enable_modeField;
        
        private int max_occurrenceField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_community {
            get {
                return this.trap_communityField;
            }
            set {
                this.trap_communityField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipv4_address {
            get {
                return this.trap_ipv4_addressField;
            }
            set {
                this.trap_ipv4_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipv6_address {
            get {
                return this.trap_ipv6_addressField;
            }
            set {
                this.trap_ipv6_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY trap_ipx_address {
            get {
                return this.trap_ipx_addressField;
            }
            set {
                this.trap_ipx_addressField = value;
            }
        }
        
        public EVENT_ERROR_TRAP_ITEM_CAPABILITY_ENTRY selected_errors {
            get {
                return this.selected_errorsField;
            }
            set {
                this.selected_errorsField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipv4_enable_mode {
            get {
                return this.trap_ipv4_enable_modeField;
            }
            set {
                this.trap_ipv4_enable_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipv6_enable_mode {
            get {
                return this.trap_ipv6_enable_modeField;
            }
            set {
                this.trap_ipv6_enable_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY trap_ipx_enable_mode {
            get {
                return this.trap_ipx_enable_modeField;
            }
            set {
                this.trap_ipx_enable_modeField = value;
            }
        }
        
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }
}
