using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class COPIES_LIMIT_SETTING_ENTRY {
        
        private int copies_limitField;
        
        private bool copies_limitFieldSpecified;
        
        public int copies_limit {
            get {
                return this.copies_limitField;
            }
            set {
                this.copies_limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copies_limitSpecified {
            get {
                return this.copies_limitFieldSpecified;
            }
            set {
                this.copies_limitFieldSpecified = value;
            }
        }
    }
}
