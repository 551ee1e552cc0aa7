namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ENERGY_CONSERVATION_INFORMATION_ENTRY {
        private ENERGY_CONSERVATION_MODE_TYPE[] supported_modeField;

        private DEEP_SLEEP_STATE_TYPE deep_sleep_stateField;

        private bool deep_sleep_stateFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supported_mode")]
        public ENERGY_CONSERVATION_MODE_TYPE[] supported_mode {
            get {
                return this.supported_modeField;
            }
            set {
                this.supported_modeField = value;
            }
        }

        /// <remarks/>
        public DEEP_SLEEP_STATE_TYPE deep_sleep_state {
            get {
                return this.deep_sleep_stateField;
            }
            set {
                this.deep_sleep_stateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deep_sleep_stateSpecified {
            get {
                return this.deep_sleep_stateFieldSpecified;
            }
            set {
                this.deep_sleep_stateFieldSpecified = value;
            }
        }
    }
}
