namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class SHARPNESS_SETTING_ENTRY {
		
		private ADJUST_LEVEL_TYPE sharpnessField;
		
		private bool sharpnessFieldSpecified;
		
		private SHARPNESS_MODE_TYPE sharpness_modeField;
		
		private bool sharpness_modeFieldSpecified;
		
		private ADJUST_LEVEL_TYPE sharpness_emphasisField;
		
		private bool sharpness_emphasisFieldSpecified;
		
		/// <remarks/>
		public ADJUST_LEVEL_TYPE sharpness {
			get {
				return this.sharpnessField;
			}
			set {
				this.sharpnessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sharpnessSpecified {
			get {
				return this.sharpnessFieldSpecified;
			}
			set {
				this.sharpnessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public SHARPNESS_MODE_TYPE sharpness_mode {
			get {
				return this.sharpness_modeField;
			}
			set {
				this.sharpness_modeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sharpness_modeSpecified {
			get {
				return this.sharpness_modeFieldSpecified;
			}
			set {
				this.sharpness_modeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public ADJUST_LEVEL_TYPE sharpness_emphasis {
			get {
				return this.sharpness_emphasisField;
			}
			set {
				this.sharpness_emphasisField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sharpness_emphasisSpecified {
			get {
				return this.sharpness_emphasisFieldSpecified;
			}
			set {
				this.sharpness_emphasisFieldSpecified = value;
			}
		}
	}
}
