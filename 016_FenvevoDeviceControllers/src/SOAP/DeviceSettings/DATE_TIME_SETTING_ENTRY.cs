using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class DATE_TIME_SETTING_ENTRY {
        
        private System.DateTime date_time_settingField;
        
        private bool date_time_settingFieldSpecified;
        
        private TIME_DISPLAY_TYPE display_settingField;
        
        private bool display_settingFieldSpecified;
        
        private ON_OFF_TYPE summer_time_settingField;
        
        private bool summer_time_settingFieldSpecified;
        
        private TIME_ZONE_TYPE time_zone_settingField;
        
        private bool time_zone_settingFieldSpecified;
        
        public System.DateTime date_time_setting {
            get {
                return this.date_time_settingField;
            }
            set {
                this.date_time_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_time_settingSpecified {
            get {
                return this.date_time_settingFieldSpecified;
            }
            set {
                this.date_time_settingFieldSpecified = value;
            }
        }
        
        public TIME_DISPLAY_TYPE display_setting {
            get {
                return this.display_settingField;
            }
            set {
                this.display_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool display_settingSpecified {
            get {
                return this.display_settingFieldSpecified;
            }
            set {
                this.display_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE summer_time_setting {
            get {
                return this.summer_time_settingField;
            }
            set {
                this.summer_time_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summer_time_settingSpecified {
            get {
                return this.summer_time_settingFieldSpecified;
            }
            set {
                this.summer_time_settingFieldSpecified = value;
            }
        }
        
        public TIME_ZONE_TYPE time_zone_setting {
            get {
                return this.time_zone_settingField;
            }
            set {
                this.time_zone_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool time_zone_settingSpecified {
            get {
                return this.time_zone_settingFieldSpecified;
            }
            set {
                this.time_zone_settingFieldSpecified = value;
            }
        }
    }
}
