using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SCAN_ORIGINAL_SETTING_ENTRY {
        
        private CUSTOM_MEDIA_SIZE_ENTRY[] scan_original_custom_sizeField;
        
        private SCAN_ORIGINAL_AUTO_DETECT_SWITCH_ENTRY scan_original_size_auto_detect_switchField;
        
        private ON_OFF_TYPE[] scan_original_custom_size_enableField;
        
        private SCAN_ORIGINAL_UNDETECTED_ORIGINAL_SETTING_ENTRY scan_original_undetected_original_settingField;
        
        private ON_OFF_TYPE scan_original_dp_auto_detect_original_sizeField;
        
        private bool scan_original_dp_auto_detect_original_sizeFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("custom_media_size", IsNullable=false)]
        public CUSTOM_MEDIA_SIZE_ENTRY[] scan_original_custom_size {
            get {
                return this.scan_original_custom_sizeField;
            }
            set {
                this.scan_original_custom_sizeField = value;
            }
        }
        
        public SCAN_ORIGINAL_AUTO_DETECT_SWITCH_ENTRY scan_original_size_auto_detect_switch {
            get {
                return this.scan_original_size_auto_detect_switchField;
            }
            set {
                this.scan_original_size_auto_detect_switchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scan_original_custom_size_enable")]
        public ON_OFF_TYPE[] scan_original_custom_size_enable {
            get {
                return this.scan_original_custom_size_enableField;
            }
            set {
                this.scan_original_custom_size_enableField = value;
            }
        }
        
        public SCAN_ORIGINAL_UNDETECTED_ORIGINAL_SETTING_ENTRY scan_original_undetected_original_setting {
            get {
                return this.scan_original_undetected_original_settingField;
            }
            set {
                this.scan_original_undetected_original_settingField = value;
            }
        }
        
        public ON_OFF_TYPE scan_original_dp_auto_detect_original_size {
            get {
                return this.scan_original_dp_auto_detect_original_sizeField;
            }
            set {
                this.scan_original_dp_auto_detect_original_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scan_original_dp_auto_detect_original_sizeSpecified {
            get {
                return this.scan_original_dp_auto_detect_original_sizeFieldSpecified;
            }
            set {
                this.scan_original_dp_auto_detect_original_sizeFieldSpecified = value;
            }
        }
    }
}
