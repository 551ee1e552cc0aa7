// The DeviceSettings contract types that the callers in the build use and that no file in the build
// declares, written from their use: only the members called (member types and value lists as
// the other copies of the contract in 016/017 SOAP have them).
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {

    [System.SerializableAttribute()]
    public class EVENT_ERROR_TRAP_ITEM_ENTRY {
        public ON_OFF_TYPE add_paper { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool add_paperSpecified { get; set; }
        public ON_OFF_TYPE add_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool add_tonerSpecified { get; set; }
        public ON_OFF_TYPE all_other_errors { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool all_other_errorsSpecified { get; set; }
        public ON_OFF_TYPE cover_open { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_openSpecified { get; set; }
        public ON_OFF_TYPE low_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_tonerSpecified { get; set; }
        public ON_OFF_TYPE near_full_waste_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool near_full_waste_tonerSpecified { get; set; }
        public ON_OFF_TYPE full_waste_toner { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_waste_tonerSpecified { get; set; }
        public ON_OFF_TYPE paper_jam { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_jamSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class FTP_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_modeSpecified { get; set; }
        public ON_OFF_TYPE ssl_mode { get; set; }
    }

    [System.SerializableAttribute()]
    public enum IEEE_802_1X_AUTHENTICATION_TYPE {
        PEAP,
        EAP_TTLS,
        EAP_FAST,
    }

    [System.SerializableAttribute()]
    public class IEEE_802_1X_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified { get; set; }
        public IEEE_802_1X_AUTHENTICATION_TYPE authentication_mode { get; set; }
        public string password { get; set; }
        public string common_name { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool check_modeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPP_AUTHENTICATION_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified { get; set; }
        public string default_user_name { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV4_ADDRESS_TYPE {
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV4_ENTRY {
        public ON_OFF_TYPE dhcp { get; set; }
        public IPV4_ADDRESS_TYPE ip_address { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ip_addressSpecified { get; set; }
        public IPV4_ADDRESS_TYPE subnet_mask { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnet_maskSpecified { get; set; }
        public IPV4_ADDRESS_TYPE default_gateway { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_gatewaySpecified { get; set; }
        public string domain_name { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_dns_server_from_dhcpSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_wins_server_from_dhcpSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV4_FILTER_ENTRY {
        public IPV4_ADDRESS_TYPE ip_address { get; set; }
        public IPV4_ADDRESS_TYPE subnet_mask { get; set; }
        public IPV4_FILTER_PROTOCOL_TYPE[] protocol { get; set; }
    }

    [System.SerializableAttribute()]
    public enum IPV4_FILTER_PROTOCOL_TYPE {
        CLEAR,
        THINPRINT,
    }

    [System.SerializableAttribute()]
    public class IPV6_ADDRESS_TYPE {
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV6_ENTRY {
        public IPV6_ADDRESS_TYPE stateful_ip_address { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool raSpecified { get; set; }
        public ON_OFF_TYPE ra { get; set; }
        public IPV6_ADDRESS_TYPE default_gateway { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpSpecified { get; set; }
        public ON_OFF_TYPE dhcp { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_use_dns_server_from_dhcpSpecified { get; set; }
        public string domain_name { get; set; }
        public ON_OFF_TYPE is_use_dns_server_from_dhcp { get; set; }
        public IPV6_ADDRESS_TYPE primary_dns_server { get; set; }
        public IPV6_ADDRESS_TYPE secoundary_dns_server { get; set; }
        public IPV6_ADDRESS_TYPE linklocal_ip_address { get; set; }
        public IPV6_ADDRESS_TYPE[] stateless_ip_address { get; set; }
        public int[] stateless_ip_address_prefix_length { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateful_ip_address_prefix_lengthSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class IPV6_FILTER_ENTRY {
        public IPV6_FILTER_PROTOCOL_TYPE[] protocol { get; set; }
    }

    [System.SerializableAttribute()]
    public enum IPV6_FILTER_PROTOCOL_TYPE {
        THINPRINT,
    }

    [System.SerializableAttribute()]
    public class IPX_ADDRESS_TYPE {
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    public enum LDAP_AUTHENTICATION_MODE_TYPE {
        NORMAL,
        SASL,
    }

    [System.SerializableAttribute()]
    public enum LDAP_DISPLAY_MODE_TYPE {
        FAMILY_NAME,
        FIRST_NAME,
    }

    [System.SerializableAttribute()]
    public enum LDAP_ENCRYPTION_TYPE {
        OFF,
        LDAP_OVER_SSL,
        LDAP_V3_TLS,
    }

    [System.SerializableAttribute()]
    public class LDAP_ENTRY {
        public MULTI_LDAP_SERVER_SETTING_ENTRY[] multi_ldap_server_setting { get; set; }
    }

    [System.SerializableAttribute()]
    public class LOGICAL_PRINTER_ENTRY {
        public ON_OFF_TYPE bi_directional_printing_mode { get; set; }
        public string end_of_job_string { get; set; }
        public int port_number { get; set; }
        public string start_of_job_string { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bi_directional_printing_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class MULTI_LDAP_SERVER_SETTING_ENTRY {
    }

    [System.SerializableAttribute()]
    public class NETWORK_SETTING_ENTRY {
        public IEEE_802_1X_ENTRY ieee_802_1x { get; set; }
        public SNMP_V3_ENTRY snmp_v3 { get; set; }
        public SMTP_ENTRY smtp { get; set; }
        public SNMP_V1_V2_ENTRY snmp_v1_v2c { get; set; }
        public IPP_AUTHENTICATION_ENTRY ipp_authentication { get; set; }
        public THINPRINT_ENTRY thinprint { get; set; }
        public IPV4_FILTER_ENTRY[] ipv4_filter { get; set; }
        public IPV6_FILTER_ENTRY[] ipv6_filter { get; set; }
        public IPV4_ENTRY ipv4 { get; set; }
        public FTP_ENTRY ftp { get; set; }
        public IPV6_ENTRY ipv6 { get; set; }
    }

    [System.SerializableAttribute()]
    public enum NETWORK_SETTING_ENTRY_TYPE {
        ALL,
    }

    [System.SerializableAttribute()]
    public enum ON_OFF_TYPE {
        OFF,
        ON,
    }

    [System.SerializableAttribute()]
    public class POP3_USER_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apop_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_page_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delete_email_after_retrievalSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool email_size_limitSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pops_protocol_modeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class SMTP_ENTRY {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_protocolSpecified { get; set; }
        public SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocol { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticate_asSpecified { get; set; }
        public string login_password { get; set; }
        public string login_user_name { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pop_before_smtp_timeoutSpecified { get; set; }
        public SMTP_AUTHENTICATE_AS_TYPE authenticate_as { get; set; }
    }

    [System.SerializableAttribute()]
    public class SNMP_TRAP_RECIPIENT_ENTRY {
        public IPX_ADDRESS_TYPE trap_ipx_address { get; set; }
        public EVENT_ERROR_TRAP_ITEM_ENTRY selected_errors { get; set; }
        public IPV4_ADDRESS_TYPE trap_ipv4_address { get; set; }
        public IPV6_ADDRESS_TYPE trap_ipv6_address { get; set; }
        public ON_OFF_TYPE trap_ipv4_enable_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trap_ipv4_enable_modeSpecified { get; set; }
        public ON_OFF_TYPE trap_ipv6_enable_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trap_ipv6_enable_modeSpecified { get; set; }
        public ON_OFF_TYPE trap_ipx_enable_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trap_ipx_enable_modeSpecified { get; set; }
        public string trap_community { get; set; }
    }

    [System.SerializableAttribute()]
    public class SNMP_V1_V2_ENTRY {
        public SNMP_TRAP_RECIPIENT_ENTRY[] trap_recipient { get; set; }
    }

    [System.SerializableAttribute()]
    public class SNMP_V3_ENTRY {
        public ON_OFF_TYPE protocol_mode { get; set; }
        public string read_user_name { get; set; }
        public string read_user_password { get; set; }
        public string read_write__user_name { get; set; }
        public string read_write__user_password { get; set; }
        public ON_OFF_TYPE authentication_mode { get; set; }
        public ON_OFF_TYPE privacy_mode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hash_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privacy_modeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class THINPRINT_ENTRY {
    }

    [System.SerializableAttribute()]
    public class set_network_settingRequest {
        public NETWORK_SETTING_ENTRY information { get; set; }
        public NETWORK_SETTING_ENTRY_TYPE type { get; set; }
    }
}
