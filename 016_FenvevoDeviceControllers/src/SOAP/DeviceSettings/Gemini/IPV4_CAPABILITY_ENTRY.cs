using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPV4_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY dhcpField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ip_addressField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subnet_maskField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY default_gatewayField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY domain_nameField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY is_use_dns_server_from_dhcpField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_serverField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_serverField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY is_use_wins_server_from_dhcpField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_wins_serverField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_wins_serverField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY bonjourField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY bonjour_nameField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY auto_ipField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY default_gateway {
            get {
                return this.default_gatewayField;
            }
            set {
                this.default_gatewayField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY is_use_dns_server_from_dhcp {
            get {
                return this.is_use_dns_server_from_dhcpField;
            }
            set {
                this.is_use_dns_server_from_dhcpField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_server {
            get {
                return this.primary_dns_serverField;
            }
            set {
                this.primary_dns_serverField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_server {
            get {
                return this.secoundary_dns_serverField;
            }
            set {
                this.secoundary_dns_serverField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY is_use_wins_server_from_dhcp {
            get {
                return this.is_use_wins_server_from_dhcpField;
            }
            set {
                this.is_use_wins_server_from_dhcpField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_wins_server {
            get {
                return this.primary_wins_serverField;
            }
            set {
                this.primary_wins_serverField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_wins_server {
            get {
                return this.secoundary_wins_serverField;
            }
            set {
                this.secoundary_wins_serverField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY bonjour {
            get {
                return this.bonjourField;
            }
            set {
                this.bonjourField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY bonjour_name {
            get {
                return this.bonjour_nameField;
            }
            set {
                this.bonjour_nameField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY auto_ip {
            get {
                return this.auto_ipField;
            }
            set {
                this.auto_ipField = value;
            }
        }
    }
}
