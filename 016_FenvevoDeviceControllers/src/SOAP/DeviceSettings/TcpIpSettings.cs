#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class RECEIVE_DOMAIN_RESTRICTION_ENTRY {
        
        private SMTP_POP3_RESTRICTION_TYPE restrictionField;
        
        private bool restrictionFieldSpecified;
        
        private string[] domainField;
        
        /// <remarks/>
        public SMTP_POP3_RESTRICTION_TYPE restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictionSpecified {
            get {
                return this.restrictionFieldSpecified;
            }
            set {
                this.restrictionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class I_FAX_RECEIVE_SETTING_ENTRY {
        
        private int intervalField;
        
        private bool intervalFieldSpecified;
        
        private RECEIVE_DOMAIN_RESTRICTION_ENTRY domain_restrictionField;
        
        private string report_distinationField;
        
        private string server_nameField;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private int server_timeoutField;
        
        private bool server_timeoutFieldSpecified;
        
        private ACCOUNT_ENTRY accountField;
        
        private ON_OFF_TYPE use_apopField;
        
        private bool use_apopFieldSpecified;
        
        private int size_limitField;
        
        private bool size_limitFieldSpecified;
        
        /// <remarks/>
        public int interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool intervalSpecified {
            get {
                return this.intervalFieldSpecified;
            }
            set {
                this.intervalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public RECEIVE_DOMAIN_RESTRICTION_ENTRY domain_restriction {
            get {
                return this.domain_restrictionField;
            }
            set {
                this.domain_restrictionField = value;
            }
        }
        
        /// <remarks/>
        public string report_distination {
            get {
                return this.report_distinationField;
            }
            set {
                this.report_distinationField = value;
            }
        }
        
        /// <remarks/>
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        /// <remarks/>
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int server_timeout {
            get {
                return this.server_timeoutField;
            }
            set {
                this.server_timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool server_timeoutSpecified {
            get {
                return this.server_timeoutFieldSpecified;
            }
            set {
                this.server_timeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNT_ENTRY account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE use_apop {
            get {
                return this.use_apopField;
            }
            set {
                this.use_apopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool use_apopSpecified {
            get {
                return this.use_apopFieldSpecified;
            }
            set {
                this.use_apopFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int size_limit {
            get {
                return this.size_limitField;
            }
            set {
                this.size_limitField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class ACCOUNT_ENTRY {
        
        private string login_user_nameField;
        
        private string login_passwordField;
        
        /// <remarks/>
        public string login_user_name {
            get {
                return this.login_user_nameField;
            }
            set {
                this.login_user_nameField = value;
            }
        }
        
        /// <remarks/>
        public string login_password {
            get {
                return this.login_passwordField;
            }
            set {
                this.login_passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class SEND_DOMAIN_RESTRICTION_ENTRY {
        
        private SMTP_POP3_RESTRICTION_TYPE restrictionField;
        
        private bool restrictionFieldSpecified;
        
        private string[] domainField;
        
        /// <remarks/>
        public SMTP_POP3_RESTRICTION_TYPE restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictionSpecified {
            get {
                return this.restrictionFieldSpecified;
            }
            set {
                this.restrictionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class ACCOUNT_TYPE_ENTRY {
        
        private SMTP_AUTHENTICATE_AS_TYPE authenticate_asField;
        
        private bool authenticate_asFieldSpecified;
        
        private ACCOUNT_ENTRY otherField;
        
        /// <remarks/>
        public SMTP_AUTHENTICATE_AS_TYPE authenticate_as {
            get {
                return this.authenticate_asField;
            }
            set {
                this.authenticate_asField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticate_asSpecified {
            get {
                return this.authenticate_asFieldSpecified;
            }
            set {
                this.authenticate_asFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNT_ENTRY other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class I_FAX_SEND_SETTING_ENTRY {
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private string server_nameField;
        
        private SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocolField;
        
        private bool authentication_protocolFieldSpecified;
        
        private int connection_timeField;
        
        private bool connection_timeFieldSpecified;
        
        private ACCOUNT_TYPE_ENTRY accountField;
        
        private int pop_before_smtp_timeoutField;
        
        private bool pop_before_smtp_timeoutFieldSpecified;
        
        private SEND_DOMAIN_RESTRICTION_ENTRY domain_restrictionField;
        
        private int restriction_sizeField;
        
        private bool restriction_sizeFieldSpecified;
        
        /// <remarks/>
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        /// <remarks/>
        public SMTP_AUTHENTICATION_PROTOCOL_TYPE authentication_protocol {
            get {
                return this.authentication_protocolField;
            }
            set {
                this.authentication_protocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_protocolSpecified {
            get {
                return this.authentication_protocolFieldSpecified;
            }
            set {
                this.authentication_protocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int connection_time {
            get {
                return this.connection_timeField;
            }
            set {
                this.connection_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connection_timeSpecified {
            get {
                return this.connection_timeFieldSpecified;
            }
            set {
                this.connection_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNT_TYPE_ENTRY account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        public int pop_before_smtp_timeout {
            get {
                return this.pop_before_smtp_timeoutField;
            }
            set {
                this.pop_before_smtp_timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pop_before_smtp_timeoutSpecified {
            get {
                return this.pop_before_smtp_timeoutFieldSpecified;
            }
            set {
                this.pop_before_smtp_timeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SEND_DOMAIN_RESTRICTION_ENTRY domain_restriction {
            get {
                return this.domain_restrictionField;
            }
            set {
                this.domain_restrictionField = value;
            }
        }
        
        /// <remarks/>
        public int restriction_size {
            get {
                return this.restriction_sizeField;
            }
            set {
                this.restriction_sizeField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class I_FAX_DETAIL_ENTRY {
        
        private I_FAX_SEND_SETTING_ENTRY send_settingField;
        
        private I_FAX_RECEIVE_SETTING_ENTRY receive_settingField;
        
        private ON_OFF_TYPE cover_page_settingField;
        
        private bool cover_page_settingFieldSpecified;
        
        /// <remarks/>
        public I_FAX_SEND_SETTING_ENTRY send_setting {
            get {
                return this.send_settingField;
            }
            set {
                this.send_settingField = value;
            }
        }
        
        /// <remarks/>
        public I_FAX_RECEIVE_SETTING_ENTRY receive_setting {
            get {
                return this.receive_settingField;
            }
            set {
                this.receive_settingField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE cover_page_setting {
            get {
                return this.cover_page_settingField;
            }
            set {
                this.cover_page_settingField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class NIGHT_TIME_SETTING_ENTRY {
        
        private ON_OFF_TYPE activating_timeField;
        
        private bool activating_timeFieldSpecified;
        
        private string enable_time_startField;
        
        private bool enable_time_startFieldSpecified;
        
        private string enable_time_endField;
        
        private bool enable_time_endFieldSpecified;
        
        private string unlock_codeField;
        
        /// <remarks/>
        public ON_OFF_TYPE activating_time {
            get {
                return this.activating_timeField;
            }
            set {
                this.activating_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activating_timeSpecified {
            get {
                return this.activating_timeFieldSpecified;
            }
            set {
                this.activating_timeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string enable_time_start {
            get {
                return this.enable_time_startField;
            }
            set {
                this.enable_time_startField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_time_startSpecified {
            get {
                return this.enable_time_startFieldSpecified;
            }
            set {
                this.enable_time_startFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string enable_time_end {
            get {
                return this.enable_time_endField;
            }
            set {
                this.enable_time_endField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_time_endSpecified {
            get {
                return this.enable_time_endFieldSpecified;
            }
            set {
                this.enable_time_endFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string unlock_code {
            get {
                return this.unlock_codeField;
            }
            set {
                this.unlock_codeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class DIAL_IN_SETTING_ENTRY {
        
        private ON_OFF_TYPE dial_inField;
        
        private bool dial_inFieldSpecified;
        
        private string dial_in_numberField;
        
        /// <remarks/>
        public ON_OFF_TYPE dial_in {
            get {
                return this.dial_inField;
            }
            set {
                this.dial_inField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dial_inSpecified {
            get {
                return this.dial_inFieldSpecified;
            }
            set {
                this.dial_inFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string dial_in_number {
            get {
                return this.dial_in_numberField;
            }
            set {
                this.dial_in_numberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class ENCRYPT_RECEIVE_ENTRY {
        
        private ON_OFF_TYPE receive_typeField;
        
        private bool receive_typeFieldSpecified;
        
        private int rangeField;
        
        private bool rangeFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE receive_type {
            get {
                return this.receive_typeField;
            }
            set {
                this.receive_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_typeSpecified {
            get {
                return this.receive_typeFieldSpecified;
            }
            set {
                this.receive_typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rangeSpecified {
            get {
                return this.rangeFieldSpecified;
            }
            set {
                this.rangeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public partial class PASSWORD_CHECK_ENTRY {
        
        private PASSWORD_CHECK_TYPE receive_checkField;
        
        private bool receive_checkFieldSpecified;
        
        private PASSWORD_CHECK_TYPE send_checkField;
        
        private bool send_checkFieldSpecified;
        
        /// <remarks/>
        public PASSWORD_CHECK_TYPE receive_check {
            get {
                return this.receive_checkField;
            }
            set {
                this.receive_checkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_checkSpecified {
            get {
                return this.receive_checkFieldSpecified;
            }
            set {
                this.receive_checkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PASSWORD_CHECK_TYPE send_check {
            get {
                return this.send_checkField;
            }
            set {
                this.send_checkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_checkSpecified {
            get {
                return this.send_checkFieldSpecified;
            }
            set {
                this.send_checkFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore 1591
