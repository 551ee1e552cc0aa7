namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SMTP_AUTHENTICATION_PROTOCOL_TYPE_CAPABILITY_ENTRY {
        
        private SMTP_AUTHENTICATION_PROTOCOL_TYPE[] smtp_authentication_protocolField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("smtp_authentication_protocol")]
        public SMTP_AUTHENTICATION_PROTOCOL_TYPE[] smtp_authentication_protocol {
            get {
                return this.smtp_authentication_protocolField;
            }
            set {
                this.smtp_authentication_protocolField = value;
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
