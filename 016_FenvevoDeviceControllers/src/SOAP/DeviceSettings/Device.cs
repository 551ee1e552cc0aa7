using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class JOB_END_REPORT_SETTING_ENTRY
    {

        private ON_OFF_TYPE attached_sending_image_settingField;

        private bool attached_sending_image_settingFieldSpecified;

        /// <remarks/>
        public ON_OFF_TYPE attached_sending_image_setting
        {
            get
            {
                return this.attached_sending_image_settingField;
            }
            set
            {
                this.attached_sending_image_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attached_sending_image_settingSpecified
        {
            get
            {
                return this.attached_sending_image_settingFieldSpecified;
            }
            set
            {
                this.attached_sending_image_settingFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class RECEIVING_RESULT_REPORT_SETTING_ENTRY
    {

        private RECEIVING_REPORT_TYPE result_report_settingField;

        private bool result_report_settingFieldSpecified;

        private REPORT_METHOD_TYPE report_method_settingField;

        private bool report_method_settingFieldSpecified;

        private string destinationField;

        /// <remarks/>
        public RECEIVING_REPORT_TYPE result_report_setting
        {
            get
            {
                return this.result_report_settingField;
            }
            set
            {
                this.result_report_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool result_report_settingSpecified
        {
            get
            {
                return this.result_report_settingFieldSpecified;
            }
            set
            {
                this.result_report_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public REPORT_METHOD_TYPE report_method_setting
        {
            get
            {
                return this.report_method_settingField;
            }
            set
            {
                this.report_method_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool report_method_settingSpecified
        {
            get
            {
                return this.report_method_settingFieldSpecified;
            }
            set
            {
                this.report_method_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string destination
        {
            get
            {
                return this.destinationField;
            }
            set
            {
                this.destinationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY
    {

        private FAX_SENDING_REPORT_TYPE result_report_settingField;

        private bool result_report_settingFieldSpecified;

        private ON_OFF_TYPE sending_image_attachingField;

        private bool sending_image_attachingFieldSpecified;

        private ATTACHMENT_IMAGE_SETTING_TYPE attachment_image_settingField;

        private bool attachment_image_settingFieldSpecified;

        /// <remarks/>
        public FAX_SENDING_REPORT_TYPE result_report_setting
        {
            get
            {
                return this.result_report_settingField;
            }
            set
            {
                this.result_report_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool result_report_settingSpecified
        {
            get
            {
                return this.result_report_settingFieldSpecified;
            }
            set
            {
                this.result_report_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE sending_image_attaching
        {
            get
            {
                return this.sending_image_attachingField;
            }
            set
            {
                this.sending_image_attachingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sending_image_attachingSpecified
        {
            get
            {
                return this.sending_image_attachingFieldSpecified;
            }
            set
            {
                this.sending_image_attachingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ATTACHMENT_IMAGE_SETTING_TYPE attachment_image_setting
        {
            get
            {
                return this.attachment_image_settingField;
            }
            set
            {
                this.attachment_image_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attachment_image_settingSpecified
        {
            get
            {
                return this.attachment_image_settingFieldSpecified;
            }
            set
            {
                this.attachment_image_settingFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SENDING_RESULT_REPORT_SETTING_ENTRY
    {

        private FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_settingField;

        private SENDING_REPORT_TYPE others_result_report_settingField;

        private bool others_result_report_settingFieldSpecified;

        private CANCEL_ACTION_SETTING_TYPE cancel_action_settingField;

        private bool cancel_action_settingFieldSpecified;

        private DESTINATION_INDICATION_RULE_TYPE destination_indication_ruleField;

        private bool destination_indication_ruleFieldSpecified;

        /// <remarks/>
        public FAX_IFAX_SENDING_RESULT_REPORT_SETTING_ENTRY fax_ifax_sending_result_report_setting
        {
            get
            {
                return this.fax_ifax_sending_result_report_settingField;
            }
            set
            {
                this.fax_ifax_sending_result_report_settingField = value;
            }
        }

        /// <remarks/>
        public SENDING_REPORT_TYPE others_result_report_setting
        {
            get
            {
                return this.others_result_report_settingField;
            }
            set
            {
                this.others_result_report_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool others_result_report_settingSpecified
        {
            get
            {
                return this.others_result_report_settingFieldSpecified;
            }
            set
            {
                this.others_result_report_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CANCEL_ACTION_SETTING_TYPE cancel_action_setting
        {
            get
            {
                return this.cancel_action_settingField;
            }
            set
            {
                this.cancel_action_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancel_action_settingSpecified
        {
            get
            {
                return this.cancel_action_settingFieldSpecified;
            }
            set
            {
                this.cancel_action_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DESTINATION_INDICATION_RULE_TYPE destination_indication_rule
        {
            get
            {
                return this.destination_indication_ruleField;
            }
            set
            {
                this.destination_indication_ruleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destination_indication_ruleSpecified
        {
            get
            {
                return this.destination_indication_ruleFieldSpecified;
            }
            set
            {
                this.destination_indication_ruleFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class REPORT_SETTING_ENTRY
    {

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
        public ON_OFF_TYPE fax_sending_administration_report_setting
        {
            get
            {
                return this.fax_sending_administration_report_settingField;
            }
            set
            {
                this.fax_sending_administration_report_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_sending_administration_report_settingSpecified
        {
            get
            {
                return this.fax_sending_administration_report_settingFieldSpecified;
            }
            set
            {
                this.fax_sending_administration_report_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE fax_receiving_administration_report_setting
        {
            get
            {
                return this.fax_receiving_administration_report_settingField;
            }
            set
            {
                this.fax_receiving_administration_report_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_receiving_administration_report_settingSpecified
        {
            get
            {
                return this.fax_receiving_administration_report_settingFieldSpecified;
            }
            set
            {
                this.fax_receiving_administration_report_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SENDING_RESULT_REPORT_SETTING_ENTRY sending_result_report_setting
        {
            get
            {
                return this.sending_result_report_settingField;
            }
            set
            {
                this.sending_result_report_settingField = value;
            }
        }

        /// <remarks/>
        public RECEIVING_RESULT_REPORT_SETTING_ENTRY receiving_result_report_setting
        {
            get
            {
                return this.receiving_result_report_settingField;
            }
            set
            {
                this.receiving_result_report_settingField = value;
            }
        }

        /// <remarks/>
        public JOB_END_REPORT_SETTING_ENTRY job_end_report_setting
        {
            get
            {
                return this.job_end_report_settingField;
            }
            set
            {
                this.job_end_report_settingField = value;
            }
        }

        /// <remarks/>
        public MAINTENANCE_MAIL_SETTING_ENTRY maintenance_mail_setting
        {
            get
            {
                return this.maintenance_mail_settingField;
            }
            set
            {
                this.maintenance_mail_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("report_mail_setting")]
        public REPORT_MAIL_SETTING_ENTRY[] report_mail_setting
        {
            get
            {
                return this.report_mail_settingField;
            }
            set
            {
                this.report_mail_settingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class SEND_SETTING_ENTRY
    {

        private ON_OFF_TYPE address_check_display_settingField;

        private bool address_check_display_settingFieldSpecified;

        private ON_OFF_TYPE entry_check_for_new_destField;

        private bool entry_check_for_new_destFieldSpecified;

        private ON_OFF_TYPE multi_destination_deliveryField;

        private bool multi_destination_deliveryFieldSpecified;

        /// <remarks/>
        public ON_OFF_TYPE address_check_display_setting
        {
            get
            {
                return this.address_check_display_settingField;
            }
            set
            {
                this.address_check_display_settingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool address_check_display_settingSpecified
        {
            get
            {
                return this.address_check_display_settingFieldSpecified;
            }
            set
            {
                this.address_check_display_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE entry_check_for_new_dest
        {
            get
            {
                return this.entry_check_for_new_destField;
            }
            set
            {
                this.entry_check_for_new_destField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entry_check_for_new_destSpecified
        {
            get
            {
                return this.entry_check_for_new_destFieldSpecified;
            }
            set
            {
                this.entry_check_for_new_destFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE multi_destination_delivery
        {
            get
            {
                return this.multi_destination_deliveryField;
            }
            set
            {
                this.multi_destination_deliveryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multi_destination_deliverySpecified
        {
            get
            {
                return this.multi_destination_deliveryFieldSpecified;
            }
            set
            {
                this.multi_destination_deliveryFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class COVER_PAGE_ENTRY
    {

        private CASSETTE_TYPE cover_page_cassetteField;

        private bool cover_page_cassetteFieldSpecified;

        /// <remarks/>
        public CASSETTE_TYPE cover_page_cassette
        {
            get
            {
                return this.cover_page_cassetteField;
            }
            set
            {
                this.cover_page_cassetteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cover_page_cassetteSpecified
        {
            get
            {
                return this.cover_page_cassetteFieldSpecified;
            }
            set
            {
                this.cover_page_cassetteFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class MEDIA_TYPE_ATTRIBUTE_ENTRY
    {

        private MEDIA_TYPE media_typeField;

        private bool media_typeFieldSpecified;

        private string nameField;

        private MEDIA_WEIGHT_TYPE weightField;

        private bool weightFieldSpecified;

        private MEDIA_DUPLEX_TYPE duplexField;

        private bool duplexFieldSpecified;

        /// <remarks/>
        public MEDIA_TYPE media_type
        {
            get
            {
                return this.media_typeField;
            }
            set
            {
                this.media_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool media_typeSpecified
        {
            get
            {
                return this.media_typeFieldSpecified;
            }
            set
            {
                this.media_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public MEDIA_WEIGHT_TYPE weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified
        {
            get
            {
                return this.weightFieldSpecified;
            }
            set
            {
                this.weightFieldSpecified = value;
            }
        }

        /// <remarks/>
        public MEDIA_DUPLEX_TYPE duplex
        {
            get
            {
                return this.duplexField;
            }
            set
            {
                this.duplexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplexSpecified
        {
            get
            {
                return this.duplexFieldSpecified;
            }
            set
            {
                this.duplexFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class CUSTOM_MEDIA_INFORMATION_ENTRY
    {

        private CUSTOM_MEDIA_SIZE_ENTRY custom_media_sizeField;

        private MEDIA_TYPE custom_media_typeField;

        private bool custom_media_typeFieldSpecified;

        /// <remarks/>
        public CUSTOM_MEDIA_SIZE_ENTRY custom_media_size
        {
            get
            {
                return this.custom_media_sizeField;
            }
            set
            {
                this.custom_media_sizeField = value;
            }
        }

        /// <remarks/>
        public MEDIA_TYPE custom_media_type
        {
            get
            {
                return this.custom_media_typeField;
            }
            set
            {
                this.custom_media_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool custom_media_typeSpecified
        {
            get
            {
                return this.custom_media_typeFieldSpecified;
            }
            set
            {
                this.custom_media_typeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class CUSTOM_MEDIA_SIZE_ENTRY
    {

        private int widthField;

        private bool widthFieldSpecified;

        private int heightField;

        private bool heightFieldSpecified;

        private int lengthField;

        /// <remarks/>
        public int width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        /// <remarks/>
        public int length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified
        {
            get
            {
                return this.widthFieldSpecified;
            }
            set
            {
                this.widthFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heightSpecified
        {
            get
            {
                return this.heightFieldSpecified;
            }
            set
            {
                this.heightFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class CASSETTE_MEDIA_INFORMATION_ENTRY
    {

        private CASSETTE_TYPE cassette_typeField;

        private bool cassette_typeFieldSpecified;

        private MEDIA_SIZE_TYPE media_sizeField;

        private bool media_sizeFieldSpecified;

        private MEDIA_TYPE media_typeField;

        private bool media_typeFieldSpecified;

        private CUSTOM_MEDIA_SIZE_ENTRY custom_inputField;

        /// <remarks/>
        public CASSETTE_TYPE cassette_type
        {
            get
            {
                return this.cassette_typeField;
            }
            set
            {
                this.cassette_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cassette_typeSpecified
        {
            get
            {
                return this.cassette_typeFieldSpecified;
            }
            set
            {
                this.cassette_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public MEDIA_SIZE_TYPE media_size
        {
            get
            {
                return this.media_sizeField;
            }
            set
            {
                this.media_sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool media_sizeSpecified
        {
            get
            {
                return this.media_sizeFieldSpecified;
            }
            set
            {
                this.media_sizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public MEDIA_TYPE media_type
        {
            get
            {
                return this.media_typeField;
            }
            set
            {
                this.media_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool media_typeSpecified
        {
            get
            {
                return this.media_typeFieldSpecified;
            }
            set
            {
                this.media_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CUSTOM_MEDIA_SIZE_ENTRY custom_input
        {
            get
            {
                return this.custom_inputField;
            }
            set
            {
                this.custom_inputField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class AUTO_MEDIA_TYPE_ENTRY
    {

        private MEDIA_TYPE full_color_auto_media_typeField;

        private bool full_color_auto_media_typeFieldSpecified;

        private MEDIA_TYPE monochrome_auto_media_typeField;

        private bool monochrome_auto_media_typeFieldSpecified;

        /// <remarks/>
        public MEDIA_TYPE full_color_auto_media_type
        {
            get
            {
                return this.full_color_auto_media_typeField;
            }
            set
            {
                this.full_color_auto_media_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool full_color_auto_media_typeSpecified
        {
            get
            {
                return this.full_color_auto_media_typeFieldSpecified;
            }
            set
            {
                this.full_color_auto_media_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public MEDIA_TYPE monochrome_auto_media_type
        {
            get
            {
                return this.monochrome_auto_media_typeField;
            }
            set
            {
                this.monochrome_auto_media_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monochrome_auto_media_typeSpecified
        {
            get
            {
                return this.monochrome_auto_media_typeFieldSpecified;
            }
            set
            {
                this.monochrome_auto_media_typeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter)), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class CASSETTE_GROUP_SETTING_ENTRY
    {

        private string[] group_settingField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("group_setting")]
        public string[] group_setting
        {
            get
            {
                return this.group_settingField;
            }
            set
            {
                this.group_settingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY
    {

        private CASSETTE_TYPE cassette_typeField;

        private bool cassette_typeFieldSpecified;

        private ON_OFF_TYPE setting_confirmationField;

        private bool setting_confirmationFieldSpecified;

        /// <remarks/>
        public CASSETTE_TYPE cassette_type
        {
            get
            {
                return this.cassette_typeField;
            }
            set
            {
                this.cassette_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cassette_typeSpecified
        {
            get
            {
                return this.cassette_typeFieldSpecified;
            }
            set
            {
                this.cassette_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE setting_confirmation
        {
            get
            {
                return this.setting_confirmationField;
            }
            set
            {
                this.setting_confirmationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool setting_confirmationSpecified
        {
            get
            {
                return this.setting_confirmationFieldSpecified;
            }
            set
            {
                this.setting_confirmationFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class PAPER_HANDLING_SETTING_ENTRY
    {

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

        private CUSTOM_MEDIA_INFORMATION_ENTRY[] all_custom_media_informationField;

        private MEDIA_TYPE_ATTRIBUTE_ENTRY[] all_media_type_attributeField;

        private COVER_PAGE_ENTRY cover_pageField;

        private CASSETTE_GROUP_SETTING_ENTRY[] cassette_group_settingField;

        private CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY[] all_cassette_paper_setting_confirmationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("all_cassette_paper_setting_confirmation")]
        public CASSETTE_PAPER_SETTING_CONFIRMATION_ENTRY[] all_cassette_paper_setting_confirmation
        {
            get
            {
                return this.all_cassette_paper_setting_confirmationField;
            }
            set
            {
                this.all_cassette_paper_setting_confirmationField = value;
            }
        }

        /// <remarks/>
        public PAPER_SELECT_TYPE paper_select
        {
            get
            {
                return this.paper_selectField;
            }
            set
            {
                this.paper_selectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paper_selectSpecified
        {
            get
            {
                return this.paper_selectFieldSpecified;
            }
            set
            {
                this.paper_selectFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AUTO_PAPER_SELECT_TYPE auto_paper_select
        {
            get
            {
                return this.auto_paper_selectField;
            }
            set
            {
                this.auto_paper_selectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_paper_selectSpecified
        {
            get
            {
                return this.auto_paper_selectFieldSpecified;
            }
            set
            {
                this.auto_paper_selectFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CASSETTE_TYPE default_cassette
        {
            get
            {
                return this.default_cassetteField;
            }
            set
            {
                this.default_cassetteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool default_cassetteSpecified
        {
            get
            {
                return this.default_cassetteFieldSpecified;
            }
            set
            {
                this.default_cassetteFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SPECIAL_MEDIA_TYPE special_media_type
        {
            get
            {
                return this.special_media_typeField;
            }
            set
            {
                this.special_media_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool special_media_typeSpecified
        {
            get
            {
                return this.special_media_typeFieldSpecified;
            }
            set
            {
                this.special_media_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AUTO_MEDIA_TYPE_ENTRY auto_media_type
        {
            get
            {
                return this.auto_media_typeField;
            }
            set
            {
                this.auto_media_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("cassette_media_information", IsNullable = false)]
        public CASSETTE_MEDIA_INFORMATION_ENTRY[] all_cassette_media_information
        {
            get
            {
                return this.all_cassette_media_informationField;
            }
            set
            {
                this.all_cassette_media_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("custom_media_information", IsNullable = false)]
        public CUSTOM_MEDIA_INFORMATION_ENTRY[] all_custom_media_information
        {
            get
            {
                return this.all_custom_media_informationField;
            }
            set
            {
                this.all_custom_media_informationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("media_type_attribute", IsNullable = false)]
        public MEDIA_TYPE_ATTRIBUTE_ENTRY[] all_media_type_attribute
        {
            get
            {
                return this.all_media_type_attributeField;
            }
            set
            {
                this.all_media_type_attributeField = value;
            }
        }

        /// <remarks/>
        public COVER_PAGE_ENTRY cover_page
        {
            get
            {
                return this.cover_pageField;
            }
            set
            {
                this.cover_pageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cassette_group_setting")]
        public CASSETTE_GROUP_SETTING_ENTRY[] cassette_group_setting
        {
            get
            {
                return this.cassette_group_settingField;
            }
            set
            {
                this.cassette_group_settingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class AUTO_SCALE_PRIORITY_SETTING_ENTRY
    {

        private ON_OFF_TYPE auto_scale_priorityField;

        private bool auto_scale_priorityFieldSpecified;

        /// <remarks/>
        public ON_OFF_TYPE auto_scale_priority
        {
            get
            {
                return this.auto_scale_priorityField;
            }
            set
            {
                this.auto_scale_priorityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_scale_prioritySpecified
        {
            get
            {
                return this.auto_scale_priorityFieldSpecified;
            }
            set
            {
                this.auto_scale_priorityFieldSpecified = value;
            }
        }
    }
}
