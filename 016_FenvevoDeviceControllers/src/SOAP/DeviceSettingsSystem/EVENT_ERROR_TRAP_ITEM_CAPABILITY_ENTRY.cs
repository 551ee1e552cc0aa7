namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class EVENT_ERROR_TRAP_ITEM_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY add_paperField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY add_tonerField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY paper_jamField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY low_tonerField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY cover_openField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY all_other_errorsField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY near_full_waste_tonerField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY full_waste_tonerField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY add_paper {
            get {
                return this.add_paperField;
            }
            set {
                this.add_paperField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY add_toner {
            get {
                return this.add_tonerField;
            }
            set {
                this.add_tonerField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY paper_jam {
            get {
                return this.paper_jamField;
            }
            set {
                this.paper_jamField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY low_toner {
            get {
                return this.low_tonerField;
            }
            set {
                this.low_tonerField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY cover_open {
            get {
                return this.cover_openField;
            }
            set {
                this.cover_openField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY all_other_errors {
            get {
                return this.all_other_errorsField;
            }
            set {
                this.all_other_errorsField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY near_full_waste_toner {
            get {
                return this.near_full_waste_tonerField;
            }
            set {
                this.near_full_waste_tonerField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY full_waste_toner {
            get {
                return this.full_waste_tonerField;
            }
            set {
                this.full_waste_tonerField = value;
            }
        }
    }
}
