namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class REST_ENTRY
    {

        private ON_OFF_TYPE modeField;

        private bool modeFieldSpecified;

        private ON_OFF_TYPE secure_modeField;

        private bool secure_modeFieldSpecified;

        public ON_OFF_TYPE mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified
        {
            get
            {
                return this.modeFieldSpecified;
            }
            set
            {
                this.modeFieldSpecified = value;
            }
        }

        public ON_OFF_TYPE secure_mode
        {
            get
            {
                return this.secure_modeField;
            }
            set
            {
                this.secure_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure_modeSpecified
        {
            get
            {
                return this.secure_modeFieldSpecified;
            }
            set
            {
                this.secure_modeFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class REST_CAPABILITY_ENTRY
    {

        private ON_OFF_TYPE_CAPABILITY_ENTRY modeField;

        private ON_OFF_TYPE_CAPABILITY_ENTRY secure_modeField;

        public ON_OFF_TYPE_CAPABILITY_ENTRY mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        public ON_OFF_TYPE_CAPABILITY_ENTRY secure_mode
        {
            get
            {
                return this.secure_modeField;
            }
            set
            {
                this.secure_modeField = value;
            }
        }
    }
}
