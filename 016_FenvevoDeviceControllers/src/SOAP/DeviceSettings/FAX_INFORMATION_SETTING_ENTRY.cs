using System;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FAX_INFORMATION_SETTING_ENTRY {
        
        private FAX_I_FAX_COMMON_ENTRY commonField;
        
        private FAX_DETAIL_ENTRY faxField;

        private I_FAX_DETAIL_ENTRY i_faxField;

        /// <remarks/>
        public FAX_I_FAX_COMMON_ENTRY common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        
        /// <remarks/>
        public FAX_DETAIL_ENTRY fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public I_FAX_DETAIL_ENTRY i_fax {
            get {
                return this.i_faxField;
            }
            set {
                this.i_faxField = value;
            }
        }
    }
}
