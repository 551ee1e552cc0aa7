namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class IMAGE_SETTING_ENTRY {
		
		private IMAGE_RESOLUTION_TYPE scan_resolutionField;
		
		private bool scan_resolutionFieldSpecified;
		
		private ADJUST_LEVEL_TYPE exposure_levelField;
		
		private bool exposure_levelFieldSpecified;
		
		private ORIGINAL_IMAGE_TYPE original_imageField;
		
		private bool original_imageFieldSpecified;
		
		private ORIGINAL_IMAGE_DETAIL_TYPE original_image_detailField;
		
		private bool original_image_detailFieldSpecified;
		
		private ON_OFF_TYPE highlighterField;
		
		private bool highlighterFieldSpecified;
		
		/// <remarks/>
		public IMAGE_RESOLUTION_TYPE scan_resolution {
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
		public ADJUST_LEVEL_TYPE exposure_level {
			get {
				return this.exposure_levelField;
			}
			set {
				this.exposure_levelField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool exposure_levelSpecified {
			get {
				return this.exposure_levelFieldSpecified;
			}
			set {
				this.exposure_levelFieldSpecified = value;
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
		public ORIGINAL_IMAGE_DETAIL_TYPE original_image_detail {
			get {
				return this.original_image_detailField;
			}
			set {
				this.original_image_detailField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool original_image_detailSpecified {
			get {
				return this.original_image_detailFieldSpecified;
			}
			set {
				this.original_image_detailFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public ON_OFF_TYPE highlighter {
			get {
				return this.highlighterField;
			}
			set {
				this.highlighterField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool highlighterSpecified {
			get {
				return this.highlighterFieldSpecified;
			}
			set {
				this.highlighterFieldSpecified = value;
			}
		}
	}
}
