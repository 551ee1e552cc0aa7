namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SMTP_ENTRY {
        private string protocol_modeField;
        private int smtp_port_numberField;
        private bool smtp_port_numberFieldSpecified;
        private string smtp_server_nameField;
        private int smtp_server_timeoutField;
        private bool smtp_server_timeoutFieldSpecified;
        private string authentication_protocolField;
        private string authenticate_asField;
        private string login_user_nameField;
        private string login_passwordField;
        private int pop_before_smtp_timeoutField;
        private bool pop_before_smtp_timeoutFieldSpecified;
        private SMTP_MESSAGE_SETTING_ENTRY send_message_settingField;
        private string domain_restriction_modeField;
        private string[] domain_nameField;

        public string protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }

        public int smtp_port_number {
            get { return smtp_port_numberField; }
            set { smtp_port_numberField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool smtp_port_numberSpecified {
            get { return smtp_port_numberFieldSpecified; }
            set { smtp_port_numberFieldSpecified = value; }
        }

        public string smtp_server_name {
            get { return smtp_server_nameField; }
            set { smtp_server_nameField = value; }
        }

        public int smtp_server_timeout {
            get { return smtp_server_timeoutField; }
            set { smtp_server_timeoutField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool smtp_server_timeoutSpecified {
            get { return smtp_server_timeoutFieldSpecified; }
            set { smtp_server_timeoutFieldSpecified = value; }
        }

        public string authentication_protocol {
            get { return authentication_protocolField; }
            set { authentication_protocolField = value; }
        }

        public string authenticate_as {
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

        [System.Xml.Serialization.XmlIgnore]
        public bool pop_before_smtp_timeoutSpecified {
            get { return pop_before_smtp_timeoutFieldSpecified; }
            set { pop_before_smtp_timeoutFieldSpecified = value; }
        }

        public SMTP_MESSAGE_SETTING_ENTRY send_message_setting {
            get { return send_message_settingField; }
            set { send_message_settingField = value; }
        }

        public string domain_restriction_mode {
            get { return domain_restriction_modeField; }
            set { domain_restriction_modeField = value; }
        }

        [System.Xml.Serialization.XmlElement("domain_name")]
        public string[] domain_name {
            get { return domain_nameField; }
            set { domain_nameField = value; }
        }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Diagnostics.DebuggerStepThrough]
    public class POP3_USER_ENTRY {
        private string enable_modeField;
        private string mail_addressField;
        private string server_nameField;
        private int port_numberField;
        private bool port_numberFieldSpecified;
        private int timeoutField;
        private bool timeoutFieldSpecified;
        private string user_nameField;
        private string passwordField;
        private string apop_modeField;
        private string delete_email_after_retrievalField;
        private int email_size_limitField;
        private bool email_size_limitFieldSpecified;
        private string cover_page_modeField;

        public string enable_mode {
            get { return enable_modeField; }
            set { enable_modeField = value; }
        }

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

        [System.Xml.Serialization.XmlIgnore]
        public bool port_numberSpecified {
            get { return port_numberFieldSpecified; }
            set { port_numberFieldSpecified = value; }
        }

        public int timeout {
            get { return timeoutField; }
            set { timeoutField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool timeoutSpecified {
            get { return timeoutFieldSpecified; }
            set { timeoutFieldSpecified = value; }
        }

        public string user_name {
            get { return user_nameField; }
            set { user_nameField = value; }
        }

        public string password {
            get { return passwordField; }
            set { passwordField = value; }
        }

        public string apop_mode {
            get { return apop_modeField; }
            set { apop_modeField = value; }
        }

        [System.Xml.Serialization.XmlElement("delete_e-mail_after_retrieval")]
        public string delete_email_after_retrieval {
            get { return delete_email_after_retrievalField; }
            set { delete_email_after_retrievalField = value; }
        }

        [System.Xml.Serialization.XmlElement("e-mail_size_limit")]
        public int email_size_limit {
            get { return email_size_limitField; }
            set { email_size_limitField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool email_size_limitSpecified {
            get { return email_size_limitFieldSpecified; }
            set { email_size_limitFieldSpecified = value; }
        }

        public string cover_page_mode {
            get { return cover_page_modeField; }
            set { cover_page_modeField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class POP3_ENTRY {
        private string protocol_modeField;
        private int intervalField;
        private bool intervalFieldSpecified;
        private string domain_restriction_modeField;
        private string[] domain_nameField;

        public string protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }

        public int interval {
            get { return intervalField; }
            set { intervalField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool intervalSpecified {
            get { return intervalFieldSpecified; }
            set { intervalFieldSpecified = value; }
        }

        public string domain_restriction_mode {
            get { return domain_restriction_modeField; }
            set { domain_restriction_modeField = value; }
        }

        [System.Xml.Serialization.XmlElement("domain_name")]
        public string[] domain_name {
            get { return domain_nameField; }
            set { domain_nameField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class APPLETALK_ENTRY {
        private string protocol_modeField;
        private string printer_nameField;
        private string zone_nameField;

        public string protocol_mode {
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
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    public class IPPS_ENTRY {
        private string protocol_modeField;
        private int port_numberField;
        private bool port_numberFieldSpecified;

        public string protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }

        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool port_numberSpecified {
            get { return port_numberFieldSpecified; }
            set { port_numberFieldSpecified = value; }
        }
    }

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    public class IPP_ENTRY {
        private string protocol_modeField;
        private int port_numberField;
        private bool port_numberFieldSpecified;

        public string protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }

        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool port_numberSpecified {
            get { return port_numberFieldSpecified; }
            set { port_numberFieldSpecified = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Diagnostics.DebuggerStepThrough]
    public class LOGICAL_PRINTER_ENTRY {
        private int port_numberField;
        private bool port_numberFieldSpecified;
        private string bi_directional_printing_modeField;
        private string start_of_job_stringField;
        private string end_of_job_stringField;

        public int port_number {
            get { return port_numberField; }
            set { port_numberField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool port_numberSpecified {
            get { return port_numberFieldSpecified; }
            set { port_numberFieldSpecified = value; }
        }

        public string bi_directional_printing_mode {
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

    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    public class NETWARE_ENTRY {
        private string protocol_modeField;
        private string bindery_modeField;
        private string frame_typeField;
        private string file_serverField;
        private string nds_treeField;
        private string nds_contextField;
        private string print_server_modeField;
        private string print_server_nameField;
        private int queue_polling_intervalField;
        private bool queue_polling_intervalFieldSpecified;
        private string passwordField;
        private string remote_printer_modeField;
        private string remote_printer_nameField;
        private int job_timeoutField;
        private bool job_timeoutFieldSpecified;

        public string protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }

        public string bindery_mode {
            get { return bindery_modeField; }
            set { bindery_modeField = value; }
        }

        public string frame_type {
            get { return frame_typeField; }
            set { frame_typeField = value; }
        }

        public string file_server {
            get { return file_serverField; }
            set { file_serverField = value; }
        }

        public string nds_tree {
            get { return nds_treeField; }
            set { nds_treeField = value; }
        }

        public string nds_context {
            get { return nds_contextField; }
            set { nds_contextField = value; }
        }

        public string print_server_mode {
            get { return print_server_modeField; }
            set { print_server_modeField = value; }
        }

        public string print_server_name {
            get { return print_server_nameField; }
            set { print_server_nameField = value; }
        }

        public int queue_polling_interval {
            get { return queue_polling_intervalField; }
            set { queue_polling_intervalField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool queue_polling_intervalSpecified {
            get { return queue_polling_intervalFieldSpecified; }
            set { queue_polling_intervalFieldSpecified = value; }
        }

        public string password {
            get { return passwordField; }
            set { passwordField = value; }
        }

        public string remote_printer_mode {
            get { return remote_printer_modeField; }
            set { remote_printer_modeField = value; }
        }

        public string remote_printer_name {
            get { return remote_printer_nameField; }
            set { remote_printer_nameField = value; }
        }

        public int job_timeout {
            get { return job_timeoutField; }
            set { job_timeoutField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool job_timeoutSpecified {
            get { return job_timeoutFieldSpecified; }
            set { job_timeoutFieldSpecified = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Diagnostics.DebuggerStepThrough]
    public class NETBEUI_ENTRY {
        private string protocol_modeField;
        private string workgroupField;
        private string commentField;
        private string browse_masterField;

        public string protocol_mode {
            get { return protocol_modeField; }
            set { protocol_modeField = value; }
        }

        public string workgroup {
            get { return workgroupField; }
            set { workgroupField = value; }
        }

        public string comment {
            get { return commentField; }
            set { commentField = value; }
        }

        public string browse_master {
            get { return browse_masterField; }
            set { browse_masterField = value; }
        }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    public class IPV6_FILTER_ENTRY {
        private IPV6_ADDRESS_TYPE ip_addressField;
        private int prefix_lengthField;
        private bool prefix_lengthFieldSpecified;
        private string[] protocolField;

        public IPV6_ADDRESS_TYPE ip_address {
            get { return ip_addressField; }
            set { ip_addressField = value; }
        }

        public int prefix_length {
            get { return prefix_lengthField; }
            set { prefix_lengthField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool prefix_lengthSpecified {
            get { return prefix_lengthFieldSpecified; }
            set { prefix_lengthFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElement("protocol")]
        public string[] protocol {
            get { return protocolField; }
            set { protocolField = value; }
        }
    }
}
