namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CONSTITUTION_INFORMATION_ENTRY {
        private INPUT_INFORMATION_ENTRY[] input_informationField;

        private OUTPUT_INFORMATION_ENTRY output_informationField;

        private TONER_INFORMATION_ENTRY[] toner_informationField;

        private TIME_INFORMATION_ENTRY time_informationField;

        private SCANNER_INFORMATION_ENTRY[] scanner_informationField;

        private PRINTER_INFORMATION_ENTRY printer_informationField;

        private COVER_INFORMATION_ENTRY cover_informationField;

        private PANEL_INFORMATION_ENTRY panel_informationField;

        private MEMORY_DEVICE_INFORMATION_ENTRY[] memory_device_informationField;

        private USB_DEVICE_TYPE[] usb_device_informationField;

        private ENERGY_CONSERVATION_INFORMATION_ENTRY energy_conservation_informationField;

        private OPTION_NETWORK_INTERFACE_TYPE[] option_network_interface_informationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("input_information")]
        public INPUT_INFORMATION_ENTRY[] input_information {
            get {
                return this.input_informationField;
            }
            set {
                this.input_informationField = value;
            }
        }

        /// <remarks/>
        public OUTPUT_INFORMATION_ENTRY output_information {
            get {
                return this.output_informationField;
            }
            set {
                this.output_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("toner_information")]
        public TONER_INFORMATION_ENTRY[] toner_information {
            get {
                return this.toner_informationField;
            }
            set {
                this.toner_informationField = value;
            }
        }

        /// <remarks/>
        public TIME_INFORMATION_ENTRY time_information {
            get {
                return this.time_informationField;
            }
            set {
                this.time_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scanner_information")]
        public SCANNER_INFORMATION_ENTRY[] scanner_information {
            get {
                return this.scanner_informationField;
            }
            set {
                this.scanner_informationField = value;
            }
        }

        /// <remarks/>
        public PRINTER_INFORMATION_ENTRY printer_information {
            get {
                return this.printer_informationField;
            }
            set {
                this.printer_informationField = value;
            }
        }

        /// <remarks/>
        public COVER_INFORMATION_ENTRY cover_information {
            get {
                return this.cover_informationField;
            }
            set {
                this.cover_informationField = value;
            }
        }

        /// <remarks/>
        public PANEL_INFORMATION_ENTRY panel_information {
            get {
                return this.panel_informationField;
            }
            set {
                this.panel_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("memory_device_information")]
        public MEMORY_DEVICE_INFORMATION_ENTRY[] memory_device_information {
            get {
                return this.memory_device_informationField;
            }
            set {
                this.memory_device_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("usb_device_information")]
        public USB_DEVICE_TYPE[] usb_device_information {
            get {
                return this.usb_device_informationField;
            }
            set {
                this.usb_device_informationField = value;
            }
        }

        /// <remarks/>
        public ENERGY_CONSERVATION_INFORMATION_ENTRY energy_conservation_information {
            get {
                return this.energy_conservation_informationField;
            }
            set {
                this.energy_conservation_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("option_network_interface_information")]
        public OPTION_NETWORK_INTERFACE_TYPE[] option_network_interface_information {
            get {
                return this.option_network_interface_informationField;
            }
            set {
                this.option_network_interface_informationField = value;
            }
        }
    }
}
