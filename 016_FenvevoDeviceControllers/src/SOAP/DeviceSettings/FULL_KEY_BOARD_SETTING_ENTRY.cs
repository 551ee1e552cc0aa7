using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FULL_KEY_BOARD_SETTING_ENTRY {
        
        private FULL_KEY_BOARD_SETTING_TYPE full_key_boardField;
        
        private bool full_key_boardFieldSpecified;
        
        public FULL_KEY_BOARD_SETTING_TYPE full_key_board {
            get {
                return this.full_key_boardField;
            }
            set {
                this.full_key_boardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_key_boardSpecified {
            get {
                return this.full_key_boardFieldSpecified;
            }
            set {
                this.full_key_boardFieldSpecified = value;
            }
        }
    }
}
