using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class INTERFACE_BLOCK_SETTING_ENTRY {
        
        private ON_OFF_TYPE usb_host_settingField;
        
        private bool usb_host_settingFieldSpecified;
        
        private ON_OFF_TYPE usb_device_settingField;
        
        private bool usb_device_settingFieldSpecified;
        
        private OPTION_INTERFACE_SETTING_ENTRY option_interface_settingField;
        
        private ON_OFF_TYPE parallel_interface_settingField;
        
        private bool parallel_interface_settingFieldSpecified;
        
        private ON_OFF_TYPE wired_network_interface_settingField;
        
        private bool wired_network_interface_settingFieldSpecified;
        
        private ON_OFF_TYPE wireless_network_interface_settingField;
        
        private bool wireless_network_interface_settingFieldSpecified;
        
        public ON_OFF_TYPE usb_host_setting {
            get {
                return this.usb_host_settingField;
            }
            set {
                this.usb_host_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_host_settingSpecified {
            get {
                return this.usb_host_settingFieldSpecified;
            }
            set {
                this.usb_host_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE usb_device_setting {
            get {
                return this.usb_device_settingField;
            }
            set {
                this.usb_device_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usb_device_settingSpecified {
            get {
                return this.usb_device_settingFieldSpecified;
            }
            set {
                this.usb_device_settingFieldSpecified = value;
            }
        }
        
        public OPTION_INTERFACE_SETTING_ENTRY option_interface_setting {
            get {
                return this.option_interface_settingField;
            }
            set {
                this.option_interface_settingField = value;
            }
        }
        
        public ON_OFF_TYPE parallel_interface_setting {
            get {
                return this.parallel_interface_settingField;
            }
            set {
                this.parallel_interface_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parallel_interface_settingSpecified {
            get {
                return this.parallel_interface_settingFieldSpecified;
            }
            set {
                this.parallel_interface_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE wired_network_interface_setting {
            get {
                return this.wired_network_interface_settingField;
            }
            set {
                this.wired_network_interface_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wired_network_interface_settingSpecified {
            get {
                return this.wired_network_interface_settingFieldSpecified;
            }
            set {
                this.wired_network_interface_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE wireless_network_interface_setting {
            get {
                return this.wireless_network_interface_settingField;
            }
            set {
                this.wireless_network_interface_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wireless_network_interface_settingSpecified {
            get {
                return this.wireless_network_interface_settingFieldSpecified;
            }
            set {
                this.wireless_network_interface_settingFieldSpecified = value;
            }
        }
    }
}
