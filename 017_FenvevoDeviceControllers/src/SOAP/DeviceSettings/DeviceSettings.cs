namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class EVENT_MAIL_SETTING_ENTRY {
        
        private ON_OFF_TYPE paper_empty_settingField;
        
        private bool paper_empty_settingFieldSpecified;
        
        private ON_OFF_TYPE toner_low_settingField;
        
        private bool toner_low_settingFieldSpecified;
        
        private ON_OFF_TYPE toner_empty_settingField;
        
        private bool toner_empty_settingFieldSpecified;
        
        private ON_OFF_TYPE cover_open_settingField;
        
        private bool cover_open_settingFieldSpecified;
        
        private ON_OFF_TYPE paper_jam_settingField;
        
        private bool paper_jam_settingFieldSpecified;
        
        private ON_OFF_TYPE other_errors_settingField;
        
        private bool other_errors_settingFieldSpecified;
        
        private int report_intervalField;
        
        private bool report_intervalFieldSpecified;
        
        public ON_OFF_TYPE paper_empty_setting {
            get {
                return this.paper_empty_settingField;
            }
            set {
                this.paper_empty_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_empty_settingSpecified {
            get {
                return this.paper_empty_settingFieldSpecified;
            }
            set {
                this.paper_empty_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE toner_low_setting {
            get {
                return this.toner_low_settingField;
            }
            set {
                this.toner_low_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toner_low_settingSpecified {
            get {
                return this.toner_low_settingFieldSpecified;
            }
            set {
                this.toner_low_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE toner_empty_setting {
            get {
                return this.toner_empty_settingField;
            }
            set {
                this.toner_empty_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toner_empty_settingSpecified {
            get {
                return this.toner_empty_settingFieldSpecified;
            }
            set {
                this.toner_empty_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE cover_open_setting {
            get {
                return this.cover_open_settingField;
            }
            set {
                this.cover_open_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_open_settingSpecified {
            get {
                return this.cover_open_settingFieldSpecified;
            }
            set {
                this.cover_open_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE paper_jam_setting {
            get {
                return this.paper_jam_settingField;
            }
            set {
                this.paper_jam_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_jam_settingSpecified {
            get {
                return this.paper_jam_settingFieldSpecified;
            }
            set {
                this.paper_jam_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE other_errors_setting {
            get {
                return this.other_errors_settingField;
            }
            set {
                this.other_errors_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool other_errors_settingSpecified {
            get {
                return this.other_errors_settingFieldSpecified;
            }
            set {
                this.other_errors_settingFieldSpecified = value;
            }
        }
        
        public int report_interval {
            get {
                return this.report_intervalField;
            }
            set {
                this.report_intervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool report_intervalSpecified {
            get {
                return this.report_intervalFieldSpecified;
            }
            set {
                this.report_intervalFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class REPORT_MAIL_SETTING_ENTRY {
        
        private string titleField;

        private string e_mail_addressField;

        private EVENT_MAIL_SETTING_ENTRY[] event_mail_settingField;

        private SCHEDULED_REPORT_MAIL_SETTING_ENTRY[] sheduled_repot_settingField;
        
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        public string e_mail_address {
            get {
                return this.e_mail_addressField;
            }
            set {
                this.e_mail_addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("event_mail_setting")]
        public EVENT_MAIL_SETTING_ENTRY[] event_mail_setting {
            get {
                return this.event_mail_settingField;
            }
            set {
                this.event_mail_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sheduled_repot_setting")]
        public SCHEDULED_REPORT_MAIL_SETTING_ENTRY[] sheduled_repot_setting {
            get { return this.sheduled_repot_settingField; }
            set { this.sheduled_repot_settingField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class MAINTENANCE_MAIL_SETTING_ENTRY {
        
        private string product_idField;
        
        private string destinationField;
        
        private string titleField;
        
        private MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_intervalField;
        
        public string product_id {
            get { return this.product_idField; }
            set { this.product_idField = value; }
        }
        
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_interval {
            get {
                return this.mail_sending_intervalField;
            }
            set {
                this.mail_sending_intervalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class JOB_END_REPORT_SETTING_ENTRY {
        
        private ON_OFF_TYPE attached_sending_image_settingField;
        
        private bool attached_sending_image_settingFieldSpecified;
        
        public ON_OFF_TYPE attached_sending_image_setting {
            get {
                return this.attached_sending_image_settingField;
            }
            set {
                this.attached_sending_image_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attached_sending_image_settingSpecified {
            get {
                return this.attached_sending_image_settingFieldSpecified;
            }
            set {
                this.attached_sending_image_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RECEIVING_RESULT_REPORT_SETTING_ENTRY {
        
        private RECEIVING_REPORT_TYPE result_report_settingField;
        
        private bool result_report_settingFieldSpecified;
        
        private REPORT_METHOD_TYPE report_method_settingField;
        
        private bool report_method_settingFieldSpecified;
        
        private string destinationField;
        
        public RECEIVING_REPORT_TYPE result_report_setting {
            get {
                return this.result_report_settingField;
            }
            set {
                this.result_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool result_report_settingSpecified {
            get {
                return this.result_report_settingFieldSpecified;
            }
            set {
                this.result_report_settingFieldSpecified = value;
            }
        }
        
        public REPORT_METHOD_TYPE report_method_setting {
            get {
                return this.report_method_settingField;
            }
            set {
                this.report_method_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool report_method_settingSpecified {
            get {
                return this.report_method_settingFieldSpecified;
            }
            set {
                this.report_method_settingFieldSpecified = value;
            }
        }
        
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY {
        
        private SENDING_REPORT_TYPE result_report_settingField;
        
        private bool result_report_settingFieldSpecified;
        
        private ON_OFF_TYPE sending_image_attachingField;
        
        private bool sending_image_attachingFieldSpecified;
        
        public SENDING_REPORT_TYPE result_report_setting {
            get {
                return this.result_report_settingField;
            }
            set {
                this.result_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool result_report_settingSpecified {
            get {
                return this.result_report_settingFieldSpecified;
            }
            set {
                this.result_report_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE sending_image_attaching {
            get {
                return this.sending_image_attachingField;
            }
            set {
                this.sending_image_attachingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sending_image_attachingSpecified {
            get {
                return this.sending_image_attachingFieldSpecified;
            }
            set {
                this.sending_image_attachingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SENDING_RESULT_REPORT_SETTING_ENTRY {
        
        private FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_settingField;
        
        private SENDING_REPORT_TYPE others_result_report_settingField;
        
        private bool others_result_report_settingFieldSpecified;
        
        public FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_setting {
            get {
                return this.fax_ifax_sending_result_report_settingField;
            }
            set {
                this.fax_ifax_sending_result_report_settingField = value;
            }
        }
        
        public SENDING_REPORT_TYPE others_result_report_setting {
            get {
                return this.others_result_report_settingField;
            }
            set {
                this.others_result_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool others_result_report_settingSpecified {
            get {
                return this.others_result_report_settingFieldSpecified;
            }
            set {
                this.others_result_report_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class REPORT_SETTING_ENTRY {
        
        private ON_OFF_TYPE fax_sending_administration_report_settingField;
        
        private bool fax_sending_administration_report_settingFieldSpecified;
        
        private ON_OFF_TYPE fax_receiving_administration_report_settingField;
        
        private bool fax_receiving_administration_report_settingFieldSpecified;
        
        private SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_settingField;
        
        private RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_settingField;
        
        private JOB_END_REPORT_SETTING_ENTRY job_end_report_settingField;
        
        private MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_settingField;
        
        private REPORT_MAIL_SETTING_ENTRY report_mail_settingField;
        
        public ON_OFF_TYPE fax_sending_administration_report_setting {
            get {
                return this.fax_sending_administration_report_settingField;
            }
            set {
                this.fax_sending_administration_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_sending_administration_report_settingSpecified {
            get {
                return this.fax_sending_administration_report_settingFieldSpecified;
            }
            set {
                this.fax_sending_administration_report_settingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE fax_receiving_administration_report_setting {
            get {
                return this.fax_receiving_administration_report_settingField;
            }
            set {
                this.fax_receiving_administration_report_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_receiving_administration_report_settingSpecified {
            get {
                return this.fax_receiving_administration_report_settingFieldSpecified;
            }
            set {
                this.fax_receiving_administration_report_settingFieldSpecified = value;
            }
        }
        
        public SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_setting {
            get {
                return this.sending_result_report_settingField;
            }
            set {
                this.sending_result_report_settingField = value;
            }
        }
        
        public RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_setting {
            get {
                return this.receiving_result_report_settingField;
            }
            set {
                this.receiving_result_report_settingField = value;
            }
        }
        
        public JOB_END_REPORT_SETTING_ENTRY job_end_report_setting {
            get {
                return this.job_end_report_settingField;
            }
            set {
                this.job_end_report_settingField = value;
            }
        }
        
        public MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_setting {
            get {
                return this.maintenance_mail_settingField;
            }
            set {
                this.maintenance_mail_settingField = value;
            }
        }
        
        public REPORT_MAIL_SETTING_ENTRY report_mail_setting {
            get {
                return this.report_mail_settingField;
            }
            set {
                this.report_mail_settingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SEND_SETTING_ENTRY {
        
        private ON_OFF_TYPE address_check_display_settingField;
        
        private bool address_check_display_settingFieldSpecified;
        
        public ON_OFF_TYPE address_check_display_setting {
            get {
                return this.address_check_display_settingField;
            }
            set {
                this.address_check_display_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool address_check_display_settingSpecified {
            get {
                return this.address_check_display_settingFieldSpecified;
            }
            set {
                this.address_check_display_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class COVER_PAGE_ENTRY {
        
        private CASSETTE_TYPE cover_page_cassetteField;
        
        private bool cover_page_cassetteFieldSpecified;
        
        public CASSETTE_TYPE cover_page_cassette {
            get {
                return this.cover_page_cassetteField;
            }
            set {
                this.cover_page_cassetteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_page_cassetteSpecified {
            get {
                return this.cover_page_cassetteFieldSpecified;
            }
            set {
                this.cover_page_cassetteFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class MEDIA_TYPE_ATTRIBUTE_ENTRY {
        
        private MEDIA_TYPE media_typeField;
        
        private string nameField;
        
        private MEDIA_WEIGHT_TYPE weightField;
        
        private MEDIA_DUPLEX_TYPE duplexField;
        
        public MEDIA_TYPE media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public MEDIA_WEIGHT_TYPE weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public MEDIA_DUPLEX_TYPE duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ALL_CUSTOM_MEDIA_INFORMATION_ENTRY {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CASSETTE_MEDIA_INFORMATION_ENTRY {
        
        private CASSETTE_TYPE cassette_typeField;
        
        private MEDIA_SIZE_TYPE media_sizeField;
        
        private MEDIA_TYPE media_typeField;
        
        private CUSTOM_MEDIA_SIZE_ENTRY custom_inputField;
        
        public CASSETTE_TYPE cassette_type {
            get {
                return this.cassette_typeField;
            }
            set {
                this.cassette_typeField = value;
            }
        }
        
        public MEDIA_SIZE_TYPE media_size {
            get {
                return this.media_sizeField;
            }
            set {
                this.media_sizeField = value;
            }
        }
        
        public MEDIA_TYPE media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
            }
        }
        
        public CUSTOM_MEDIA_SIZE_ENTRY custom_input {
            get {
                return this.custom_inputField;
            }
            set {
                this.custom_inputField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CUSTOM_MEDIA_SIZE_ENTRY {
        
        private int widthField;
        
        private int heightField;
        
        public int width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public int height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AUTO_MEDIA_TYPE_ENTRY {
        
        private MEDIA_TYPE full_color_auto_media_typeField;
        
        private bool full_color_auto_media_typeFieldSpecified;
        
        private MEDIA_TYPE monochrome_auto_media_typeField;
        
        private bool monochrome_auto_media_typeFieldSpecified;
        
        public MEDIA_TYPE full_color_auto_media_type {
            get {
                return this.full_color_auto_media_typeField;
            }
            set {
                this.full_color_auto_media_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_color_auto_media_typeSpecified {
            get {
                return this.full_color_auto_media_typeFieldSpecified;
            }
            set {
                this.full_color_auto_media_typeFieldSpecified = value;
            }
        }
        
        public MEDIA_TYPE monochrome_auto_media_type {
            get {
                return this.monochrome_auto_media_typeField;
            }
            set {
                this.monochrome_auto_media_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monochrome_auto_media_typeSpecified {
            get {
                return this.monochrome_auto_media_typeFieldSpecified;
            }
            set {
                this.monochrome_auto_media_typeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PAPER_HANDLING_SETTING_ENTRY {
        
        private PAPER_SELECT_TYPE paper_selectField;
        
        private bool paper_selectFieldSpecified;
        
        private AUTO_PAPER_SELECT_TYPE auto_paper_selectField;
        
        private bool auto_paper_selectFieldSpecified;
        
        private CASSETTE_TYPE default_cassetteField;
        
        private bool default_cassetteFieldSpecified;
        
        private SPECIAL_MEDIA_TYPE special_media_typeField;
        
        private bool special_media_typeFieldSpecified;
        
        private AUTO_MEDIA_TYPE_ENTRY auto_media_typeField;
        
        private CASSETTE_MEDIA_INFORMATION_ENTRY[] all_cassette_media_informationField;
        
        private ALL_CUSTOM_MEDIA_INFORMATION_ENTRY all_custom_media_informationField;
        
        private MEDIA_TYPE_ATTRIBUTE_ENTRY[] all_media_type_attributeField;
        
        private COVER_PAGE_ENTRY cover_pageField;
        
        public PAPER_SELECT_TYPE paper_select {
            get {
                return this.paper_selectField;
            }
            set {
                this.paper_selectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_selectSpecified {
            get {
                return this.paper_selectFieldSpecified;
            }
            set {
                this.paper_selectFieldSpecified = value;
            }
        }
        
        public AUTO_PAPER_SELECT_TYPE auto_paper_select {
            get {
                return this.auto_paper_selectField;
            }
            set {
                this.auto_paper_selectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_paper_selectSpecified {
            get {
                return this.auto_paper_selectFieldSpecified;
            }
            set {
                this.auto_paper_selectFieldSpecified = value;
            }
        }
        
        public CASSETTE_TYPE default_cassette {
            get {
                return this.default_cassetteField;
            }
            set {
                this.default_cassetteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_cassetteSpecified {
            get {
                return this.default_cassetteFieldSpecified;
            }
            set {
                this.default_cassetteFieldSpecified = value;
            }
        }
        
        public SPECIAL_MEDIA_TYPE special_media_type {
            get {
                return this.special_media_typeField;
            }
            set {
                this.special_media_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool special_media_typeSpecified {
            get {
                return this.special_media_typeFieldSpecified;
            }
            set {
                this.special_media_typeFieldSpecified = value;
            }
        }

        public AUTO_MEDIA_TYPE_ENTRY auto_media_type {
            get {
                return this.auto_media_typeField;
            }
            set {
                this.auto_media_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("cassette_media_information", IsNullable=false)]
        public CASSETTE_MEDIA_INFORMATION_ENTRY[] all_cassette_media_information {
            get {
                return this.all_cassette_media_informationField;
            }
            set {
                this.all_cassette_media_informationField = value;
            }
        }
        
        public ALL_CUSTOM_MEDIA_INFORMATION_ENTRY all_custom_media_information {
            get {
                return this.all_custom_media_informationField;
            }
            set {
                this.all_custom_media_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("media_type_attribute", IsNullable=false)]
        public MEDIA_TYPE_ATTRIBUTE_ENTRY[] all_media_type_attribute {
            get {
                return this.all_media_type_attributeField;
            }
            set {
                this.all_media_type_attributeField = value;
            }
        }
        
        public COVER_PAGE_ENTRY cover_page {
            get {
                return this.cover_pageField;
            }
            set {
                this.cover_pageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AUTO_SCALE_PRIORITY_SETTING_ENTRY {
        
        private ON_OFF_TYPE auto_scale_priorityField;
        
        public ON_OFF_TYPE auto_scale_priority {
            get {
                return this.auto_scale_priorityField;
            }
            set {
                this.auto_scale_priorityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SCAN_ORIGINAL_AUTO_DETECT_SWITCH_ENTRY {
        
        private ON_OFF_TYPE _11_x_15Field;
        
        private ON_OFF_TYPE folioField;
        
        private A6_HAGAKI_TYPE a6_hagakiField;
        
        public ON_OFF_TYPE _11_x_15 {
            get {
                return this._11_x_15Field;
            }
            set {
                this._11_x_15Field = value;
            }
        }
        
        public ON_OFF_TYPE folio {
            get {
                return this.folioField;
            }
            set {
                this.folioField = value;
            }
        }
        
        public A6_HAGAKI_TYPE a6_hagaki {
            get {
                return this.a6_hagakiField;
            }
            set {
                this.a6_hagakiField = value;
            }
        }
    }
}
