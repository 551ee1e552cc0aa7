using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FAX_DETAIL_ENTRY {
        
        private string local_fax_nameField;
        
        private LOCAL_PHONE_NUMBER_SETTING_ENTRY local_phone_numberField;
        
        private string local_fax_idField;
        
        private FAX_LINE_SETTING_ENTRY fax_lineField;
        
        private BELL_SETTING_ENTRY bell_settingField;
        
        private string remote_switch_dial_numberField;
        
        private FAX_ENCRYPTION_KEY_SETTING_ENTRY[] encryption_keyField;
        
        private string[] permit_number_listField;
        
        private string[] permit_id_listField;
        
        private string[] reject_number_listField;
        
        private RECEIVE_PORT_TYPE receive_portField;
        
        private bool receive_portFieldSpecified;
        
        private RECEIVE_MODE_ENTRY auto_receive_modeField;
        
        private PASSWORD_CHECK_ENTRY password_checkField;
        
        private int redial_frequencyField;
        
        private bool redial_frequencyFieldSpecified;
        
        private ENCRYPT_RECEIVE_ENTRY encrypt_receiveField;
        
        private DIAL_IN_SETTING_ENTRY dial_inField;
        
        private ON_OFF_TYPE f_netField;
        
        private bool f_netFieldSpecified;

        private NIGHT_TIME_SETTING_ENTRY night_timeField;
        
        /// <remarks/>
        public string local_fax_name {
            get {
                return this.local_fax_nameField;
            }
            set {
                this.local_fax_nameField = value;
            }
        }
        
        /// <remarks/>
        public LOCAL_PHONE_NUMBER_SETTING_ENTRY local_phone_number {
            get {
                return this.local_phone_numberField;
            }
            set {
                this.local_phone_numberField = value;
            }
        }
        
        /// <remarks/>
        public string local_fax_id {
            get {
                return this.local_fax_idField;
            }
            set {
                this.local_fax_idField = value;
            }
        }
        
        /// <remarks/>
        public FAX_LINE_SETTING_ENTRY fax_line {
            get {
                return this.fax_lineField;
            }
            set {
                this.fax_lineField = value;
            }
        }
        
        /// <remarks/>
        public BELL_SETTING_ENTRY bell_setting {
            get {
                return this.bell_settingField;
            }
            set {
                this.bell_settingField = value;
            }
        }
        
        /// <remarks/>
        public string remote_switch_dial_number {
            get {
                return this.remote_switch_dial_numberField;
            }
            set {
                this.remote_switch_dial_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("encryption_key")]
        public FAX_ENCRYPTION_KEY_SETTING_ENTRY[] encryption_key {
            get {
                return this.encryption_keyField;
            }
            set {
                this.encryption_keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("permit_number_list")]
        public string[] permit_number_list {
            get {
                return this.permit_number_listField;
            }
            set {
                this.permit_number_listField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("permit_id_list")]
        public string[] permit_id_list {
            get {
                return this.permit_id_listField;
            }
            set {
                this.permit_id_listField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reject_number_list")]
        public string[] reject_number_list {
            get {
                return this.reject_number_listField;
            }
            set {
                this.reject_number_listField = value;
            }
        }
        
        /// <remarks/>
        public RECEIVE_PORT_TYPE receive_port {
            get {
                return this.receive_portField;
            }
            set {
                this.receive_portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receive_portSpecified {
            get {
                return this.receive_portFieldSpecified;
            }
            set {
                this.receive_portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public RECEIVE_MODE_ENTRY auto_receive_mode {
            get {
                return this.auto_receive_modeField;
            }
            set {
                this.auto_receive_modeField = value;
            }
        }
        
        /// <remarks/>
        public PASSWORD_CHECK_ENTRY password_check {
            get {
                return this.password_checkField;
            }
            set {
                this.password_checkField = value;
            }
        }
        
        /// <remarks/>
        public int redial_frequency {
            get {
                return this.redial_frequencyField;
            }
            set {
                this.redial_frequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redial_frequencySpecified {
            get {
                return this.redial_frequencyFieldSpecified;
            }
            set {
                this.redial_frequencyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ENCRYPT_RECEIVE_ENTRY encrypt_receive {
            get {
                return this.encrypt_receiveField;
            }
            set {
                this.encrypt_receiveField = value;
            }
        }
        
        /// <remarks/>
        public DIAL_IN_SETTING_ENTRY dial_in {
            get {
                return this.dial_inField;
            }
            set {
                this.dial_inField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE f_net {
            get {
                return this.f_netField;
            }
            set {
                this.f_netField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool f_netSpecified {
            get {
                return this.f_netFieldSpecified;
            }
            set {
                this.f_netFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public NIGHT_TIME_SETTING_ENTRY night_time {
            get {
                return this.night_timeField;
            }
            set {
                this.night_timeField = value;
            }
        }
    }
}
