using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ETHER_MODE_TYPE_CAPABILITY_ENTRY {
        
        private string[] ether_modeField;
        
        private string read_writeField;
        
        [System.Xml.Serialization.XmlElement("ether_mode")]
        public string[] ether_mode {
            get {
                return this.ether_modeField;
            }
            set {
                this.ether_modeField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
}
