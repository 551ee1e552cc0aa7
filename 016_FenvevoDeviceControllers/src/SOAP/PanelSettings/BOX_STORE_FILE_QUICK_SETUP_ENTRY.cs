namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public class BOX_STORE_FILE_QUICK_SETUP_ENTRY {
        
        private PANEL_QUICK_SETUP_KEY_TYPE color_selectionField;
        
        private bool color_selectionFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE storing_sizeField;
        
        private bool storing_sizeFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE densityField;
        
        private bool densityFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE _2_side_book_originalField;
        
        private bool _2_side_book_originalFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE scan_resolutionField;
        
        private bool scan_resolutionFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE zoomField;
        
        private bool zoomFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE original_orientationField;
        
        private bool original_orientationFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE original_sizeField;
        
        private bool original_sizeFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE original_imageField;
        
        private bool original_imageFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE continuous_scanField;
        
        private bool continuous_scanFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE background_density_adjustmentField;
        
        private bool background_density_adjustmentFieldSpecified;
        
        private PANEL_QUICK_SETUP_KEY_TYPE quiet_modeField;
        
        private bool quiet_modeFieldSpecified;
        
        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE color_selection {
            get {
                return this.color_selectionField;
            }
            set {
                this.color_selectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_selectionSpecified {
            get {
                return this.color_selectionFieldSpecified;
            }
            set {
                this.color_selectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE storing_size {
            get {
                return this.storing_sizeField;
            }
            set {
                this.storing_sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storing_sizeSpecified {
            get {
                return this.storing_sizeFieldSpecified;
            }
            set {
                this.storing_sizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE density {
            get {
                return this.densityField;
            }
            set {
                this.densityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool densitySpecified {
            get {
                return this.densityFieldSpecified;
            }
            set {
                this.densityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE _2_side_book_original {
            get {
                return this._2_side_book_originalField;
            }
            set {
                this._2_side_book_originalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _2_side_book_originalSpecified {
            get {
                return this._2_side_book_originalFieldSpecified;
            }
            set {
                this._2_side_book_originalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE scan_resolution {
            get {
                return this.scan_resolutionField;
            }
            set {
                this.scan_resolutionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scan_resolutionSpecified {
            get {
                return this.scan_resolutionFieldSpecified;
            }
            set {
                this.scan_resolutionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE zoom {
            get {
                return this.zoomField;
            }
            set {
                this.zoomField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoomSpecified {
            get {
                return this.zoomFieldSpecified;
            }
            set {
                this.zoomFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_orientationSpecified {
            get {
                return this.original_orientationFieldSpecified;
            }
            set {
                this.original_orientationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE original_size {
            get {
                return this.original_sizeField;
            }
            set {
                this.original_sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_sizeSpecified {
            get {
                return this.original_sizeFieldSpecified;
            }
            set {
                this.original_sizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE original_image {
            get {
                return this.original_imageField;
            }
            set {
                this.original_imageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_imageSpecified {
            get {
                return this.original_imageFieldSpecified;
            }
            set {
                this.original_imageFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE continuous_scan {
            get {
                return this.continuous_scanField;
            }
            set {
                this.continuous_scanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scanSpecified {
            get {
                return this.continuous_scanFieldSpecified;
            }
            set {
                this.continuous_scanFieldSpecified = value;
            }
        }

        /// <remarks/>
        public PANEL_QUICK_SETUP_KEY_TYPE background_density_adjustment {
            get {
                return this.background_density_adjustmentField;
            }
            set {
                this.background_density_adjustmentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool background_density_adjustmentSpecified {
            get {
                return this.background_density_adjustmentFieldSpecified;
            }
            set {
                this.background_density_adjustmentFieldSpecified = value;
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
