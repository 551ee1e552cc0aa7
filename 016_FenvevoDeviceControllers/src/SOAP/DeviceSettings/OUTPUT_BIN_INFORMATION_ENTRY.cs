namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OUTPUT_BIN_INFORMATION_ENTRY {
        private OUTPUT_BIN_TYPE typeField;

        private UNIT_DISABLE_STATUS_TYPE disable_statusField;

        private bool disable_statusFieldSpecified;

        private int max_capacityField;

        private bool max_capacityFieldSpecified;

        /// <remarks/>
        public OUTPUT_BIN_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public UNIT_DISABLE_STATUS_TYPE disable_status {
            get {
                return this.disable_statusField;
            }
            set {
                this.disable_statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disable_statusSpecified {
            get {
                return this.disable_statusFieldSpecified;
            }
            set {
                this.disable_statusFieldSpecified = value;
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
