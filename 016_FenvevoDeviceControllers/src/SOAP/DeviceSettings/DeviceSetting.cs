namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	public class DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY {
		
		private COLOR_POSITION_OFFSET_TYPE mh_1Field;
		
		private bool mh_1FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE ch_1Field;
		
		private bool ch_1FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE yh_1Field;
		
		private bool yh_1FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE mh_2Field;
		
		private bool mh_2FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE ch_2Field;
		
		private bool ch_2FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE yh_2Field;
		
		private bool yh_2FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE mh_3Field;
		
		private bool mh_3FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE ch_3Field;
		
		private bool ch_3FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE yh_3Field;
		
		private bool yh_3FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE mh_4Field;
		
		private bool mh_4FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE ch_4Field;
		
		private bool ch_4FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE yh_4Field;
		
		private bool yh_4FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE mh_5Field;
		
		private bool mh_5FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE ch_5Field;
		
		private bool ch_5FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE yh_5Field;
		
		private bool yh_5FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE mh_6Field;
		
		private bool mh_6FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE ch_6Field;
		
		private bool ch_6FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE yh_6Field;
		
		private bool yh_6FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE mh_7Field;
		
		private bool mh_7FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE ch_7Field;
		
		private bool ch_7FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE yh_7Field;
		
		private bool yh_7FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE mv_3Field;
		
		private bool mv_3FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE cv_3Field;
		
		private bool cv_3FieldSpecified;
		
		private COLOR_POSITION_OFFSET_TYPE yv_3Field;
		
		private bool yv_3FieldSpecified;
		
		public COLOR_POSITION_OFFSET_TYPE mh_1 {
			get {
				return this.mh_1Field;
			}
			set {
				this.mh_1Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mh_1Specified {
			get {
				return this.mh_1FieldSpecified;
			}
			set {
				this.mh_1FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE ch_1 {
			get {
				return this.ch_1Field;
			}
			set {
				this.ch_1Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ch_1Specified {
			get {
				return this.ch_1FieldSpecified;
			}
			set {
				this.ch_1FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE yh_1 {
			get {
				return this.yh_1Field;
			}
			set {
				this.yh_1Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool yh_1Specified {
			get {
				return this.yh_1FieldSpecified;
			}
			set {
				this.yh_1FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE mh_2 {
			get {
				return this.mh_2Field;
			}
			set {
				this.mh_2Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mh_2Specified {
			get {
				return this.mh_2FieldSpecified;
			}
			set {
				this.mh_2FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE ch_2 {
			get {
				return this.ch_2Field;
			}
			set {
				this.ch_2Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ch_2Specified {
			get {
				return this.ch_2FieldSpecified;
			}
			set {
				this.ch_2FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE yh_2 {
			get {
				return this.yh_2Field;
			}
			set {
				this.yh_2Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool yh_2Specified {
			get {
				return this.yh_2FieldSpecified;
			}
			set {
				this.yh_2FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE mh_3 {
			get {
				return this.mh_3Field;
			}
			set {
				this.mh_3Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mh_3Specified {
			get {
				return this.mh_3FieldSpecified;
			}
			set {
				this.mh_3FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE ch_3 {
			get {
				return this.ch_3Field;
			}
			set {
				this.ch_3Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ch_3Specified {
			get {
				return this.ch_3FieldSpecified;
			}
			set {
				this.ch_3FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE yh_3 {
			get {
				return this.yh_3Field;
			}
			set {
				this.yh_3Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool yh_3Specified {
			get {
				return this.yh_3FieldSpecified;
			}
			set {
				this.yh_3FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE mh_4 {
			get {
				return this.mh_4Field;
			}
			set {
				this.mh_4Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mh_4Specified {
			get {
				return this.mh_4FieldSpecified;
			}
			set {
				this.mh_4FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE ch_4 {
			get {
				return this.ch_4Field;
			}
			set {
				this.ch_4Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ch_4Specified {
			get {
				return this.ch_4FieldSpecified;
			}
			set {
				this.ch_4FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE yh_4 {
			get {
				return this.yh_4Field;
			}
			set {
				this.yh_4Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool yh_4Specified {
			get {
				return this.yh_4FieldSpecified;
			}
			set {
				this.yh_4FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE mh_5 {
			get {
				return this.mh_5Field;
			}
			set {
				this.mh_5Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mh_5Specified {
			get {
				return this.mh_5FieldSpecified;
			}
			set {
				this.mh_5FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE ch_5 {
			get {
				return this.ch_5Field;
			}
			set {
				this.ch_5Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ch_5Specified {
			get {
				return this.ch_5FieldSpecified;
			}
			set {
				this.ch_5FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE yh_5 {
			get {
				return this.yh_5Field;
			}
			set {
				this.yh_5Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool yh_5Specified {
			get {
				return this.yh_5FieldSpecified;
			}
			set {
				this.yh_5FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE mh_6 {
			get {
				return this.mh_6Field;
			}
			set {
				this.mh_6Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mh_6Specified {
			get {
				return this.mh_6FieldSpecified;
			}
			set {
				this.mh_6FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE ch_6 {
			get {
				return this.ch_6Field;
			}
			set {
				this.ch_6Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ch_6Specified {
			get {
				return this.ch_6FieldSpecified;
			}
			set {
				this.ch_6FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE yh_6 {
			get {
				return this.yh_6Field;
			}
			set {
				this.yh_6Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool yh_6Specified {
			get {
				return this.yh_6FieldSpecified;
			}
			set {
				this.yh_6FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE mh_7 {
			get {
				return this.mh_7Field;
			}
			set {
				this.mh_7Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mh_7Specified {
			get {
				return this.mh_7FieldSpecified;
			}
			set {
				this.mh_7FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE ch_7 {
			get {
				return this.ch_7Field;
			}
			set {
				this.ch_7Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ch_7Specified {
			get {
				return this.ch_7FieldSpecified;
			}
			set {
				this.ch_7FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE yh_7 {
			get {
				return this.yh_7Field;
			}
			set {
				this.yh_7Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool yh_7Specified {
			get {
				return this.yh_7FieldSpecified;
			}
			set {
				this.yh_7FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE mv_3 {
			get {
				return this.mv_3Field;
			}
			set {
				this.mv_3Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool mv_3Specified {
			get {
				return this.mv_3FieldSpecified;
			}
			set {
				this.mv_3FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE cv_3 {
			get {
				return this.cv_3Field;
			}
			set {
				this.cv_3Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool cv_3Specified {
			get {
				return this.cv_3FieldSpecified;
			}
			set {
				this.cv_3FieldSpecified = value;
			}
		}
		
		public COLOR_POSITION_OFFSET_TYPE yv_3 {
			get {
				return this.yv_3Field;
			}
			set {
				this.yv_3Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool yv_3Specified {
			get {
				return this.yv_3FieldSpecified;
			}
			set {
				this.yv_3FieldSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	public class STANDARD_POSITION_OFFSET_SETTING_ENTRY {
		
		private int horizontal_frontField;
		
		private bool horizontal_frontFieldSpecified;
		
		private int verticalField;
		
		private bool verticalFieldSpecified;
		
		private int horizontal_rearField;
		
		private bool horizontal_rearFieldSpecified;
		
		public int horizontal_front {
			get {
				return this.horizontal_frontField;
			}
			set {
				this.horizontal_frontField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool horizontal_frontSpecified {
			get {
				return this.horizontal_frontFieldSpecified;
			}
			set {
				this.horizontal_frontFieldSpecified = value;
			}
		}
		
		public int vertical {
			get {
				return this.verticalField;
			}
			set {
				this.verticalField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool verticalSpecified {
			get {
				return this.verticalFieldSpecified;
			}
			set {
				this.verticalFieldSpecified = value;
			}
		}
		
		public int horizontal_rear {
			get {
				return this.horizontal_rearField;
			}
			set {
				this.horizontal_rearField = value;
			}
		}
		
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
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	public class STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY {
		
		private STANDARD_POSITION_OFFSET_SETTING_ENTRY magenta_position_offset_settingField;
		
		private STANDARD_POSITION_OFFSET_SETTING_ENTRY cyan_position_offset_settingField;
		
		private STANDARD_POSITION_OFFSET_SETTING_ENTRY yellow_position_offset_settingField;
		
		public STANDARD_POSITION_OFFSET_SETTING_ENTRY magenta_position_offset_setting {
			get {
				return this.magenta_position_offset_settingField;
			}
			set {
				this.magenta_position_offset_settingField = value;
			}
		}
		
		public STANDARD_POSITION_OFFSET_SETTING_ENTRY cyan_position_offset_setting {
			get {
				return this.cyan_position_offset_settingField;
			}
			set {
				this.cyan_position_offset_settingField = value;
			}
		}
		
		public STANDARD_POSITION_OFFSET_SETTING_ENTRY yellow_position_offset_setting {
			get {
				return this.yellow_position_offset_settingField;
			}
			set {
				this.yellow_position_offset_settingField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	public class COLOR_POSITION_OFFSET_SETTING_ENTRY {
		
		private STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY standard_color_position_offset_settingField;
		
		private DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY detail_color_position_offset_settingField;
		
		private int color_matching_table_settingField;
		
		private bool color_matching_table_settingFieldSpecified;
		
		public STANDARD_COLOR_POSITION_OFFSET_SETTING_ENTRY standard_color_position_offset_setting {
			get {
				return this.standard_color_position_offset_settingField;
			}
			set {
				this.standard_color_position_offset_settingField = value;
			}
		}
		
		public DETAIL_COLOR_POSITION_OFFSET_SETTING_ENTRY detail_color_position_offset_setting {
			get {
				return this.detail_color_position_offset_settingField;
			}
			set {
				this.detail_color_position_offset_settingField = value;
			}
		}
		
		public int color_matching_table_setting {
			get {
				return this.color_matching_table_settingField;
			}
			set {
				this.color_matching_table_settingField = value;
			}
		}
		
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
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	public class AUTO_COLOR_SELECT_SETTING_ENTRY {
		
		private int auto_color_selectField;
		
		private bool auto_color_selectFieldSpecified;
		
		public int auto_color_select {
			get {
				return this.auto_color_selectField;
			}
			set {
				this.auto_color_selectField = value;
			}
		}
		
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
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	public class IMAGE_DENSITY_ADJUSTMENT_ENTRY {
		
		private ADJUST_LEVEL_TYPE manual_copy_density_adjustmentField;
		
		private bool manual_copy_density_adjustmentFieldSpecified;
		
		private ADJUST_LEVEL_TYPE manual_scan_density_adjustmentField;
		
		private bool manual_scan_density_adjustmentFieldSpecified;
		
		private ADJUST_LEVEL_TYPE manual_fax_density_adjustmentField;
		
		private bool manual_fax_density_adjustmentFieldSpecified;
		
		public ADJUST_LEVEL_TYPE manual_copy_density_adjustment {
			get {
				return this.manual_copy_density_adjustmentField;
			}
			set {
				this.manual_copy_density_adjustmentField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool manual_copy_density_adjustmentSpecified {
			get {
				return this.manual_copy_density_adjustmentFieldSpecified;
			}
			set {
				this.manual_copy_density_adjustmentFieldSpecified = value;
			}
		}
		
		public ADJUST_LEVEL_TYPE manual_scan_density_adjustment {
			get {
				return this.manual_scan_density_adjustmentField;
			}
			set {
				this.manual_scan_density_adjustmentField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool manual_scan_density_adjustmentSpecified {
			get {
				return this.manual_scan_density_adjustmentFieldSpecified;
			}
			set {
				this.manual_scan_density_adjustmentFieldSpecified = value;
			}
		}
		
		public ADJUST_LEVEL_TYPE manual_fax_density_adjustment {
			get {
				return this.manual_fax_density_adjustmentField;
			}
			set {
				this.manual_fax_density_adjustmentField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool manual_fax_density_adjustmentSpecified {
			get {
				return this.manual_fax_density_adjustmentFieldSpecified;
			}
			set {
				this.manual_fax_density_adjustmentFieldSpecified = value;
			}
		}
	}
}
