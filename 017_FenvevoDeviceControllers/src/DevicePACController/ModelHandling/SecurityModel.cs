using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DevicePACController.ModelHandling
{
	/// <summary>
	/// What a model's authentication settings allow (Conf\AuthSettingsGroup.xml, read by
	/// SecurityModelGroupHandler): the fields' lengths and character sets and the options shown.
	/// </summary>
	public class SecurityModel : ICloneable
	{
		public string ModelName { get; set; }
		public string ModelType { get; set; }
		public PACModel.PACControllerType PACController { get; set; }
		public bool CheckKMWSDLVersion { get; set; }
		public int DomainNamesListSize { get; set; }

		public FieldDescription DomainName { get; set; }
		public FieldDescription ServerName { get; set; }
		public FieldDescription LDAPServerName { get; set; }
		public FieldDescription Name1Name { get; set; }
		public FieldDescription Name2Name { get; set; }
		public FieldDescription EmailName { get; set; }
		// the domain's authentication servers 033's domain name dialog edits when the model allows them
		public bool AllowDomainServerConf { get; set; }
		public FieldDescription AuthServer1 { get; set; }
		public FieldDescription AuthServer2 { get; set; }

		public bool AllowEnableUserLogin { get; set; }
		public bool AllowLocalAuthentication { get; set; }
		public bool AllowNetworkAuthentication { get; set; }
		public bool AllowPermitUnknownJob { get; set; }
		public bool AllowObtainNetworkUserProperty { get; set; }
		public bool AllowPortNumber { get; set; }
		public bool AllowPortNumberPossible { get; set; }
		public bool AllowLDAPPortNumber { get; set; }
		public bool AllowLDAPEncryption { get; set; }
		public bool AllowSearchTimeout { get; set; }
		public bool AllowLDAPAuthenticationType { get; set; }
		public bool AllowKeyboardLogin { get; set; }
		public bool AllowPasswordLogin { get; set; }
		public bool AllowLocalAuthorization { get; set; }
		public bool AllowSimpleLogin { get; set; }
		public List<string> AllowServerTypes { get; set; }

		/// <summary>A copy whose field descriptions and server types are copies too.</summary>
		public object Clone()
		{
			SecurityModel copy = (SecurityModel)MemberwiseClone();
			copy.DomainName = Copy(DomainName);
			copy.ServerName = Copy(ServerName);
			copy.LDAPServerName = Copy(LDAPServerName);
			copy.Name1Name = Copy(Name1Name);
			copy.Name2Name = Copy(Name2Name);
			copy.EmailName = Copy(EmailName);
			copy.AllowServerTypes = AllowServerTypes == null ? null : new List<string>(AllowServerTypes);
			return copy;
		}

		private static FieldDescription Copy(FieldDescription field)
		{
			return field == null ? null : new FieldDescription { Length = field.Length, CharacterSet = field.CharacterSet };
		}
	}

	/// <summary>A text field's maximum length and character set (a CharPatterns name such as "A1").</summary>
	public class FieldDescription
	{
		public int Length { get; set; }
		public string CharacterSet { get; set; }
	}
}
