using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class TTI_SETTING_ENTRY {
        
        private ON_OFF_TYPE ttiField;
        
        private bool ttiFieldSpecified;
        
        private TTI_POSITION_TYPE tti_positionField;
        
        private bool tti_positionFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE tti {
            get {
                return this.ttiField;
            }
            set {
                this.ttiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ttiSpecified {
            get {
                return this.ttiFieldSpecified;
            }
            set {
                this.ttiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TTI_POSITION_TYPE tti_position {
            get {
                return this.tti_positionField;
            }
            set {
                this.tti_positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
