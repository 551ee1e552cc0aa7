namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class COVER_INFORMATION_ENTRY {
        private MAIN_COVER_INFORMATION_ENTRY[] main_cover_informationField;

        private FINISHER_COVER_INFORMATION_ENTRY[] finisher_cover_informationField;

        private SCANNER_COVER_INFORMATION_ENTRY[] scanner_cover_informationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("main_cover_information")]
        public MAIN_COVER_INFORMATION_ENTRY[] main_cover_information {
            get {
                return this.main_cover_informationField;
            }
            set {
                this.main_cover_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("finisher_cover_information")]
        public FINISHER_COVER_INFORMATION_ENTRY[] finisher_cover_information {
            get {
                return this.finisher_cover_informationField;
            }
            set {
                this.finisher_cover_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scanner_cover_information")]
        public SCANNER_COVER_INFORMATION_ENTRY[] scanner_cover_information {
            get {
                return this.scanner_cover_informationField;
            }
            set {
                this.scanner_cover_informationField = value;
            }
        }
    }
}
