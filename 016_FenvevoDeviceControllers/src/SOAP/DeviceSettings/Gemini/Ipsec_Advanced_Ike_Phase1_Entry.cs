using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPSEC_ADVANCED_IKE_PHASE1_ENTRY {
        
        private string[] hash_modeField;
        
        private string[] encryption_modeField;
        
        private string diffie_hellman_modeField;
        
        private int life_timeField;
        
        private bool life_timeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("hash_mode")]
        public string[] hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("encryption_mode")]
        public string[] encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }
        
        public string diffie_hellman_mode {
            get {
                return this.diffie_hellman_modeField;
            }
            set {
                this.diffie_hellman_modeField = value;
            }
        }
        
        public int life_time {
            get {
                return this.life_timeField;
            }
            set {
                this.life_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool life_timeSpecified {
            get {
                return this.life_timeFieldSpecified;
            }
            set {
                this.life_timeFieldSpecified = value;
            }
        }
    }
}
