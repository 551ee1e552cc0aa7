using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

//
// 此源代码是由 wsdl 版本 2.0.50727.1432 自动生成的。
//


namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FAX_INFORMATION_SETTING_ENTRY {
        
        private FAX_I_FAX_COMMON_ENTRY commonField;
        
        private FAX_DETAIL_ENTRY faxField;
        
        private I_FAX_DETAIL_ENTRY i_faxField;
        
        public FAX_I_FAX_COMMON_ENTRY common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        
        public FAX_DETAIL_ENTRY fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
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
