namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class get_service_informationRequest {
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class get_service_informationResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private string informationField;
		
		private string versionField;
		
		private string release_dateField;
		
		private string model_nameField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public string information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
		
		public string version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}
		
		public string release_date {
			get {
				return this.release_dateField;
			}
			set {
				this.release_dateField = value;
			}
		}
		
		public string model_name {
			get {
				return this.model_nameField;
			}
			set {
				this.model_nameField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class get_network_settingRequest {
		
		private NETWORK_SETTING_ENTRY_TYPE typeField;

		public NETWORK_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class get_network_settingResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private NETWORK_SETTING_ENTRY informationField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public NETWORK_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class set_network_settingRequest {
		
		private NETWORK_SETTING_ENTRY_TYPE typeField;
		
		private NETWORK_SETTING_ENTRY informationField;

		public NETWORK_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public NETWORK_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class set_network_settingResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private NETWORK_SETTING_ENTRY informationField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public NETWORK_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class get_network_setting_capabilityRequest {
		
		private NETWORK_SETTING_ENTRY_TYPE typeField;

		public NETWORK_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class get_network_setting_capabilityResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private NETWORK_SETTING_CAPABILITY_ENTRY informationField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public NETWORK_SETTING_CAPABILITY_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class get_print_settingRequest {
		
		private PRINT_SETTING_ENTRY_TYPE typeField;

		public PRINT_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class get_print_settingResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private PRINT_SETTING_ENTRY informationField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public PRINT_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class set_print_settingRequest {
		
		private PRINT_SETTING_ENTRY_TYPE typeField;
		
		private PRINT_SETTING_ENTRY informationField;

		public PRINT_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public PRINT_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class set_print_settingResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private PRINT_SETTING_ENTRY informationField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public PRINT_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class get_print_setting_capabilityRequest {
		
		private PRINT_SETTING_ENTRY_TYPE typeField;

		public PRINT_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class get_print_setting_capabilityResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private PRINT_SETTING_CAPABILITY_ENTRY informationField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public PRINT_SETTING_CAPABILITY_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class get_system_settingRequest {
		
		private SYSTEM_SETTING_ENTRY_TYPE typeField;

		public SYSTEM_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class get_system_settingResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private SYSTEM_SETTING_ENTRY informationField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public SYSTEM_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class set_system_settingRequest {
		
		private SYSTEM_SETTING_ENTRY_TYPE typeField;
		
		private SYSTEM_SETTING_ENTRY informationField;

		public SYSTEM_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public SYSTEM_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class set_system_settingResponse {
		
		private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
		
		private SYSTEM_SETTING_ENTRY informationField;

		public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		public SYSTEM_SETTING_ENTRY information {
			get {
				return this.informationField;
			}
			set {
				this.informationField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting", IsNullable=false)]
	public partial class get_system_setting_capabilityRequest {
		
		private SYSTEM_SETTING_ENTRY_TYPE typeField;

		public SYSTEM_SETTING_ENTRY_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}
}
