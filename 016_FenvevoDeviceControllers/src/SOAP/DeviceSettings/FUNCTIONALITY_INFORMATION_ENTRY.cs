namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FUNCTIONALITY_INFORMATION_ENTRY {
        private EMULATION_INFORMATION_ENTRY[] emulation_informationField;

        private OPTION_KIT_INFORMATION_ENTRY[] option_kit_informationField;

        private HYPAS_APPLICATION_INFORMATION_ENTRY[] hypas_application_informationField;

        private FIERY_OPTION_INFORMATION_ENTRY fiery_option_informationField;

        private POLICY_MANAGER_FUNCTION_TYPE[] policy_manager_informationField;

        private string hypas_embedded_api_versionField;

        private MOBILE_APPLICATION_INFORMATION_ENTRY[] mobile_application_informationField;

        private DOCUMENT_BOX_INFORMATION_ENTRY[] document_box_informationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("emulation_information")]
        public EMULATION_INFORMATION_ENTRY[] emulation_information {
            get {
                return this.emulation_informationField;
            }
            set {
                this.emulation_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("option_kit_information")]
        public OPTION_KIT_INFORMATION_ENTRY[] option_kit_information {
            get {
                return this.option_kit_informationField;
            }
            set {
                this.option_kit_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hypas_application_information")]
        public HYPAS_APPLICATION_INFORMATION_ENTRY[] hypas_application_information {
            get {
                return this.hypas_application_informationField;
            }
            set {
                this.hypas_application_informationField = value;
            }
        }

        /// <remarks/>
        public FIERY_OPTION_INFORMATION_ENTRY fiery_option_information {
            get {
                return this.fiery_option_informationField;
            }
            set {
                this.fiery_option_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("supported_function", IsNullable=false)]
        public POLICY_MANAGER_FUNCTION_TYPE[] policy_manager_information {
            get {
                return this.policy_manager_informationField;
            }
            set {
                this.policy_manager_informationField = value;
            }
        }

        /// <remarks/>
        public string hypas_embedded_api_version {
            get {
                return this.hypas_embedded_api_versionField;
            }
            set {
                this.hypas_embedded_api_versionField = value;
            }
        }

        /// <remarks/>
        public MOBILE_APPLICATION_INFORMATION_ENTRY[] mobile_application_information {
            get {
                return this.mobile_application_informationField;
            }
            set {
                this.mobile_application_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document_box_information")]
        public DOCUMENT_BOX_INFORMATION_ENTRY[] document_box_information {
            get {
                return this.document_box_informationField;
            }
            set {
                this.document_box_informationField = value;
            }
        }
    }
}
