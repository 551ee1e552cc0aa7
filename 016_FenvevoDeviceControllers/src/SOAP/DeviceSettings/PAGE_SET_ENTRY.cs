namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class PAGE_SET_ENTRY {
        
        private int copiesField;
        
        private bool copiesFieldSpecified;
        
        private ZOOM_OUT_TYPE zoom_outField;
        
        private bool zoom_outFieldSpecified;
        
        private ORIENTATION_TYPE orientationField;
        
        private bool orientationFieldSpecified;
        
        private LINE_FEED_ACTION_TYPE line_feed_actionField;
        
        private bool line_feed_actionFieldSpecified;
        
        private CARRIAGE_RETURN_TYPE carriage_return_actionField;
        
        private bool carriage_return_actionFieldSpecified;
        
        private ON_OFF_TYPE wide_a4Field;
        
        private bool wide_a4FieldSpecified;
        
        private OUTPUT_TYPE printer_destinationField;
        
        private bool printer_destinationFieldSpecified;
        
        /// <remarks/>
        public int copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copiesSpecified {
            get {
                return this.copiesFieldSpecified;
            }
            set {
                this.copiesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ZOOM_OUT_TYPE zoom_out {
            get {
                return this.zoom_outField;
            }
            set {
                this.zoom_outField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zoom_outSpecified {
            get {
                return this.zoom_outFieldSpecified;
            }
            set {
                this.zoom_outFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIENTATION_TYPE orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orientationSpecified {
            get {
                return this.orientationFieldSpecified;
            }
            set {
                this.orientationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LINE_FEED_ACTION_TYPE line_feed_action {
            get {
                return this.line_feed_actionField;
            }
            set {
                this.line_feed_actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool line_feed_actionSpecified {
            get {
                return this.line_feed_actionFieldSpecified;
            }
            set {
                this.line_feed_actionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CARRIAGE_RETURN_TYPE carriage_return_action {
            get {
                return this.carriage_return_actionField;
            }
            set {
                this.carriage_return_actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool carriage_return_actionSpecified {
            get {
                return this.carriage_return_actionFieldSpecified;
            }
            set {
                this.carriage_return_actionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE wide_a4 {
            get {
                return this.wide_a4Field;
            }
            set {
                this.wide_a4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wide_a4Specified {
            get {
                return this.wide_a4FieldSpecified;
            }
            set {
                this.wide_a4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OUTPUT_TYPE printer_destination {
            get {
                return this.printer_destinationField;
            }
            set {
                this.printer_destinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printer_destinationSpecified {
            get {
                return this.printer_destinationFieldSpecified;
            }
            set {
                this.printer_destinationFieldSpecified = value;
            }
        }
    }
}
