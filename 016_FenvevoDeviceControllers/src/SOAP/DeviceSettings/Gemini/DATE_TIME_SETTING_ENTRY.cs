#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class DATE_TIME_SETTING_ENTRY {
        
        private System.DateTime date_time_settingField;
        
        private bool date_time_settingFieldSpecified;
        
        private string display_settingField;
        
        private string summer_time_settingField;
        
        private string time_zone_settingField;
        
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
        
        public string display_setting {
            get {
                return this.display_settingField;
            }
            set {
                this.display_settingField = value;
            }
        }
        
        public string summer_time_setting {
            get {
                return this.summer_time_settingField;
            }
            set {
                this.summer_time_settingField = value;
            }
        }
        
        public string time_zone_setting {
            get {
                return this.time_zone_settingField;
            }
            set {
                this.time_zone_settingField = value;
            }
        }
    }
}

#pragma warning restore 1591
