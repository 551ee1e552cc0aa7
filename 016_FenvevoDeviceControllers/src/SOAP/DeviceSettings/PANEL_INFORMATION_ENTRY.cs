namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PANEL_INFORMATION_ENTRY {
        private PANEL_LOCK_TYPE lock_statusField;

        private string[] messageField;

        /// <remarks/>
        public PANEL_LOCK_TYPE lock_status {
            get {
                return this.lock_statusField;
            }
            set {
                this.lock_statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("message")]
        public string[] message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
