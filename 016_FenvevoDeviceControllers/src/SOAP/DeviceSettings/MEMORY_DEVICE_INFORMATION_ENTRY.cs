namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MEMORY_DEVICE_INFORMATION_ENTRY {
        private MEMORY_DEVICE_TYPE typeField;

        private int max_sizeField;

        private int used_sizeField;

        private MEMORY_DEVICE_UNIT_TYPE unitField;

        private ON_OFF_TYPE write_protectField;

        /// <remarks/>
        public MEMORY_DEVICE_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public int max_size {
            get {
                return this.max_sizeField;
            }
            set {
                this.max_sizeField = value;
            }
        }

        /// <remarks/>
        public int used_size {
            get {
                return this.used_sizeField;
            }
            set {
                this.used_sizeField = value;
            }
        }

        /// <remarks/>
        public MEMORY_DEVICE_UNIT_TYPE unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE write_protect {
            get {
                return this.write_protectField;
            }
            set {
                this.write_protectField = value;
            }
        }
    }
}
