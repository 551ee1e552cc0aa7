using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPSEC_IKE_ADVANCED_PHASE2_ENTRY {
        
        private string protocol_modeField;
        
        private string[] hash_modeField;
        
        private string[] encryption_modeField;
        
        private int session_timeField;
        
        private bool session_timeFieldSpecified;
        
        private int session_data_sizeField;
        
        private bool session_data_sizeFieldSpecified;
        
        private string pfs_modField;
        
        private string diffie_hellman_modeField;
        
        private string lifetime_measurementField;
        
        public string protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
        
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
        
        public int session_time {
            get {
                return this.session_timeField;
            }
            set {
                this.session_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool session_timeSpecified {
            get {
                return this.session_timeFieldSpecified;
            }
            set {
                this.session_timeFieldSpecified = value;
            }
        }
        
        public int session_data_size {
            get {
                return this.session_data_sizeField;
            }
            set {
                this.session_data_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool session_data_sizeSpecified {
            get {
                return this.session_data_sizeFieldSpecified;
            }
            set {
                this.session_data_sizeFieldSpecified = value;
            }
        }
        
        public string pfs_mod {
            get {
                return this.pfs_modField;
            }
            set {
                this.pfs_modField = value;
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
        
        public string lifetime_measurement {
            get {
                return this.lifetime_measurementField;
            }
            set {
                this.lifetime_measurementField = value;
            }
        }
    }
}
