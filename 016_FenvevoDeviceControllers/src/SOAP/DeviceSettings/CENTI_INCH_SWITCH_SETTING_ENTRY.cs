using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class CENTI_INCH_SWITCH_SETTING_ENTRY {
        
        private INPUT_INCH_CENTIMETER_TYPE input_inch_centimeter_switch_settingField;
        
        private bool input_inch_centimeter_switch_settingFieldSpecified;
        
        public INPUT_INCH_CENTIMETER_TYPE input_inch_centimeter_switch_setting {
            get {
                return this.input_inch_centimeter_switch_settingField;
            }
            set {
                this.input_inch_centimeter_switch_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool input_inch_centimeter_switch_settingSpecified {
            get {
                return this.input_inch_centimeter_switch_settingFieldSpecified;
            }
            set {
                this.input_inch_centimeter_switch_settingFieldSpecified = value;
            }
        }
    }
}
