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
    public partial class FAX_I_FAX_COMMON_ENTRY {
        
        private ON_OFF_TYPE _2in1_receiveField;
        
        private bool _2in1_receiveFieldSpecified;
        
        private ON_OFF_TYPE duplex_receiveField;
        
        private bool duplex_receiveFieldSpecified;
        
        private FAX_MEDIA_TYPE fax_media_typeField;
        
        private bool fax_media_typeFieldSpecified;
        
        private string local_fax_nameField;
        
        private OUTBIN_TYPE output_settingField;
        
        private bool output_settingFieldSpecified;
        
        private ON_OFF_TYPE receive_date_timeField;
        
        private bool receive_date_timeFieldSpecified;
        
        private REDUCE_RX_SIZE_TYPE reduce_rx_sizeField;
        
        private bool reduce_rx_sizeFieldSpecified;
        
        private TTI_SETTING_ENTRY tti_settingField;
        
        private ON_OFF_TYPE use_mp_trayField;
        
        private bool use_mp_trayFieldSpecified;
        
        public string local_fax_name {
            get {
                return this.local_fax_nameField;
            }
            set {
                this.local_fax_nameField = value;
            }
        }
        
        public FAX_MEDIA_TYPE fax_media_type {
            get {
                return this.fax_media_typeField;
            }
            set {
                this.fax_media_typeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool fax_media_typeSpecified {
            get {
                return this.fax_media_typeFieldSpecified;
            }
            set {
                this.fax_media_typeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE use_mp_tray {
            get {
                return this.use_mp_trayField;
            }
            set {
                this.use_mp_trayField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool use_mp_traySpecified {
            get {
                return this.use_mp_trayFieldSpecified;
            }
            set {
                this.use_mp_trayFieldSpecified = value;
            }
        }
        
        public REDUCE_RX_SIZE_TYPE reduce_rx_size {
            get {
                return this.reduce_rx_sizeField;
            }
            set {
                this.reduce_rx_sizeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool reduce_rx_sizeSpecified {
            get {
                return this.reduce_rx_sizeFieldSpecified;
            }
            set {
                this.reduce_rx_sizeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE _2in1_receive {
            get {
                return this._2in1_receiveField;
            }
            set {
                this._2in1_receiveField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool _2in1_receiveSpecified {
            get {
                return this._2in1_receiveFieldSpecified;
            }
            set {
                this._2in1_receiveFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE duplex_receive {
            get {
                return this.duplex_receiveField;
            }
            set {
                this.duplex_receiveField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool duplex_receiveSpecified {
            get {
                return this.duplex_receiveFieldSpecified;
            }
            set {
                this.duplex_receiveFieldSpecified = value;
            }
        }
        
        public OUTBIN_TYPE output_setting {
            get {
                return this.output_settingField;
            }
            set {
                this.output_settingField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool output_settingSpecified {
            get {
                return this.output_settingFieldSpecified;
            }
            set {
                this.output_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE receive_date_time {
            get {
                return this.receive_date_timeField;
            }
            set {
                this.receive_date_timeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool receive_date_timeSpecified {
            get {
                return this.receive_date_timeFieldSpecified;
            }
            set {
                this.receive_date_timeFieldSpecified = value;
            }
        }
        
        public TTI_SETTING_ENTRY tti_setting {
            get {
                return this.tti_settingField;
            }
            set {
                this.tti_settingField = value;
            }
        }
    }
}
