using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class TCPIP_GENERAL_CAPABILITY_ENTRY {
        
        private ETHER_MODE_TYPE_CAPABILITY_ENTRY ether_modeField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY host_nameField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY protocol_modeField;
        
        public ETHER_MODE_TYPE_CAPABILITY_ENTRY ether_mode {
            get {
                return this.ether_modeField;
            }
            set {
                this.ether_modeField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY host_name {
            get {
                return this.host_nameField;
            }
            set {
                this.host_nameField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }
    }
}
