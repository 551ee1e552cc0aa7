namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SCAN_JOB_SETTING_ENTRY {
        
        private ENLARGE_REDUCE_TYPE enlarge_reduceField;
        
        private bool enlarge_reduceFieldSpecified;
        
        private ORIGINAL_SIZE_TYPE original_size_selectionField;
        
        private bool original_size_selectionFieldSpecified;
        
        private ORIGINAL_ORIENTATION_TYPE original_orientationField;
        
        private bool original_orientationFieldSpecified;
        
        private DUPLEX_BINDING_TYPE duplex_bindingField;
        
        private bool duplex_bindingFieldSpecified;
        
        private SCAN_RESOLUTION_TYPE scan_resolutionField;
        
        private bool scan_resolutionFieldSpecified;
        
        private ORIGINAL_IMAGE_TYPE original_imageField;
        
        private bool original_imageFieldSpecified;
        
        private COLOR_MODE_TYPE color_modeField;
        
        private bool color_modeFieldSpecified;
        
        private ON_OFF_TYPE continuous_scanField;
        
        private bool continuous_scanFieldSpecified;
        
        private BORDER_ERASE_ENTRY border_eraseField;
        
        private BACK_BORDER_ERASE_TYPE back_border_eraseField;
        
        private bool back_border_eraseFieldSpecified;
        
        private ORIGINAL_IMAGE_COPY_TYPE original_image_for_copyField;
        
        private bool original_image_for_copyFieldSpecified;
        
        private ON_OFF_TYPE continuous_scan_for_faxField;
        
        private bool continuous_scan_for_faxFieldSpecified;
        
        private BACKGROUND_ADJUST_TYPE background_adjustField;
        
        private bool background_adjustFieldSpecified;
        
        private BACKGROUND_ADJUST_TYPE background_adjust_for_sendingField;
        
        private bool background_adjust_for_sendingFieldSpecified;
        
        private ON_OFF_TYPE prevent_bleed_throughField;
        
        private bool prevent_bleed_throughFieldSpecified;
        
        private ON_OFF_TYPE prevent_bleed_through_for_sendingField;
        
        private bool prevent_bleed_through_for_sendingFieldSpecified;
        
        private ON_OFF_TYPE blank_page_skipField;
        
        private bool blank_page_skipFieldSpecified;
        
        private ON_OFF_TYPE blank_page_skip_for_sendingField;
        
        private bool blank_page_skip_for_sendingFieldSpecified;
        
        private ON_OFF_TYPE continuous_scan_for_sendingField;
        
        private bool continuous_scan_for_sendingFieldSpecified;
        
        private BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_levelField;
        
        private bool blank_page_detective_levelFieldSpecified;
        
        private BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_level_for_sendingField;
        
        private bool blank_page_detective_level_for_sendingFieldSpecified;
        
        /// <remarks/>
        public ENLARGE_REDUCE_TYPE enlarge_reduce {
            get {
                return this.enlarge_reduceField;
            }
            set {
                this.enlarge_reduceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enlarge_reduceSpecified {
            get {
                return this.enlarge_reduceFieldSpecified;
            }
            set {
                this.enlarge_reduceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_SIZE_TYPE original_size_selection {
            get {
                return this.original_size_selectionField;
            }
            set {
                this.original_size_selectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_size_selectionSpecified {
            get {
                return this.original_size_selectionFieldSpecified;
            }
            set {
                this.original_size_selectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_ORIENTATION_TYPE original_orientation {
            get {
                return this.original_orientationField;
            }
            set {
                this.original_orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_orientationSpecified {
            get {
                return this.original_orientationFieldSpecified;
            }
            set {
                this.original_orientationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DUPLEX_BINDING_TYPE duplex_binding {
            get {
                return this.duplex_bindingField;
            }
            set {
                this.duplex_bindingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_bindingSpecified {
            get {
                return this.duplex_bindingFieldSpecified;
            }
            set {
                this.duplex_bindingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SCAN_RESOLUTION_TYPE scan_resolution {
            get {
                return this.scan_resolutionField;
            }
            set {
                this.scan_resolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scan_resolutionSpecified {
            get {
                return this.scan_resolutionFieldSpecified;
            }
            set {
                this.scan_resolutionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_IMAGE_TYPE original_image {
            get {
                return this.original_imageField;
            }
            set {
                this.original_imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_imageSpecified {
            get {
                return this.original_imageFieldSpecified;
            }
            set {
                this.original_imageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public COLOR_MODE_TYPE color_mode {
            get {
                return this.color_modeField;
            }
            set {
                this.color_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_modeSpecified {
            get {
                return this.color_modeFieldSpecified;
            }
            set {
                this.color_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE continuous_scan {
            get {
                return this.continuous_scanField;
            }
            set {
                this.continuous_scanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scanSpecified {
            get {
                return this.continuous_scanFieldSpecified;
            }
            set {
                this.continuous_scanFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BORDER_ERASE_ENTRY border_erase {
            get {
                return this.border_eraseField;
            }
            set {
                this.border_eraseField = value;
            }
        }
        
        /// <remarks/>
        public BACK_BORDER_ERASE_TYPE back_border_erase {
            get {
                return this.back_border_eraseField;
            }
            set {
                this.back_border_eraseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool back_border_eraseSpecified {
            get {
                return this.back_border_eraseFieldSpecified;
            }
            set {
                this.back_border_eraseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ORIGINAL_IMAGE_COPY_TYPE original_image_for_copy {
            get {
                return this.original_image_for_copyField;
            }
            set {
                this.original_image_for_copyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_image_for_copySpecified {
            get {
                return this.original_image_for_copyFieldSpecified;
            }
            set {
                this.original_image_for_copyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE continuous_scan_for_fax {
            get {
                return this.continuous_scan_for_faxField;
            }
            set {
                this.continuous_scan_for_faxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scan_for_faxSpecified {
            get {
                return this.continuous_scan_for_faxFieldSpecified;
            }
            set {
                this.continuous_scan_for_faxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BACKGROUND_ADJUST_TYPE background_adjust {
            get {
                return this.background_adjustField;
            }
            set {
                this.background_adjustField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool background_adjustSpecified {
            get {
                return this.background_adjustFieldSpecified;
            }
            set {
                this.background_adjustFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BACKGROUND_ADJUST_TYPE background_adjust_for_sending {
            get {
                return this.background_adjust_for_sendingField;
            }
            set {
                this.background_adjust_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool background_adjust_for_sendingSpecified {
            get {
                return this.background_adjust_for_sendingFieldSpecified;
            }
            set {
                this.background_adjust_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE prevent_bleed_through {
            get {
                return this.prevent_bleed_throughField;
            }
            set {
                this.prevent_bleed_throughField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prevent_bleed_throughSpecified {
            get {
                return this.prevent_bleed_throughFieldSpecified;
            }
            set {
                this.prevent_bleed_throughFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE prevent_bleed_through_for_sending {
            get {
                return this.prevent_bleed_through_for_sendingField;
            }
            set {
                this.prevent_bleed_through_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prevent_bleed_through_for_sendingSpecified {
            get {
                return this.prevent_bleed_through_for_sendingFieldSpecified;
            }
            set {
                this.prevent_bleed_through_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE blank_page_skip {
            get {
                return this.blank_page_skipField;
            }
            set {
                this.blank_page_skipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_skipSpecified {
            get {
                return this.blank_page_skipFieldSpecified;
            }
            set {
                this.blank_page_skipFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE blank_page_skip_for_sending {
            get {
                return this.blank_page_skip_for_sendingField;
            }
            set {
                this.blank_page_skip_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_skip_for_sendingSpecified {
            get {
                return this.blank_page_skip_for_sendingFieldSpecified;
            }
            set {
                this.blank_page_skip_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE continuous_scan_for_sending {
            get {
                return this.continuous_scan_for_sendingField;
            }
            set {
                this.continuous_scan_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scan_for_sendingSpecified {
            get {
                return this.continuous_scan_for_sendingFieldSpecified;
            }
            set {
                this.continuous_scan_for_sendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_level {
            get {
                return this.blank_page_detective_levelField;
            }
            set {
                this.blank_page_detective_levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_detective_levelSpecified {
            get {
                return this.blank_page_detective_levelFieldSpecified;
            }
            set {
                this.blank_page_detective_levelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_level_for_sending {
            get {
                return this.blank_page_detective_level_for_sendingField;
            }
            set {
                this.blank_page_detective_level_for_sendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_detective_level_for_sendingSpecified {
            get {
                return this.blank_page_detective_level_for_sendingFieldSpecified;
            }
            set {
                this.blank_page_detective_level_for_sendingFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class BLANK_PAGE_DETECTIVE_LEVEL_TYPE_CAPABILITY_ENTRY {
        
        private BLANK_PAGE_DETECTIVE_LEVEL_TYPE[] blank_page_detective_levelField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("blank_page_detective_level")]
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE[] blank_page_detective_level {
            get {
                return this.blank_page_detective_levelField;
            }
            set {
                this.blank_page_detective_levelField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_NAME_SETTING_ENTRY {
        
        private string job_nameField;
        
        private JOB_ADD_INFORMATION_TYPE job_add_informationField;
        
        private bool job_add_informationFieldSpecified;
        
        /// <remarks/>
        public string job_name {
            get {
                return this.job_nameField;
            }
            set {
                this.job_nameField = value;
            }
        }
        
        /// <remarks/>
        public JOB_ADD_INFORMATION_TYPE job_add_information {
            get {
                return this.job_add_informationField;
            }
            set {
                this.job_add_informationField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_SETTING_ENTRY {
        
        private JOB_NAME_SETTING_ENTRY job_name_setting_entryField;
        
        private SCAN_JOB_SETTING_ENTRY scan_setting_entryField;
        
        private PRINT_JOB_SETTING_ENTRY print_setting_entryField;
        
        private FILE_JOB_SETTING_ENTRY file_setting_entryField;
        
        private COPY_JOB_SETTING_ENTRY copy_setting_entryField;
        
        private FINISH_JOB_SETTING_ENTRY finish_setting_entryField;
        
        private SEND_JOB_SETTING_ENTRY send_setting_entryField;
        
        private SEND_ENCRYPTION_TYPE[] send_encryption_entryField;
        
        /// <remarks/>
        public JOB_NAME_SETTING_ENTRY job_name_setting_entry {
            get {
                return this.job_name_setting_entryField;
            }
            set {
                this.job_name_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public SCAN_JOB_SETTING_ENTRY scan_setting_entry {
            get {
                return this.scan_setting_entryField;
            }
            set {
                this.scan_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public PRINT_JOB_SETTING_ENTRY print_setting_entry {
            get {
                return this.print_setting_entryField;
            }
            set {
                this.print_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public FILE_JOB_SETTING_ENTRY file_setting_entry {
            get {
                return this.file_setting_entryField;
            }
            set {
                this.file_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public COPY_JOB_SETTING_ENTRY copy_setting_entry {
            get {
                return this.copy_setting_entryField;
            }
            set {
                this.copy_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public FINISH_JOB_SETTING_ENTRY finish_setting_entry {
            get {
                return this.finish_setting_entryField;
            }
            set {
                this.finish_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        public SEND_JOB_SETTING_ENTRY send_setting_entry {
            get {
                return this.send_setting_entryField;
            }
            set {
                this.send_setting_entryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("send_encryption", IsNullable=false)]
        public SEND_ENCRYPTION_TYPE[] send_encryption_entry {
            get {
                return this.send_encryption_entryField;
            }
            set {
                this.send_encryption_entryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class REMOTE_MAINTENANCE_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY remote_maintenance_modeField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY remote_maintenance_mode {
            get {
                return this.remote_maintenance_modeField;
            }
            set {
                this.remote_maintenance_modeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class RAM_DISK_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY ram_disk_modeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY ram_disk_sizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ON_OFF_TYPE_CAPABILITY_ENTRY ram_disk_mode {
            get {
                return this.ram_disk_modeField;
            }
            set {
                this.ram_disk_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY ram_disk_size {
            get {
                return this.ram_disk_sizeField;
            }
            set {
                this.ram_disk_sizeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class GEOLOCATION_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY geolocation_enableField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY latitudeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY longitudeField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY altitudeField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY geolocation_enable {
            get {
                return this.geolocation_enableField;
            }
            set {
                this.geolocation_enableField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY altitude {
            get {
                return this.altitudeField;
            }
            set {
                this.altitudeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class INSPECTION_LOG_SETTING_CAPABILITY_ENTRY {
        
        private INSPECTION_LOG_SENDING_CAPABILITY_ENTRY access_logField;
        
        private INSPECTION_LOG_SENDING_CAPABILITY_ENTRY operation_logField;
        
        private INSPECTION_LOG_SENDING_CAPABILITY_ENTRY security_communication_logField;
        
        /// <remarks/>
        public INSPECTION_LOG_SENDING_CAPABILITY_ENTRY access_log {
            get {
                return this.access_logField;
            }
            set {
                this.access_logField = value;
            }
        }
        
        /// <remarks/>
        public INSPECTION_LOG_SENDING_CAPABILITY_ENTRY operation_log {
            get {
                return this.operation_logField;
            }
            set {
                this.operation_logField = value;
            }
        }
        
        /// <remarks/>
        public INSPECTION_LOG_SENDING_CAPABILITY_ENTRY security_communication_log {
            get {
                return this.security_communication_logField;
            }
            set {
                this.security_communication_logField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class INSPECTION_LOG_SENDING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY logging_enableField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY sending_enableField;
        
        private VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY log_countField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY destinationField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subjectField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY logging_enable {
            get {
                return this.logging_enableField;
            }
            set {
                this.logging_enableField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY sending_enable {
            get {
                return this.sending_enableField;
            }
            set {
                this.sending_enableField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY log_count {
            get {
                return this.log_countField;
            }
            set {
                this.log_countField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_ACCOUNTING_MODE_TYPE_CAPABILITY_ENTRY {
        
        private JOB_ACCOUNTING_MODE_TYPE[] job_accounting_modeField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("job_accounting_mode")]
        public JOB_ACCOUNTING_MODE_TYPE[] job_accounting_mode {
            get {
                return this.job_accounting_modeField;
            }
            set {
                this.job_accounting_modeField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_ACCOUNTING_SETTING_CAPABILITY_ENTRY {
        
        private JOB_ACCOUNTING_MODE_TYPE_CAPABILITY_ENTRY modeField;
        
        /// <remarks/>
        public JOB_ACCOUNTING_MODE_TYPE_CAPABILITY_ENTRY mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class LOGICAL_INTERFACE_BLOCK_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY usb_storageField;
        
        /// <remarks/>
        public ON_OFF_TYPE_CAPABILITY_ENTRY usb_storage {
            get {
                return this.usb_storageField;
            }
            set {
                this.usb_storageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class STORE_JOB_STATUS_DISPLAY_ITEM_TYPE_CAPABILITY_ENTRY {
        
        private STORE_JOB_STATUS_DISPLAY_ITEM_TYPE[] store_job_status_display_itemField;
        
        private READ_WRITE_TYPE read_writeField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("store_job_status_display_item")]
        public STORE_JOB_STATUS_DISPLAY_ITEM_TYPE[] store_job_status_display_item {
            get {
                return this.store_job_status_display_itemField;
            }
            set {
                this.store_job_status_display_itemField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SEND_JOB_STATUS_DISPLAY_ITEM_TYPE_CAPABILITY_ENTRY {
        
        private SEND_JOB_STATUS_DISPLAY_ITEM_TYPE[] send_job_status_display_itemField;
        
        private READ_WRITE_TYPE read_writeField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("send_job_status_display_item")]
        public SEND_JOB_STATUS_DISPLAY_ITEM_TYPE[] send_job_status_display_item {
            get {
                return this.send_job_status_display_itemField;
            }
            set {
                this.send_job_status_display_itemField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE_CAPABILITY_ENTRY {
        
        private PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE[] print_job_status_display_itemField;
        
        private READ_WRITE_TYPE read_writeField;
        
        private int max_occurrenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("print_job_status_display_item")]
        public PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE[] print_job_status_display_item {
            get {
                return this.print_job_status_display_itemField;
            }
            set {
                this.print_job_status_display_itemField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
        
        /// <remarks/>
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PJL_JOB_NAME_DISPLAY_TYPE_CAPABILITY_ENTRY {
        
        private PJL_JOB_NAME_DISPLAY_TYPE[] pjl_job_name_displayField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pjl_job_name_display")]
        public PJL_JOB_NAME_DISPLAY_TYPE[] pjl_job_name_display {
            get {
                return this.pjl_job_name_displayField;
            }
            set {
                this.pjl_job_name_displayField = value;
            }
        }
        
        /// <remarks/>
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
}
