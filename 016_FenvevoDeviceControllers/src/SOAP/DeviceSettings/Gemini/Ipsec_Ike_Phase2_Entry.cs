using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class IPSEC_IKE_PHASE2_ENTRY {
        
        private IPSEC_IKE_ADVANCED_PHASE2_ENTRY advanced_ike_phase2_modeField;
        
        public IPSEC_IKE_ADVANCED_PHASE2_ENTRY advanced_ike_phase2_mode {
            get {
                return this.advanced_ike_phase2_modeField;
            }
            set {
                this.advanced_ike_phase2_modeField = value;
            }
        }
    }
}
