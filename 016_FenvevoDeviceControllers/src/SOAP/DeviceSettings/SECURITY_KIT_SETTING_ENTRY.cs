using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SECURITY_KIT_SETTING_ENTRY {
        
        private string security_setting_passwordField;
        
        private string data_for_generating_encryption_keyField;
        
        private OVERWRITE_FREQUENCY_TYPE hdd_overwrite_frequencyField;
        
        private bool hdd_overwrite_frequencyFieldSpecified;
        
        public string security_setting_password {
            get {
                return this.security_setting_passwordField;
            }
            set {
                this.security_setting_passwordField = value;
            }
        }
        
        public string data_for_generating_encryption_key {
            get {
                return this.data_for_generating_encryption_keyField;
            }
            set {
                this.data_for_generating_encryption_keyField = value;
            }
        }
        
        public OVERWRITE_FREQUENCY_TYPE hdd_overwrite_frequency {
            get {
                return this.hdd_overwrite_frequencyField;
            }
            set {
                this.hdd_overwrite_frequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hdd_overwrite_frequencySpecified {
            get {
                return this.hdd_overwrite_frequencyFieldSpecified;
            }
            set {
                this.hdd_overwrite_frequencyFieldSpecified = value;
            }
        }
    }
}
