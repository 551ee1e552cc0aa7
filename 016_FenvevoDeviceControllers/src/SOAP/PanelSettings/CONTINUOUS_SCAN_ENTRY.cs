namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class CONTINUOUS_SCAN_ENTRY {
		
		private CONTINUOUS_SCAN_MODE_TYPE modeField;
		
		private bool modeFieldSpecified;
		
		private BINDING_TYPE binding_orientationField;
		
		private bool binding_orientationFieldSpecified;
		
		/// <remarks/>
		public CONTINUOUS_SCAN_MODE_TYPE mode {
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
		public BINDING_TYPE binding_orientation {
			get {
				return this.binding_orientationField;
			}
			set {
				this.binding_orientationField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool binding_orientationSpecified {
			get {
				return this.binding_orientationFieldSpecified;
			}
			set {
				this.binding_orientationFieldSpecified = value;
			}
		}
	}
}
