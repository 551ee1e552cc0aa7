using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class BELL_SETTING_ENTRY {
        
        private int number_of_rings_normalField;
        
        private bool number_of_rings_normalFieldSpecified;
        
        private int number_of_rings_tadField;
        
        private bool number_of_rings_tadFieldSpecified;
        
        private int number_of_rings_fax_telField;
        
        private bool number_of_rings_fax_telFieldSpecified;
        
        /// <remarks/>
        public int number_of_rings_normal {
            get {
                return this.number_of_rings_normalField;
            }
            set {
                this.number_of_rings_normalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool number_of_rings_normalSpecified {
            get {
                return this.number_of_rings_normalFieldSpecified;
            }
            set {
                this.number_of_rings_normalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int number_of_rings_tad {
            get {
                return this.number_of_rings_tadField;
            }
            set {
                this.number_of_rings_tadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool number_of_rings_tadSpecified {
            get {
                return this.number_of_rings_tadFieldSpecified;
            }
            set {
                this.number_of_rings_tadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int number_of_rings_fax_tel {
            get {
                return this.number_of_rings_fax_telField;
            }
            set {
                this.number_of_rings_fax_telField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool number_of_rings_fax_telSpecified {
            get {
                return this.number_of_rings_fax_telFieldSpecified;
            }
            set {
                this.number_of_rings_fax_telFieldSpecified = value;
            }
        }
    }
}
