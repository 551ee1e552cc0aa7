namespace Fenvevo.Device.Controllers.SOAP.Counters {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_COLOR_COVERAGE_PAPER_SIZE_COUNTER_ENTRY {
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_a3_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_b4_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_a4_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_b5_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_a5_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_ledger_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_folio_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_legal_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_letter_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_statement_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_other1_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_other2_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_banner1_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_banner2_counterField;
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_a3_counter {
            get {
                return this.accounting_print_a3_counterField;
            }
            set {
                this.accounting_print_a3_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_b4_counter {
            get {
                return this.accounting_print_b4_counterField;
            }
            set {
                this.accounting_print_b4_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_a4_counter {
            get {
                return this.accounting_print_a4_counterField;
            }
            set {
                this.accounting_print_a4_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_b5_counter {
            get {
                return this.accounting_print_b5_counterField;
            }
            set {
                this.accounting_print_b5_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_a5_counter {
            get {
                return this.accounting_print_a5_counterField;
            }
            set {
                this.accounting_print_a5_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_ledger_counter {
            get {
                return this.accounting_print_ledger_counterField;
            }
            set {
                this.accounting_print_ledger_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_folio_counter {
            get {
                return this.accounting_print_folio_counterField;
            }
            set {
                this.accounting_print_folio_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_legal_counter {
            get {
                return this.accounting_print_legal_counterField;
            }
            set {
                this.accounting_print_legal_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_letter_counter {
            get {
                return this.accounting_print_letter_counterField;
            }
            set {
                this.accounting_print_letter_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_statement_counter {
            get {
                return this.accounting_print_statement_counterField;
            }
            set {
                this.accounting_print_statement_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_other1_counter {
            get {
                return this.accounting_print_other1_counterField;
            }
            set {
                this.accounting_print_other1_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_other2_counter {
            get {
                return this.accounting_print_other2_counterField;
            }
            set {
                this.accounting_print_other2_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_banner1_counter {
            get {
                return this.accounting_print_banner1_counterField;
            }
            set {
                this.accounting_print_banner1_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY accounting_print_banner2_counter {
            get {
                return this.accounting_print_banner2_counterField;
            }
            set {
                this.accounting_print_banner2_counterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY {
        
        private uint highField;
        
        private bool highFieldSpecified;
        
        private uint middleField;
        
        private bool middleFieldSpecified;
        
        private uint lowField;
        
        /// <remarks/>
        public uint high {
            get {
                return this.highField;
            }
            set {
                this.highField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highSpecified {
            get {
                return this.highFieldSpecified;
            }
            set {
                this.highFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint middle {
            get {
                return this.middleField;
            }
            set {
                this.middleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool middleSpecified {
            get {
                return this.middleFieldSpecified;
            }
            set {
                this.middleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint low {
            get {
                return this.lowField;
            }
            set {
                this.lowField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_COLOR_COVERAGE_COUNTER_ENTRY {
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY full_color_copyField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY color_printerField;
        
        private ACCOUNTING_COLOR_COVERAGE_PAPER_SIZE_COUNTER_ENTRY size_counterField;
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY full_color_copy {
            get {
                return this.full_color_copyField;
            }
            set {
                this.full_color_copyField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_COLOR_ENTRY color_printer {
            get {
                return this.color_printerField;
            }
            set {
                this.color_printerField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_PAPER_SIZE_COUNTER_ENTRY size_counter {
            get {
                return this.size_counterField;
            }
            set {
                this.size_counterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_COLOR_MODE_COUNTER_ENTRY {
        
        private uint colorField;
        
        private bool colorFieldSpecified;
        
        private uint single_colorField;
        
        private bool single_colorFieldSpecified;
        
        private uint black_and_whiteField;
        
        /// <remarks/>
        public uint color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorSpecified {
            get {
                return this.colorFieldSpecified;
            }
            set {
                this.colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint single_color {
            get {
                return this.single_colorField;
            }
            set {
                this.single_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool single_colorSpecified {
            get {
                return this.single_colorFieldSpecified;
            }
            set {
                this.single_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint black_and_white {
            get {
                return this.black_and_whiteField;
            }
            set {
                this.black_and_whiteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_PRINT_PAPER_SIZE_COUNTER_ENTRY {
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_a3_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_b4_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_a4_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_b5_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_a5_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_ledger_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_folio_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_legal_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_letter_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_statement_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_other1_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_other2_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_banner1_counterField;
        
        private ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_banner2_counterField;
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_a3_counter {
            get {
                return this.accounting_print_a3_counterField;
            }
            set {
                this.accounting_print_a3_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_b4_counter {
            get {
                return this.accounting_print_b4_counterField;
            }
            set {
                this.accounting_print_b4_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_a4_counter {
            get {
                return this.accounting_print_a4_counterField;
            }
            set {
                this.accounting_print_a4_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_b5_counter {
            get {
                return this.accounting_print_b5_counterField;
            }
            set {
                this.accounting_print_b5_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_a5_counter {
            get {
                return this.accounting_print_a5_counterField;
            }
            set {
                this.accounting_print_a5_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_ledger_counter {
            get {
                return this.accounting_print_ledger_counterField;
            }
            set {
                this.accounting_print_ledger_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_folio_counter {
            get {
                return this.accounting_print_folio_counterField;
            }
            set {
                this.accounting_print_folio_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_legal_counter {
            get {
                return this.accounting_print_legal_counterField;
            }
            set {
                this.accounting_print_legal_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_letter_counter {
            get {
                return this.accounting_print_letter_counterField;
            }
            set {
                this.accounting_print_letter_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_statement_counter {
            get {
                return this.accounting_print_statement_counterField;
            }
            set {
                this.accounting_print_statement_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_other1_counter {
            get {
                return this.accounting_print_other1_counterField;
            }
            set {
                this.accounting_print_other1_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_other2_counter {
            get {
                return this.accounting_print_other2_counterField;
            }
            set {
                this.accounting_print_other2_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_banner1_counter {
            get {
                return this.accounting_print_banner1_counterField;
            }
            set {
                this.accounting_print_banner1_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_MODE_COUNTER_ENTRY accounting_print_banner2_counter {
            get {
                return this.accounting_print_banner2_counterField;
            }
            set {
                this.accounting_print_banner2_counterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_PRINT_TOTAL_COUNTER_ENTRY {
        
        private uint counterField;
        
        private bool counterFieldSpecified;
        
        /// <remarks/>
        public uint counter {
            get {
                return this.counterField;
            }
            set {
                this.counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool counterSpecified {
            get {
                return this.counterFieldSpecified;
            }
            set {
                this.counterFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_READING_COUNTER_ENTRY {
        
        private uint accounting_scan_fax_counterField;
        
        private bool accounting_scan_fax_counterFieldSpecified;
        
        private uint accounting_scan_copy_counterField;
        
        private bool accounting_scan_copy_counterFieldSpecified;
        
        private uint accounting_scan_other_counterField;
        
        private bool accounting_scan_other_counterFieldSpecified;
        
        /// <remarks/>
        public uint accounting_scan_fax_counter {
            get {
                return this.accounting_scan_fax_counterField;
            }
            set {
                this.accounting_scan_fax_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_scan_fax_counterSpecified {
            get {
                return this.accounting_scan_fax_counterFieldSpecified;
            }
            set {
                this.accounting_scan_fax_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_scan_copy_counter {
            get {
                return this.accounting_scan_copy_counterField;
            }
            set {
                this.accounting_scan_copy_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_scan_copy_counterSpecified {
            get {
                return this.accounting_scan_copy_counterFieldSpecified;
            }
            set {
                this.accounting_scan_copy_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_scan_other_counter {
            get {
                return this.accounting_scan_other_counterField;
            }
            set {
                this.accounting_scan_other_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_scan_other_counterSpecified {
            get {
                return this.accounting_scan_other_counterFieldSpecified;
            }
            set {
                this.accounting_scan_other_counterFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_WRITING_COUNTER_ENTRY {
        
        private uint accounting_print_fullcolor_copy_counterField;
        
        private bool accounting_print_fullcolor_copy_counterFieldSpecified;
        
        private uint accounting_print_single_color_copy_counterField;
        
        private bool accounting_print_single_color_copy_counterFieldSpecified;
        
        private uint accounting_print_color_printer_counterField;
        
        private bool accounting_print_color_printer_counterFieldSpecified;
        
        private uint accounting_print_black_and_white_copy_counterField;
        
        private bool accounting_print_black_and_white_copy_counterFieldSpecified;
        
        private uint accounting_print_black_and_white_printer_counterField;
        
        private bool accounting_print_black_and_white_printer_counterFieldSpecified;
        
        private uint accounting_print_black_and_white_fax_counterField;
        
        private bool accounting_print_black_and_white_fax_counterFieldSpecified;
        
        private uint accounting_print_duplex_1sided_counterField;
        
        private bool accounting_print_duplex_1sided_counterFieldSpecified;
        
        private uint accounting_print_duplex_2sided_counterField;
        
        private bool accounting_print_duplex_2sided_counterFieldSpecified;
        
        private uint accounting_print_combine_none_counterField;
        
        private bool accounting_print_combine_none_counterFieldSpecified;
        
        private uint accounting_print_combine_2in1_counterField;
        
        private bool accounting_print_combine_2in1_counterFieldSpecified;
        
        private uint accounting_print_combine_4in1_counterField;
        
        private bool accounting_print_combine_4in1_counterFieldSpecified;
        
        /// <remarks/>
        public uint accounting_print_fullcolor_copy_counter {
            get {
                return this.accounting_print_fullcolor_copy_counterField;
            }
            set {
                this.accounting_print_fullcolor_copy_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_fullcolor_copy_counterSpecified {
            get {
                return this.accounting_print_fullcolor_copy_counterFieldSpecified;
            }
            set {
                this.accounting_print_fullcolor_copy_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_single_color_copy_counter {
            get {
                return this.accounting_print_single_color_copy_counterField;
            }
            set {
                this.accounting_print_single_color_copy_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_single_color_copy_counterSpecified {
            get {
                return this.accounting_print_single_color_copy_counterFieldSpecified;
            }
            set {
                this.accounting_print_single_color_copy_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_color_printer_counter {
            get {
                return this.accounting_print_color_printer_counterField;
            }
            set {
                this.accounting_print_color_printer_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_color_printer_counterSpecified {
            get {
                return this.accounting_print_color_printer_counterFieldSpecified;
            }
            set {
                this.accounting_print_color_printer_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_black_and_white_copy_counter {
            get {
                return this.accounting_print_black_and_white_copy_counterField;
            }
            set {
                this.accounting_print_black_and_white_copy_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_black_and_white_copy_counterSpecified {
            get {
                return this.accounting_print_black_and_white_copy_counterFieldSpecified;
            }
            set {
                this.accounting_print_black_and_white_copy_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_black_and_white_printer_counter {
            get {
                return this.accounting_print_black_and_white_printer_counterField;
            }
            set {
                this.accounting_print_black_and_white_printer_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_black_and_white_printer_counterSpecified {
            get {
                return this.accounting_print_black_and_white_printer_counterFieldSpecified;
            }
            set {
                this.accounting_print_black_and_white_printer_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_black_and_white_fax_counter {
            get {
                return this.accounting_print_black_and_white_fax_counterField;
            }
            set {
                this.accounting_print_black_and_white_fax_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_black_and_white_fax_counterSpecified {
            get {
                return this.accounting_print_black_and_white_fax_counterFieldSpecified;
            }
            set {
                this.accounting_print_black_and_white_fax_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_duplex_1sided_counter {
            get {
                return this.accounting_print_duplex_1sided_counterField;
            }
            set {
                this.accounting_print_duplex_1sided_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_duplex_1sided_counterSpecified {
            get {
                return this.accounting_print_duplex_1sided_counterFieldSpecified;
            }
            set {
                this.accounting_print_duplex_1sided_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_duplex_2sided_counter {
            get {
                return this.accounting_print_duplex_2sided_counterField;
            }
            set {
                this.accounting_print_duplex_2sided_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_duplex_2sided_counterSpecified {
            get {
                return this.accounting_print_duplex_2sided_counterFieldSpecified;
            }
            set {
                this.accounting_print_duplex_2sided_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_combine_none_counter {
            get {
                return this.accounting_print_combine_none_counterField;
            }
            set {
                this.accounting_print_combine_none_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_combine_none_counterSpecified {
            get {
                return this.accounting_print_combine_none_counterFieldSpecified;
            }
            set {
                this.accounting_print_combine_none_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_combine_2in1_counter {
            get {
                return this.accounting_print_combine_2in1_counterField;
            }
            set {
                this.accounting_print_combine_2in1_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_combine_2in1_counterSpecified {
            get {
                return this.accounting_print_combine_2in1_counterFieldSpecified;
            }
            set {
                this.accounting_print_combine_2in1_counterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint accounting_print_combine_4in1_counter {
            get {
                return this.accounting_print_combine_4in1_counterField;
            }
            set {
                this.accounting_print_combine_4in1_counterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accounting_print_combine_4in1_counterSpecified {
            get {
                return this.accounting_print_combine_4in1_counterFieldSpecified;
            }
            set {
                this.accounting_print_combine_4in1_counterFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ACCOUNTING_COUNTER_ENTRY {
        
        private ACCOUNTING_PRINT_TOTAL_COUNTER_ENTRY accounting_print_total_counterField;
        
        private ACCOUNTING_WRITING_COUNTER_ENTRY accounting_writing_counterField;
        
        private ACCOUNTING_READING_COUNTER_ENTRY accounting_reading_counterField;
        
        private ACCOUNTING_PRINT_PAPER_SIZE_COUNTER_ENTRY accounting_paper_size_counterField;
        
        private ACCOUNTING_COLOR_COVERAGE_COUNTER_ENTRY accounting_color_coverage_counterField;
        
        /// <remarks/>
        public ACCOUNTING_PRINT_TOTAL_COUNTER_ENTRY accounting_print_total_counter {
            get {
                return this.accounting_print_total_counterField;
            }
            set {
                this.accounting_print_total_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_WRITING_COUNTER_ENTRY accounting_writing_counter {
            get {
                return this.accounting_writing_counterField;
            }
            set {
                this.accounting_writing_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_READING_COUNTER_ENTRY accounting_reading_counter {
            get {
                return this.accounting_reading_counterField;
            }
            set {
                this.accounting_reading_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_PRINT_PAPER_SIZE_COUNTER_ENTRY accounting_paper_size_counter {
            get {
                return this.accounting_paper_size_counterField;
            }
            set {
                this.accounting_paper_size_counterField = value;
            }
        }
        
        /// <remarks/>
        public ACCOUNTING_COLOR_COVERAGE_COUNTER_ENTRY accounting_color_coverage_counter {
            get {
                return this.accounting_color_coverage_counterField;
            }
            set {
                this.accounting_color_coverage_counterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class ALL_COUNTER_ENTRY {
        
        private ACCOUNTING_COUNTER_ENTRY accounting_counterField;
        
        private DEVICE_LIFE_COUNTER_ENTRY device_life_counterField;
        
        /// <remarks/>
        public ACCOUNTING_COUNTER_ENTRY accounting_counter {
            get {
                return this.accounting_counterField;
            }
            set {
                this.accounting_counterField = value;
            }
        }
        
        /// <remarks/>
        public DEVICE_LIFE_COUNTER_ENTRY device_life_counter {
            get {
                return this.device_life_counterField;
            }
            set {
                this.device_life_counterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/counter_information")]
    public partial class get_service_informationResponse {
        
        private string resultField;
        
        private string informationField;
        
        private string versionField;
        
        private string release_dateField;
        
        private string model_nameField;
        
        /// <remarks/>
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public string information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string release_date {
            get {
                return this.release_dateField;
            }
            set {
                this.release_dateField = value;
            }
        }
        
        /// <remarks/>
        public string model_name {
            get {
                return this.model_nameField;
            }
            set {
                this.model_nameField = value;
            }
        }
    }
}
