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
    [XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class LOCAL_PHONE_NUMBER_SETTING_ENTRY {
        
        private string port_1_phone_numberField;
        
        private string port_2_phone_numberField;
        
        public string port_1_phone_number {
            get {
                return this.port_1_phone_numberField;
            }
            set {
                this.port_1_phone_numberField = value;
            }
        }
        
        public string port_2_phone_number {
            get {
                return this.port_2_phone_numberField;
            }
            set {
                this.port_2_phone_numberField = value;
            }
        }
    }
}
