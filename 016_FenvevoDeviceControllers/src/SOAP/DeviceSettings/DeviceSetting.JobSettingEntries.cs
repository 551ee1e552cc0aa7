namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class OCR_ENTRY {
        
        private ON_OFF_TYPE searchable_pdfField;
        
        private bool searchable_pdfFieldSpecified;
        
        private DISPLAY_LANGUAGE_TYPE ocr_languageField;
        
        private bool ocr_languageFieldSpecified;
        
        private ON_OFF_TYPE auto_adjust_rotationField;
        
        private bool auto_adjust_rotationFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE searchable_pdf {
            get {
                return this.searchable_pdfField;
            }
            set {
                this.searchable_pdfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchable_pdfSpecified {
            get {
                return this.searchable_pdfFieldSpecified;
            }
            set {
                this.searchable_pdfFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DISPLAY_LANGUAGE_TYPE ocr_language {
            get {
                return this.ocr_languageField;
            }
            set {
                this.ocr_languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ocr_languageSpecified {
            get {
                return this.ocr_languageFieldSpecified;
            }
            set {
                this.ocr_languageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE auto_adjust_rotation {
            get {
                return this.auto_adjust_rotationField;
            }
            set {
                this.auto_adjust_rotationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_adjust_rotationSpecified {
            get {
                return this.auto_adjust_rotationFieldSpecified;
            }
            set {
                this.auto_adjust_rotationFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class COPY_JOB_SETTING_ENTRY {
        
        private COPY_MODE_TYPE copy_modeField;
        
        private bool copy_modeFieldSpecified;
        
        private ON_OFF_TYPE auto_orientationField;
        
        private bool auto_orientationFieldSpecified;
        
        private ON_OFF_TYPE recopy_reservationField;
        
        private bool recopy_reservationFieldSpecified;
        
        private AUTO_ORIENTATION_ACTION_TYPE auto_orientation_actionField;
        
        private bool auto_orientation_actionFieldSpecified;
        
        private DOCUMENT_PROCESSOR_COPY_MODE_TYPE document_processor_copy_modeField;
        
        private bool document_processor_copy_modeFieldSpecified;
        
        private TABLE_COPY_MODE_TYPE table_copy_modeField;
        
        private bool table_copy_modeFieldSpecified;
        
        private PAGE_INSERT_FEEDER_TYPE page_insert_feederField;
        
        private bool page_insert_feederFieldSpecified;
        
        /// <remarks/>
        public COPY_MODE_TYPE copy_mode {
            get {
                return this.copy_modeField;
            }
            set {
                this.copy_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_modeSpecified {
            get {
                return this.copy_modeFieldSpecified;
            }
            set {
                this.copy_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE auto_orientation {
            get {
                return this.auto_orientationField;
            }
            set {
                this.auto_orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_orientationSpecified {
            get {
                return this.auto_orientationFieldSpecified;
            }
            set {
                this.auto_orientationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE recopy_reservation {
            get {
                return this.recopy_reservationField;
            }
            set {
                this.recopy_reservationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recopy_reservationSpecified {
            get {
                return this.recopy_reservationFieldSpecified;
            }
            set {
                this.recopy_reservationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AUTO_ORIENTATION_ACTION_TYPE auto_orientation_action {
            get {
                return this.auto_orientation_actionField;
            }
            set {
                this.auto_orientation_actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_orientation_actionSpecified {
            get {
                return this.auto_orientation_actionFieldSpecified;
            }
            set {
                this.auto_orientation_actionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DOCUMENT_PROCESSOR_COPY_MODE_TYPE document_processor_copy_mode {
            get {
                return this.document_processor_copy_modeField;
            }
            set {
                this.document_processor_copy_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool document_processor_copy_modeSpecified {
            get {
                return this.document_processor_copy_modeFieldSpecified;
            }
            set {
                this.document_processor_copy_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TABLE_COPY_MODE_TYPE table_copy_mode {
            get {
                return this.table_copy_modeField;
            }
            set {
                this.table_copy_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool table_copy_modeSpecified {
            get {
                return this.table_copy_modeFieldSpecified;
            }
            set {
                this.table_copy_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PAGE_INSERT_FEEDER_TYPE page_insert_feeder {
            get {
                return this.page_insert_feederField;
            }
            set {
                this.page_insert_feederField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool page_insert_feederSpecified {
            get {
                return this.page_insert_feederFieldSpecified;
            }
            set {
                this.page_insert_feederFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PAGE_INSERT_FEEDER_TYPE_CAPABILITY_ENTRY {
        
        private PAGE_INSERT_FEEDER_TYPE[] page_insert_feederField;
        
        private READ_WRITE_TYPE read_writeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("page_insert_feeder")]
        public PAGE_INSERT_FEEDER_TYPE[] page_insert_feeder {
            get {
                return this.page_insert_feederField;
            }
            set {
                this.page_insert_feederField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class SEND_JOB_SETTING_ENTRY {
        
        private I_FAX_SEND_RESOLUTION_TYPE i_fax_send_resolutionField;
        
        private bool i_fax_send_resolutionFieldSpecified;
        
        private string e_mail_subjectField;
        
        private string i_fax_subjectField;
        
        private string e_mail_bodyField;
        
        private string i_fax_bodyField;
        
        private ON_OFF_TYPE secure_sendField;
        
        private bool secure_sendFieldSpecified;
        
        /// <remarks/>
        public I_FAX_SEND_RESOLUTION_TYPE i_fax_send_resolution {
            get {
                return this.i_fax_send_resolutionField;
            }
            set {
                this.i_fax_send_resolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool i_fax_send_resolutionSpecified {
            get {
                return this.i_fax_send_resolutionFieldSpecified;
            }
            set {
                this.i_fax_send_resolutionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string e_mail_subject {
            get {
                return this.e_mail_subjectField;
            }
            set {
                this.e_mail_subjectField = value;
            }
        }
        
        /// <remarks/>
        public string i_fax_subject {
            get {
                return this.i_fax_subjectField;
            }
            set {
                this.i_fax_subjectField = value;
            }
        }
        
        /// <remarks/>
        public string e_mail_body {
            get {
                return this.e_mail_bodyField;
            }
            set {
                this.e_mail_bodyField = value;
            }
        }
        
        /// <remarks/>
        public string i_fax_body {
            get {
                return this.i_fax_bodyField;
            }
            set {
                this.i_fax_bodyField = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE secure_send {
            get {
                return this.secure_sendField;
            }
            set {
                this.secure_sendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure_sendSpecified {
            get {
                return this.secure_sendFieldSpecified;
            }
            set {
                this.secure_sendFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FINISH_JOB_SETTING_ENTRY {
        
        private ON_OFF_TYPE sortField;
        
        private bool sortFieldSpecified;
        
        private ON_OFF_TYPE offsetField;
        
        private bool offsetFieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortSpecified {
            get {
                return this.sortFieldSpecified;
            }
            set {
                this.sortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                this.offsetFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class FILE_JOB_SETTING_ENTRY {
        
        private FILE_FORMAT_TYPE file_formatField;
        
        private bool file_formatFieldSpecified;
        
        private int jpeg_compressionField;
        
        private bool jpeg_compressionFieldSpecified;
        
        private HIGH_COMPRESSION_PDF_TYPE high_compression_pdfField;
        
        private bool high_compression_pdfFieldSpecified;
        
        private OCR_ENTRY ocrField;
        
        private FILE_SEPARATION_TYPE file_separationField;
        
        private bool file_separationFieldSpecified;
        
        private int file_separation_per_pageField;
        
        private bool file_separation_per_pageFieldSpecified;
        
        /// <remarks/>
        public FILE_FORMAT_TYPE file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_formatSpecified {
            get {
                return this.file_formatFieldSpecified;
            }
            set {
                this.file_formatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int jpeg_compression {
            get {
                return this.jpeg_compressionField;
            }
            set {
                this.jpeg_compressionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jpeg_compressionSpecified {
            get {
                return this.jpeg_compressionFieldSpecified;
            }
            set {
                this.jpeg_compressionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HIGH_COMPRESSION_PDF_TYPE high_compression_pdf {
            get {
                return this.high_compression_pdfField;
            }
            set {
                this.high_compression_pdfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool high_compression_pdfSpecified {
            get {
                return this.high_compression_pdfFieldSpecified;
            }
            set {
                this.high_compression_pdfFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OCR_ENTRY ocr {
            get {
                return this.ocrField;
            }
            set {
                this.ocrField = value;
            }
        }
        
        /// <remarks/>
        public FILE_SEPARATION_TYPE file_separation {
            get {
                return this.file_separationField;
            }
            set {
                this.file_separationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_separationSpecified {
            get {
                return this.file_separationFieldSpecified;
            }
            set {
                this.file_separationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int file_separation_per_page {
            get {
                return this.file_separation_per_pageField;
            }
            set {
                this.file_separation_per_pageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_separation_per_pageSpecified {
            get {
                return this.file_separation_per_pageFieldSpecified;
            }
            set {
                this.file_separation_per_pageFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class DUPLEX_DIVISION_SETTING_ENTIRY {
        
        private DUPLEX_BINDING_TYPE duplex_finishing_bindingField;
        
        private bool duplex_finishing_bindingFieldSpecified;
        
        /// <remarks/>
        public DUPLEX_BINDING_TYPE duplex_finishing_binding {
            get {
                return this.duplex_finishing_bindingField;
            }
            set {
                this.duplex_finishing_bindingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplex_finishing_bindingSpecified {
            get {
                return this.duplex_finishing_bindingFieldSpecified;
            }
            set {
                this.duplex_finishing_bindingFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class LAYOUT_SETTING_ENTRY {
        
        private _2_IN_1_LAYOUT_TYPE _2in_1_layoutField;
        
        private bool _2in_1_layoutFieldSpecified;
        
        private _4_IN_1_LAYOUT_TYPE _4in_1_layoutField;
        
        private bool _4in_1_layoutFieldSpecified;
        
        private BOUNDARY_LINE_TYPE boundary_lineField;
        
        private bool boundary_lineFieldSpecified;
        
        /// <remarks/>
        public _2_IN_1_LAYOUT_TYPE _2in_1_layout {
            get {
                return this._2in_1_layoutField;
            }
            set {
                this._2in_1_layoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _2in_1_layoutSpecified {
            get {
                return this._2in_1_layoutFieldSpecified;
            }
            set {
                this._2in_1_layoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public _4_IN_1_LAYOUT_TYPE _4in_1_layout {
            get {
                return this._4in_1_layoutField;
            }
            set {
                this._4in_1_layoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _4in_1_layoutSpecified {
            get {
                return this._4in_1_layoutFieldSpecified;
            }
            set {
                this._4in_1_layoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BOUNDARY_LINE_TYPE boundary_line {
            get {
                return this.boundary_lineField;
            }
            set {
                this.boundary_lineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool boundary_lineSpecified {
            get {
                return this.boundary_lineFieldSpecified;
            }
            set {
                this.boundary_lineFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class BINDING_MARGIN_ENTRY {
        
        private int binding_margin_right_and_left_mmField;
        
        private bool binding_margin_right_and_left_mmFieldSpecified;
        
        private int binding_margin_top_and_bottom_mmField;
        
        private bool binding_margin_top_and_bottom_mmFieldSpecified;
        
        /// <remarks/>
        public int binding_margin_right_and_left_mm {
            get {
                return this.binding_margin_right_and_left_mmField;
            }
            set {
                this.binding_margin_right_and_left_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_margin_right_and_left_mmSpecified {
            get {
                return this.binding_margin_right_and_left_mmFieldSpecified;
            }
            set {
                this.binding_margin_right_and_left_mmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int binding_margin_top_and_bottom_mm {
            get {
                return this.binding_margin_top_and_bottom_mmField;
            }
            set {
                this.binding_margin_top_and_bottom_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_margin_top_and_bottom_mmSpecified {
            get {
                return this.binding_margin_top_and_bottom_mmFieldSpecified;
            }
            set {
                this.binding_margin_top_and_bottom_mmFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class PRINT_JOB_SETTING_ENTRY {
        
        private ON_OFF_TYPE ecoprintField;
        
        private bool ecoprintFieldSpecified;
        
        private OUTPUT_TYPE outputField;
        
        private bool outputFieldSpecified;
        
        private BINDING_MARGIN_ENTRY binding_marginField;
        
        private LAYOUT_SETTING_ENTRY layout_settingField;
        
        private DUPLEX_DIVISION_SETTING_ENTIRY duplex_divisionField;
        
        /// <remarks/>
        public ON_OFF_TYPE ecoprint {
            get {
                return this.ecoprintField;
            }
            set {
                this.ecoprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ecoprintSpecified {
            get {
                return this.ecoprintFieldSpecified;
            }
            set {
                this.ecoprintFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OUTPUT_TYPE output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outputSpecified {
            get {
                return this.outputFieldSpecified;
            }
            set {
                this.outputFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BINDING_MARGIN_ENTRY binding_margin {
            get {
                return this.binding_marginField;
            }
            set {
                this.binding_marginField = value;
            }
        }
        
        /// <remarks/>
        public LAYOUT_SETTING_ENTRY layout_setting {
            get {
                return this.layout_settingField;
            }
            set {
                this.layout_settingField = value;
            }
        }
        
        /// <remarks/>
        public DUPLEX_DIVISION_SETTING_ENTIRY duplex_division {
            get {
                return this.duplex_divisionField;
            }
            set {
                this.duplex_divisionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class BORDER_ERASE_ENTRY {
        
        private int sheet_border_erase_mmField;
        
        private bool sheet_border_erase_mmFieldSpecified;
        
        private int book_border_erase_mmField;
        
        private bool book_border_erase_mmFieldSpecified;
        
        /// <remarks/>
        public int sheet_border_erase_mm {
            get {
                return this.sheet_border_erase_mmField;
            }
            set {
                this.sheet_border_erase_mmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sheet_border_erase_mmSpecified {
            get {
                return this.sheet_border_erase_mmFieldSpecified;
            }
            set {
                this.sheet_border_erase_mmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int book_border_erase_mm {
            get {
                return this.book_border_erase_mmField;
            }
            set {
                this.book_border_erase_mmField = value;
            }
        }
        
        /// <remarks/>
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
}
