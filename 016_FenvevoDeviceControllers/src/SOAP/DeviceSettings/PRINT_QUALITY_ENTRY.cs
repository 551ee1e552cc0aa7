namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class PRINT_QUALITY_ENTRY {
        
        private TONE_TYPE toneField;
        
        private bool toneFieldSpecified;
        
        private ON_OFF_TYPE kirField;
        
        private bool kirFieldSpecified;
        
        private PRINTER_RESOLUTION_TYPE resolutionField;
        
        private bool resolutionFieldSpecified;
        
        private ON_OFF_TYPE gloss_modeField;
        
        private bool gloss_modeFieldSpecified;
        
        private ON_OFF_TYPE ecoprintField;
        
        private bool ecoprintFieldSpecified;
        
        /// <remarks/>
        public TONE_TYPE tone {
            get {
                return this.toneField;
            }
            set {
                this.toneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneSpecified {
            get {
                return this.toneFieldSpecified;
            }
            set {
                this.toneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE kir {
            get {
                return this.kirField;
            }
            set {
                this.kirField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kirSpecified {
            get {
                return this.kirFieldSpecified;
            }
            set {
                this.kirFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PRINTER_RESOLUTION_TYPE resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolutionSpecified {
            get {
                return this.resolutionFieldSpecified;
            }
            set {
                this.resolutionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE gloss_mode {
            get {
                return this.gloss_modeField;
            }
            set {
                this.gloss_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gloss_modeSpecified {
            get {
                return this.gloss_modeFieldSpecified;
            }
            set {
                this.gloss_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE ecoprint {
            get {
                return this.ecoprintField;
            }
            set {
                this.ecoprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ecoprintSpecified {
            get {
                return this.ecoprintFieldSpecified;
            }
            set {
                this.ecoprintFieldSpecified = value;
            }
        }
    }
}
