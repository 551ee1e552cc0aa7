namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class COPY_JOB_SETTING_ENTRY {
        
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
    public partial class PAGE_INSERT_FEEDER_TYPE_CAPABILITY_ENTRY {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class OCR_ENTRY {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FILE_JOB_SETTING_ENTRY {
        
        private FILE_FORMAT_TYPE file_formatField;
        
        private bool file_formatFieldSpecified;
        
        private int jpeg_compressionField;
        
        private bool jpeg_compressionFieldSpecified;
        
        private HIGH_COMPRESS_PDF_QUALITY_TYPE high_compression_pdfField;
        
        private bool high_compression_pdfFieldSpecified;
        
        private PDF_TYPE pdf_typeField;
        
        private bool pdf_typeFieldSpecified;
        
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
        public HIGH_COMPRESS_PDF_QUALITY_TYPE high_compression_pdf {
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
        public PDF_TYPE pdf_type {
            get {
                return this.pdf_typeField;
            }
            set {
                this.pdf_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pdf_typeSpecified {
            get {
                return this.pdf_typeFieldSpecified;
            }
            set {
                this.pdf_typeFieldSpecified = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class LAYOUT_SETTING_ENTRY {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class BINDING_MARGIN_ENTRY {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class PRINT_JOB_SETTING_ENTRY {
        
        private BINDING_MARGIN_ENTRY binding_marginField;
        
        private LAYOUT_SETTING_ENTRY layout_settingField;
        
        private JPEG_PRINTING_TYPE jpeg_printingField;
        
        private bool jpeg_printingFieldSpecified;
        
        private ON_OFF_TYPE xps_print_rangeField;
        
        private bool xps_print_rangeFieldSpecified;
        
        private PAPER_EJECT_ENTRY paper_outputField;
        
        private ECOPRINT_ENTRY ecoprintField;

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
        public JPEG_PRINTING_TYPE jpeg_printing {
            get {
                return this.jpeg_printingField;
            }
            set {
                this.jpeg_printingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jpeg_printingSpecified {
            get {
                return this.jpeg_printingFieldSpecified;
            }
            set {
                this.jpeg_printingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE xps_print_range {
            get {
                return this.xps_print_rangeField;
            }
            set {
                this.xps_print_rangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xps_print_rangeSpecified {
            get {
                return this.xps_print_rangeFieldSpecified;
            }
            set {
                this.xps_print_rangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PAPER_EJECT_ENTRY paper_output {
            get {
                return this.paper_outputField;
            }
            set {
                this.paper_outputField = value;
            }
        }
        
        /// <remarks/>
        public ECOPRINT_ENTRY ecoprint {
            get {
                return this.ecoprintField;
            }
            set {
                this.ecoprintField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class PAPER_EJECT_ENTRY {
        
        private OUTPUT_BIN_TYPE output_binField;
        
        private bool output_binFieldSpecified;
        
        private OUTPUT_FACE_TYPE output_faceField;
        
        private bool output_faceFieldSpecified;

        /// <remarks/>
        public OUTPUT_BIN_TYPE output_bin {
            get {
                return this.output_binField;
            }
            set {
                this.output_binField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool output_binSpecified {
            get {
                return this.output_binFieldSpecified;
            }
            set {
                this.output_binFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OUTPUT_FACE_TYPE output_face {
            get {
                return this.output_faceField;
            }
            set {
                this.output_faceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool output_faceSpecified {
            get {
                return this.output_faceFieldSpecified;
            }
            set {
                this.output_faceFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class ECOPRINT_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private ADJUST_LEVEL_TYPE levelField;
        
        private bool levelFieldSpecified;

        /// <remarks/>
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ADJUST_LEVEL_TYPE level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool levelSpecified {
            get {
                return this.levelFieldSpecified;
            }
            set {
                this.levelFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class BORDER_ERASE_ENTRY {
        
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
