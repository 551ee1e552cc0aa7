namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NETWARE_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private ON_OFF_TYPE bindery_modeField;
        
        private NETWARE_FRAME_TYPE frame_typeField;
        
        private string file_serverField;
        
        private string nds_treeField;
        
        private string nds_contextField;
        
        private ON_OFF_TYPE print_server_modeField;
        
        private string print_server_nameField;
        
        private int queue_polling_intervalField;
        
        private string passwordField;
        
        private ON_OFF_TYPE remote_printer_modeField;
        
        private string remote_printer_nameField;
        
        private int job_timeoutField;
        
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public ON_OFF_TYPE bindery_mode {
            get {
                return this.bindery_modeField;
            }
            set {
                this.bindery_modeField = value;
            }
        }
        
        public NETWARE_FRAME_TYPE frame_type {
            get {
                return this.frame_typeField;
            }
            set {
                this.frame_typeField = value;
            }
        }
        
        public string file_server {
            get {
                return this.file_serverField;
            }
            set {
                this.file_serverField = value;
            }
        }
        
        public string nds_tree {
            get {
                return this.nds_treeField;
            }
            set {
                this.nds_treeField = value;
            }
        }
        
        public string nds_context {
            get {
                return this.nds_contextField;
            }
            set {
                this.nds_contextField = value;
            }
        }
        
        public ON_OFF_TYPE print_server_mode {
            get {
                return this.print_server_modeField;
            }
            set {
                this.print_server_modeField = value;
            }
        }
        
        public string print_server_name {
            get {
                return this.print_server_nameField;
            }
            set {
                this.print_server_nameField = value;
            }
        }
        
        public int queue_polling_interval {
            get {
                return this.queue_polling_intervalField;
            }
            set {
                this.queue_polling_intervalField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public ON_OFF_TYPE remote_printer_mode {
            get {
                return this.remote_printer_modeField;
            }
            set {
                this.remote_printer_modeField = value;
            }
        }
        
        public string remote_printer_name {
            get {
                return this.remote_printer_nameField;
            }
            set {
                this.remote_printer_nameField = value;
            }
        }
        
        public int job_timeout {
            get {
                return this.job_timeoutField;
            }
            set {
                this.job_timeoutField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NETBEUI_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private string workgroupField;
        
        private string commentField;
        
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }
        
        public string workgroup {
            get {
                return this.workgroupField;
            }
            set {
                this.workgroupField = value;
            }
        }
        
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class IPV6_FILTER_ENTRY {
        
        private IPV6_ADDRESS_TYPE ip_addressField;
        
        private int prefix_lentghField;
        
        private IPV6_FILTER_PROTOCOL_TYPE[] protocolField;
        
        public IPV6_ADDRESS_TYPE ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
        
        public int prefix_lentgh {
            get {
                return this.prefix_lentghField;
            }
            set {
                this.prefix_lentghField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocol")]
        public IPV6_FILTER_PROTOCOL_TYPE[] protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class IPV6_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private IPV6_ADDRESS_TYPE manual_ip_addressField;
        
        private IPV6_ADDRESS_TYPE linklocal_ip_addressField;
        
        private IPV6_ADDRESS_TYPE[] stateless_ip_addressField;
        
        private IPV6_ADDRESS_TYPE stateful_ip_addressField;
        
        private int prefix_lentghField;
        
        private bool prefix_lentghFieldSpecified;
        
        private ON_OFF_TYPE raField;
        
        private bool raFieldSpecified;
        
        private IPV6_ADDRESS_TYPE default_gatewayField;
        
        private ON_OFF_TYPE dhcpField;
        
        private bool dhcpFieldSpecified;
        
        private string domain_nameField;
        
        private ON_OFF_TYPE is_use_dns_server_from_dhcpField;
        
        private bool is_use_dns_server_from_dhcpFieldSpecified;
        
        private IPV6_ADDRESS_TYPE primary_dns_serverField;
        
        private IPV6_ADDRESS_TYPE secoundary_dns_serverField;
        
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
        public IPV6_ADDRESS_TYPE manual_ip_address {
            get {
                return this.manual_ip_addressField;
            }
            set {
                this.manual_ip_addressField = value;
            }
        }
        
        public IPV6_ADDRESS_TYPE linklocal_ip_address {
            get {
                return this.linklocal_ip_addressField;
            }
            set {
                this.linklocal_ip_addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stateless_ip_address")]
        public IPV6_ADDRESS_TYPE[] stateless_ip_address {
            get {
                return this.stateless_ip_addressField;
            }
            set {
                this.stateless_ip_addressField = value;
            }
        }
        
        public IPV6_ADDRESS_TYPE stateful_ip_address {
            get {
                return this.stateful_ip_addressField;
            }
            set {
                this.stateful_ip_addressField = value;
            }
        }
        
        public int prefix_lentgh {
            get {
                return this.prefix_lentghField;
            }
            set {
                this.prefix_lentghField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prefix_lentghSpecified {
            get {
                return this.prefix_lentghFieldSpecified;
            }
            set {
                this.prefix_lentghFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE ra {
            get {
                return this.raField;
            }
            set {
                this.raField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool raSpecified {
            get {
                return this.raFieldSpecified;
            }
            set {
                this.raFieldSpecified = value;
            }
        }
        
        public IPV6_ADDRESS_TYPE default_gateway {
            get {
                return this.default_gatewayField;
            }
            set {
                this.default_gatewayField = value;
            }
        }
        
        public ON_OFF_TYPE dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpSpecified {
            get {
                return this.dhcpFieldSpecified;
            }
            set {
                this.dhcpFieldSpecified = value;
            }
        }
        
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        public ON_OFF_TYPE is_use_dns_server_from_dhcp {
            get {
                return this.is_use_dns_server_from_dhcpField;
            }
            set {
                this.is_use_dns_server_from_dhcpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_dns_server_from_dhcpSpecified {
            get {
                return this.is_use_dns_server_from_dhcpFieldSpecified;
            }
            set {
                this.is_use_dns_server_from_dhcpFieldSpecified = value;
            }
        }
        
        public IPV6_ADDRESS_TYPE primary_dns_server {
            get {
                return this.primary_dns_serverField;
            }
            set {
                this.primary_dns_serverField = value;
            }
        }
        
        public IPV6_ADDRESS_TYPE secoundary_dns_server {
            get {
                return this.secoundary_dns_serverField;
            }
            set {
                this.secoundary_dns_serverField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class IPV4_FILTER_ENTRY {
        
        private int ip_addressField;
        
        private int subnet_maskField;
        
        private IPV4_FILTER_PROTOCOL_TYPE[] protocolField;
        
        public int ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
        
        public int subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocol")]
        public IPV4_FILTER_PROTOCOL_TYPE[] protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class IPV4_ENTRY {
        
        private ON_OFF_TYPE dhcpField;
        
        private int ip_addressField;
        
        private bool ip_addressFieldSpecified;
        
        private int subnet_maskField;
        
        private bool subnet_maskFieldSpecified;
        
        private int default_gatewayField;
        
        private bool default_gatewayFieldSpecified;
        
        private string domain_nameField;
        
        private ON_OFF_TYPE is_use_dns_server_from_dhcpField;
        
        private int primary_dns_serverField;
        
        private bool primary_dns_serverFieldSpecified;
        
        private int secoundary_dns_serverField;
        
        private bool secoundary_dns_serverFieldSpecified;
        
        private ON_OFF_TYPE is_use_wins_server_from_dhcpField;
        
        private int primary_wins_serverField;
        
        private bool primary_wins_serverFieldSpecified;
        
        private int secoundary_wins_serverField;
        
        private bool secoundary_wins_serverFieldSpecified;
        
        private ON_OFF_TYPE bonjourField;
        
        private string bonjour_nameField;
        
        public ON_OFF_TYPE dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        public int ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ip_addressSpecified {
            get {
                return this.ip_addressFieldSpecified;
            }
            set {
                this.ip_addressFieldSpecified = value;
            }
        }
        
        public int subnet_mask {
            get {
                return this.subnet_maskField;
            }
            set {
                this.subnet_maskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnet_maskSpecified {
            get {
                return this.subnet_maskFieldSpecified;
            }
            set {
                this.subnet_maskFieldSpecified = value;
            }
        }
        
        public int default_gateway {
            get {
                return this.default_gatewayField;
            }
            set {
                this.default_gatewayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_gatewaySpecified {
            get {
                return this.default_gatewayFieldSpecified;
            }
            set {
                this.default_gatewayFieldSpecified = value;
            }
        }
        
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        public ON_OFF_TYPE is_use_dns_server_from_dhcp {
            get {
                return this.is_use_dns_server_from_dhcpField;
            }
            set {
                this.is_use_dns_server_from_dhcpField = value;
            }
        }
        
        public int primary_dns_server {
            get {
                return this.primary_dns_serverField;
            }
            set {
                this.primary_dns_serverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primary_dns_serverSpecified {
            get {
                return this.primary_dns_serverFieldSpecified;
            }
            set {
                this.primary_dns_serverFieldSpecified = value;
            }
        }
        
        public int secoundary_dns_server {
            get {
                return this.secoundary_dns_serverField;
            }
            set {
                this.secoundary_dns_serverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secoundary_dns_serverSpecified {
            get {
                return this.secoundary_dns_serverFieldSpecified;
            }
            set {
                this.secoundary_dns_serverFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE is_use_wins_server_from_dhcp {
            get {
                return this.is_use_wins_server_from_dhcpField;
            }
            set {
                this.is_use_wins_server_from_dhcpField = value;
            }
        }
        
        public int primary_wins_server {
            get {
                return this.primary_wins_serverField;
            }
            set {
                this.primary_wins_serverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primary_wins_serverSpecified {
            get {
                return this.primary_wins_serverFieldSpecified;
            }
            set {
                this.primary_wins_serverFieldSpecified = value;
            }
        }
        
        public int secoundary_wins_server {
            get {
                return this.secoundary_wins_serverField;
            }
            set {
                this.secoundary_wins_serverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secoundary_wins_serverSpecified {
            get {
                return this.secoundary_wins_serverFieldSpecified;
            }
            set {
                this.secoundary_wins_serverFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE bonjour {
            get {
                return this.bonjourField;
            }
            set {
                this.bonjourField = value;
            }
        }
        
        public string bonjour_name {
            get {
                return this.bonjour_nameField;
            }
            set {
                this.bonjour_nameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class TCPIP_GENERAL_ENTRY {
        
        private ETHER_MODE_TYPE ether_modeField;
        
        private ON_OFF_TYPE protocol_modeField;
        
        public ETHER_MODE_TYPE ether_mode {
            get {
                return this.ether_modeField;
            }
            set {
                this.ether_modeField = value;
            }
        }
        
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NETWORK_SETTING_ENTRY {
        
        private TCPIP_GENERAL_ENTRY tcpip_generalField;
        
        private IPV4_ENTRY ipv4Field;

        private IPV4_FILTER_ENTRY[] ipv4_filterField;

        private IPV6_ENTRY ipv6Field;
        
        private IPV6_FILTER_ENTRY[] ipv6_filterField;

        private NETBEUI_ENTRY netbeuiField;

        private NETWARE_ENTRY netwareField;

        private LOGICAL_PRINTER_ENTRY[] logical_printerField;

        private IPP_ENTRY ippField;

        private APPLETALK_ENTRY appletalkField;

        private POP3_ENTRY pop3Field;

        private POP3_USER_ENTRY[] pop3_usersField;
        
        private SMTP_ENTRY smtpField;
        
        private EMAIL_ENTRY emailField;
        
        private SMB_ENTRY smbField;
        
        private FTP_ENTRY ftpField;
        
        private LDAP_ENTRY ldapField;
        
        private SNTP_ENTRY sntpField;
        
        private SNMP_V1_V2_ENTRY snmp_v1_v2cField;
        
        private SNMP_V3_ENTRY snmp_v3Field;
        
        private WSD_SCAN_ENTRY wsd_scanField;
        
        private WSD_PRINT_ENTRY wsd_printField;
        
        private SECURE_PROTOCOLS_ENTRY secure_protocolsField;
        
        private IEEE_802_1X_ENTRY ieee_802_1xField;
        
        private IPSEC_ENTRY ipsecField;
        
        private IPSEC_RULE_ENTRY[] ipsec_rulesField;
        
        public TCPIP_GENERAL_ENTRY tcpip_general {
            get {
                return this.tcpip_generalField;
            }
            set {
                this.tcpip_generalField = value;
            }
        }
        
        public IPV4_ENTRY ipv4 {
            get {
                return this.ipv4Field;
            }
            set {
                this.ipv4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipv4_filter")]
        public IPV4_FILTER_ENTRY[] ipv4_filter {
            get {
                return this.ipv4_filterField;
            }
            set {
                this.ipv4_filterField = value;
            }
        }
        
        public IPV6_ENTRY ipv6 {
            get {
                return this.ipv6Field;
            }
            set {
                this.ipv6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipv6_filter")]
        public IPV6_FILTER_ENTRY[] ipv6_filter {
            get {
                return this.ipv6_filterField;
            }
            set {
                this.ipv6_filterField = value;
            }
        }
        
        public NETBEUI_ENTRY netbeui {
            get {
                return this.netbeuiField;
            }
            set {
                this.netbeuiField = value;
            }
        }
        
        public NETWARE_ENTRY netware {
            get {
                return this.netwareField;
            }
            set {
                this.netwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("logical_printer")]
        public LOGICAL_PRINTER_ENTRY[] logical_printer {
            get {
                return this.logical_printerField;
            }
            set {
                this.logical_printerField = value;
            }
        }
        
        public IPP_ENTRY ipp {
            get {
                return this.ippField;
            }
            set {
                this.ippField = value;
            }
        }
        
        public APPLETALK_ENTRY appletalk {
            get {
                return this.appletalkField;
            }
            set {
                this.appletalkField = value;
            }
        }
        
        public POP3_ENTRY pop3 {
            get {
                return this.pop3Field;
            }
            set {
                this.pop3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pop3_users")]
        public POP3_USER_ENTRY[] pop3_users {
            get {
                return this.pop3_usersField;
            }
            set {
                this.pop3_usersField = value;
            }
        }
        
        public SMTP_ENTRY smtp {
            get {
                return this.smtpField;
            }
            set {
                this.smtpField = value;
            }
        }
        
        public EMAIL_ENTRY email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public SMB_ENTRY smb {
            get {
                return this.smbField;
            }
            set {
                this.smbField = value;
            }
        }
        
        public FTP_ENTRY ftp {
            get {
                return this.ftpField;
            }
            set {
                this.ftpField = value;
            }
        }
        
        public LDAP_ENTRY ldap {
            get {
                return this.ldapField;
            }
            set {
                this.ldapField = value;
            }
        }
        
        public SNTP_ENTRY sntp {
            get {
                return this.sntpField;
            }
            set {
                this.sntpField = value;
            }
        }
        
        public SNMP_V1_V2_ENTRY snmp_v1_v2c {
            get {
                return this.snmp_v1_v2cField;
            }
            set {
                this.snmp_v1_v2cField = value;
            }
        }
        
        public SNMP_V3_ENTRY snmp_v3 {
            get {
                return this.snmp_v3Field;
            }
            set {
                this.snmp_v3Field = value;
            }
        }
        
        public WSD_SCAN_ENTRY wsd_scan {
            get {
                return this.wsd_scanField;
            }
            set {
                this.wsd_scanField = value;
            }
        }
        
        public WSD_PRINT_ENTRY wsd_print {
            get {
                return this.wsd_printField;
            }
            set {
                this.wsd_printField = value;
            }
        }
        
        public SECURE_PROTOCOLS_ENTRY secure_protocols {
            get {
                return this.secure_protocolsField;
            }
            set {
                this.secure_protocolsField = value;
            }
        }
        
        public IEEE_802_1X_ENTRY ieee_802_1x {
            get {
                return this.ieee_802_1xField;
            }
            set {
                this.ieee_802_1xField = value;
            }
        }
        
        public IPSEC_ENTRY ipsec {
            get {
                return this.ipsecField;
            }
            set {
                this.ipsecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipsec_rules")]
        public IPSEC_RULE_ENTRY[] ipsec_rules {
            get {
                return this.ipsec_rulesField;
            }
            set {
                this.ipsec_rulesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class get_network_settingResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private NETWORK_SETTING_ENTRY informationField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public NETWORK_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class set_network_settingRequest {
        
        private NETWORK_SETTING_ENTRY informationField;
        
        private NETWORK_SETTING_ENTRY_TYPE typeField;
        
        public NETWORK_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public NETWORK_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class set_network_settingResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class get_printer_settingRequest {
        
        private PRINTER_SETTING_ENTRY_TYPE typeField;
        
        public PRINTER_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class get_printer_settingResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private PRINTER_SETTING_ENTRY informationField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public PRINTER_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class set_printer_settingRequest {
        
        private PRINTER_SETTING_ENTRY informationField;
        
        private PRINTER_SETTING_ENTRY_TYPE typeField;
        
        public PRINTER_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public PRINTER_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class set_printer_settingResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class get_fax_settingRequest {
        
        private FAX_SETTING_ENTRY_TYPE typeField;
        
        public FAX_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class get_fax_settingResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private FAX_SETTING_ENTRY informationField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public FAX_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class set_fax_settingRequest {
        
        private FAX_SETTING_ENTRY informationField;
        
        private FAX_SETTING_ENTRY_TYPE typeField;
        
        public FAX_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public FAX_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public partial class set_fax_settingResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
