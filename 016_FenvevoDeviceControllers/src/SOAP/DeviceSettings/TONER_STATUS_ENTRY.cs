namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TONER_STATUS_ENTRY {
        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("exist", typeof(TONER_EXIST_TYPE))]
        [System.Xml.Serialization.XmlElementAttribute("level", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("waste_toner_status", typeof(WASTE_TONER_STATUS_TYPE))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
