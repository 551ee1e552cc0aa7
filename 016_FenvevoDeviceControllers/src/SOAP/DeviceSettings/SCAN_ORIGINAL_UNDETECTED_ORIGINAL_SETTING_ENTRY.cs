namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SCAN_ORIGINAL_UNDETECTED_ORIGINAL_SETTING_ENTRY {
        
        private ON_OFF_TYPE size_confirmationField;
        
        private bool size_confirmationFieldSpecified;
        
        private ORIGINAL_SIZE_TYPE sizeField;
        
        private bool sizeFieldSpecified;
        
        public ON_OFF_TYPE size_confirmation {
            get {
                return this.size_confirmationField;
            }
            set {
                this.size_confirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool size_confirmationSpecified {
            get {
                return this.size_confirmationFieldSpecified;
            }
            set {
                this.size_confirmationFieldSpecified = value;
            }
        }
        
        public ORIGINAL_SIZE_TYPE size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
    }
}
