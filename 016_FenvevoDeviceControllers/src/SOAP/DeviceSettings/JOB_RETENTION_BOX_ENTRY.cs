namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class JOB_RETENTION_BOX_ENTRY {
        
        private int max_quick_copy_jobField;
        
        private bool max_quick_copy_jobFieldSpecified;
        
        private STORED_DATA_AUTO_DELETION_TYPE stored_data_auto_deletionField;
        
        private bool stored_data_auto_deletionFieldSpecified;
        
        /// <remarks/>
        public int max_quick_copy_job {
            get {
                return this.max_quick_copy_jobField;
            }
            set {
                this.max_quick_copy_jobField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_quick_copy_jobSpecified {
            get {
                return this.max_quick_copy_jobFieldSpecified;
            }
            set {
                this.max_quick_copy_jobFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public STORED_DATA_AUTO_DELETION_TYPE stored_data_auto_deletion {
            get {
                return this.stored_data_auto_deletionField;
            }
            set {
                this.stored_data_auto_deletionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stored_data_auto_deletionSpecified {
            get {
                return this.stored_data_auto_deletionFieldSpecified;
            }
            set {
                this.stored_data_auto_deletionFieldSpecified = value;
            }
        }
    }
}
