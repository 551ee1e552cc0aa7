namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WIRELESS_LAN_INFORMATION_ENTRY {
        private ON_OFF_TYPE wireless_lan_modeField;

        private WIRELESS_LAN_CONDITIONS_ENTRY wireless_lan_conditionsField;

        /// <remarks/>
        public ON_OFF_TYPE wireless_lan_mode {
            get {
                return this.wireless_lan_modeField;
            }
            set {
                this.wireless_lan_modeField = value;
            }
        }

        /// <remarks/>
        public WIRELESS_LAN_CONDITIONS_ENTRY wireless_lan_conditions {
            get {
                return this.wireless_lan_conditionsField;
            }
            set {
                this.wireless_lan_conditionsField = value;
            }
        }
    }
}
