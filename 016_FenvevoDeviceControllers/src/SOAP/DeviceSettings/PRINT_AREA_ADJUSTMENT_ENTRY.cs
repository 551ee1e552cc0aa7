namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class PRINT_AREA_ADJUSTMENT_ENTRY {
        
        private int landscape_adjustmentField;
        
        private bool landscape_adjustmentFieldSpecified;
        
        private int portrait_adjustmentField;
        
        private bool portrait_adjustmentFieldSpecified;
        
        /// <remarks/>
        public int landscape_adjustment {
            get {
                return this.landscape_adjustmentField;
            }
            set {
                this.landscape_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool landscape_adjustmentSpecified {
            get {
                return this.landscape_adjustmentFieldSpecified;
            }
            set {
                this.landscape_adjustmentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int portrait_adjustment {
            get {
                return this.portrait_adjustmentField;
            }
            set {
                this.portrait_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portrait_adjustmentSpecified {
            get {
                return this.portrait_adjustmentFieldSpecified;
            }
            set {
                this.portrait_adjustmentFieldSpecified = value;
            }
        }
    }
}
