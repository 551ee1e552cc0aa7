namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_job_setting_capabilityResponse
    {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
        
        private JOB_SETTING_CAPABILITY_ENTRY informationField;
        
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
        
        public JOB_SETTING_CAPABILITY_ENTRY information
        {
            get
            {
                return this.informationField;
            }
            set
            {
                this.informationField = value;
            }
        }
    }
}
