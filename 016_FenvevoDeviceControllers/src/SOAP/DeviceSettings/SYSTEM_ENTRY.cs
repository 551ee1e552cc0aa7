namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class SYSTEM_ENTRY {
        
        private int form_feed_timeoutField;
        
        private bool form_feed_timeoutFieldSpecified;
        
        private PRINT_AREA_ADJUSTMENT_ENTRY print_area_adjustmentField;
        
        /// <remarks/>
        public int form_feed_timeout {
            get {
                return this.form_feed_timeoutField;
            }
            set {
                this.form_feed_timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool form_feed_timeoutSpecified {
            get {
                return this.form_feed_timeoutFieldSpecified;
            }
            set {
                this.form_feed_timeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PRINT_AREA_ADJUSTMENT_ENTRY print_area_adjustment {
            get {
                return this.print_area_adjustmentField;
            }
            set {
                this.print_area_adjustmentField = value;
            }
        }
    }
}
