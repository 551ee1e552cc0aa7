namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class INPUT_INFORMATION_ENTRY {
        private string nameField;

        private string absolute_nameField;

        private MEDIA_SIZE_TYPE media_sizeField;

        private CUSTOM_MEDIA_SIZE_ENTRY custom_media_sizeField;

        private MEDIA_TYPE media_typeField;

        private int max_capacityField;

        private bool max_capacityFieldSpecified;

        private PAPER_REMAIN_ENTRY remainField;

        private OPEN_CLOSE_STATUS_TYPE open_close_statusField;

        private bool open_close_statusFieldSpecified;

        private UNIT_DISABLE_STATUS_TYPE disable_statusField;

        private bool disable_statusFieldSpecified;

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
        public string absolute_name {
            get {
                return this.absolute_nameField;
            }
            set {
                this.absolute_nameField = value;
            }
        }

        /// <remarks/>
        public MEDIA_SIZE_TYPE media_size {
            get {
                return this.media_sizeField;
            }
            set {
                this.media_sizeField = value;
            }
        }

        /// <remarks/>
        public CUSTOM_MEDIA_SIZE_ENTRY custom_media_size {
            get {
                return this.custom_media_sizeField;
            }
            set {
                this.custom_media_sizeField = value;
            }
        }

        /// <remarks/>
        public MEDIA_TYPE media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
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

        /// <remarks/>
        public PAPER_REMAIN_ENTRY remain {
            get {
                return this.remainField;
            }
            set {
                this.remainField = value;
            }
        }

        /// <remarks/>
        public OPEN_CLOSE_STATUS_TYPE open_close_status {
            get {
                return this.open_close_statusField;
            }
            set {
                this.open_close_statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool open_close_statusSpecified {
            get {
                return this.open_close_statusFieldSpecified;
            }
            set {
                this.open_close_statusFieldSpecified = value;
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
    }
}
