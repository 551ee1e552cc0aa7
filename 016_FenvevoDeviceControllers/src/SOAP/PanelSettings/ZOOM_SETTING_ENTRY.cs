namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class ZOOM_SETTING_ENTRY {
		
		private ZOOM_TYPE zoom_typeField;
		
		private bool zoom_typeFieldSpecified;
		
		private XY_ZOOM_ENTRY xy_zoomField;
		
		/// <remarks/>
		public ZOOM_TYPE zoom_type {
			get {
				return this.zoom_typeField;
			}
			set {
				this.zoom_typeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool zoom_typeSpecified {
			get {
				return this.zoom_typeFieldSpecified;
			}
			set {
				this.zoom_typeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public XY_ZOOM_ENTRY xy_zoom {
			get {
				return this.xy_zoomField;
			}
			set {
				this.xy_zoomField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class XY_ZOOM_ENTRY {
		
		private int x_zoomField;
		
		private bool x_zoomFieldSpecified;
		
		private int y_zoomField;
		
		private bool y_zoomFieldSpecified;
		
		/// <remarks/>
		public int x_zoom {
			get {
				return this.x_zoomField;
			}
			set {
				this.x_zoomField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool x_zoomSpecified {
			get {
				return this.x_zoomFieldSpecified;
			}
			set {
				this.x_zoomFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int y_zoom {
			get {
				return this.y_zoomField;
			}
			set {
				this.y_zoomField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool y_zoomSpecified {
			get {
				return this.y_zoomFieldSpecified;
			}
			set {
				this.y_zoomFieldSpecified = value;
			}
		}
	}
}
