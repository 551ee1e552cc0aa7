using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY {
        
        private ON_OFF_TYPE duplexField;
        
        private bool duplexFieldSpecified;
        
        private ON_OFF_TYPE stapleField;
        
        private bool stapleFieldSpecified;
        
        private ON_OFF_TYPE punch_wasteField;
        
        private bool punch_wasteFieldSpecified;
        
        private ON_OFF_TYPE max_stapleField;
        
        private bool max_stapleFieldSpecified;
        
        private ON_OFF_TYPE staple_punch_prohibitField;
        
        private bool staple_punch_prohibitFieldSpecified;
        
        public ON_OFF_TYPE duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplexSpecified {
            get {
                return this.duplexFieldSpecified;
            }
            set {
                this.duplexFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE staple {
            get {
                return this.stapleField;
            }
            set {
                this.stapleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stapleSpecified {
            get {
                return this.stapleFieldSpecified;
            }
            set {
                this.stapleFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE punch_waste {
            get {
                return this.punch_wasteField;
            }
            set {
                this.punch_wasteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool punch_wasteSpecified {
            get {
                return this.punch_wasteFieldSpecified;
            }
            set {
                this.punch_wasteFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE max_staple {
            get {
                return this.max_stapleField;
            }
            set {
                this.max_stapleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_stapleSpecified {
            get {
                return this.max_stapleFieldSpecified;
            }
            set {
                this.max_stapleFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE staple_punch_prohibit {
            get {
                return this.staple_punch_prohibitField;
            }
            set {
                this.staple_punch_prohibitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staple_punch_prohibitSpecified {
            get {
                return this.staple_punch_prohibitFieldSpecified;
            }
            set {
                this.staple_punch_prohibitFieldSpecified = value;
            }
        }
    }
}
