namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SCANNER_COVER_INFORMATION_ENTRY {
        private SCANNER_COVER_TYPE typeField;

        private OPEN_CLOSE_STATUS_TYPE open_close_statusField;

        /// <remarks/>
        public SCANNER_COVER_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public OPEN_CLOSE_STATUS_TYPE open_close_status {
            get {
                return this.open_close_statusField;
            }
            set {
                this.open_close_statusField = value;
            }
        }
    }
}
