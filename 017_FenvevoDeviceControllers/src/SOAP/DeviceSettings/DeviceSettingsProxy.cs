#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FTP_SEND_SETTING_ENTRY {
        
        private ACCOUNT_ENTRY accountField;
        
        private ENCRYPTION_TYPE encryptionField;
        
        private bool encryptionFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private ON_OFF_TYPE secure_sending_modeField;
        
        private bool secure_sending_modeFieldSpecified;
        
        private string server_nameField;
        
        private string server_pathField;
        
        public ON_OFF_TYPE secure_sending_mode {
            get {
                return this.secure_sending_modeField;
            }
            set {
                this.secure_sending_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure_sending_modeSpecified {
            get {
                return this.secure_sending_modeFieldSpecified;
            }
            set {
                this.secure_sending_modeFieldSpecified = value;
            }
        }
        
        public ENCRYPTION_TYPE encryption {
            get {
                return this.encryptionField;
            }
            set {
                this.encryptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptionSpecified {
            get {
                return this.encryptionFieldSpecified;
            }
            set {
                this.encryptionFieldSpecified = value;
            }
        }
        
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public string server_path {
            get {
                return this.server_pathField;
            }
            set {
                this.server_pathField = value;
            }
        }
        
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        public ACCOUNT_ENTRY account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ACCOUNT_ENTRY {
        
        private string login_passwordField;
        
        private string login_user_nameField;
        
        public string login_user_name {
            get {
                return this.login_user_nameField;
            }
            set {
                this.login_user_nameField = value;
            }
        }
        
        public string login_password {
            get {
                return this.login_passwordField;
            }
            set {
                this.login_passwordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SMB_SEND_SETTING_ENTRY {
        
        private ACCOUNT_ENTRY accountField;
        
        private string pathField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private string server_nameField;
        
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        public ACCOUNT_ENTRY account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MEMORY_FORWARD_SEND_SETTING_ENTRY {
        
        private E_MAIL_SEND_SETTING_ENTRY e_mailField;
        
        private FAX_SEND_SETTING_ENTRY faxField;
        
        private FTP_SEND_SETTING_ENTRY ftpField;
        
        private I_FAX_FORWARD_SETTING_ENTRY i_faxField;
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private SMB_SEND_SETTING_ENTRY smbField;
        
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        public SMB_SEND_SETTING_ENTRY smb {
            get {
                return this.smbField;
            }
            set {
                this.smbField = value;
            }
        }
        
        public FTP_SEND_SETTING_ENTRY ftp {
            get {
                return this.ftpField;
            }
            set {
                this.ftpField = value;
            }
        }
        
        public E_MAIL_SEND_SETTING_ENTRY e_mail {
            get {
                return this.e_mailField;
            }
            set {
                this.e_mailField = value;
            }
        }
        
        public FAX_SEND_SETTING_ENTRY fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public I_FAX_FORWARD_SETTING_ENTRY i_fax {
            get {
                return this.i_faxField;
            }
            set {
                this.i_faxField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class OUTPUT_CONDITION_SETTING_ENTRY {
        
        private BOX_STORE_SETTING_ENTRY box_store_settingField;
        
        private LOCAL_PRINT_SETTING_ENTRY local_print_settingField;
        
        private MEMORY_FORWARD_SEND_SETTING_ENTRY send_settingField;
        
        public MEMORY_FORWARD_SEND_SETTING_ENTRY send_setting {
            get {
                return this.send_settingField;
            }
            set {
                this.send_settingField = value;
            }
        }
        
        public BOX_STORE_SETTING_ENTRY box_store_setting {
            get {
                return this.box_store_settingField;
            }
            set {
                this.box_store_settingField = value;
            }
        }
        
        public LOCAL_PRINT_SETTING_ENTRY local_print_setting {
            get {
                return this.local_print_settingField;
            }
            set {
                this.local_print_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class E_MAIL_I_FAX_ADDRESS_ENTRY {
        
        private string addressField;
        
        private SEARCH_TYPE way_of_searchingField;
        
        private bool way_of_searchingFieldSpecified;
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public SEARCH_TYPE way_of_searching {
            get {
                return this.way_of_searchingField;
            }
            set {
                this.way_of_searchingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool way_of_searchingSpecified {
            get {
                return this.way_of_searchingFieldSpecified;
            }
            set {
                this.way_of_searchingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class RECEIVE_CONDITION_SETTING_ENTRY {
        
        private E_MAIL_I_FAX_ADDRESS_ENTRY address_settingField;
        
        private PORT_TYPE circuitField;
        
        private bool circuitFieldSpecified;
        
        private int dial_in_numberField;
        
        private bool dial_in_numberFieldSpecified;
        
        private string f_codeField;
        
        private string local_phone_numberField;
        
        private SEARCH_TYPE way_of_searchingField;
        
        private bool way_of_searchingFieldSpecified;
        
        public string f_code {
            get {
                return this.f_codeField;
            }
            set {
                this.f_codeField = value;
            }
        }
        
        public string local_phone_number {
            get {
                return this.local_phone_numberField;
            }
            set {
                this.local_phone_numberField = value;
            }
        }
        
        public SEARCH_TYPE way_of_searching {
            get {
                return this.way_of_searchingField;
            }
            set {
                this.way_of_searchingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool way_of_searchingSpecified {
            get {
                return this.way_of_searchingFieldSpecified;
            }
            set {
                this.way_of_searchingFieldSpecified = value;
            }
        }
        
        public int dial_in_number {
            get {
                return this.dial_in_numberField;
            }
            set {
                this.dial_in_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dial_in_numberSpecified {
            get {
                return this.dial_in_numberFieldSpecified;
            }
            set {
                this.dial_in_numberFieldSpecified = value;
            }
        }
        
        public PORT_TYPE circuit {
            get {
                return this.circuitField;
            }
            set {
                this.circuitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool circuitSpecified {
            get {
                return this.circuitFieldSpecified;
            }
            set {
                this.circuitFieldSpecified = value;
            }
        }
        
        public E_MAIL_I_FAX_ADDRESS_ENTRY address_setting {
            get {
                return this.address_settingField;
            }
            set {
                this.address_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class INPUT_CONDITION_SETTING_ENTRY {
        
        private ON_OFF_TYPE condition_settingField;
        
        private bool condition_settingFieldSpecified;
        
        private string name_settingField;
        
        private int number_settingField;
        
        private bool number_settingFieldSpecified;
        
        private RECEIVE_CONDITION_SETTING_ENTRY receive_condition_settingField;
        
        private int searching_priority_settingField;
        
        private bool searching_priority_settingFieldSpecified;
        
        public ON_OFF_TYPE condition_setting {
            get {
                return this.condition_settingField;
            }
            set {
                this.condition_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool condition_settingSpecified {
            get {
                return this.condition_settingFieldSpecified;
            }
            set {
                this.condition_settingFieldSpecified = value;
            }
        }
        
        public int number_setting {
            get {
                return this.number_settingField;
            }
            set {
                this.number_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool number_settingSpecified {
            get {
                return this.number_settingFieldSpecified;
            }
            set {
                this.number_settingFieldSpecified = value;
            }
        }
        
        public string name_setting {
            get {
                return this.name_settingField;
            }
            set {
                this.name_settingField = value;
            }
        }
        
        public int searching_priority_setting {
            get {
                return this.searching_priority_settingField;
            }
            set {
                this.searching_priority_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searching_priority_settingSpecified {
            get {
                return this.searching_priority_settingFieldSpecified;
            }
            set {
                this.searching_priority_settingFieldSpecified = value;
            }
        }
        
        public RECEIVE_CONDITION_SETTING_ENTRY receive_condition_setting {
            get {
                return this.receive_condition_settingField;
            }
            set {
                this.receive_condition_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class TIME_CONDITION_SETTING_ENTRY {
        
        private ACTIVATING_TIME_TYPE activating_timeField;
        
        private bool activating_timeFieldSpecified;
        
        private int enable_time_endField;
        
        private bool enable_time_endFieldSpecified;
        
        private int enable_time_startField;
        
        private bool enable_time_startFieldSpecified;
        
        public ACTIVATING_TIME_TYPE activating_time {
            get {
                return this.activating_timeField;
            }
            set {
                this.activating_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activating_timeSpecified {
            get {
                return this.activating_timeFieldSpecified;
            }
            set {
                this.activating_timeFieldSpecified = value;
            }
        }
        
        public int enable_time_start {
            get {
                return this.enable_time_startField;
            }
            set {
                this.enable_time_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_time_startSpecified {
            get {
                return this.enable_time_startFieldSpecified;
            }
            set {
                this.enable_time_startFieldSpecified = value;
            }
        }
        
        public int enable_time_end {
            get {
                return this.enable_time_endField;
            }
            set {
                this.enable_time_endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_time_endSpecified {
            get {
                return this.enable_time_endFieldSpecified;
            }
            set {
                this.enable_time_endFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MEMORY_FORWARD_SETTING_ENTRY {
        
        private FILE_FORMAT_ENTRY file_settingField;
        
        private FORWARD_MODE_TYPE forward_mode_settingField;
        
        private bool forward_mode_settingFieldSpecified;
        
        private INPUT_CONDITION_SETTING_ENTRY input_condition_settingField;
        
        private OUTPUT_CONDITION_SETTING_ENTRY output_condition_settingField;
        
        private TIME_CONDITION_SETTING_ENTRY time_condition_settingField;
        
        public FORWARD_MODE_TYPE forward_mode_setting {
            get {
                return this.forward_mode_settingField;
            }
            set {
                this.forward_mode_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forward_mode_settingSpecified {
            get {
                return this.forward_mode_settingFieldSpecified;
            }
            set {
                this.forward_mode_settingFieldSpecified = value;
            }
        }
        
        public TIME_CONDITION_SETTING_ENTRY time_condition_setting {
            get {
                return this.time_condition_settingField;
            }
            set {
                this.time_condition_settingField = value;
            }
        }
        
        public INPUT_CONDITION_SETTING_ENTRY input_condition_setting {
            get {
                return this.input_condition_settingField;
            }
            set {
                this.input_condition_settingField = value;
            }
        }
        
        public OUTPUT_CONDITION_SETTING_ENTRY output_condition_setting {
            get {
                return this.output_condition_settingField;
            }
            set {
                this.output_condition_settingField = value;
            }
        }
        
        public FILE_FORMAT_ENTRY file_setting {
            get {
                return this.file_settingField;
            }
            set {
                this.file_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class RECEIVE_DOMAIN_RESTRICTION_ENTRY {
        
        private string[] domainField;
        
        private SMTP_POP3_RESTRICTION_TYPE restrictionField;
        
        public SMTP_POP3_RESTRICTION_TYPE restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domain")]
        public string[] domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class I_FAX_RECEIVE_SETTING_ENTRY {
        
        private ACCOUNT_ENTRY accountField;
        
        private RECEIVE_DOMAIN_RESTRICTION_ENTRY domain_restrictionField;
        
        private int intervalField;
        
        private bool intervalFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private string report_distinationField;
        
        private string server_nameField;
        
        private int server_timeoutField;
        
        private bool server_timeoutFieldSpecified;
        
        private int size_limitField;
        
        private bool size_limitFieldSpecified;
        
        private ON_OFF_TYPE use_apopField;
        
        private bool use_apopFieldSpecified;
        
        public int interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool intervalSpecified {
            get {
                return this.intervalFieldSpecified;
            }
            set {
                this.intervalFieldSpecified = value;
            }
        }
        
        public RECEIVE_DOMAIN_RESTRICTION_ENTRY domain_restriction {
            get {
                return this.domain_restrictionField;
            }
            set {
                this.domain_restrictionField = value;
            }
        }
        
        public string report_distination {
            get {
                return this.report_distinationField;
            }
            set {
                this.report_distinationField = value;
            }
        }
        
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        public int server_timeout {
            get {
                return this.server_timeoutField;
            }
            set {
                this.server_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool server_timeoutSpecified {
            get {
                return this.server_timeoutFieldSpecified;
            }
            set {
                this.server_timeoutFieldSpecified = value;
            }
        }
        
        public ACCOUNT_ENTRY account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        public ON_OFF_TYPE use_apop {
            get {
                return this.use_apopField;
            }
            set {
                this.use_apopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool use_apopSpecified {
            get {
                return this.use_apopFieldSpecified;
            }
            set {
                this.use_apopFieldSpecified = value;
            }
        }
        
        public int size_limit {
            get {
                return this.size_limitField;
            }
            set {
                this.size_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool size_limitSpecified {
            get {
                return this.size_limitFieldSpecified;
            }
            set {
                this.size_limitFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SEND_DOMAIN_RESTRICTION_ENTRY {
        
        private string[] domainField;
        
        private SMTP_POP3_RESTRICTION_TYPE restrictionField;
        
        public SMTP_POP3_RESTRICTION_TYPE restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domain")]
        public string[] domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ACCOUNT_TYPE_ENTRY {
        
        private SMTP_AUTHENTICATE_AS_TYPE authenticate_asField;
        
        private ACCOUNT_ENTRY otherField;
        
        public SMTP_AUTHENTICATE_AS_TYPE authenticate_as {
            get {
                return this.authenticate_asField;
            }
            set {
                this.authenticate_asField = value;
            }
        }
        
        public ACCOUNT_ENTRY other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class I_FAX_SEND_SETTING_ENTRY {
        
        private ACCOUNT_TYPE_ENTRY accountField;
        
        private SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocolField;
        
        private bool authentication_protocolFieldSpecified;
        
        private int connection_timeField;
        
        private bool connection_timeFieldSpecified;
        
        private SEND_DOMAIN_RESTRICTION_ENTRY domain_restrictionField;
        
        private int pop_before_smtp_timeoutField;
        
        private bool pop_before_smtp_timeoutFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private int restriction_sizeField;
        
        private bool restriction_sizeFieldSpecified;
        
        private string server_nameField;
        
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocol {
            get {
                return this.authentication_protocolField;
            }
            set {
                this.authentication_protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_protocolSpecified {
            get {
                return this.authentication_protocolFieldSpecified;
            }
            set {
                this.authentication_protocolFieldSpecified = value;
            }
        }
        
        public int connection_time {
            get {
                return this.connection_timeField;
            }
            set {
                this.connection_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connection_timeSpecified {
            get {
                return this.connection_timeFieldSpecified;
            }
            set {
                this.connection_timeFieldSpecified = value;
            }
        }
        
        public ACCOUNT_TYPE_ENTRY account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        public int pop_before_smtp_timeout {
            get {
                return this.pop_before_smtp_timeoutField;
            }
            set {
                this.pop_before_smtp_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pop_before_smtp_timeoutSpecified {
            get {
                return this.pop_before_smtp_timeoutFieldSpecified;
            }
            set {
                this.pop_before_smtp_timeoutFieldSpecified = value;
            }
        }
        
        public SEND_DOMAIN_RESTRICTION_ENTRY domain_restriction {
            get {
                return this.domain_restrictionField;
            }
            set {
                this.domain_restrictionField = value;
            }
        }
        
        public int restriction_size {
            get {
                return this.restriction_sizeField;
            }
            set {
                this.restriction_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restriction_sizeSpecified {
            get {
                return this.restriction_sizeFieldSpecified;
            }
            set {
                this.restriction_sizeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class I_FAX_DETAIL_ENTRY {
        
        private ON_OFF_TYPE cover_page_settingField;
        
        private bool cover_page_settingFieldSpecified;
        
        private I_FAX_RECEIVE_SETTING_ENTRY receive_settingField;
        
        private I_FAX_SEND_SETTING_ENTRY send_settingField;
        
        public I_FAX_SEND_SETTING_ENTRY send_setting {
            get {
                return this.send_settingField;
            }
            set {
                this.send_settingField = value;
            }
        }
        
        public I_FAX_RECEIVE_SETTING_ENTRY receive_setting {
            get {
                return this.receive_settingField;
            }
            set {
                this.receive_settingField = value;
            }
        }
        
        public ON_OFF_TYPE cover_page_setting {
            get {
                return this.cover_page_settingField;
            }
            set {
                this.cover_page_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_page_settingSpecified {
            get {
                return this.cover_page_settingFieldSpecified;
            }
            set {
                this.cover_page_settingFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class NIGHT_TIME_SETTING_ENTRY {
        
        private ON_OFF_TYPE activating_timeField;
        
        private int enable_time_endField;
        
        private bool enable_time_endFieldSpecified;
        
        private int enable_time_startField;
        
        private bool enable_time_startFieldSpecified;
        
        public ON_OFF_TYPE activating_time {
            get {
                return this.activating_timeField;
            }
            set {
                this.activating_timeField = value;
            }
        }
        
        public int enable_time_start {
            get {
                return this.enable_time_startField;
            }
            set {
                this.enable_time_startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_time_startSpecified {
            get {
                return this.enable_time_startFieldSpecified;
            }
            set {
                this.enable_time_startFieldSpecified = value;
            }
        }
        
        public int enable_time_end {
            get {
                return this.enable_time_endField;
            }
            set {
                this.enable_time_endField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_time_endSpecified {
            get {
                return this.enable_time_endFieldSpecified;
            }
            set {
                this.enable_time_endFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
