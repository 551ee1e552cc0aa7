namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class EMAIL_CAPABILITY_ENTRY {
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subjectField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY bodyField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY body2Field;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY body3Field;
        
        private EMAIL_SELECT_INFORMATION_TYPE_CAPABILITY_ENTRY information_selectField;
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY body2 {
            get {
                return this.body2Field;
            }
            set {
                this.body2Field = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY body3 {
            get {
                return this.body3Field;
            }
            set {
                this.body3Field = value;
            }
        }
        
        public EMAIL_SELECT_INFORMATION_TYPE_CAPABILITY_ENTRY information_select {
            get {
                return this.information_selectField;
            }
            set {
                this.information_selectField = value;
            }
        }
    }
}
