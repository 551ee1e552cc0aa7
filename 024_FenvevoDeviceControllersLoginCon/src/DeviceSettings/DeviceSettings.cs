namespace Fenvevo.Device.Controllers.LoginController.DeviceSettings
{
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System;
	using System.ComponentModel;

	[GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public class RAW_ENTRY
	{

		private ON_OFF_TYPE protocol_modeField;

		private bool protocol_modeFieldSpecified;

		public ON_OFF_TYPE protocol_mode
		{
			get
			{
				return this.protocol_modeField;
			}
			set
			{
				this.protocol_modeField = value;
			}
		}

		[XmlIgnoreAttribute()]
		public bool protocol_modeSpecified
		{
			get
			{
				return this.protocol_modeFieldSpecified;
			}
			set
			{
				this.protocol_modeFieldSpecified = value;
			}
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public class LPD_ENTRY
	{

		private ON_OFF_TYPE protocol_modeField;

		private bool protocol_modeFieldSpecified;

		public ON_OFF_TYPE protocol_mode
		{
			get
			{
				return this.protocol_modeField;
			}
			set
			{
				this.protocol_modeField = value;
			}
		}

		[XmlIgnoreAttribute()]
		public bool protocol_modeSpecified
		{
			get
			{
				return this.protocol_modeFieldSpecified;
			}
			set
			{
				this.protocol_modeFieldSpecified = value;
			}
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public class IPSEC_IKE_AUTHENTICATION_ENTRY
	{

		private IPSEC_IKE_AUTHENTICATION_TYPE authentication_modeField;

		private bool authentication_modeFieldSpecified;

		private string shared_keyField;

		public IPSEC_IKE_AUTHENTICATION_TYPE authentication_mode
		{
			get
			{
				return this.authentication_modeField;
			}
			set
			{
				this.authentication_modeField = value;
			}
		}

		[XmlIgnoreAttribute()]
		public bool authentication_modeSpecified
		{
			get
			{
				return this.authentication_modeFieldSpecified;
			}
			set
			{
				this.authentication_modeFieldSpecified = value;
			}
		}

		public string shared_key
		{
			get
			{
				return this.shared_keyField;
			}
			set
			{
				this.shared_keyField = value;
			}
		}
	}
}
