namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class SCAN_COLOR_SETTING_ENTRY {
		
		private COLOR_MODE_TYPE color_modeField;
		
		private bool color_modeFieldSpecified;
		
		/// <remarks/>
		public COLOR_MODE_TYPE color_mode {
			get {
				return this.color_modeField;
			}
			set {
				this.color_modeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool color_modeSpecified {
			get {
				return this.color_modeFieldSpecified;
			}
			set {
				this.color_modeFieldSpecified = value;
			}
		}
	}
}
