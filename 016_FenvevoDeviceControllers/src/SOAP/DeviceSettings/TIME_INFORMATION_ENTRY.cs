namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TIME_INFORMATION_ENTRY {
        private DATE_TIME_ENTRY timeField;

        /// <remarks/>
        public DATE_TIME_ENTRY time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }
}
