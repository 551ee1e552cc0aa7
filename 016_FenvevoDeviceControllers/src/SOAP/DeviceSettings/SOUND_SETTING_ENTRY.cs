using System.Xml.Serialization;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SOUND_SETTING_ENTRY {
        
        private int volumeField;
        
        private bool volumeFieldSpecified;
        
        private ON_OFF_TYPE buzzerField;
        
        private bool buzzerFieldSpecified;
        
        private ON_OFF_TYPE job_finishField;
        
        private bool job_finishFieldSpecified;
        
        private ON_OFF_TYPE readyField;
        
        private bool readyFieldSpecified;
        
        private ON_OFF_TYPE warningField;
        
        private bool warningFieldSpecified;
        
        private int fax_speakerField;
        
        private bool fax_speakerFieldSpecified;
        
        private int fax_monitorField;
        
        private bool fax_monitorFieldSpecified;
        
        public int volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSpecified {
            get {
                return this.volumeFieldSpecified;
            }
            set {
                this.volumeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE buzzer {
            get {
                return this.buzzerField;
            }
            set {
                this.buzzerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buzzerSpecified {
            get {
                return this.buzzerFieldSpecified;
            }
            set {
                this.buzzerFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE job_finish {
            get {
                return this.job_finishField;
            }
            set {
                this.job_finishField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_finishSpecified {
            get {
                return this.job_finishFieldSpecified;
            }
            set {
                this.job_finishFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE ready {
            get {
                return this.readyField;
            }
            set {
                this.readyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readySpecified {
            get {
                return this.readyFieldSpecified;
            }
            set {
                this.readyFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warningSpecified {
            get {
                return this.warningFieldSpecified;
            }
            set {
                this.warningFieldSpecified = value;
            }
        }
        
        public int fax_speaker {
            get {
                return this.fax_speakerField;
            }
            set {
                this.fax_speakerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_speakerSpecified {
            get {
                return this.fax_speakerFieldSpecified;
            }
            set {
                this.fax_speakerFieldSpecified = value;
            }
        }
        
        public int fax_monitor {
            get {
                return this.fax_monitorField;
            }
            set {
                this.fax_monitorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_monitorSpecified {
            get {
                return this.fax_monitorFieldSpecified;
            }
            set {
                this.fax_monitorFieldSpecified = value;
            }
        }
    }
}
