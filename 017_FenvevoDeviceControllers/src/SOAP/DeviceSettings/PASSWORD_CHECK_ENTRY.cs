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
    public partial class PASSWORD_CHECK_ENTRY {
        
        private PASSWORD_CHECK_TYPE receive_checkField;
        
        private bool receive_checkFieldSpecified;
        
        private PASSWORD_CHECK_TYPE send_checkField;
        
        private bool send_checkFieldSpecified;
        
        public PASSWORD_CHECK_TYPE receive_check {
            get {
                return this.receive_checkField;
            }
            set {
                this.receive_checkField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool receive_checkSpecified {
            get {
                return this.receive_checkFieldSpecified;
            }
            set {
                this.receive_checkFieldSpecified = value;
            }
        }
        
        public PASSWORD_CHECK_TYPE send_check {
            get {
                return this.send_checkField;
            }
            set {
                this.send_checkField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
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
