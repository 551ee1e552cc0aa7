using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

//
// 此源代码是由 wsdl 版本 2.0.50727.1432 自动生成的。
//


namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FAX_DETAIL_ENTRY {
        
        private RECEIVE_MODE_ENTRY auto_receive_modeField;
        
        private BELL_SETTING_ENTRY bell_settingField;
        
        private DIAL_IN_SETTING_ENTRY dial_inField;
        
        private ENCRYPT_RECEIVE_ENTRY encrypt_receiveField;
        
        private FAX_ENCRYPTION_KEY_SETTING_ENTRY[] encryption_keyField;
        
        private ON_OFF_TYPE f_netField;
        
        private bool f_netFieldSpecified;
        
        private FAX_LINE_SETTING_ENTRY fax_lineField;
        
        private string local_fax_idField;
        
        private string local_fax_nameField;
        
        private LOCAL_PHONE_NUMBER_SETTING_ENTRY local_phone_numberField;
        
        private NIGHT_TIME_SETTING_ENTRY night_timeField;
        
        private PASSWORD_CHECK_ENTRY password_checkField;
        
        private string[] permit_id_listField;
        
        private string[] permit_number_listField;
        
        private RECEIVE_PORT_TYPE receive_portField;
        
        private bool receive_portFieldSpecified;
        
        private int redial_frequencyField;
        
        private bool redial_frequencyFieldSpecified;
        
        private string[] reject_number_listField;
        
        private string remote_switch_dial_numberField;
        
        public string local_fax_name {
            get {
                return this.local_fax_nameField;
            }
            set {
                this.local_fax_nameField = value;
            }
        }
        
        public LOCAL_PHONE_NUMBER_SETTING_ENTRY local_phone_number {
            get {
                return this.local_phone_numberField;
            }
            set {
                this.local_phone_numberField = value;
            }
        }
        
        public string local_fax_id {
            get {
                return this.local_fax_idField;
            }
            set {
                this.local_fax_idField = value;
            }
        }
        
        public FAX_LINE_SETTING_ENTRY fax_line {
            get {
                return this.fax_lineField;
            }
            set {
                this.fax_lineField = value;
            }
        }
        
        public BELL_SETTING_ENTRY bell_setting {
            get {
                return this.bell_settingField;
            }
            set {
                this.bell_settingField = value;
            }
        }
        
        public string remote_switch_dial_number {
            get {
                return this.remote_switch_dial_numberField;
            }
            set {
                this.remote_switch_dial_numberField = value;
            }
        }
        
        [XmlElementAttribute("encryption_key")]
        public FAX_ENCRYPTION_KEY_SETTING_ENTRY[] encryption_key {
            get {
                return this.encryption_keyField;
            }
            set {
                this.encryption_keyField = value;
            }
        }
        
        [XmlElementAttribute("permit_number_list")]
        public string[] permit_number_list {
            get {
                return this.permit_number_listField;
            }
            set {
                this.permit_number_listField = value;
            }
        }
        
        [XmlElementAttribute("permit_id_list")]
        public string[] permit_id_list {
            get {
                return this.permit_id_listField;
            }
            set {
                this.permit_id_listField = value;
            }
        }
        
        [XmlElementAttribute("reject_number_list")]
        public string[] reject_number_list {
            get {
                return this.reject_number_listField;
            }
            set {
                this.reject_number_listField = value;
            }
        }
        
        public RECEIVE_PORT_TYPE receive_port {
            get {
                return this.receive_portField;
            }
            set {
                this.receive_portField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool receive_portSpecified {
            get {
                return this.receive_portFieldSpecified;
            }
            set {
                this.receive_portFieldSpecified = value;
            }
        }
        
        public RECEIVE_MODE_ENTRY auto_receive_mode {
            get {
                return this.auto_receive_modeField;
            }
            set {
                this.auto_receive_modeField = value;
            }
        }
        
        public PASSWORD_CHECK_ENTRY password_check {
            get {
                return this.password_checkField;
            }
            set {
                this.password_checkField = value;
            }
        }
        
        public int redial_frequency {
            get {
                return this.redial_frequencyField;
            }
            set {
                this.redial_frequencyField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool redial_frequencySpecified {
            get {
                return this.redial_frequencyFieldSpecified;
            }
            set {
                this.redial_frequencyFieldSpecified = value;
            }
        }
        
        public ENCRYPT_RECEIVE_ENTRY encrypt_receive {
            get {
                return this.encrypt_receiveField;
            }
            set {
                this.encrypt_receiveField = value;
            }
        }
        
        public DIAL_IN_SETTING_ENTRY dial_in {
            get {
                return this.dial_inField;
            }
            set {
                this.dial_inField = value;
            }
        }
        
        public ON_OFF_TYPE f_net {
            get {
                return this.f_netField;
            }
            set {
                this.f_netField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool f_netSpecified {
            get {
                return this.f_netFieldSpecified;
            }
            set {
                this.f_netFieldSpecified = value;
            }
        }
        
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
