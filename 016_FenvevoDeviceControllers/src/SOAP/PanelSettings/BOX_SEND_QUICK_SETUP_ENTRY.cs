namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public class BOX_SEND_QUICK_SETUP_ENTRY {
        
        private PANEL_QUICK_SETUP_KEY_TYPE sending_sizeField;
        
        private bool sending_sizeFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE fax_tx_resolutionField;
        
        private bool fax_tx_resolutionFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE file_formatField;
        
        private bool file_formatFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE delete_after_transmittedField;
        
        private bool delete_after_transmittedFieldSpecified;
        
        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE sending_size {
            get {
                return this.sending_sizeField;
            }
            set {
                this.sending_sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sending_sizeSpecified {
            get {
                return this.sending_sizeFieldSpecified;
            }
            set {
                this.sending_sizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE fax_tx_resolution {
            get {
                return this.fax_tx_resolutionField;
            }
            set {
                this.fax_tx_resolutionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_tx_resolutionSpecified {
            get {
                return this.fax_tx_resolutionFieldSpecified;
            }
            set {
                this.fax_tx_resolutionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_formatSpecified {
            get {
                return this.file_formatFieldSpecified;
            }
            set {
                this.file_formatFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE delete_after_transmitted {
            get {
                return this.delete_after_transmittedField;
            }
            set {
                this.delete_after_transmittedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delete_after_transmittedSpecified {
            get {
                return this.delete_after_transmittedFieldSpecified;
            }
            set {
                this.delete_after_transmittedFieldSpecified = value;
            }
        }
    }
}
