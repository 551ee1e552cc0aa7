using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class TIEMR_SETTING_ENTRY {
        
        private ON_OFF_TYPE auto_error_clear_settingField;
        
        private bool auto_error_clear_settingFieldSpecified;
        
        private int error_clear_timer_settingField;
        
        private bool error_clear_timer_settingFieldSpecified;
        
        private ON_OFF_TYPE auto_sleep_settingField;
        
        private bool auto_sleep_settingFieldSpecified;
        
        private int sleep_timer_settingField;
        
        private bool sleep_timer_settingFieldSpecified;
        
        private int low_power_timer_settingField;
        
        private bool low_power_timer_settingFieldSpecified;
        
        private int interrupted_copy_timer_settingField;
        
        private bool interrupted_copy_timer_settingFieldSpecified;
        
        private ON_OFF_TYPE off_mode_user_confirmationField;
        
        private bool off_mode_user_confirmationFieldSpecified;
        
        public ON_OFF_TYPE off_mode_user_confirmation {
            get {
                return this.off_mode_user_confirmationField;
            }
            set {
                this.off_mode_user_confirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool off_mode_user_confirmationSpecified {
            get {
                return this.off_mode_user_confirmationFieldSpecified;
            }
            set {
                this.off_mode_user_confirmationFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_error_clear_setting {
            get {
                return this.auto_error_clear_settingField;
            }
            set {
                this.auto_error_clear_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_error_clear_settingSpecified {
            get {
                return this.auto_error_clear_settingFieldSpecified;
            }
            set {
                this.auto_error_clear_settingFieldSpecified = value;
            }
        }
        
        public int error_clear_timer_setting {
            get {
                return this.error_clear_timer_settingField;
            }
            set {
                this.error_clear_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool error_clear_timer_settingSpecified {
            get {
                return this.error_clear_timer_settingFieldSpecified;
            }
            set {
                this.error_clear_timer_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_sleep_setting {
            get {
                return this.auto_sleep_settingField;
            }
            set {
                this.auto_sleep_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_sleep_settingSpecified {
            get {
                return this.auto_sleep_settingFieldSpecified;
            }
            set {
                this.auto_sleep_settingFieldSpecified = value;
            }
        }
        
        public int sleep_timer_setting {
            get {
                return this.sleep_timer_settingField;
            }
            set {
                this.sleep_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sleep_timer_settingSpecified {
            get {
                return this.sleep_timer_settingFieldSpecified;
            }
            set {
                this.sleep_timer_settingFieldSpecified = value;
            }
        }
        
        public int low_power_timer_setting {
            get {
                return this.low_power_timer_settingField;
            }
            set {
                this.low_power_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool low_power_timer_settingSpecified {
            get {
                return this.low_power_timer_settingFieldSpecified;
            }
            set {
                this.low_power_timer_settingFieldSpecified = value;
            }
        }
        
        public int interrupted_copy_timer_setting {
            get {
                return this.interrupted_copy_timer_settingField;
            }
            set {
                this.interrupted_copy_timer_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interrupted_copy_timer_settingSpecified {
            get {
                return this.interrupted_copy_timer_settingFieldSpecified;
            }
            set {
                this.interrupted_copy_timer_settingFieldSpecified = value;
            }
        }
    }
}
