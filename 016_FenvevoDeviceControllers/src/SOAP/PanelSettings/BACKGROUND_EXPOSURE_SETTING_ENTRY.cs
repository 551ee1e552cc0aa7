namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class BACKGROUND_EXPOSURE_SETTING_ENTRY {
		
		private NONE_AUTO_MANUAL_TYPE modeField;
		
		private bool modeFieldSpecified;
		
		private ADJUST_LEVEL_TYPE background_exposureField;
		
		private bool background_exposureFieldSpecified;
		
		/// <remarks/>
		public NONE_AUTO_MANUAL_TYPE mode {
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
		public ADJUST_LEVEL_TYPE background_exposure {
			get {
				return this.background_exposureField;
			}
			set {
				this.background_exposureField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool background_exposureSpecified {
			get {
				return this.background_exposureFieldSpecified;
			}
			set {
				this.background_exposureFieldSpecified = value;
			}
		}
	}
}
