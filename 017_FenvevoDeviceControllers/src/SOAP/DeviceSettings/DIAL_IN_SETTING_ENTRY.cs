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
    public partial class DIAL_IN_SETTING_ENTRY {
        
        private string dial_in_numberField;
        
        private ON_OFF_TYPE dial_inField;
        
        public ON_OFF_TYPE dial_in {
            get {
                return this.dial_inField;
            }
            set {
                this.dial_inField = value;
            }
        }
        
        public string dial_in_number {
            get {
                return this.dial_in_numberField;
            }
            set {
                this.dial_in_numberField = value;
            }
        }
    }
}
