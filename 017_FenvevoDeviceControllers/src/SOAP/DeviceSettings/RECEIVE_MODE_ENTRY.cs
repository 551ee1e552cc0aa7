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
    public partial class RECEIVE_MODE_ENTRY {
        
        private DRD_PATTERN_TYPE drd_patternField;
        
        private bool drd_patternFieldSpecified;
        
        private AUTO_RECEIVE_MODE_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        public AUTO_RECEIVE_MODE_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        public DRD_PATTERN_TYPE drd_pattern {
            get {
                return this.drd_patternField;
            }
            set {
                this.drd_patternField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool drd_patternSpecified {
            get {
                return this.drd_patternFieldSpecified;
            }
            set {
                this.drd_patternFieldSpecified = value;
            }
        }
    }
}
