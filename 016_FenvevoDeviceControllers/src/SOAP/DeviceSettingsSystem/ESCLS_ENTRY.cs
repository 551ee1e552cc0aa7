namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ESCLS_ENTRY
    {

        private ON_OFF_TYPE protocol_modeField;

        private bool protocol_modeFieldSpecified;

        public ON_OFF_TYPE protocol_mode
        {
            get
            {
                return this.protocol_modeField;
            }
            set
            {
                this.protocol_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified
        {
            get
            {
                return this.protocol_modeFieldSpecified;
            }
            set
            {
                this.protocol_modeFieldSpecified = value;
            }
        }
    }
}
