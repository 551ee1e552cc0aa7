namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TONER_INFORMATION_ENTRY {
        private TONER_TYPE typeField;

        private string nameField;

        private TONER_STATUS_ENTRY statusField;

        private int max_capacityField;

        private bool max_capacityFieldSpecified;

        /// <remarks/>
        public TONER_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public TONER_STATUS_ENTRY status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public int max_capacity {
            get {
                return this.max_capacityField;
            }
            set {
                this.max_capacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_capacitySpecified {
            get {
                return this.max_capacityFieldSpecified;
            }
            set {
                this.max_capacityFieldSpecified = value;
            }
        }
    }
}
