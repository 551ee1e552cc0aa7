using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FAX_ENCRYPTION_KEY_SETTING_ENTRY {
        
        private int encryption_key_numberField;
        
        private bool encryption_key_numberFieldSpecified;
        
        private string encryption_keyField;
        
        /// <remarks/>
        public int encryption_key_number {
            get {
                return this.encryption_key_numberField;
            }
            set {
                this.encryption_key_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_key_numberSpecified {
            get {
                return this.encryption_key_numberFieldSpecified;
            }
            set {
                this.encryption_key_numberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string encryption_key {
            get {
                return this.encryption_keyField;
            }
            set {
                this.encryption_keyField = value;
            }
        }
    }
}
