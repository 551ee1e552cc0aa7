namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SMTP_AUTHENTICATE_AS_TYPE_CAPABILITY_ENTRY {
        
        private SMTP_AUTHENTICATE_AS_TYPE[] smtp_authenticate_asField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("smtp_authenticate_as")]
        public SMTP_AUTHENTICATE_AS_TYPE[] smtp_authenticate_as {
            get {
                return this.smtp_authenticate_asField;
            }
            set {
                this.smtp_authenticate_asField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
}
