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
    public partial class BELL_SETTING_ENTRY {
        
        private int number_of_rings_fax_telField;
        
        private bool number_of_rings_fax_telFieldSpecified;
        
        private int number_of_rings_normalField;
        
        private bool number_of_rings_normalFieldSpecified;
        
        private int number_of_rings_tadField;
        
        private bool number_of_rings_tadFieldSpecified;
        
        public int number_of_rings_normal {
            get {
                return this.number_of_rings_normalField;
            }
            set {
                this.number_of_rings_normalField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool number_of_rings_normalSpecified {
            get {
                return this.number_of_rings_normalFieldSpecified;
            }
            set {
                this.number_of_rings_normalFieldSpecified = value;
            }
        }
        
        public int number_of_rings_tad {
            get {
                return this.number_of_rings_tadField;
            }
            set {
                this.number_of_rings_tadField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool number_of_rings_tadSpecified {
            get {
                return this.number_of_rings_tadFieldSpecified;
            }
            set {
                this.number_of_rings_tadFieldSpecified = value;
            }
        }
        
        public int number_of_rings_fax_tel {
            get {
                return this.number_of_rings_fax_telField;
            }
            set {
                this.number_of_rings_fax_telField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool number_of_rings_fax_telSpecified {
            get {
                return this.number_of_rings_fax_telFieldSpecified;
            }
            set {
                this.number_of_rings_fax_telFieldSpecified = value;
            }
        }
    }
}
