using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPSEC_IKE_PHASE1_ENTRY {
        
        private string ike_phase1_modeField;
        
        private IPSEC_ADVANCED_IKE_PHASE1_ENTRY advanced_ike_phase1_modeField;
        
        public string ike_phase1_mode {
            get {
                return this.ike_phase1_modeField;
            }
            set {
                this.ike_phase1_modeField = value;
            }
        }
        
        public IPSEC_ADVANCED_IKE_PHASE1_ENTRY advanced_ike_phase1_mode {
            get {
                return this.advanced_ike_phase1_modeField;
            }
            set {
                this.advanced_ike_phase1_modeField = value;
            }
        }
    }
}
