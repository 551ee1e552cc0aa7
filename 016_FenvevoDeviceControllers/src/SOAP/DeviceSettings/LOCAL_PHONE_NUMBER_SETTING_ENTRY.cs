using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class LOCAL_PHONE_NUMBER_SETTING_ENTRY {
        
        private string port_1_phone_numberField;
        
        private string port_2_phone_numberField;
        
        /// <remarks/>
        public string port_1_phone_number {
            get {
                return this.port_1_phone_numberField;
            }
            set {
                this.port_1_phone_numberField = value;
            }
        }
        
        /// <remarks/>
        public string port_2_phone_number {
            get {
                return this.port_2_phone_numberField;
            }
            set {
                this.port_2_phone_numberField = value;
            }
        }
    }
}
