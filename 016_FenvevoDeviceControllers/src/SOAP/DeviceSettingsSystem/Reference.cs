#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MONTH_SETTING_ENTRY {
        
        private ON_OFF_TYPE januaryField;
        
        private bool januaryFieldSpecified;
        
        private ON_OFF_TYPE februaryField;
        
        private bool februaryFieldSpecified;
        
        private ON_OFF_TYPE marchField;
        
        private bool marchFieldSpecified;
        
        private ON_OFF_TYPE aprilField;
        
        private bool aprilFieldSpecified;
        
        private ON_OFF_TYPE mayField;
        
        private bool mayFieldSpecified;
        
        private ON_OFF_TYPE juneField;
        
        private bool juneFieldSpecified;
        
        private ON_OFF_TYPE julyField;
        
        private bool julyFieldSpecified;
        
        private ON_OFF_TYPE augustField;
        
        private bool augustFieldSpecified;
        
        private ON_OFF_TYPE septemberField;
        
        private bool septemberFieldSpecified;
        
        private ON_OFF_TYPE octoberField;
        
        private bool octoberFieldSpecified;
        
        private ON_OFF_TYPE novemberField;
        
        private bool novemberFieldSpecified;
        
        private ON_OFF_TYPE decemberField;
        
        private bool decemberFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE january {
            get {
                return this.januaryField;
            }
            set {
                this.januaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool januarySpecified {
            get {
                return this.januaryFieldSpecified;
            }
            set {
                this.januaryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE february {
            get {
                return this.februaryField;
            }
            set {
                this.februaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool februarySpecified {
            get {
                return this.februaryFieldSpecified;
            }
            set {
                this.februaryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE march {
            get {
                return this.marchField;
            }
            set {
                this.marchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool marchSpecified {
            get {
                return this.marchFieldSpecified;
            }
            set {
                this.marchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE april {
            get {
                return this.aprilField;
            }
            set {
                this.aprilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aprilSpecified {
            get {
                return this.aprilFieldSpecified;
            }
            set {
                this.aprilFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE may {
            get {
                return this.mayField;
            }
            set {
                this.mayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maySpecified {
            get {
                return this.mayFieldSpecified;
            }
            set {
                this.mayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE june {
            get {
                return this.juneField;
            }
            set {
                this.juneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool juneSpecified {
            get {
                return this.juneFieldSpecified;
            }
            set {
                this.juneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE july {
            get {
                return this.julyField;
            }
            set {
                this.julyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool julySpecified {
            get {
                return this.julyFieldSpecified;
            }
            set {
                this.julyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE august {
            get {
                return this.augustField;
            }
            set {
                this.augustField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool augustSpecified {
            get {
                return this.augustFieldSpecified;
            }
            set {
                this.augustFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE september {
            get {
                return this.septemberField;
            }
            set {
                this.septemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool septemberSpecified {
            get {
                return this.septemberFieldSpecified;
            }
            set {
                this.septemberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE october {
            get {
                return this.octoberField;
            }
            set {
                this.octoberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool octoberSpecified {
            get {
                return this.octoberFieldSpecified;
            }
            set {
                this.octoberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE november {
            get {
                return this.novemberField;
            }
            set {
                this.novemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool novemberSpecified {
            get {
                return this.novemberFieldSpecified;
            }
            set {
                this.novemberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE december {
            get {
                return this.decemberField;
            }
            set {
                this.decemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decemberSpecified {
            get {
                return this.decemberFieldSpecified;
            }
            set {
                this.decemberFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY {
        
        private WEEK_TYPE mail_sending_dateField;
        
        private bool mail_sending_dateFieldSpecified;
        
        private int mail_sending_timeField;
        
        private bool mail_sending_timeFieldSpecified;
        
        /// <remarks/>
        public WEEK_TYPE mail_sending_date {
            get {
                return this.mail_sending_dateField;
            }
            set {
                this.mail_sending_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_dateSpecified {
            get {
                return this.mail_sending_dateFieldSpecified;
            }
            set {
                this.mail_sending_dateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mail_sending_time {
            get {
                return this.mail_sending_timeField;
            }
            set {
                this.mail_sending_timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mail_sending_timeSpecified {
            get {
                return this.mail_sending_timeFieldSpecified;
            }
            set {
                this.mail_sending_timeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class EVENT_MAIL_SETTING_ENTRY {
        
        private int report_intervalField;
        
        private bool report_intervalFieldSpecified;
        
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
        
        private ON_OFF_TYPE near_full_waste_tonerField;
        
        private bool near_full_waste_tonerFieldSpecified;
        
        private ON_OFF_TYPE full_waste_tonerField;
        
        private bool full_waste_tonerFieldSpecified;
        
        /// <remarks/>
        public int report_interval {
            get {
                return this.report_intervalField;
            }
            set {
                this.report_intervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool report_intervalSpecified {
            get {
                return this.report_intervalFieldSpecified;
            }
            set {
                this.report_intervalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE paper_empty_setting {
            get {
                return this.paper_empty_settingField;
            }
            set {
                this.paper_empty_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_empty_settingSpecified {
            get {
                return this.paper_empty_settingFieldSpecified;
            }
            set {
                this.paper_empty_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE toner_low_setting {
            get {
                return this.toner_low_settingField;
            }
            set {
                this.toner_low_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toner_low_settingSpecified {
            get {
                return this.toner_low_settingFieldSpecified;
            }
            set {
                this.toner_low_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE toner_empty_setting {
            get {
                return this.toner_empty_settingField;
            }
            set {
                this.toner_empty_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toner_empty_settingSpecified {
            get {
                return this.toner_empty_settingFieldSpecified;
            }
            set {
                this.toner_empty_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE cover_open_setting {
            get {
                return this.cover_open_settingField;
            }
            set {
                this.cover_open_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_open_settingSpecified {
            get {
                return this.cover_open_settingFieldSpecified;
            }
            set {
                this.cover_open_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE paper_jam_setting {
            get {
                return this.paper_jam_settingField;
            }
            set {
                this.paper_jam_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_jam_settingSpecified {
            get {
                return this.paper_jam_settingFieldSpecified;
            }
            set {
                this.paper_jam_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE other_errors_setting {
            get {
                return this.other_errors_settingField;
            }
            set {
                this.other_errors_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool other_errors_settingSpecified {
            get {
                return this.other_errors_settingFieldSpecified;
            }
            set {
                this.other_errors_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE near_full_waste_toner {
            get {
                return this.near_full_waste_tonerField;
            }
            set {
                this.near_full_waste_tonerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool near_full_waste_tonerSpecified {
            get {
                return this.near_full_waste_tonerFieldSpecified;
            }
            set {
                this.near_full_waste_tonerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE full_waste_toner {
            get {
                return this.full_waste_tonerField;
            }
            set {
                this.full_waste_tonerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_waste_tonerSpecified {
            get {
                return this.full_waste_tonerFieldSpecified;
            }
            set {
                this.full_waste_tonerFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class REPORT_MAIL_SETTING_ENTRY {
        
        private string titleField;
        
        private string e_mail_addressField;
        
        private EVENT_MAIL_SETTING_ENTRY event_mail_settingField;
        
        private SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduled_report_settingField;
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string e_mail_address {
            get {
                return this.e_mail_addressField;
            }
            set {
                this.e_mail_addressField = value;
            }
        }
        
        /// <remarks/>
        public EVENT_MAIL_SETTING_ENTRY event_mail_setting {
            get {
                return this.event_mail_settingField;
            }
            set {
                this.event_mail_settingField = value;
            }
        }
        
        /// <remarks/>
        public SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduled_report_setting {
            get {
                return this.scheduled_report_settingField;
            }
            set {
                this.scheduled_report_settingField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MAINTENANCE_MAIL_SETTING_ENTRY {
        
        private string product_idField;
        
        private string destinationField;
        
        private string titleField;
        
        private MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_intervalField;
        
        /// <remarks/>
        public string product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }
        
        /// <remarks/>
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_interval {
            get {
                return this.mail_sending_intervalField;
            }
            set {
                this.mail_sending_intervalField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_END_REPORT_SETTING_ENTRY {
        
        private ON_OFF_TYPE attached_sending_image_settingField;
        
        private bool attached_sending_image_settingFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE attached_sending_image_setting {
            get {
                return this.attached_sending_image_settingField;
            }
            set {
                this.attached_sending_image_settingField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class RECEIVING_RESULT_REPORT_SETTING_ENTRY {
        
        private RECEIVING_REPORT_TYPE result_report_settingField;
        
        private bool result_report_settingFieldSpecified;
        
        private REPORT_METHOD_TYPE report_method_settingField;
        
        private bool report_method_settingFieldSpecified;
        
        private string destinationField;
        
        /// <remarks/>
        public RECEIVING_REPORT_TYPE result_report_setting {
            get {
                return this.result_report_settingField;
            }
            set {
                this.result_report_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool result_report_settingSpecified {
            get {
                return this.result_report_settingFieldSpecified;
            }
            set {
                this.result_report_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public REPORT_METHOD_TYPE report_method_setting {
            get {
                return this.report_method_settingField;
            }
            set {
                this.report_method_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool report_method_settingSpecified {
            get {
                return this.report_method_settingFieldSpecified;
            }
            set {
                this.report_method_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY {
        
        private FAX_SENDING_REPORT_TYPE result_report_settingField;
        
        private bool result_report_settingFieldSpecified;
        
        private ON_OFF_TYPE sending_image_attachingField;
        
        private bool sending_image_attachingFieldSpecified;
        
        private ATTACHMENT_IMAGE_SETTING_TYPE attachment_image_settingField;
        
        private bool attachment_image_settingFieldSpecified;
        
        /// <remarks/>
        public FAX_SENDING_REPORT_TYPE result_report_setting {
            get {
                return this.result_report_settingField;
            }
            set {
                this.result_report_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool result_report_settingSpecified {
            get {
                return this.result_report_settingFieldSpecified;
            }
            set {
                this.result_report_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE sending_image_attaching {
            get {
                return this.sending_image_attachingField;
            }
            set {
                this.sending_image_attachingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sending_image_attachingSpecified {
            get {
                return this.sending_image_attachingFieldSpecified;
            }
            set {
                this.sending_image_attachingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ATTACHMENT_IMAGE_SETTING_TYPE attachment_image_setting {
            get {
                return this.attachment_image_settingField;
            }
            set {
                this.attachment_image_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attachment_image_settingSpecified {
            get {
                return this.attachment_image_settingFieldSpecified;
            }
            set {
                this.attachment_image_settingFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SENDING_RESULT_REPORT_SETTING_ENTRY {
        
        private FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_settingField;
        
        private SENDING_REPORT_TYPE others_result_report_settingField;
        
        private bool others_result_report_settingFieldSpecified;
        
        private CANCEL_ACTION_SETTING_TYPE cancel_action_settingField;
        
        private bool cancel_action_settingFieldSpecified;
        
        private DESTINATION_INDICATION_RULE_TYPE destination_indication_ruleField;
        
        private bool destination_indication_ruleFieldSpecified;
        
        /// <remarks/>
        public FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_setting {
            get {
                return this.fax_ifax_sending_result_report_settingField;
            }
            set {
                this.fax_ifax_sending_result_report_settingField = value;
            }
        }
        
        /// <remarks/>
        public SENDING_REPORT_TYPE others_result_report_setting {
            get {
                return this.others_result_report_settingField;
            }
            set {
                this.others_result_report_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool others_result_report_settingSpecified {
            get {
                return this.others_result_report_settingFieldSpecified;
            }
            set {
                this.others_result_report_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CANCEL_ACTION_SETTING_TYPE cancel_action_setting {
            get {
                return this.cancel_action_settingField;
            }
            set {
                this.cancel_action_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancel_action_settingSpecified {
            get {
                return this.cancel_action_settingFieldSpecified;
            }
            set {
                this.cancel_action_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DESTINATION_INDICATION_RULE_TYPE destination_indication_rule {
            get {
                return this.destination_indication_ruleField;
            }
            set {
                this.destination_indication_ruleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destination_indication_ruleSpecified {
            get {
                return this.destination_indication_ruleFieldSpecified;
            }
            set {
                this.destination_indication_ruleFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class REPORT_SETTING_ENTRY {
        
        private ON_OFF_TYPE fax_sending_administration_report_settingField;
        
        private bool fax_sending_administration_report_settingFieldSpecified;
        
        private ON_OFF_TYPE fax_receiving_administration_report_settingField;
        
        private bool fax_receiving_administration_report_settingFieldSpecified;
        
        private SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_settingField;
        
        private RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_settingField;
        
        private JOB_END_REPORT_SETTING_ENTRY job_end_report_settingField;
        
        private MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_settingField;
        
        private REPORT_MAIL_SETTING_ENTRY[] report_mail_settingField;
        
        /// <remarks/>
        public ON_OFF_TYPE fax_sending_administration_report_setting {
            get {
                return this.fax_sending_administration_report_settingField;
            }
            set {
                this.fax_sending_administration_report_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_sending_administration_report_settingSpecified {
            get {
                return this.fax_sending_administration_report_settingFieldSpecified;
            }
            set {
                this.fax_sending_administration_report_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE fax_receiving_administration_report_setting {
            get {
                return this.fax_receiving_administration_report_settingField;
            }
            set {
                this.fax_receiving_administration_report_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_receiving_administration_report_settingSpecified {
            get {
                return this.fax_receiving_administration_report_settingFieldSpecified;
            }
            set {
                this.fax_receiving_administration_report_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_setting {
            get {
                return this.sending_result_report_settingField;
            }
            set {
                this.sending_result_report_settingField = value;
            }
        }
        
        /// <remarks/>
        public RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_setting {
            get {
                return this.receiving_result_report_settingField;
            }
            set {
                this.receiving_result_report_settingField = value;
            }
        }
        
        /// <remarks/>
        public JOB_END_REPORT_SETTING_ENTRY job_end_report_setting {
            get {
                return this.job_end_report_settingField;
            }
            set {
                this.job_end_report_settingField = value;
            }
        }
        
        /// <remarks/>
        public MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_setting {
            get {
                return this.maintenance_mail_settingField;
            }
            set {
                this.maintenance_mail_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("report_mail_setting")]
        public REPORT_MAIL_SETTING_ENTRY[] report_mail_setting {
            get {
                return this.report_mail_settingField;
            }
            set {
                this.report_mail_settingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SEND_SETTING_ENTRY {
        
        private ON_OFF_TYPE address_check_display_settingField;
        
        private bool address_check_display_settingFieldSpecified;
        
        private ON_OFF_TYPE entry_check_for_new_destField;
        
        private bool entry_check_for_new_destFieldSpecified;
        
        private ON_OFF_TYPE ten_key_Field;
        
        private bool ten_key_FieldSpecified;
        
        private SEND_DEFAULT_SCREEN_TYPE send_default_screenField;
        
        private bool send_default_screenFieldSpecified;
        
        private ON_OFF_TYPE destination_direct_inputField;
        
        private bool destination_direct_inputFieldSpecified;
        
        private ON_OFF_TYPE destination_recallField;
        
        private bool destination_recallFieldSpecified;
        
        private ON_OFF_TYPE banner_scan_performing_settingField;
        
        private bool banner_scan_performing_settingFieldSpecified;
        
        private ON_OFF_TYPE multi_destination_deliveryField;
        
        private bool multi_destination_deliveryFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE address_check_display_setting {
            get {
                return this.address_check_display_settingField;
            }
            set {
                this.address_check_display_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool address_check_display_settingSpecified {
            get {
                return this.address_check_display_settingFieldSpecified;
            }
            set {
                this.address_check_display_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE entry_check_for_new_dest {
            get {
                return this.entry_check_for_new_destField;
            }
            set {
                this.entry_check_for_new_destField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entry_check_for_new_destSpecified {
            get {
                return this.entry_check_for_new_destFieldSpecified;
            }
            set {
                this.entry_check_for_new_destFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE ten_key_ {
            get {
                return this.ten_key_Field;
            }
            set {
                this.ten_key_Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ten_key_Specified {
            get {
                return this.ten_key_FieldSpecified;
            }
            set {
                this.ten_key_FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SEND_DEFAULT_SCREEN_TYPE send_default_screen {
            get {
                return this.send_default_screenField;
            }
            set {
                this.send_default_screenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_default_screenSpecified {
            get {
                return this.send_default_screenFieldSpecified;
            }
            set {
                this.send_default_screenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE destination_direct_input {
            get {
                return this.destination_direct_inputField;
            }
            set {
                this.destination_direct_inputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destination_direct_inputSpecified {
            get {
                return this.destination_direct_inputFieldSpecified;
            }
            set {
                this.destination_direct_inputFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE destination_recall {
            get {
                return this.destination_recallField;
            }
            set {
                this.destination_recallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destination_recallSpecified {
            get {
                return this.destination_recallFieldSpecified;
            }
            set {
                this.destination_recallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE banner_scan_performing_setting {
            get {
                return this.banner_scan_performing_settingField;
            }
            set {
                this.banner_scan_performing_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool banner_scan_performing_settingSpecified {
            get {
                return this.banner_scan_performing_settingFieldSpecified;
            }
            set {
                this.banner_scan_performing_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE multi_destination_delivery {
            get {
                return this.multi_destination_deliveryField;
            }
            set {
                this.multi_destination_deliveryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multi_destination_deliverySpecified {
            get {
                return this.multi_destination_deliveryFieldSpecified;
            }
            set {
                this.multi_destination_deliveryFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class COVER_PAGE_ENTRY {
        
        private CASSETTE_TYPE cover_page_cassetteField;
        
        private bool cover_page_cassetteFieldSpecified;
        
        /// <remarks/>
        public CASSETTE_TYPE cover_page_cassette {
            get {
                return this.cover_page_cassetteField;
            }
            set {
                this.cover_page_cassetteField = value;
            }
        }
        
        /// <remarks/>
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
}

#pragma warning restore 1591
