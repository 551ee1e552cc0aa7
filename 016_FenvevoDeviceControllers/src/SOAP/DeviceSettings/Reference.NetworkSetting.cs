namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        private IPPS_ENTRY ippsField;
        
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
        
        private LPD_ENTRY lpdField;
        
        private RAW_ENTRY rawField;
        
        private THINPRINT_ENTRY thinprintField;
        
        private HTTP_ENTRY httpField;
        
        private ENHANCED_WSD_ENTRY enhanced_wsdField;
        
        private FTP_SERVER_ENTRY ftp_serverField;
        
        private DSM_ENTRY dsmField;
        
        private IPP_AUTHENTICATION_ENTRY ipp_authenticationField;
        
        private LLTD_ENTRY lltdField;
        
        private GOOGLE_CLOUD_PRINT_ENTRY google_cloud_printField;
        
        private HTTP_PROXY_ENTRY http_proxyField;
        
        private WIRELESS_LAN_ENTRY wireless_lanField;
        
        private ESCL_ENTRY esclField;
        
        private ESCLS_ENTRY esclsField;
        
        private IPV4_FILTER_ENTRY[] ipv4_filter_for_wirelessField;
        
        private IPV6_FILTER_ENTRY[] ipv6_filter_for_wirelessField;
        
        private PRIORITY_NETWORK_ENTRY priority_networkField;
        
        private REST_ENTRY restField;
        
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
        
        public IPPS_ENTRY ipps {
            get {
                return this.ippsField;
            }
            set {
                this.ippsField = value;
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
        
        public LPD_ENTRY lpd {
            get {
                return this.lpdField;
            }
            set {
                this.lpdField = value;
            }
        }
        
        public RAW_ENTRY raw {
            get {
                return this.rawField;
            }
            set {
                this.rawField = value;
            }
        }
        
        public THINPRINT_ENTRY thinprint {
            get {
                return this.thinprintField;
            }
            set {
                this.thinprintField = value;
            }
        }
        
        public HTTP_ENTRY http {
            get {
                return this.httpField;
            }
            set {
                this.httpField = value;
            }
        }
        
        public ENHANCED_WSD_ENTRY enhanced_wsd {
            get {
                return this.enhanced_wsdField;
            }
            set {
                this.enhanced_wsdField = value;
            }
        }
        
        public FTP_SERVER_ENTRY ftp_server {
            get {
                return this.ftp_serverField;
            }
            set {
                this.ftp_serverField = value;
            }
        }
        
        public DSM_ENTRY dsm {
            get {
                return this.dsmField;
            }
            set {
                this.dsmField = value;
            }
        }
        
        public IPP_AUTHENTICATION_ENTRY ipp_authentication {
            get {
                return this.ipp_authenticationField;
            }
            set {
                this.ipp_authenticationField = value;
            }
        }
        
        public LLTD_ENTRY lltd {
            get {
                return this.lltdField;
            }
            set {
                this.lltdField = value;
            }
        }
        
        public GOOGLE_CLOUD_PRINT_ENTRY google_cloud_print {
            get {
                return this.google_cloud_printField;
            }
            set {
                this.google_cloud_printField = value;
            }
        }
        
        public HTTP_PROXY_ENTRY http_proxy {
            get {
                return this.http_proxyField;
            }
            set {
                this.http_proxyField = value;
            }
        }
        
        public WIRELESS_LAN_ENTRY wireless_lan {
            get {
                return this.wireless_lanField;
            }
            set {
                this.wireless_lanField = value;
            }
        }
        
        public ESCL_ENTRY escl {
            get {
                return this.esclField;
            }
            set {
                this.esclField = value;
            }
        }
        
        public ESCLS_ENTRY escls {
            get {
                return this.esclsField;
            }
            set {
                this.esclsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipv4_filter_for_wireless")]
        public IPV4_FILTER_ENTRY[] ipv4_filter_for_wireless {
            get {
                return this.ipv4_filter_for_wirelessField;
            }
            set {
                this.ipv4_filter_for_wirelessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipv6_filter_for_wireless")]
        public IPV6_FILTER_ENTRY[] ipv6_filter_for_wireless {
            get {
                return this.ipv6_filter_for_wirelessField;
            }
            set {
                this.ipv6_filter_for_wirelessField = value;
            }
        }
        
        public PRIORITY_NETWORK_ENTRY priority_network {
            get {
                return this.priority_networkField;
            }
            set {
                this.priority_networkField = value;
            }
        }
        
        public REST_ENTRY rest {
            get {
                return this.restField;
            }
            set {
                this.restField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GOOGLE_CLOUD_PRINT_ENTRY {
        
        private string printer_nameField;
        
        private string privet_local_discoveryField;
        
        private string privet_local_printField;
        
        private AVAILABLE_NETWORK_TYPE[] discovery_available_networkField;
        
        private AVAILABLE_NETWORK_TYPE[] print_available_networkField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string printer_name {
            get {
                return this.printer_nameField;
            }
            set {
                this.printer_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string privet_local_discovery {
            get {
                return this.privet_local_discoveryField;
            }
            set {
                this.privet_local_discoveryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string privet_local_print {
            get {
                return this.privet_local_printField;
            }
            set {
                this.privet_local_printField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AVAILABLE_NETWORK_TYPE[] discovery_available_network {
            get {
                return this.discovery_available_networkField;
            }
            set {
                this.discovery_available_networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AVAILABLE_NETWORK_TYPE[] print_available_network {
            get {
                return this.print_available_networkField;
            }
            set {
                this.print_available_networkField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class WIRELESS_LAN_IEEE_802_1X_ENTRY {
        
        private WIRELESS_LAN_IEEE_802_1X_AUTHENTICATION_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private string user_nameField;
        
        private string passwordField;
        
        private WIRELESS_LAN_IEEE_802_1X_INNER_PROTOCOL_TYPE inner_protocolField;
        
        private bool inner_protocolFieldSpecified;
        
        private string common_nameField;
        
        private WIRELESS_LAN_IEEE_802_1X_COMMON_NAME_CHECK_TYPE check_modeField;
        
        private bool check_modeFieldSpecified;
        
        private ON_OFF_TYPE expiration_verificationField;
        
        private bool expiration_verificationFieldSpecified;
        
        public WIRELESS_LAN_IEEE_802_1X_AUTHENTICATION_TYPE authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }
        
        public string user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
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
        
        public WIRELESS_LAN_IEEE_802_1X_INNER_PROTOCOL_TYPE inner_protocol {
            get {
                return this.inner_protocolField;
            }
            set {
                this.inner_protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inner_protocolSpecified {
            get {
                return this.inner_protocolFieldSpecified;
            }
            set {
                this.inner_protocolFieldSpecified = value;
            }
        }
        
        public string common_name {
            get {
                return this.common_nameField;
            }
            set {
                this.common_nameField = value;
            }
        }
        
        public WIRELESS_LAN_IEEE_802_1X_COMMON_NAME_CHECK_TYPE check_mode {
            get {
                return this.check_modeField;
            }
            set {
                this.check_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool check_modeSpecified {
            get {
                return this.check_modeFieldSpecified;
            }
            set {
                this.check_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE expiration_verification {
            get {
                return this.expiration_verificationField;
            }
            set {
                this.expiration_verificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiration_verificationSpecified {
            get {
                return this.expiration_verificationFieldSpecified;
            }
            set {
                this.expiration_verificationFieldSpecified = value;
            }
        }
    }
}
