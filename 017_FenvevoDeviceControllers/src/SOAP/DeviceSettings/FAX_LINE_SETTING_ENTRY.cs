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
    public partial class FAX_LINE_SETTING_ENTRY {
        
        private FAX_LINE_TYPE port_1Field;
        
        private bool port_1FieldSpecified;
        
        private FAX_LINE_TYPE port_2Field;
        
        private bool port_2FieldSpecified;
        
        public FAX_LINE_TYPE port_1 {
            get {
                return this.port_1Field;
            }
            set {
                this.port_1Field = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool port_1Specified {
            get {
                return this.port_1FieldSpecified;
            }
            set {
                this.port_1FieldSpecified = value;
            }
        }
        
        public FAX_LINE_TYPE port_2 {
            get {
                return this.port_2Field;
            }
            set {
                this.port_2Field = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool port_2Specified {
            get {
                return this.port_2FieldSpecified;
            }
            set {
                this.port_2FieldSpecified = value;
            }
        }
    }
}
