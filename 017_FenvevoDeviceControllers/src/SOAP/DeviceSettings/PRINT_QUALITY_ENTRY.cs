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
    public partial class PRINT_QUALITY_ENTRY {
        
        private ON_OFF_TYPE ecoprintField;
        
        private ON_OFF_TYPE gloss_modeField;
        
        private bool gloss_modeFieldSpecified;
        
        private ON_OFF_TYPE kirField;
        
        private bool kirFieldSpecified;
        
        private RESOLUTION_TYPE resolutionField;
        
        private TONE_TYPE toneField;
        
        public TONE_TYPE tone {
            get {
                return this.toneField;
            }
            set {
                this.toneField = value;
            }
        }
        
        public ON_OFF_TYPE kir {
            get {
                return this.kirField;
            }
            set {
                this.kirField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool kirSpecified {
            get {
                return this.kirFieldSpecified;
            }
            set {
                this.kirFieldSpecified = value;
            }
        }
        
        public RESOLUTION_TYPE resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        public ON_OFF_TYPE gloss_mode {
            get {
                return this.gloss_modeField;
            }
            set {
                this.gloss_modeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool gloss_modeSpecified {
            get {
                return this.gloss_modeFieldSpecified;
            }
            set {
                this.gloss_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE ecoprint {
            get {
                return this.ecoprintField;
            }
            set {
                this.ecoprintField = value;
            }
        }
    }
}
