using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FAX_SETTING_ENTRY {
        
        private FAX_INFORMATION_SETTING_ENTRY fax_settingField;
        
        /// <remarks/>
        public FAX_INFORMATION_SETTING_ENTRY fax_setting {
            get {
                return this.fax_settingField;
            }
            set {
                this.fax_settingField = value;
            }
        }
    }
}
