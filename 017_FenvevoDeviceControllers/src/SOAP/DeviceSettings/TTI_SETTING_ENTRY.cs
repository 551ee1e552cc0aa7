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
    public partial class TTI_SETTING_ENTRY {
        
        private TTI_POSITION_TYPE tti_positionField;
        
        private bool tti_positionFieldSpecified;
        
        private ON_OFF_TYPE ttiField;
        
        public ON_OFF_TYPE tti {
            get {
                return this.ttiField;
            }
            set {
                this.ttiField = value;
            }
        }
        
        public TTI_POSITION_TYPE tti_position {
            get {
                return this.tti_positionField;
            }
            set {
                this.tti_positionField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool tti_positionSpecified {
            get {
                return this.tti_positionFieldSpecified;
            }
            set {
                this.tti_positionFieldSpecified = value;
            }
        }
    }
}
