namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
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
        
        public ORIGINAL_SIZE_TYPE original_size_selection {
            get {
                return this.original_size_selectionField;
            }
            set {
                this.original_size_selectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_size_selectionSpecified {
            get {
                return this.original_size_selectionFieldSpecified;
            }
            set {
                this.original_size_selectionFieldSpecified = value;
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
        
        public DUPLEX_BINDING_TYPE duplex_binding {
            get {
                return this.duplex_bindingField;
            }
            set {
                this.duplex_bindingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_bindingSpecified {
            get {
                return this.duplex_bindingFieldSpecified;
            }
            set {
                this.duplex_bindingFieldSpecified = value;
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
        
        public ORIGINAL_IMAGE_COPY_TYPE original_image_for_copy {
            get {
                return this.original_image_for_copyField;
            }
            set {
                this.original_image_for_copyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool original_image_for_copySpecified {
            get {
                return this.original_image_for_copyFieldSpecified;
            }
            set {
                this.original_image_for_copyFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE continuous_scan_for_fax {
            get {
                return this.continuous_scan_for_faxField;
            }
            set {
                this.continuous_scan_for_faxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scan_for_faxSpecified {
            get {
                return this.continuous_scan_for_faxFieldSpecified;
            }
            set {
                this.continuous_scan_for_faxFieldSpecified = value;
            }
        }
        
        public BACKGROUND_ADJUST_TYPE background_adjust {
            get {
                return this.background_adjustField;
            }
            set {
                this.background_adjustField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool background_adjustSpecified {
            get {
                return this.background_adjustFieldSpecified;
            }
            set {
                this.background_adjustFieldSpecified = value;
            }
        }
        
        public BACKGROUND_ADJUST_TYPE background_adjust_for_sending {
            get {
                return this.background_adjust_for_sendingField;
            }
            set {
                this.background_adjust_for_sendingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool background_adjust_for_sendingSpecified {
            get {
                return this.background_adjust_for_sendingFieldSpecified;
            }
            set {
                this.background_adjust_for_sendingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE prevent_bleed_through {
            get {
                return this.prevent_bleed_throughField;
            }
            set {
                this.prevent_bleed_throughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prevent_bleed_throughSpecified {
            get {
                return this.prevent_bleed_throughFieldSpecified;
            }
            set {
                this.prevent_bleed_throughFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE prevent_bleed_through_for_sending {
            get {
                return this.prevent_bleed_through_for_sendingField;
            }
            set {
                this.prevent_bleed_through_for_sendingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prevent_bleed_through_for_sendingSpecified {
            get {
                return this.prevent_bleed_through_for_sendingFieldSpecified;
            }
            set {
                this.prevent_bleed_through_for_sendingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE blank_page_skip {
            get {
                return this.blank_page_skipField;
            }
            set {
                this.blank_page_skipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_skipSpecified {
            get {
                return this.blank_page_skipFieldSpecified;
            }
            set {
                this.blank_page_skipFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE blank_page_skip_for_sending {
            get {
                return this.blank_page_skip_for_sendingField;
            }
            set {
                this.blank_page_skip_for_sendingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_skip_for_sendingSpecified {
            get {
                return this.blank_page_skip_for_sendingFieldSpecified;
            }
            set {
                this.blank_page_skip_for_sendingFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE continuous_scan_for_sending {
            get {
                return this.continuous_scan_for_sendingField;
            }
            set {
                this.continuous_scan_for_sendingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool continuous_scan_for_sendingSpecified {
            get {
                return this.continuous_scan_for_sendingFieldSpecified;
            }
            set {
                this.continuous_scan_for_sendingFieldSpecified = value;
            }
        }
        
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_level {
            get {
                return this.blank_page_detective_levelField;
            }
            set {
                this.blank_page_detective_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blank_page_detective_levelSpecified {
            get {
                return this.blank_page_detective_levelFieldSpecified;
            }
            set {
                this.blank_page_detective_levelFieldSpecified = value;
            }
        }
        
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE blank_page_detective_level_for_sending {
            get {
                return this.blank_page_detective_level_for_sendingField;
            }
            set {
                this.blank_page_detective_level_for_sendingField = value;
            }
        }
        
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

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BLANK_PAGE_DETECTIVE_LEVEL_TYPE_CAPABILITY_ENTRY {
        
        private BLANK_PAGE_DETECTIVE_LEVEL_TYPE[] blank_page_detective_levelField;
        
        private READ_WRITE_TYPE read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("blank_page_detective_level")]
        public BLANK_PAGE_DETECTIVE_LEVEL_TYPE[] blank_page_detective_level {
            get {
                return this.blank_page_detective_levelField;
            }
            set {
                this.blank_page_detective_levelField = value;
            }
        }
        
        public READ_WRITE_TYPE read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
        
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class JOB_NAME_SETTING_ENTRY {
        
        private string job_nameField;
        
        private JOB_ADD_INFORMATION_TYPE job_add_informationField;
        
        private bool job_add_informationFieldSpecified;
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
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
}
