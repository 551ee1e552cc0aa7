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
    public partial class PRINT_AREA_ADJUSTMENT_ENTRY {
        
        private int landscape_adjustmentField;
        
        private int portrait_adjustmentField;
        
        public int landscape_adjustment {
            get {
                return this.landscape_adjustmentField;
            }
            set {
                this.landscape_adjustmentField = value;
            }
        }
        
        public int portrait_adjustment {
            get {
                return this.portrait_adjustmentField;
            }
            set {
                this.portrait_adjustmentField = value;
            }
        }
    }
}
