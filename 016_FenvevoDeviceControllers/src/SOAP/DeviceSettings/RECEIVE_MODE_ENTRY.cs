using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class RECEIVE_MODE_ENTRY {
        
        private AUTO_RECEIVE_MODE_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private DRD_PATTERN_TYPE drd_patternField;
        
        private bool drd_patternFieldSpecified;
        
        /// <remarks/>
        public AUTO_RECEIVE_MODE_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DRD_PATTERN_TYPE drd_pattern {
            get {
                return this.drd_patternField;
            }
            set {
                this.drd_patternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
