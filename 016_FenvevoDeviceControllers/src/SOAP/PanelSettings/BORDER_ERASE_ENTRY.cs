namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class BORDER_ERASE_ENTRY {
		
		private BORDER_ERASE_MODE_TYPE modeField;
		
		private bool modeFieldSpecified;
		
		private BORDER_ERASE_SIZE_ENTRY erase_sizeField;
		
		private BACK_BORDER_ERASE_TYPE back_border_eraseField;
		
		private bool back_border_eraseFieldSpecified;
		
		/// <remarks/>
		public BORDER_ERASE_MODE_TYPE mode {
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
		public BORDER_ERASE_SIZE_ENTRY erase_size {
			get {
				return this.erase_sizeField;
			}
			set {
				this.erase_sizeField = value;
			}
		}
		
		/// <remarks/>
		public BACK_BORDER_ERASE_TYPE back_border_erase {
			get {
				return this.back_border_eraseField;
			}
			set {
				this.back_border_eraseField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool back_border_eraseSpecified {
			get {
				return this.back_border_eraseFieldSpecified;
			}
			set {
				this.back_border_eraseFieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public class BORDER_ERASE_SIZE_ENTRY {
		
		private int sheetField;
		
		private bool sheetFieldSpecified;
		
		private int bookField;
		
		private bool bookFieldSpecified;
		
		private BORDER_ERASE_INDIVIDUAL_ENTRY individualField;
		
		/// <remarks/>
		public int sheet {
			get {
				return this.sheetField;
			}
			set {
				this.sheetField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sheetSpecified {
			get {
				return this.sheetFieldSpecified;
			}
			set {
				this.sheetFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int book {
			get {
				return this.bookField;
			}
			set {
				this.bookField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool bookSpecified {
			get {
				return this.bookFieldSpecified;
			}
			set {
				this.bookFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public BORDER_ERASE_INDIVIDUAL_ENTRY individual {
			get {
				return this.individualField;
			}
			set {
				this.individualField = value;
			}
		}
	}
}
