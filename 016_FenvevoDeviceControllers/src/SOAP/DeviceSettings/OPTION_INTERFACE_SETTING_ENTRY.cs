using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class OPTION_INTERFACE_SETTING_ENTRY {
        
        private ON_OFF_TYPE slot_1Field;
        
        private bool slot_1FieldSpecified;
        
        private ON_OFF_TYPE slot_2Field;
        
        private bool slot_2FieldSpecified;
        
        public ON_OFF_TYPE slot_1 {
            get {
                return this.slot_1Field;
            }
            set {
                this.slot_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slot_1Specified {
            get {
                return this.slot_1FieldSpecified;
            }
            set {
                this.slot_1FieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE slot_2 {
            get {
                return this.slot_2Field;
            }
            set {
                this.slot_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slot_2Specified {
            get {
                return this.slot_2FieldSpecified;
            }
            set {
                this.slot_2FieldSpecified = value;
            }
        }
    }
}
