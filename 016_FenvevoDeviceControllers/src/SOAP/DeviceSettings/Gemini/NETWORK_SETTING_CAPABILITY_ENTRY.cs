using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class NETWORK_SETTING_CAPABILITY_ENTRY {
        
        private TCPIP_GENERAL_CAPABILITY_ENTRY tcpip_generalField;
        
        private IPV4_CAPABILITY_ENTRY ipv4Field;
        
        private IPV4_FILTER_CAPABILITY_ENTRY ipv4_filterField;
        
        private IPV6_CAPABILITY_ENTRY ipv6Field;
        
        private IPV6_FILTER_CAPABILITY_ENTRY ipv6_filterField;
        
        private NETBEUI_CAPABILITY_ENTRY netbeuiField;
        
        private NETWARE_CAPABILITY_ENTRY netwareField;
        
        private LOGICAL_PRINTER_CAPABILITY_ENTRY logical_printerField;
        
        private IPP_CAPABILITY_ENTRY ippField;
        
        private IPPS_CAPABILITY_ENTRY ippsField;
        
        private APPLETALK_CAPABILITY_ENTRY appletalkField;
        
        private POP3_CAPABILITY_ENTRY pop3Field;
        
        private POP3_USER_CAPABILITY_ENTRY pop3_usersField;
        
        private SMTP_CAPABILITY_ENTRY smtpField;
        
        private EMAIL_CAPABILITY_ENTRY emailField;
        
        private SMB_CAPABILITY_ENTRY smbField;
        
        private FTP_CAPABILITY_ENTRY ftpField;
        
        private LDAP_CAPABILITY_ENTRY ldapField;
        
        private SNTP_CAPABILITY_ENTRY sntpField;
        
        private SNMP_V1_V2_CAPABILITY_ENTRY snmp_v1_v2cField;
        
        private SNMP_V3_CAPABILITY_ENTRY snmp_v3Field;
        
        private WSD_SCAN_CAPABILITY_ENTRY wsd_scanField;
        
        private WSD_PRINT_CAPABILITY_ENTRY wsd_printField;
        
        private SECURE_PROTOCOLS_CAPABILITY_ENTRY secure_protocolsField;
        
        private IEEE_802_1X_CAPABILITY_ENTRY ieee_802_1xField;
        
        private IPSEC_CAPABILITY_ENTRY ipsecField;
        
        private IPSEC_RULE_CAPABILITY_ENTRY ipsec_rulesField;
        
        private LPD_CAPABILITY_ENTRY lpdField;
        
        private RAW_CAPABILITY_ENTRY rawField;
        
        private THIN_PRINT_CAPABILITY_ENTRY thin_printField;
        
        public TCPIP_GENERAL_CAPABILITY_ENTRY tcpip_general {
            get {
                return this.tcpip_generalField;
            }
            set {
                this.tcpip_generalField = value;
            }
        }
        
        public IPV4_CAPABILITY_ENTRY ipv4 {
            get {
                return this.ipv4Field;
            }
            set {
                this.ipv4Field = value;
            }
        }
        
        public IPV4_FILTER_CAPABILITY_ENTRY ipv4_filter {
            get {
                return this.ipv4_filterField;
            }
            set {
                this.ipv4_filterField = value;
            }
        }
        
        public IPV6_CAPABILITY_ENTRY ipv6 {
            get {
                return this.ipv6Field;
            }
            set {
                this.ipv6Field = value;
            }
        }
        
        public IPV6_FILTER_CAPABILITY_ENTRY ipv6_filter {
            get {
                return this.ipv6_filterField;
            }
            set {
                this.ipv6_filterField = value;
            }
        }
        
        public NETBEUI_CAPABILITY_ENTRY netbeui {
            get {
                return this.netbeuiField;
            }
            set {
                this.netbeuiField = value;
            }
        }
        
        public NETWARE_CAPABILITY_ENTRY netware {
            get {
                return this.netwareField;
            }
            set {
                this.netwareField = value;
            }
        }
        
        public LOGICAL_PRINTER_CAPABILITY_ENTRY logical_printer {
            get {
                return this.logical_printerField;
            }
            set {
                this.logical_printerField = value;
            }
        }
        
        public IPP_CAPABILITY_ENTRY ipp {
            get {
                return this.ippField;
            }
            set {
                this.ippField = value;
            }
        }
        
        public IPPS_CAPABILITY_ENTRY ipps {
            get {
                return this.ippsField;
            }
            set {
                this.ippsField = value;
            }
        }
        
        public APPLETALK_CAPABILITY_ENTRY appletalk {
            get {
                return this.appletalkField;
            }
            set {
                this.appletalkField = value;
            }
        }
        
        public POP3_CAPABILITY_ENTRY pop3 {
            get {
                return this.pop3Field;
            }
            set {
                this.pop3Field = value;
            }
        }
        
        public POP3_USER_CAPABILITY_ENTRY pop3_users {
            get {
                return this.pop3_usersField;
            }
            set {
                this.pop3_usersField = value;
            }
        }
        
        public SMTP_CAPABILITY_ENTRY smtp {
            get {
                return this.smtpField;
            }
            set {
                this.smtpField = value;
            }
        }
        
        public EMAIL_CAPABILITY_ENTRY email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public SMB_CAPABILITY_ENTRY smb {
            get {
                return this.smbField;
            }
            set {
                this.smbField = value;
            }
        }
        
        public FTP_CAPABILITY_ENTRY ftp {
            get {
                return this.ftpField;
            }
            set {
                this.ftpField = value;
            }
        }
        
        public LDAP_CAPABILITY_ENTRY ldap {
            get {
                return this.ldapField;
            }
            set {
                this.ldapField = value;
            }
        }
        
        public SNTP_CAPABILITY_ENTRY sntp {
            get {
                return this.sntpField;
            }
            set {
                this.sntpField = value;
            }
        }
        
        public SNMP_V1_V2_CAPABILITY_ENTRY snmp_v1_v2c {
            get {
                return this.snmp_v1_v2cField;
            }
            set {
                this.snmp_v1_v2cField = value;
            }
        }
        
        public SNMP_V3_CAPABILITY_ENTRY snmp_v3 {
            get {
                return this.snmp_v3Field;
            }
            set {
                this.snmp_v3Field = value;
            }
        }
        
        public WSD_SCAN_CAPABILITY_ENTRY wsd_scan {
            get {
                return this.wsd_scanField;
            }
            set {
                this.wsd_scanField = value;
            }
        }
        
        public WSD_PRINT_CAPABILITY_ENTRY wsd_print {
            get {
                return this.wsd_printField;
            }
            set {
                this.wsd_printField = value;
            }
        }
        
        public SECURE_PROTOCOLS_CAPABILITY_ENTRY secure_protocols {
            get {
                return this.secure_protocolsField;
            }
            set {
                this.secure_protocolsField = value;
            }
        }
        
        public IEEE_802_1X_CAPABILITY_ENTRY ieee_802_1x {
            get {
                return this.ieee_802_1xField;
            }
            set {
                this.ieee_802_1xField = value;
            }
        }
        
        public IPSEC_CAPABILITY_ENTRY ipsec {
            get {
                return this.ipsecField;
            }
            set {
                this.ipsecField = value;
            }
        }
        
        public IPSEC_RULE_CAPABILITY_ENTRY ipsec_rules {
            get {
                return this.ipsec_rulesField;
            }
            set {
                this.ipsec_rulesField = value;
            }
        }
        
        public LPD_CAPABILITY_ENTRY lpd {
            get {
                return this.lpdField;
            }
            set {
                this.lpdField = value;
            }
        }
        
        public RAW_CAPABILITY_ENTRY raw {
            get {
                return this.rawField;
            }
            set {
                this.rawField = value;
            }
        }
        
        public THIN_PRINT_CAPABILITY_ENTRY thin_print {
            get {
                return this.thin_printField;
            }
            set {
                this.thin_printField = value;
            }
        }
    }
}
