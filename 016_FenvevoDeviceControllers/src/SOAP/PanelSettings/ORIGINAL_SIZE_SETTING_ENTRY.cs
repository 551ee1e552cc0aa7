namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class ORIGINAL_SIZE_SETTING_ENTRY {
		
		private ORIGINAL_SIZE_MODE_TYPE original_size_modeField;
		
		private bool original_size_modeFieldSpecified;
		
		private ORIGINAL_SIZE_TYPE original_sizeField;
		
		private bool original_sizeFieldSpecified;
		
		private CUSTOM_SIZE_ENTRY original_custom_sizeField;
		
		private ON_OFF_TYPE long_originalField;
		
		private bool long_originalFieldSpecified;
		
		private ORIGINAL_ORIENTATION_TYPE original_orientationField;
		
		private bool original_orientationFieldSpecified;
		
		private ORIGINAL_SIZE_MIXED_ENTRY original_size_mixedField;
		
		/// <remarks/>
		public ORIGINAL_SIZE_MODE_TYPE original_size_mode {
			get {
				return this.original_size_modeField;
			}
			set {
				this.original_size_modeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool original_size_modeSpecified {
			get {
				return this.original_size_modeFieldSpecified;
			}
			set {
				this.original_size_modeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public ORIGINAL_SIZE_TYPE original_size {
			get {
				return this.original_sizeField;
			}
			set {
				this.original_sizeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool original_sizeSpecified {
			get {
				return this.original_sizeFieldSpecified;
			}
			set {
				this.original_sizeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public CUSTOM_SIZE_ENTRY original_custom_size {
			get {
				return this.original_custom_sizeField;
			}
			set {
				this.original_custom_sizeField = value;
			}
		}
		
		/// <remarks/>
		public ON_OFF_TYPE long_original {
			get {
				return this.long_originalField;
			}
			set {
				this.long_originalField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool long_originalSpecified {
			get {
				return this.long_originalFieldSpecified;
			}
			set {
				this.long_originalFieldSpecified = value;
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
		public ORIGINAL_SIZE_MIXED_ENTRY original_size_mixed {
			get {
				return this.original_size_mixedField;
			}
			set {
				this.original_size_mixedField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class CUSTOM_SIZE_ENTRY {
		
		private int lengthField;
		
		private int widthField;
		
		/// <remarks/>
		public int length {
			get {
				return this.lengthField;
			}
			set {
				this.lengthField = value;
			}
		}
		
		/// <remarks/>
		public int width {
			get {
				return this.widthField;
			}
			set {
				this.widthField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class ORIGINAL_SIZE_MIXED_ENTRY {
		
		private ORIGINAL_SIZE_MIXED_MODE_TYPE modeField;
		
		private bool modeFieldSpecified;
		
		private ORIGINAL_SIZE_MIXED_WIDTH_TYPE widthField;
		
		private bool widthFieldSpecified;
		
		private PAPER_DIRECTION_TYPE top_page_directionField;
		
		private bool top_page_directionFieldSpecified;
		
		/// <remarks/>
		public ORIGINAL_SIZE_MIXED_MODE_TYPE mode {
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
		public ORIGINAL_SIZE_MIXED_WIDTH_TYPE width {
			get {
				return this.widthField;
			}
			set {
				this.widthField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool widthSpecified {
			get {
				return this.widthFieldSpecified;
			}
			set {
				this.widthFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public PAPER_DIRECTION_TYPE top_page_direction {
			get {
				return this.top_page_directionField;
			}
			set {
				this.top_page_directionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool top_page_directionSpecified {
			get {
				return this.top_page_directionFieldSpecified;
			}
			set {
				this.top_page_directionFieldSpecified = value;
			}
		}
	}
}
