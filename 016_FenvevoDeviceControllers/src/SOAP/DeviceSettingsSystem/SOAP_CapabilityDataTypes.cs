using System;
using System.ComponentModel;

using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPV6_CAPABILITY_ENTRY
    {

        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY manual_ip_addressField;

        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_ip_address_prefix_lengthField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY linklocal_ip_addressField;

        private OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY stateless_ip_addressField;

        private OCCURRENCE_NUMERICAL_TYPE_CAPABILITY_ENTRY stateless_ip_address_prefix_lengthField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY stateful_ip_addressField;

        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY stateful_ip_address_prefix_lengthField;

        private ON_OFF_TYPE_CAPABILITY_ENTRY raField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY default_gatewayField;

        private ON_OFF_TYPE_CAPABILITY_ENTRY dhcpField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY domain_nameField;

        private ON_OFF_TYPE_CAPABILITY_ENTRY is_use_dns_server_from_dhcpField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_serverField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_serverField;

        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY manual_ip_address {
            get {
                return this.manual_ip_addressField;
            }
            set {
                this.manual_ip_addressField = value;
            }
        }

        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY manual_ip_address_prefix_length {
            get {
                return this.manual_ip_address_prefix_lengthField;
            }
            set {
                this.manual_ip_address_prefix_lengthField = value;
            }
        }

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY linklocal_ip_address {
            get {
                return this.linklocal_ip_addressField;
            }
            set {
                this.linklocal_ip_addressField = value;
            }
        }

        public OCCURRENCE_STRING_TYPE_CAPABILITY_ENTRY stateless_ip_address {
            get {
                return this.stateless_ip_addressField;
            }
            set {
                this.stateless_ip_addressField = value;
            }
        }

        public OCCURRENCE_NUMERICAL_TYPE_CAPABILITY_ENTRY stateless_ip_address_prefix_length {
            get {
                return this.stateless_ip_address_prefix_lengthField;
            }
            set {
                this.stateless_ip_address_prefix_lengthField = value;
            }
        }

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY stateful_ip_address {
            get {
                return this.stateful_ip_addressField;
            }
            set {
                this.stateful_ip_addressField = value;
            }
        }

        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY stateful_ip_address_prefix_length {
            get {
                return this.stateful_ip_address_prefix_lengthField;
            }
            set {
                this.stateful_ip_address_prefix_lengthField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY ra {
            get {
                return this.raField;
            }
            set {
                this.raField = value;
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

        public ON_OFF_TYPE_CAPABILITY_ENTRY dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPV4_FILTER_PROTOCOL_TYPE_CAPABILITY_ENTRY
    {

        [System.Xml.Serialization.XmlElementAttribute("ipv4_filter_protocol")]
        public IPV4_FILTER_PROTOCOL_TYPE[] ipv4_filter_protocol {
            get; set;
        }

        public READ_WRITE_TYPE read_write {
            get; set;
        }

        public int max_occurrence {
            get; set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPV4_FILTER_CAPABILITY_ENTRY
    {

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY ip_addressField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subnet_maskField;

        private IPV4_FILTER_PROTOCOL_TYPE_CAPABILITY_ENTRY protocolField;

        private int max_occurrenceField;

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

        public IPV4_FILTER_PROTOCOL_TYPE_CAPABILITY_ENTRY protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPV4_CAPABILITY_ENTRY
    {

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

        private ON_OFF_TYPE_CAPABILITY_ENTRY dns_search_suffix_configuration_optionsField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_search_suffixField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_search_suffixField;

        private ON_OFF_TYPE_CAPABILITY_ENTRY is_use_host_name_from_dhcpField;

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

        public ON_OFF_TYPE_CAPABILITY_ENTRY dns_search_suffix_configuration_options {
            get {
                return this.dns_search_suffix_configuration_optionsField;
            }
            set {
                this.dns_search_suffix_configuration_optionsField = value;
            }
        }

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY primary_dns_search_suffix {
            get {
                return this.primary_dns_search_suffixField;
            }
            set {
                this.primary_dns_search_suffixField = value;
            }
        }

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY secoundary_dns_search_suffix {
            get {
                return this.secoundary_dns_search_suffixField;
            }
            set {
                this.secoundary_dns_search_suffixField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY is_use_host_name_from_dhcp {
            get {
                return this.is_use_host_name_from_dhcpField;
            }
            set {
                this.is_use_host_name_from_dhcpField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ETHER_MODE_TYPE_CAPABILITY_ENTRY
    {

        [System.Xml.Serialization.XmlElementAttribute("ether_mode")]
        public ETHER_MODE_TYPE[] ether_mode {
            get; set;
        }

        public READ_WRITE_TYPE read_write {
            get; set;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class TCPIP_GENERAL_CAPABILITY_ENTRY
    {

        private ETHER_MODE_TYPE_CAPABILITY_ENTRY ether_modeField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY host_nameField;

        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;

        private ON_OFF_TYPE_CAPABILITY_ENTRY ddnsField;

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY netbios_nameField;

        public ETHER_MODE_TYPE_CAPABILITY_ENTRY ether_mode {
            get {
                return this.ether_modeField;
            }
            set {
                this.ether_modeField = value;
            }
        }

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY host_name {
            get {
                return this.host_nameField;
            }
            set {
                this.host_nameField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY ddns {
            get {
                return this.ddnsField;
            }
            set {
                this.ddnsField = value;
            }
        }

        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY netbios_name {
            get {
                return this.netbios_nameField;
            }
            set {
                this.netbios_nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class NETWORK_SETTING_CAPABILITY_ENTRY
    {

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

        private THINPRINT_CAPABILITY_ENTRY thinprintField;

        private HTTP_CAPABILITY_ENTRY httpField;

        private ENHANCED_WSD_CAPABILITY_ENTRY enhanced_wsdField;

        private FTP_SERVER_CAPABILITY_ENTRY ftp_serverField;

        private DSM_CAPABILITY_ENTRY dsmField;

        private IPP_AUTHENTICATION_CAPABILITY_ENTRY ipp_authenticationField;

        private LLTD_CAPABILITY_ENTRY lltdField;

        private GOOGLE_CLOUD_PRINT_CAPABILITY_ENTRY google_cloud_printField;

        private HTTP_PROXY_CAPABILITY_ENTRY http_proxyField;

        private REST_CAPABILITY_ENTRY restField;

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

        public THINPRINT_CAPABILITY_ENTRY thinprint {
            get {
                return this.thinprintField;
            }
            set {
                this.thinprintField = value;
            }
        }

        public HTTP_CAPABILITY_ENTRY http {
            get {
                return this.httpField;
            }
            set {
                this.httpField = value;
            }
        }

        public ENHANCED_WSD_CAPABILITY_ENTRY enhanced_wsd {
            get {
                return this.enhanced_wsdField;
            }
            set {
                this.enhanced_wsdField = value;
            }
        }

        public FTP_SERVER_CAPABILITY_ENTRY ftp_server {
            get {
                return this.ftp_serverField;
            }
            set {
                this.ftp_serverField = value;
            }
        }

        public DSM_CAPABILITY_ENTRY dsm {
            get {
                return this.dsmField;
            }
            set {
                this.dsmField = value;
            }
        }

        public IPP_AUTHENTICATION_CAPABILITY_ENTRY ipp_authentication {
            get {
                return this.ipp_authenticationField;
            }
            set {
                this.ipp_authenticationField = value;
            }
        }

        public LLTD_CAPABILITY_ENTRY lltd {
            get {
                return this.lltdField;
            }
            set {
                this.lltdField = value;
            }
        }

        public GOOGLE_CLOUD_PRINT_CAPABILITY_ENTRY google_cloud_print {
            get {
                return this.google_cloud_printField;
            }
            set {
                this.google_cloud_printField = value;
            }
        }

        public HTTP_PROXY_CAPABILITY_ENTRY http_proxy {
            get {
                return this.http_proxyField;
            }
            set {
                this.http_proxyField = value;
            }
        }

        public REST_CAPABILITY_ENTRY rest {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class LLTD_ENTRY
    {

        public ON_OFF_TYPE protocol {
            get; set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolSpecified {
            get; set;
        }

        [System.Xml.Serialization.XmlElementAttribute("available_network")]
        public AVAILABLE_NETWORK_TYPE[] available_network {
            get; set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPP_AUTHENTICATION_ENTRY
    {

        public ON_OFF_TYPE authentication_mode {
            get; set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get; set;
        }

        public string default_user_name {
            get; set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class DSM_LDAP_SETTING_ENTRY
    {

        public LDAP_ENCRYPTION_TYPE ldaps_protocol_mode {
            get; set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldaps_protocol_modeSpecified {
            get; set;
        }

        public string server_name {
            get; set;
        }

        public int port_number {
            get; set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get; set;
        }

        public int search_timeout {
            get; set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool search_timeoutSpecified {
            get; set;
        }

        public LDAP_AUTHENTICATION_MODE_TYPE authentication_mode {
            get; set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get; set;
        }
    }
}
