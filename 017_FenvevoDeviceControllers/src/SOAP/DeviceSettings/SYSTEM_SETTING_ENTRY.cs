namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY {
        
        private COLOR_POSITION_OFFSET_TYPE cH_1Field;
        
        private bool cH_1FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE cH_2Field;
        
        private bool cH_2FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE cH_3Field;
        
        private bool cH_3FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE cH_4Field;
        
        private bool cH_4FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE cH_5Field;
        
        private bool cH_5FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE cH_6Field;
        
        private bool cH_6FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE cH_7Field;
        
        private bool cH_7FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE cV_3Field;
        
        private bool cV_3FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE mH_1Field;
        
        private bool mH_1FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE mH_2Field;
        
        private bool mH_2FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE mH_3Field;
        
        private bool mH_3FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE mH_4Field;
        
        private bool mH_4FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE mH_5Field;
        
        private bool mH_5FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE mH_6Field;
        
        private bool mH_6FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE mH_7Field;
        
        private bool mH_7FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE mV_3Field;
        
        private bool mV_3FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE yH_1Field;
        
        private bool yH_1FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE yH_2Field;
        
        private bool yH_2FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE yH_3Field;
        
        private bool yH_3FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE yH_4Field;
        
        private bool yH_4FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE yH_5Field;
        
        private bool yH_5FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE yH_6Field;
        
        private bool yH_6FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE yH_7Field;
        
        private bool yH_7FieldSpecified;
        
        private COLOR_POSITION_OFFSET_TYPE yV_3Field;
        
        private bool yV_3FieldSpecified;

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE MH_1 {
            get {
                return this.mH_1Field;
            }
            set {
                this.mH_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MH_1Specified {
            get {
                return this.mH_1FieldSpecified;
            }
            set {
                this.mH_1FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE CH_1 {
            get {
                return this.cH_1Field;
            }
            set {
                this.cH_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CH_1Specified {
            get {
                return this.cH_1FieldSpecified;
            }
            set {
                this.cH_1FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE YH_1 {
            get {
                return this.yH_1Field;
            }
            set {
                this.yH_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YH_1Specified {
            get {
                return this.yH_1FieldSpecified;
            }
            set {
                this.yH_1FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE MH_2 {
            get {
                return this.mH_2Field;
            }
            set {
                this.mH_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MH_2Specified {
            get {
                return this.mH_2FieldSpecified;
            }
            set {
                this.mH_2FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE CH_2 {
            get {
                return this.cH_2Field;
            }
            set {
                this.cH_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CH_2Specified {
            get {
                return this.cH_2FieldSpecified;
            }
            set {
                this.cH_2FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE YH_2 {
            get {
                return this.yH_2Field;
            }
            set {
                this.yH_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YH_2Specified {
            get {
                return this.yH_2FieldSpecified;
            }
            set {
                this.yH_2FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE MH_3 {
            get {
                return this.mH_3Field;
            }
            set {
                this.mH_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MH_3Specified {
            get {
                return this.mH_3FieldSpecified;
            }
            set {
                this.mH_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE CH_3 {
            get {
                return this.cH_3Field;
            }
            set {
                this.cH_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CH_3Specified {
            get {
                return this.cH_3FieldSpecified;
            }
            set {
                this.cH_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE YH_3 {
            get {
                return this.yH_3Field;
            }
            set {
                this.yH_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YH_3Specified {
            get {
                return this.yH_3FieldSpecified;
            }
            set {
                this.yH_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE MH_4 {
            get {
                return this.mH_4Field;
            }
            set {
                this.mH_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MH_4Specified {
            get {
                return this.mH_4FieldSpecified;
            }
            set {
                this.mH_4FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE CH_4 {
            get {
                return this.cH_4Field;
            }
            set {
                this.cH_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CH_4Specified {
            get {
                return this.cH_4FieldSpecified;
            }
            set {
                this.cH_4FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE YH_4 {
            get {
                return this.yH_4Field;
            }
            set {
                this.yH_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YH_4Specified {
            get {
                return this.yH_4FieldSpecified;
            }
            set {
                this.yH_4FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE MH_5 {
            get {
                return this.mH_5Field;
            }
            set {
                this.mH_5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MH_5Specified {
            get {
                return this.mH_5FieldSpecified;
            }
            set {
                this.mH_5FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE CH_5 {
            get {
                return this.cH_5Field;
            }
            set {
                this.cH_5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CH_5Specified {
            get {
                return this.cH_5FieldSpecified;
            }
            set {
                this.cH_5FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE YH_5 {
            get {
                return this.yH_5Field;
            }
            set {
                this.yH_5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YH_5Specified {
            get {
                return this.yH_5FieldSpecified;
            }
            set {
                this.yH_5FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE MH_6 {
            get {
                return this.mH_6Field;
            }
            set {
                this.mH_6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MH_6Specified {
            get {
                return this.mH_6FieldSpecified;
            }
            set {
                this.mH_6FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE CH_6 {
            get {
                return this.cH_6Field;
            }
            set {
                this.cH_6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CH_6Specified {
            get {
                return this.cH_6FieldSpecified;
            }
            set {
                this.cH_6FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE YH_6 {
            get {
                return this.yH_6Field;
            }
            set {
                this.yH_6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YH_6Specified {
            get {
                return this.yH_6FieldSpecified;
            }
            set {
                this.yH_6FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE MH_7 {
            get {
                return this.mH_7Field;
            }
            set {
                this.mH_7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MH_7Specified {
            get {
                return this.mH_7FieldSpecified;
            }
            set {
                this.mH_7FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE CH_7 {
            get {
                return this.cH_7Field;
            }
            set {
                this.cH_7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CH_7Specified {
            get {
                return this.cH_7FieldSpecified;
            }
            set {
                this.cH_7FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE YH_7 {
            get {
                return this.yH_7Field;
            }
            set {
                this.yH_7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YH_7Specified {
            get {
                return this.yH_7FieldSpecified;
            }
            set {
                this.yH_7FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE MV_3 {
            get {
                return this.mV_3Field;
            }
            set {
                this.mV_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MV_3Specified {
            get {
                return this.mV_3FieldSpecified;
            }
            set {
                this.mV_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE CV_3 {
            get {
                return this.cV_3Field;
            }
            set {
                this.cV_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CV_3Specified {
            get {
                return this.cV_3FieldSpecified;
            }
            set {
                this.cV_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        public COLOR_POSITION_OFFSET_TYPE YV_3 {
            get {
                return this.yV_3Field;
            }
            set {
                this.yV_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YV_3Specified {
            get {
                return this.yV_3FieldSpecified;
            }
            set {
                this.yV_3FieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class STANDARD_POSITION_OFFSET_SETTING_ENTRY {
        
        private int horizontal_frontField;
        
        private bool horizontal_frontFieldSpecified;
        
        private int horizontal_rearField;
        
        private bool horizontal_rearFieldSpecified;
        
        private int verticalField;
        
        private bool verticalFieldSpecified;

        /// <remarks/>
        public int horizontal_front {
            get {
                return this.horizontal_frontField;
            }
            set {
                this.horizontal_frontField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool horizontal_frontSpecified {
            get {
                return this.horizontal_frontFieldSpecified;
            }
            set {
                this.horizontal_frontFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int vertical {
            get {
                return this.verticalField;
            }
            set {
                this.verticalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verticalSpecified {
            get {
                return this.verticalFieldSpecified;
            }
            set {
                this.verticalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int horizontal_rear {
            get {
                return this.horizontal_rearField;
            }
            set {
                this.horizontal_rearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool horizontal_rearSpecified {
            get {
                return this.horizontal_rearFieldSpecified;
            }
            set {
                this.horizontal_rearFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY {
        private STANDARD_POSITION_OFFSET_SETTING_ENTRY cyan_position_offset_settingField;
        
        private STANDARD_POSITION_OFFSET_SETTING_ENTRY magenta_position_offset_settingField;
        
        private STANDARD_POSITION_OFFSET_SETTING_ENTRY yellow_position_offset_settingField;

        /// <remarks/>
        public STANDARD_POSITION_OFFSET_SETTING_ENTRY magenta_position_offset_setting {
            get {
                return this.magenta_position_offset_settingField;
            }
            set {
                this.magenta_position_offset_settingField = value;
            }
        }
        
        /// <remarks/>
        public STANDARD_POSITION_OFFSET_SETTING_ENTRY cyan_position_offset_setting {
            get {
                return this.cyan_position_offset_settingField;
            }
            set {
                this.cyan_position_offset_settingField = value;
            }
        }
        
        /// <remarks/>
        public STANDARD_POSITION_OFFSET_SETTING_ENTRY yellow_position_offset_setting {
            get {
                return this.yellow_position_offset_settingField;
            }
            set {
                this.yellow_position_offset_settingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class COLOR_POSITION_OFFSET_SETTING_ENTRY {
        
        private STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY standard_color_position_offset_settingField;
        
        private DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY detail_color_position_offset_settingField;
        
        private int color_matching_table_settingField;
        
        private bool color_matching_table_settingFieldSpecified;

        /// <remarks/>
        public STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY standard_color_position_offset_setting {
            get {
                return this.standard_color_position_offset_settingField;
            }
            set {
                this.standard_color_position_offset_settingField = value;
            }
        }
        
        /// <remarks/>
        public DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY detail_color_position_offset_setting {
            get {
                return this.detail_color_position_offset_settingField;
            }
            set {
                this.detail_color_position_offset_settingField = value;
            }
        }
        
        /// <remarks/>
        public int color_matching_table_setting {
            get {
                return this.color_matching_table_settingField;
            }
            set {
                this.color_matching_table_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool color_matching_table_settingSpecified {
            get {
                return this.color_matching_table_settingFieldSpecified;
            }
            set {
                this.color_matching_table_settingFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AUTO_COLOR_SELECT_SETTING_ENTRY {
        
        private int auto_color_selectField;
        
        private bool auto_color_selectFieldSpecified;

        /// <remarks/>
        public int auto_color_select {
            get {
                return this.auto_color_selectField;
            }
            set {
                this.auto_color_selectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_color_selectSpecified {
            get {
                return this.auto_color_selectFieldSpecified;
            }
            set {
                this.auto_color_selectFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IMAGE_DENSITY_ADJUSTMENT_ENTRY {
        
        private int auto_copy_density_adjustmentField;
        
        private bool auto_copy_density_adjustmentFieldSpecified;
        
        private int manual_copy_density_adjustmentField;
        
        private bool manual_copy_density_adjustmentFieldSpecified;
        
        private int auto_scan_density_adjustmentField;
        
        private bool auto_scan_density_adjustmentFieldSpecified;
        
        private int manual_scan_density_adjustmentField;
        
        private bool manual_scan_density_adjustmentFieldSpecified;

        /// <remarks/>
        public int auto_copy_density_adjustment {
            get {
                return this.auto_copy_density_adjustmentField;
            }
            set {
                this.auto_copy_density_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_copy_density_adjustmentSpecified {
            get {
                return this.auto_copy_density_adjustmentFieldSpecified;
            }
            set {
                this.auto_copy_density_adjustmentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int manual_copy_density_adjustment {
            get {
                return this.manual_copy_density_adjustmentField;
            }
            set {
                this.manual_copy_density_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manual_copy_density_adjustmentSpecified {
            get {
                return this.manual_copy_density_adjustmentFieldSpecified;
            }
            set {
                this.manual_copy_density_adjustmentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int auto_scan_density_adjustment {
            get {
                return this.auto_scan_density_adjustmentField;
            }
            set {
                this.auto_scan_density_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_scan_density_adjustmentSpecified {
            get {
                return this.auto_scan_density_adjustmentFieldSpecified;
            }
            set {
                this.auto_scan_density_adjustmentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int manual_scan_density_adjustment {
            get {
                return this.manual_scan_density_adjustmentField;
            }
            set {
                this.manual_scan_density_adjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manual_scan_density_adjustmentSpecified {
            get {
                return this.manual_scan_density_adjustmentFieldSpecified;
            }
            set {
                this.manual_scan_density_adjustmentFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ADJUSTMENT_SETTING_ENTRY {
        
        private IMAGE_DENSITY_ADJUSTMENT_ENTRY image_density_adjustment_settingField;
        
        private BLACK_LINE_REDUCTION_TYPE black_line_reduction_settingField;
        
        private bool black_line_reduction_settingFieldSpecified;
        
        private int lcd_density_adjustment_settingField;
        
        private bool lcd_density_adjustment_settingFieldSpecified;
        
        private ON_OFF_TYPE silent_mode_settingField;
        
        private bool silent_mode_settingFieldSpecified;
        
        private int print_density_settingField;
        
        private bool print_density_settingFieldSpecified;

        /// <remarks/>
        public IMAGE_DENSITY_ADJUSTMENT_ENTRY image_density_adjustment_setting {
            get {
                return this.image_density_adjustment_settingField;
            }
            set {
                this.image_density_adjustment_settingField = value;
            }
        }
        
        /// <remarks/>
        public BLACK_LINE_REDUCTION_TYPE black_line_reduction_setting {
            get {
                return this.black_line_reduction_settingField;
            }
            set {
                this.black_line_reduction_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool black_line_reduction_settingSpecified {
            get {
                return this.black_line_reduction_settingFieldSpecified;
            }
            set {
                this.black_line_reduction_settingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int lcd_density_adjustment_setting {
            get {
                return this.lcd_density_adjustment_settingField;
            }
            set {
                this.lcd_density_adjustment_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lcd_density_adjustment_settingSpecified {
            get {
                return this.lcd_density_adjustment_settingFieldSpecified;
            }
            set {
                this.lcd_density_adjustment_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ON_OFF_TYPE silent_mode_setting {
            get {
                return this.silent_mode_settingField;
            }
            set {
                this.silent_mode_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool silent_mode_settingSpecified {
            get {
                return this.silent_mode_settingFieldSpecified;
            }
            set {
                this.silent_mode_settingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int print_density_setting {
            get {
                return this.print_density_settingField;
            }
            set {
                this.print_density_settingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_density_settingSpecified {
            get {
                return this.print_density_settingFieldSpecified;
            }
            set {
                this.print_density_settingFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SYSTEM_SETTING_ENTRY {
        
        private ADJUSTMENT_SETTING_ENTRY adjustment_settingField;
        
        private AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY after_treatment_notification_settingField;
        
        private ASSETTE_NUMBER_SETTING_ENTRY assette_number_settingField;
        
        private AUTO_COLOR_SELECT_SETTING_ENTRY auto_color_select_settingField;
        
        private AUTO_SCALE_PRIORITY_SETTING_ENTRY auto_scale_priority_settingField;
        
        private CALIBRATION_SETTING_ENTRY calibration_settingField;
        
        private CENTI_INCH_SWITCH_SETTING_ENTRY centi_inch_switch_settingField;
        
        private COLOR_POSITION_OFFSET_SETTING_ENTRY color_position_offset_settingField;
        
        private COPIES_LIMIT_SETTING_ENTRY copies_limit_settingField;
        
        private DATE_TIME_SETTING_ENTRY date_time_settingField;
        
        private FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY fax_remote_diagnostics_settingField;
        
        private FILE_SETTING_ENTRY file_settingField;
        
        private FIRMWARE_UPDATE_SETTING_ENTRY firmware_update_settingField;
        
        private FULL_KEY_BOARD_SETTING_ENTRY full_key_board_settingField;
        
        private INTERFACE_BLOCK_SETTING_ENTRY interface_block_settingField;
        
        private JOB_LOG_SETTING_ENTRY job_log_settingField;
        
        private PAPER_HANDLING_SETTING_ENTRY paper_handling_settingField;
        
        private PRINTING_SETTING_ENTRY print_settingField;
        
        private REPORT_SETTING_ENTRY report_settingField;
        
        private SCAN_ORIGINAL_SETTING_ENTRY scan_original_settingField;
        
        private SECURITY_KIT_SETTING_ENTRY security_kit_settingField;
        
        private SEND_SETTING_ENTRY send_settingField;
        
        private SOUND_SETTING_ENTRY sound_settingField;
        
        private TIEMR_SETTING_ENTRY timer_settingField;
        
        /// <remarks/>
        public ADJUSTMENT_SETTING_ENTRY adjustment_setting {
            get {
                return this.adjustment_settingField;
            }
            set {
                this.adjustment_settingField = value;
            }
        }
        
        /// <remarks/>
        public AUTO_COLOR_SELECT_SETTING_ENTRY auto_color_select_setting {
            get {
                return this.auto_color_select_settingField;
            }
            set {
                this.auto_color_select_settingField = value;
            }
        }
        
        /// <remarks/>
        public COLOR_POSITION_OFFSET_SETTING_ENTRY color_position_offset_setting {
            get {
                return this.color_position_offset_settingField;
            }
            set {
                this.color_position_offset_settingField = value;
            }
        }
        
        /// <remarks/>
        public AFTER_TREATMENT_NOTIFICATION_SETTING_ENTRY after_treatment_notification_setting {
            get {
                return this.after_treatment_notification_settingField;
            }
            set {
                this.after_treatment_notification_settingField = value;
            }
        }
        
        /// <remarks/>
        public COPIES_LIMIT_SETTING_ENTRY copies_limit_setting {
            get {
                return this.copies_limit_settingField;
            }
            set {
                this.copies_limit_settingField = value;
            }
        }
        
        /// <remarks/>
        public INTERFACE_BLOCK_SETTING_ENTRY interface_block_setting {
            get {
                return this.interface_block_settingField;
            }
            set {
                this.interface_block_settingField = value;
            }
        }
        
        /// <remarks/>
        public DATE_TIME_SETTING_ENTRY date_time_setting {
            get {
                return this.date_time_settingField;
            }
            set {
                this.date_time_settingField = value;
            }
        }
        
        /// <remarks/>
        public TIEMR_SETTING_ENTRY timer_setting {
            get {
                return this.timer_settingField;
            }
            set {
                this.timer_settingField = value;
            }
        }
        
        /// <remarks/>
        public SECURITY_KIT_SETTING_ENTRY security_kit_setting {
            get {
                return this.security_kit_settingField;
            }
            set {
                this.security_kit_settingField = value;
            }
        }
        
        /// <remarks/>
        public CENTI_INCH_SWITCH_SETTING_ENTRY centi_inch_switch_setting {
            get {
                return this.centi_inch_switch_settingField;
            }
            set {
                this.centi_inch_switch_settingField = value;
            }
        }
        
        /// <remarks/>
        public FULL_KEY_BOARD_SETTING_ENTRY full_key_board_setting {
            get {
                return this.full_key_board_settingField;
            }
            set {
                this.full_key_board_settingField = value;
            }
        }
        
        /// <remarks/>
        public SOUND_SETTING_ENTRY sound_setting {
            get {
                return this.sound_settingField;
            }
            set {
                this.sound_settingField = value;
            }
        }
        
        /// <remarks/>
        public SCAN_ORIGINAL_SETTING_ENTRY scan_original_setting {
            get {
                return this.scan_original_settingField;
            }
            set {
                this.scan_original_settingField = value;
            }
        }
        
        /// <remarks/>
        public AUTO_SCALE_PRIORITY_SETTING_ENTRY auto_scale_priority_setting {
            get {
                return this.auto_scale_priority_settingField;
            }
            set {
                this.auto_scale_priority_settingField = value;
            }
        }
        
        /// <remarks/>
        public PAPER_HANDLING_SETTING_ENTRY paper_handling_setting {
            get {
                return this.paper_handling_settingField;
            }
            set {
                this.paper_handling_settingField = value;
            }
        }
        
        /// <remarks/>
        public SEND_SETTING_ENTRY send_setting {
            get {
                return this.send_settingField;
            }
            set {
                this.send_settingField = value;
            }
        }
        
        /// <remarks/>
        public REPORT_SETTING_ENTRY report_setting {
            get {
                return this.report_settingField;
            }
            set {
                this.report_settingField = value;
            }
        }
        
        /// <remarks/>
        public FIRMWARE_UPDATE_SETTING_ENTRY firmware_update_setting {
            get {
                return this.firmware_update_settingField;
            }
            set {
                this.firmware_update_settingField = value;
            }
        }
        
        /// <remarks/>
        public FAX_REMOTE_DIAGNOSTICS_SETTING_ENTRY fax_remote_diagnostics_setting {
            get {
                return this.fax_remote_diagnostics_settingField;
            }
            set {
                this.fax_remote_diagnostics_settingField = value;
            }
        }
        
        /// <remarks/>
        public CALIBRATION_SETTING_ENTRY calibration_setting {
            get {
                return this.calibration_settingField;
            }
            set {
                this.calibration_settingField = value;
            }
        }
        
        /// <remarks/>
        public FILE_SETTING_ENTRY file_setting {
            get {
                return this.file_settingField;
            }
            set {
                this.file_settingField = value;
            }
        }
        
        /// <remarks/>
        public JOB_LOG_SETTING_ENTRY job_log_setting {
            get {
                return this.job_log_settingField;
            }
            set {
                this.job_log_settingField = value;
            }
        }
        
        /// <remarks/>
        public ASSETTE_NUMBER_SETTING_ENTRY assette_number_setting {
            get {
                return this.assette_number_settingField;
            }
            set {
                this.assette_number_settingField = value;
            }
        }
        
        /// <remarks/>
        public PRINTING_SETTING_ENTRY print_setting {
            get {
                return this.print_settingField;
            }
            set {
                this.print_settingField = value;
            }
        }
    }
}
