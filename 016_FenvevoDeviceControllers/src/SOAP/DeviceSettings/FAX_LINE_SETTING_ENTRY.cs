using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FAX_LINE_SETTING_ENTRY {
        
        private FAX_LINE_TYPE port_1Field;
        
        private bool port_1FieldSpecified;
        
        private FAX_LINE_TYPE port_2Field;
        
        private bool port_2FieldSpecified;
        
        /// <remarks/>
        public FAX_LINE_TYPE port_1 {
            get {
                return this.port_1Field;
            }
            set {
                this.port_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_1Specified {
            get {
                return this.port_1FieldSpecified;
            }
            set {
                this.port_1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FAX_LINE_TYPE port_2 {
            get {
                return this.port_2Field;
            }
            set {
                this.port_2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_2Specified
        {
            get
            {
                return this.port_2FieldSpecified;
            }
            set
            {
                this.port_2FieldSpecified = value;
            }
        }
    }
}
