#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
 
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPV6_ENTRY {
        
        private string protocol_modeField;
        
        private IPV6_ADDRESS_TYPE manual_ip_addressField;
        
        private int manual_ip_address_prefix_lengthField;
        
        private bool manual_ip_address_prefix_lengthFieldSpecified;
        
        private IPV6_ADDRESS_TYPE linklocal_ip_addressField;
        
        private IPV6_ADDRESS_TYPE[] stateless_ip_addressField;
        
        private int[] stateless_ip_address_prefix_lengthField;
        
        private IPV6_ADDRESS_TYPE stateful_ip_addressField;
        
        private int stateful_ip_address_prefix_lengthField;
        
        private bool stateful_ip_address_prefix_lengthFieldSpecified;
        
        private string raField;
        
        private IPV6_ADDRESS_TYPE default_gatewayField;
        
        private string dhcpField;
        
        private string domain_nameField;
        
        private string is_use_dns_server_from_dhcpField;
        
        private IPV6_ADDRESS_TYPE primary_dns_serverField;
        
        private IPV6_ADDRESS_TYPE secoundary_dns_serverField;
        
        /// <remarks/>
        public string protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ADDRESS_TYPE manual_ip_address {
            get {
                return this.manual_ip_addressField;
            }
            set {
                this.manual_ip_addressField = value;
            }
        }
        
        /// <remarks/>
        public int manual_ip_address_prefix_length {
            get {
                return this.manual_ip_address_prefix_lengthField;
            }
            set {
                this.manual_ip_address_prefix_lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manual_ip_address_prefix_lengthSpecified {
            get {
                return this.manual_ip_address_prefix_lengthFieldSpecified;
            }
            set {
                this.manual_ip_address_prefix_lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ADDRESS_TYPE linklocal_ip_address {
            get {
                return this.linklocal_ip_addressField;
            }
            set {
                this.linklocal_ip_addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stateless_ip_address")]
        public IPV6_ADDRESS_TYPE[] stateless_ip_address {
            get {
                return this.stateless_ip_addressField;
            }
            set {
                this.stateless_ip_addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stateless_ip_address_prefix_length")]
        public int[] stateless_ip_address_prefix_length {
            get {
                return this.stateless_ip_address_prefix_lengthField;
            }
            set {
                this.stateless_ip_address_prefix_lengthField = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ADDRESS_TYPE stateful_ip_address {
            get {
                return this.stateful_ip_addressField;
            }
            set {
                this.stateful_ip_addressField = value;
            }
        }
        
        /// <remarks/>
        public int stateful_ip_address_prefix_length {
            get {
                return this.stateful_ip_address_prefix_lengthField;
            }
            set {
                this.stateful_ip_address_prefix_lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateful_ip_address_prefix_lengthSpecified {
            get {
                return this.stateful_ip_address_prefix_lengthFieldSpecified;
            }
            set {
                this.stateful_ip_address_prefix_lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ra {
            get {
                return this.raField;
            }
            set {
                this.raField = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ADDRESS_TYPE default_gateway {
            get {
                return this.default_gatewayField;
            }
            set {
                this.default_gatewayField = value;
            }
        }
        
        /// <remarks/>
        public string dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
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
        
        /// <remarks/>
        public string is_use_dns_server_from_dhcp {
            get {
                return this.is_use_dns_server_from_dhcpField;
            }
            set {
                this.is_use_dns_server_from_dhcpField = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ADDRESS_TYPE primary_dns_server {
            get {
                return this.primary_dns_serverField;
            }
            set {
                this.primary_dns_serverField = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ADDRESS_TYPE secoundary_dns_server {
            get {
                return this.secoundary_dns_serverField;
            }
            set {
                this.secoundary_dns_serverField = value;
            }
        }
    }

	/// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPV4_FILTER_ENTRY {
        
        private IPV4_ADDRESS_TYPE ip_addressField;
        
        private IPV4_ADDRESS_TYPE subnet_maskField;
        
        private string[] protocolField;
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("protocol")]
        public string[] protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
    }

	/// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPV4_ENTRY {
        
        private string dhcpField;
        
        private IPV4_ADDRESS_TYPE ip_addressField;
        
        private IPV4_ADDRESS_TYPE subnet_maskField;
        
        private IPV4_ADDRESS_TYPE default_gatewayField;
        
        private string domain_nameField;
        
        private string is_use_dns_server_from_dhcpField;
        
        private IPV4_ADDRESS_TYPE primary_dns_serverField;
        
        private IPV4_ADDRESS_TYPE secoundary_dns_serverField;
        
        private string is_use_wins_server_from_dhcpField;
        
        private IPV4_ADDRESS_TYPE primary_wins_serverField;
        
        private IPV4_ADDRESS_TYPE secoundary_wins_serverField;
        
        private string bonjourField;
        
        private string bonjour_nameField;
        
        private string auto_ipField;
        
        /// <remarks/>
        public string dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE default_gateway {
            get {
                return this.default_gatewayField;
            }
            set {
                this.default_gatewayField = value;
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
        
        /// <remarks/>
        public string is_use_dns_server_from_dhcp {
            get {
                return this.is_use_dns_server_from_dhcpField;
            }
            set {
                this.is_use_dns_server_from_dhcpField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE primary_dns_server {
            get {
                return this.primary_dns_serverField;
            }
            set {
                this.primary_dns_serverField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE secoundary_dns_server {
            get {
                return this.secoundary_dns_serverField;
            }
            set {
                this.secoundary_dns_serverField = value;
            }
        }
        
        /// <remarks/>
        public string is_use_wins_server_from_dhcp {
            get {
                return this.is_use_wins_server_from_dhcpField;
            }
            set {
                this.is_use_wins_server_from_dhcpField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE primary_wins_server {
            get {
                return this.primary_wins_serverField;
            }
            set {
                this.primary_wins_serverField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ADDRESS_TYPE secoundary_wins_server {
            get {
                return this.secoundary_wins_serverField;
            }
            set {
                this.secoundary_wins_serverField = value;
            }
        }
        
        /// <remarks/>
        public string bonjour {
            get {
                return this.bonjourField;
            }
            set {
                this.bonjourField = value;
            }
        }
        
        /// <remarks/>
        public string bonjour_name {
            get {
                return this.bonjour_nameField;
            }
            set {
                this.bonjour_nameField = value;
            }
        }
        
        /// <remarks/>
        public string auto_ip {
            get {
                return this.auto_ipField;
            }
            set {
                this.auto_ipField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class TCPIP_GENERAL_ENTRY {
        
        private string ether_modeField;
        
        private string host_nameField;
        
        private string protocol_modeField;
        
        /// <remarks/>
        public string ether_mode {
            get {
                return this.ether_modeField;
            }
            set {
                this.ether_modeField = value;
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
        public string protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
    }
}
