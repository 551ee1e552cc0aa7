using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SECURE_PROTOCOLS_SERVER_ENCRYPTION_ENTRY {
        private ON_OFF_TYPE desField;
        private ON_OFF_TYPE _3desField;
        private ON_OFF_TYPE aesField;

        public ON_OFF_TYPE des {
            get { return desField; }
            set { desField = value; }
        }
        
        public ON_OFF_TYPE _3des {
            get { return _3desField; }
            set { _3desField = value; }
        }
        
        public ON_OFF_TYPE aes {
            get { return aesField; }
            set { aesField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SECURE_PROTOCOLS_SERVER_ENTRY {
        private SECURE_PROTOCOLS_SERVER_ENCRYPTION_ENTRY effective_encryption_modeField;
        private SECURITY_POLICY_TYPE http_securityField;
        private SECURITY_POLICY_TYPE ipp_securityField;

        public SECURE_PROTOCOLS_SERVER_ENCRYPTION_ENTRY effective_encryption_mode {
            get { return effective_encryption_modeField; }
            set { effective_encryption_modeField = value; }
        }
        
        public SECURITY_POLICY_TYPE http_security {
            get { return http_securityField; }
            set { http_securityField = value; }
        }
        
        public SECURITY_POLICY_TYPE ipp_security {
            get { return ipp_securityField; }
            set { ipp_securityField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SECURE_PROTOCOLS_ENTRY {
        private ON_OFF_TYPE ssl_modeField;
        private SECURE_PROTOCOLS_SERVER_ENTRY server_settingField;
        private SECURE_PROTOCOLS_CLIENT_ENTRY client_settingField;

        public ON_OFF_TYPE ssl_mode {
            get { return ssl_modeField; }
            set { ssl_modeField = value; }
        }
        
        public SECURE_PROTOCOLS_SERVER_ENTRY server_setting {
            get { return server_settingField; }
            set { server_settingField = value; }
        }
        
        public SECURE_PROTOCOLS_CLIENT_ENTRY client_setting {
            get { return client_settingField; }
            set { client_settingField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class WSD_PRINT_ENTRY {
        private ON_OFF_TYPE protocol_modeField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class WSD_SCAN_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private int timerField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public int timer {
            get { return timerField; }
            set { timerField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SNMP_V3_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private SNMP_V3_ENCRYPTION_TYPE encryption_modeField;
        private SNMP_V3_HASH_TYPE hash_modeField;
        private ON_OFF_TYPE authentication_modeField;
        private ON_OFF_TYPE privacy_modeField;
        private string read_user_nameField;
        private string read_user_passwordField;
        private string read_write__user_nameField;
        private string read_write__user_passwordField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public SNMP_V3_ENCRYPTION_TYPE encryption_mode {
            get { return encryption_modeField; }
            set { encryption_modeField = value; }
        }
        
        public SNMP_V3_HASH_TYPE hash_mode {
            get { return hash_modeField; }
            set { hash_modeField = value; }
        }
        
        public ON_OFF_TYPE authentication_mode {
            get { return authentication_modeField; }
            set { authentication_modeField = value; }
        }
        
        public ON_OFF_TYPE privacy_mode {
            get { return privacy_modeField; }
            set { privacy_modeField = value; }
        }
        
        public string read_user_name {
            get { return read_user_nameField; }
            set { read_user_nameField = value; }
        }
        
        public string read_user_password {
            get { return read_user_passwordField; }
            set { read_user_passwordField = value; }
        }
        
        public string read_write__user_name {
            get { return read_write__user_nameField; }
            set { read_write__user_nameField = value; }
        }
        
        public string read_write__user_password {
            get { return read_write__user_passwordField; }
            set { read_write__user_passwordField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class EVENT_ERROR_TRAP_ITEM_ENTRY {
        private ON_OFF_TYPE add_paperField;
        private ON_OFF_TYPE add_tonerField;
        private ON_OFF_TYPE paper_jamField;
        private ON_OFF_TYPE low_tonerField;
        private ON_OFF_TYPE cover_openField;
        private ON_OFF_TYPE all_other_errorsField;

        public ON_OFF_TYPE add_paper {
            get { return add_paperField; }
            set { add_paperField = value; }
        }
        
        public ON_OFF_TYPE add_toner {
            get { return add_tonerField; }
            set { add_tonerField = value; }
        }
        
        public ON_OFF_TYPE paper_jam {
            get { return paper_jamField; }
            set { paper_jamField = value; }
        }
        
        public ON_OFF_TYPE low_toner {
            get { return low_tonerField; }
            set { low_tonerField = value; }
        }
        
        public ON_OFF_TYPE cover_open {
            get { return cover_openField; }
            set { cover_openField = value; }
        }
        
        public ON_OFF_TYPE all_other_errors {
            get { return all_other_errorsField; }
            set { all_other_errorsField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPX_ADDRESS_TYPE {
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get { return valueField; }
            set { valueField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SNMP_TRAP_RECIPIENT_ENTRY {
        private string trap_communityField;
        private IPV4_ADDRESS_TYPE trap_ipv4_addressField;
        private IPV6_ADDRESS_TYPE trap_ipv6_addressField;
        private IPX_ADDRESS_TYPE trap_ipx_addressField;
        private EVENT_ERROR_TRAP_ITEM_ENTRY selected_errorsField;

        public string trap_community {
            get { return trap_communityField; }
            set { trap_communityField = value; }
        }
        
        public IPV4_ADDRESS_TYPE trap_ipv4_address {
            get { return trap_ipv4_addressField; }
            set { trap_ipv4_addressField = value; }
        }
        
        public IPV6_ADDRESS_TYPE trap_ipv6_address {
            get { return trap_ipv6_addressField; }
            set { trap_ipv6_addressField = value; }
        }
        
        public IPX_ADDRESS_TYPE trap_ipx_address {
            get { return trap_ipx_addressField; }
            set { trap_ipx_addressField = value; }
        }
        
        public EVENT_ERROR_TRAP_ITEM_ENTRY selected_errors {
            get { return selected_errorsField; }
            set { selected_errorsField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SNMP_V1_V2_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private string read_communityField;
        private string write_communityField;
        private string sys_contactField;
        private string sys_nameField;
        private string sys_locationField;
        private ON_OFF_TYPE hp_web_jetadmin_compatibilityField;
        private ON_OFF_TYPE authentication_trapsField;
        private SNMP_TRAP_RECIPIENT_ENTRY[] trap_recipientField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public string read_community {
            get { return read_communityField; }
            set { read_communityField = value; }
        }
        
        public string write_community {
            get { return write_communityField; }
            set { write_communityField = value; }
        }
        
        public string sys_contact {
            get { return sys_contactField; }
            set { sys_contactField = value; }
        }
        
        public string sys_name {
            get { return sys_nameField; }
            set { sys_nameField = value; }
        }
        
        public string sys_location {
            get { return sys_locationField; }
            set { sys_locationField = value; }
        }
        
        public ON_OFF_TYPE hp_web_jetadmin_compatibility {
            get { return hp_web_jetadmin_compatibilityField; }
            set { hp_web_jetadmin_compatibilityField = value; }
        }
        
        public ON_OFF_TYPE authentication_traps {
            get { return authentication_trapsField; }
            set { authentication_trapsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trap_recipient")]
        public SNMP_TRAP_RECIPIENT_ENTRY[] trap_recipient {
            get { return trap_recipientField; }
            set { trap_recipientField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SNTP_ENTRY {
        private string server_nameField;

        public string server_name {
            get { return server_nameField; }
            set { server_nameField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class LDAP_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private string server_nameField;
        private int port_numberField;
        private int seach_timeoutField;
        private string user_nameField;
        private string passwordField;
        private int max_seach_resultField;
        private string seach_baseField;
        private LDAP_ENCRYPTION_TYPE ldaps_protocol_modeField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public string server_name {
            get { return server_nameField; }
            set { server_nameField = value; }
        }
        
        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }
        
        public int seach_timeout {
            get { return seach_timeoutField; }
            set { seach_timeoutField = value; }
        }
        
        public string user_name {
            get { return user_nameField; }
            set { user_nameField = value; }
        }
        
        public string password {
            get { return passwordField; }
            set { passwordField = value; }
        }
        
        public int max_seach_result {
            get { return max_seach_resultField; }
            set { max_seach_resultField = value; }
        }
        
        public string seach_base {
            get { return seach_baseField; }
            set { seach_baseField = value; }
        }
        
        public LDAP_ENCRYPTION_TYPE ldaps_protocol_mode {
            get { return ldaps_protocol_modeField; }
            set { ldaps_protocol_modeField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FTP_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private int port_numberField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SMB_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private int port_numberField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class EMAIL_ENTRY {
        private string subjectField;
        private string bodyField;

        public string subject {
            get { return subjectField; }
            set { subjectField = value; }
        }
        
        public string body {
            get { return bodyField; }
            set { bodyField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SMTP_MESSAGE_SETTING_ENTRY {
        private int mail_size_limitField;
        private bool mail_size_limitFieldSpecified;
        private string sender_addressField;

        public int mail_size_limit {
            get { return mail_size_limitField; }
            set { mail_size_limitField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_size_limitSpecified {
            get { return mail_size_limitFieldSpecified; }
            set { mail_size_limitFieldSpecified = value; }
        }
        
        public string sender_address {
            get { return sender_addressField; }
            set { sender_addressField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SMTP_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private int smtp_port_numberField;
        private string smtp_server_nameField;
        private int smtp_server_timeoutField;
        private SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocolField;
        private SMTP_AUTHENTICATE_AS_TYPE authenticate_asField;
        private string login_user_nameField;
        private string login_passwordField;
        private int pop_before_smtp_timeoutField;
        private bool pop_before_smtp_timeoutFieldSpecified;
        private SMTP_MESSAGE_SETTING_ENTRY send_message_settingField;
        private EMAIL_DOMAIN_RESTRICTION_TYPE domain_restriction_modeField;
        private string[] domain_nameField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public int smtp_port_number {
            get { return smtp_port_numberField; }
            set { smtp_port_numberField = value; }
        }
        
        public string smtp_server_name {
            get { return smtp_server_nameField; }
            set { smtp_server_nameField = value; }
        }
        
        public int smtp_server_timeout {
            get { return smtp_server_timeoutField; }
            set { smtp_server_timeoutField = value; }
        }
        
        public SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocol {
            get { return authentication_protocolField; }
            set { authentication_protocolField = value; }
        }
        
        public SMTP_AUTHENTICATE_AS_TYPE authenticate_as {
            get { return authenticate_asField; }
            set { authenticate_asField = value; }
        }
        
        public string login_user_name {
            get { return login_user_nameField; }
            set { login_user_nameField = value; }
        }
        
        public string login_password {
            get { return login_passwordField; }
            set { login_passwordField = value; }
        }
        
        public int pop_before_smtp_timeout {
            get { return pop_before_smtp_timeoutField; }
            set { pop_before_smtp_timeoutField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pop_before_smtp_timeoutSpecified {
            get { return pop_before_smtp_timeoutFieldSpecified; }
            set { pop_before_smtp_timeoutFieldSpecified = value; }
        }
        
        public SMTP_MESSAGE_SETTING_ENTRY send_message_setting {
            get { return send_message_settingField; }
            set { send_message_settingField = value; }
        }
        
        public EMAIL_DOMAIN_RESTRICTION_TYPE domain_restriction_mode {
            get { return domain_restriction_modeField; }
            set { domain_restriction_modeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domain_name")]
        public string[] domain_name {
            get { return domain_nameField; }
            set { domain_nameField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class POP3_USER_ENTRY {
        private string mail_addressField;
        private string server_nameField;
        private int port_numberField;
        private int timeoutField;
        private string user_nameField;
        private string passwordField;
        private ON_OFF_TYPE apop_modeField;
        private ON_OFF_TYPE delete_email_after_retrievalField;
        private int email_size_limitField;
        private ON_OFF_TYPE cover_page_modeField;

        public string mail_address {
            get { return mail_addressField; }
            set { mail_addressField = value; }
        }
        
        public string server_name {
            get { return server_nameField; }
            set { server_nameField = value; }
        }
        
        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }
        
        public int timeout {
            get { return timeoutField; }
            set { timeoutField = value; }
        }
        
        public string user_name {
            get { return user_nameField; }
            set { user_nameField = value; }
        }
        
        public string password {
            get { return passwordField; }
            set { passwordField = value; }
        }
        
        public ON_OFF_TYPE apop_mode {
            get { return apop_modeField; }
            set { apop_modeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("delete_e-mail_after_retrieval")]
        public ON_OFF_TYPE delete_email_after_retrieval {
            get { return delete_email_after_retrievalField; }
            set { delete_email_after_retrievalField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("e-mail_size_limit")]
        public int email_size_limit {
            get { return email_size_limitField; }
            set { email_size_limitField = value; }
        }
        
        public ON_OFF_TYPE cover_page_mode {
            get { return cover_page_modeField; }
            set { cover_page_modeField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class POP3_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private int intervalField;
        private EMAIL_DOMAIN_RESTRICTION_TYPE domain_restriction_modeField;
        private string[] domain_nameField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public int interval {
            get { return intervalField; }
            set { intervalField = value; }
        }
        
        public EMAIL_DOMAIN_RESTRICTION_TYPE domain_restriction_mode {
            get { return domain_restriction_modeField; }
            set { domain_restriction_modeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domain_name")]
        public string[] domain_name {
            get { return domain_nameField; }
            set { domain_nameField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class APPLETALK_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private string printer_nameField;
        private string zone_nameField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public string printer_name {
            get { return printer_nameField; }
            set { printer_nameField = value; }
        }
        
        public string zone_name {
            get { return zone_nameField; }
            set { zone_nameField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPP_ENTRY {
        private ON_OFF_TYPE protocol_modeField;
        private int port_numberField;
        private int ipps_port_numberField;

        public ON_OFF_TYPE protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }
        
        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }
        
        public int ipps_port_number {
            get { return ipps_port_numberField; }
            set { ipps_port_numberField = value; }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class LOGICAL_PRINTER_ENTRY {
        private int port_numberField;
        private ON_OFF_TYPE bi_directional_printing_modeField;
        private string start_of_job_stringField;
        private string end_of_job_stringField;

        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }
        
        public ON_OFF_TYPE bi_directional_printing_mode {
            get { return bi_directional_printing_modeField; }
            set { bi_directional_printing_modeField = value; }
        }
        
        public string start_of_job_string {
            get { return start_of_job_stringField; }
            set { start_of_job_stringField = value; }
        }
        
        public string end_of_job_string {
            get { return end_of_job_stringField; }
            set { end_of_job_stringField = value; }
        }
    }
}
