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
    public partial class FAX_SETTING_ENTRY {
        
        private FAX_INFORMATION_SETTING_ENTRY fax_settingField;
        
        private MEMORY_FORWARD_SETTING_ENTRY memory_forward_settingField;
        
        public FAX_INFORMATION_SETTING_ENTRY fax_setting {
            get {
                return this.fax_settingField;
            }
            set {
                this.fax_settingField = value;
            }
        }
        
        public MEMORY_FORWARD_SETTING_ENTRY memory_forward_setting {
            get {
                return this.memory_forward_settingField;
            }
            set {
                this.memory_forward_settingField = value;
            }
        }
    }
}
