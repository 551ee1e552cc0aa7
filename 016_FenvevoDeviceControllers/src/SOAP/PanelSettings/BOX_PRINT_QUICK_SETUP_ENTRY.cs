namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public class BOX_PRINT_QUICK_SETUP_ENTRY {
        
        private PANEL_QUICK_SETUP_KEY_TYPE paper_selectionField;
        
        private bool paper_selectionFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE collate_offsetField;
        
        private bool collate_offsetFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE staple_punchField;
        
        private bool staple_punchFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE duplexField;
        
        private bool duplexFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE combineField;
        
        private bool combineFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE delete_after_printedField;
        
        private bool delete_after_printedFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE quiet_modeField;
        
        private bool quiet_modeFieldSpecified;
        
        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE paper_selection {
            get {
                return this.paper_selectionField;
            }
            set {
                this.paper_selectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_selectionSpecified {
            get {
                return this.paper_selectionFieldSpecified;
            }
            set {
                this.paper_selectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE collate_offset {
            get {
                return this.collate_offsetField;
            }
            set {
                this.collate_offsetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collate_offsetSpecified {
            get {
                return this.collate_offsetFieldSpecified;
            }
            set {
                this.collate_offsetFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE staple_punch {
            get {
                return this.staple_punchField;
            }
            set {
                this.staple_punchField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staple_punchSpecified {
            get {
                return this.staple_punchFieldSpecified;
            }
            set {
                this.staple_punchFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplexSpecified {
            get {
                return this.duplexFieldSpecified;
            }
            set {
                this.duplexFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE combine {
            get {
                return this.combineField;
            }
            set {
                this.combineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool combineSpecified {
            get {
                return this.combineFieldSpecified;
            }
            set {
                this.combineFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE delete_after_printed {
            get {
                return this.delete_after_printedField;
            }
            set {
                this.delete_after_printedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delete_after_printedSpecified {
            get {
                return this.delete_after_printedFieldSpecified;
            }
            set {
                this.delete_after_printedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE quiet_mode {
            get {
                return this.quiet_modeField;
            }
            set {
                this.quiet_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quiet_modeSpecified {
            get {
                return this.quiet_modeFieldSpecified;
            }
            set {
                this.quiet_modeFieldSpecified = value;
            }
        }
    }
}
