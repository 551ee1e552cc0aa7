namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OUTPUT_INFORMATION_ENTRY {
        private OUTPUT_BIN_INFORMATION_ENTRY[] output_bin_informationField;

        private OUTPUT_OPTION_UNIT_INFORMATION_ENTRY[] output_option_unit_informationField;

        private PUNCH_FUNCTIONALITY_STATUS_TYPE panch_functionality_statusField;

        private bool panch_functionality_statusFieldSpecified;

        private STAPLE_FUNCTIONALITY_STATUS_TYPE staple_functionality_statusField;

        private bool staple_functionality_statusFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("output_bin_information")]
        public OUTPUT_BIN_INFORMATION_ENTRY[] output_bin_information {
            get {
                return this.output_bin_informationField;
            }
            set {
                this.output_bin_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("output_option_unit_information")]
        public OUTPUT_OPTION_UNIT_INFORMATION_ENTRY[] output_option_unit_information {
            get {
                return this.output_option_unit_informationField;
            }
            set {
                this.output_option_unit_informationField = value;
            }
        }

        /// <remarks/>
        public PUNCH_FUNCTIONALITY_STATUS_TYPE panch_functionality_status {
            get {
                return this.panch_functionality_statusField;
            }
            set {
                this.panch_functionality_statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool panch_functionality_statusSpecified {
            get {
                return this.panch_functionality_statusFieldSpecified;
            }
            set {
                this.panch_functionality_statusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public STAPLE_FUNCTIONALITY_STATUS_TYPE staple_functionality_status {
            get {
                return this.staple_functionality_statusField;
            }
            set {
                this.staple_functionality_statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staple_functionality_statusSpecified {
            get {
                return this.staple_functionality_statusFieldSpecified;
            }
            set {
                this.staple_functionality_statusFieldSpecified = value;
            }
        }
    }
}
