namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class BORDER_ERASE_ENTRY {
        private int book_border_erase_mmField;
        private bool book_border_erase_mmFieldSpecified;
        private int sheet_border_erase_mmField;
        private bool sheet_border_erase_mmFieldSpecified;
        public int sheet_border_erase_mm {
            get {
                return this.sheet_border_erase_mmField;
            }
            set {
                this.sheet_border_erase_mmField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sheet_border_erase_mmSpecified {
            get {
                return this.sheet_border_erase_mmFieldSpecified;
            }
            set {
                this.sheet_border_erase_mmFieldSpecified = value;
            }
        }
        public int book_border_erase_mm {
            get {
                return this.book_border_erase_mmField;
            }
            set {
                this.book_border_erase_mmField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool book_border_erase_mmSpecified {
            get {
                return this.book_border_erase_mmFieldSpecified;
            }
            set {
                this.book_border_erase_mmFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SCAN_JOB_SETTING_ENTRY {
        private BACK_BORDER_ERASE_TYPE back_border_eraseField;
        private bool back_border_eraseFieldSpecified;
        private BORDER_ERASE_ENTRY border_eraseField;
        private COLOR_MODE_TYPE color_modeField;
        private bool color_modeFieldSpecified;
        private ON_OFF_TYPE continuous_scanField;
        private bool continuous_scanFieldSpecified;
        private DENSITY_ADJUSTMENT_TYPE density_adjustmentField;
        private bool density_adjustmentFieldSpecified;
        private ENLARGE_REDUCE_TYPE enlarge_reduceField;
        private bool enlarge_reduceFieldSpecified;
        private ORIGINAL_IMAGE_TYPE original_imageField;
        private bool original_imageFieldSpecified;
        private ORIGINAL_ORIENTATION_TYPE original_orientationField;
        private bool original_orientationFieldSpecified;
        private SCAN_RESOLUTION_TYPE scan_resolutionField;
        private bool scan_resolutionFieldSpecified;
        public ENLARGE_REDUCE_TYPE enlarge_reduce {
            get {
                return this.enlarge_reduceField;
            }
            set {
                this.enlarge_reduceField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enlarge_reduceSpecified {
            get {
                return this.enlarge_reduceFieldSpecified;
            }
            set {
                this.enlarge_reduceFieldSpecified = value;
            }
        }
        public ORIGINAL_ORIENTATION_TYPE original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_orientationSpecified {
            get {
                return this.original_orientationFieldSpecified;
            }
            set {
                this.original_orientationFieldSpecified = value;
            }
        }
        public SCAN_RESOLUTION_TYPE scan_resolution {
            get {
                return this.scan_resolutionField;
            }
            set {
                this.scan_resolutionField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scan_resolutionSpecified {
            get {
                return this.scan_resolutionFieldSpecified;
            }
            set {
                this.scan_resolutionFieldSpecified = value;
            }
        }
        public DENSITY_ADJUSTMENT_TYPE density_adjustment {
            get {
                return this.density_adjustmentField;
            }
            set {
                this.density_adjustmentField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool density_adjustmentSpecified {
            get {
                return this.density_adjustmentFieldSpecified;
            }
            set {
                this.density_adjustmentFieldSpecified = value;
            }
        }
        public ORIGINAL_IMAGE_TYPE original_image {
            get {
                return this.original_imageField;
            }
            set {
                this.original_imageField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_imageSpecified {
            get {
                return this.original_imageFieldSpecified;
            }
            set {
                this.original_imageFieldSpecified = value;
            }
        }
        public COLOR_MODE_TYPE color_mode {
            get {
                return this.color_modeField;
            }
            set {
                this.color_modeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_modeSpecified {
            get {
                return this.color_modeFieldSpecified;
            }
            set {
                this.color_modeFieldSpecified = value;
            }
        }
        public ON_OFF_TYPE continuous_scan {
            get {
                return this.continuous_scanField;
            }
            set {
                this.continuous_scanField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scanSpecified {
            get {
                return this.continuous_scanFieldSpecified;
            }
            set {
                this.continuous_scanFieldSpecified = value;
            }
        }
        public BORDER_ERASE_ENTRY border_erase {
            get {
                return this.border_eraseField;
            }
            set {
                this.border_eraseField = value;
            }
        }
        public BACK_BORDER_ERASE_TYPE back_border_erase {
            get {
                return this.back_border_eraseField;
            }
            set {
                this.back_border_eraseField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_border_eraseSpecified {
            get {
                return this.back_border_eraseFieldSpecified;
            }
            set {
                this.back_border_eraseFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_NAME_SETTING_ENTRY {
        private JOB_ADD_INFORMATION_TYPE job_add_informationField;
        private bool job_add_informationFieldSpecified;
        private string job_nameField;
        public string job_name {
            get {
                return this.job_nameField;
            }
            set {
                this.job_nameField = value;
            }
        }
        public JOB_ADD_INFORMATION_TYPE job_add_information {
            get {
                return this.job_add_informationField;
            }
            set {
                this.job_add_informationField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_add_informationSpecified {
            get {
                return this.job_add_informationFieldSpecified;
            }
            set {
                this.job_add_informationFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_SETTING_ENTRY {
        private COPY_JOB_SETTING_ENTRY copy_setting_entryField;
        private FILE_JOB_SETTING_ENTRY file_setting_entryField;
        private FINISH_JOB_SETTING_ENTRY finish_setting_entryField;
        private JOB_NAME_SETTING_ENTRY job_name_setting_entryField;
        private PRINT_JOB_SETTING_ENTRY print_setting_entryField;
        private SCAN_JOB_SETTING_ENTRY scan_setting_entryField;
        private SEND_JOB_ENCRIPTION_ENTRY send_encription_entryField;
        private SEND_JOB_SETTING_ENTRY send_setting_entryField;
        public JOB_NAME_SETTING_ENTRY job_name_setting_entry {
            get {
                return this.job_name_setting_entryField;
            }
            set {
                this.job_name_setting_entryField = value;
            }
        }
        public SCAN_JOB_SETTING_ENTRY scan_setting_entry {
            get {
                return this.scan_setting_entryField;
            }
            set {
                this.scan_setting_entryField = value;
            }
        }
        public PRINT_JOB_SETTING_ENTRY print_setting_entry {
            get {
                return this.print_setting_entryField;
            }
            set {
                this.print_setting_entryField = value;
            }
        }
        public FILE_JOB_SETTING_ENTRY file_setting_entry {
            get {
                return this.file_setting_entryField;
            }
            set {
                this.file_setting_entryField = value;
            }
        }
        public COPY_JOB_SETTING_ENTRY copy_setting_entry {
            get {
                return this.copy_setting_entryField;
            }
            set {
                this.copy_setting_entryField = value;
            }
        }
        public FINISH_JOB_SETTING_ENTRY finish_setting_entry {
            get {
                return this.finish_setting_entryField;
            }
            set {
                this.finish_setting_entryField = value;
            }
        }
        public SEND_JOB_SETTING_ENTRY send_setting_entry {
            get {
                return this.send_setting_entryField;
            }
            set {
                this.send_setting_entryField = value;
            }
        }
        public SEND_JOB_ENCRIPTION_ENTRY send_encription_entry {
            get {
                return this.send_encription_entryField;
            }
            set {
                this.send_encription_entryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINTING_SETTING_ENTRY {
        private JPEG_PRINTING_TYPE jpeg_printingField;
        private bool jpeg_printingFieldSpecified;
        public JPEG_PRINTING_TYPE jpeg_printing {
            get {
                return this.jpeg_printingField;
            }
            set {
                this.jpeg_printingField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jpeg_printingSpecified {
            get {
                return this.jpeg_printingFieldSpecified;
            }
            set {
                this.jpeg_printingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class ASSETTE_NUMBER_SETTING_ENTRY {
        private string assette_numberField;
        public string assette_number {
            get {
                return this.assette_numberField;
            }
            set {
                this.assette_numberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_LOG_DESTINATION_ENTRY {
        private string e_mail_addressField;
        public string e_mail_address {
            get {
                return this.e_mail_addressField;
            }
            set {
                this.e_mail_addressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_LOG_SETTING_ENTRY {
        private JOB_LOG_DESTINATION_ENTRY destinationField;
        private ON_OFF_TYPE job_log_sendingField;
        private bool job_log_sendingFieldSpecified;
        private int maximum_number_of_job_logField;
        public ON_OFF_TYPE job_log_sending {
            get {
                return this.job_log_sendingField;
            }
            set {
                this.job_log_sendingField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_log_sendingSpecified {
            get {
                return this.job_log_sendingFieldSpecified;
            }
            set {
                this.job_log_sendingFieldSpecified = value;
            }
        }
        public int maximum_number_of_job_log {
            get {
                return this.maximum_number_of_job_logField;
            }
            set {
                this.maximum_number_of_job_logField = value;
            }
        }
        public JOB_LOG_DESTINATION_ENTRY destination {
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
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FILE_SETTING_ENTRY {
        private COLOR_TIFF_JPEG_TYPE color_tiff_jpegField;
        private bool color_tiff_jpegFieldSpecified;
        public COLOR_TIFF_JPEG_TYPE color_tiff_jpeg {
            get {
                return this.color_tiff_jpegField;
            }
            set {
                this.color_tiff_jpegField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_tiff_jpegSpecified {
            get {
                return this.color_tiff_jpegFieldSpecified;
            }
            set {
                this.color_tiff_jpegFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class CALIBRATION_SETTING_ENTRY {
        private AUTO_CALIBRATION_TYPE auto_calibration_settingField;
        private bool auto_calibration_settingFieldSpecified;
        public AUTO_CALIBRATION_TYPE auto_calibration_setting {
            get {
                return this.auto_calibration_settingField;
            }
            set {
                this.auto_calibration_settingField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_calibration_settingSpecified {
            get {
                return this.auto_calibration_settingFieldSpecified;
            }
            set {
                this.auto_calibration_settingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY {
        private string remote_diagnostics_idField;
        private ON_OFF_TYPE remote_diagnostics_settingField;
        private bool remote_diagnostics_settingFieldSpecified;
        public ON_OFF_TYPE remote_diagnostics_setting {
            get {
                return this.remote_diagnostics_settingField;
            }
            set {
                this.remote_diagnostics_settingField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remote_diagnostics_settingSpecified {
            get {
                return this.remote_diagnostics_settingFieldSpecified;
            }
            set {
                this.remote_diagnostics_settingFieldSpecified = value;
            }
        }
        public string remote_diagnostics_id {
            get {
                return this.remote_diagnostics_idField;
            }
            set {
                this.remote_diagnostics_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FIRMWARE_UPDATE_SETTING_ENTRY {
        private string file_nameField;
        private ON_OFF_TYPE firmware_update_settingField;
        private string login_nameField;
        private string login_passwordField;
        private string path_nameField;
        private int port_numberField;
        private bool port_numberFieldSpecified;
        private string server_nameField;
        public ON_OFF_TYPE firmware_update_setting {
            get {
                return this.firmware_update_settingField;
            }
            set {
                this.firmware_update_settingField = value;
            }
        }
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        public string path_name {
            get {
                return this.path_nameField;
            }
            set {
                this.path_nameField = value;
            }
        }
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
        public string login_name {
            get {
                return this.login_nameField;
            }
            set {
                this.login_nameField = value;
            }
        }
        public string login_password {
            get {
                return this.login_passwordField;
            }
            set {
                this.login_passwordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SCHEDULED_REPORT_MAIL_SETTING_ENTRY {
        private ON_OFF_TYPE counter_statusField;
        private bool counter_statusFieldSpecified;
        private MAIL_SENDING_INTERVAL_SETTING_ENTRY mail_sending_intervalField;
        public ON_OFF_TYPE counter_status {
            get {
                return this.counter_statusField;
            }
            set {
                this.counter_statusField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool counter_statusSpecified {
            get {
                return this.counter_statusFieldSpecified;
            }
            set {
                this.counter_statusFieldSpecified = value;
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
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MAIL_SENDING_INTERVAL_SETTING_ENTRY {
        private int interval_for_dayField;
        private bool interval_for_dayFieldSpecified;
        private MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY interval_for_monthField;
        private int interval_for_timeField;
        private bool interval_for_timeFieldSpecified;
        private MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY interval_for_weekField;
        private MAIL_SENDING_INTERVAL_TYPE interval_typeField;
        public MAIL_SENDING_INTERVAL_TYPE interval_type {
            get {
                return this.interval_typeField;
            }
            set {
                this.interval_typeField = value;
            }
        }
        public MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY interval_for_month {
            get {
                return this.interval_for_monthField;
            }
            set {
                this.interval_for_monthField = value;
            }
        }
        public MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY interval_for_week {
            get {
                return this.interval_for_weekField;
            }
            set {
                this.interval_for_weekField = value;
            }
        }
        public int interval_for_day {
            get {
                return this.interval_for_dayField;
            }
            set {
                this.interval_for_dayField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_for_daySpecified {
            get {
                return this.interval_for_dayFieldSpecified;
            }
            set {
                this.interval_for_dayFieldSpecified = value;
            }
        }
        public int interval_for_time {
            get {
                return this.interval_for_timeField;
            }
            set {
                this.interval_for_timeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interval_for_timeSpecified {
            get {
                return this.interval_for_timeFieldSpecified;
            }
            set {
                this.interval_for_timeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY {
        private int mail_sending_dateField;
        private int mail_sending_timeField;
        private MONTH_SETTING_ENTRY target_monthField;
        public int mail_sending_date {
            get {
                return this.mail_sending_dateField;
            }
            set {
                this.mail_sending_dateField = value;
            }
        }
        public MONTH_SETTING_ENTRY target_month {
            get {
                return this.target_monthField;
            }
            set {
                this.target_monthField = value;
            }
        }
        public int mail_sending_time {
            get {
                return this.mail_sending_timeField;
            }
            set {
                this.mail_sending_timeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MONTH_SETTING_ENTRY {
        private ON_OFF_TYPE aprilField;
        private ON_OFF_TYPE augustField;
        private ON_OFF_TYPE decemberField;
        private ON_OFF_TYPE februaryField;
        private ON_OFF_TYPE januaryField;
        private ON_OFF_TYPE julyField;
        private ON_OFF_TYPE juneField;
        private ON_OFF_TYPE marchField;
        private ON_OFF_TYPE mayField;
        private ON_OFF_TYPE novemberField;
        private ON_OFF_TYPE octoberField;
        private ON_OFF_TYPE septemberField;
        public ON_OFF_TYPE january {
            get {
                return this.januaryField;
            }
            set {
                this.januaryField = value;
            }
        }
        public ON_OFF_TYPE february {
            get {
                return this.februaryField;
            }
            set {
                this.februaryField = value;
            }
        }
        public ON_OFF_TYPE march {
            get {
                return this.marchField;
            }
            set {
                this.marchField = value;
            }
        }
        public ON_OFF_TYPE april {
            get {
                return this.aprilField;
            }
            set {
                this.aprilField = value;
            }
        }
        public ON_OFF_TYPE may {
            get {
                return this.mayField;
            }
            set {
                this.mayField = value;
            }
        }
        public ON_OFF_TYPE june {
            get {
                return this.juneField;
            }
            set {
                this.juneField = value;
            }
        }
        public ON_OFF_TYPE july {
            get {
                return this.julyField;
            }
            set {
                this.julyField = value;
            }
        }
        public ON_OFF_TYPE august {
            get {
                return this.augustField;
            }
            set {
                this.augustField = value;
            }
        }
        public ON_OFF_TYPE september {
            get {
                return this.septemberField;
            }
            set {
                this.septemberField = value;
            }
        }
        public ON_OFF_TYPE october {
            get {
                return this.octoberField;
            }
            set {
                this.octoberField = value;
            }
        }
        public ON_OFF_TYPE november {
            get {
                return this.novemberField;
            }
            set {
                this.novemberField = value;
            }
        }
        public ON_OFF_TYPE december {
            get {
                return this.decemberField;
            }
            set {
                this.decemberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY {
        private WEEK_TYPE mail_sending_dateField;
        private int mail_sending_timeField;
        public WEEK_TYPE mail_sending_date {
            get {
                return this.mail_sending_dateField;
            }
            set {
                this.mail_sending_dateField = value;
            }
        }
        public int mail_sending_time {
            get {
                return this.mail_sending_timeField;
            }
            set {
                this.mail_sending_timeField = value;
            }
        }
    }
}
