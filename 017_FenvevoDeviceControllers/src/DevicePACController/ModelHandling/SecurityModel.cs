using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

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

		// the later options 033's advanced, default and guest authorization dialogs offer
		public bool AllowAddNewParameterDropdown { get; set; }
		public bool AllowRegisterLoginNetworkUser { get; set; }
		public bool AllowDeleteOldNetworkUser { get; set; }
		public bool AllowExpirationSetting { get; set; }
		public bool AllowNetworkUserValidityPeriod { get; set; }
		public bool AllowPermitPrintBlankAndWhite { get; set; }
		public bool AllowPermitPrintFullColor { get; set; }
		public bool AllowPermitCopyBlankAndWhite { get; set; }
		public bool AllowPermitCopyFullColor { get; set; }
		public bool AllowPermitCopySingleColor { get; set; }
		public bool AllowPermitFaxSend { get; set; }
		public bool AllowPermitSend { get; set; }
		public bool AllowPermitStoringInBox { get; set; }
		public bool AllowPermitStoringInMemory { get; set; }
		public List<string> AllowPermitCopyPrintDuplex { get; set; }
		public List<string> AllowPermitCopyPrintCombine { get; set; }
		public List<string> AllowPermitCopyPrintEcoPrint { get; set; }
		public bool GuestAllowPermitPrintBlankAndWhite { get; set; }
		public bool GuestAllowPermitPrintFullColor { get; set; }
		public bool GuestAllowPermitCopyBlankAndWhite { get; set; }
		public bool GuestAllowPermitCopyFullColor { get; set; }
		public bool GuestAllowPermitCopySingleColor { get; set; }
		public bool GuestAllowPermitFaxSend { get; set; }
		public bool GuestAllowPermitSend { get; set; }
		public bool GuestAllowPermitStoringInBox { get; set; }
		public bool GuestAllowPermitStoringInBoxChecking { get; set; }
		public bool GuestAllowPermitStoringInBoxWithJobBox { get; set; }
		public bool GuestAllowPermitStoringInMemory { get; set; }
		public List<string> GuestAllowPermitCopyPrintDuplex { get; set; }
		public List<string> GuestAllowPermitCopyPrintCombine { get; set; }
		public List<string> GuestAllowPermitCopyPrintEcoPrint { get; set; }

		/// <summary>
		/// A later option of the table: the element names its property in lower case with hyphens,
		/// "allow-" left out (permit-send: AllowPermitSend, guest-allow-permit-send:
		/// GuestAllowPermitSend). A flag is set by the element's presence, a list holds the names of
		/// its child elements (the choices offered); an element that names no option is ignored.
		/// </summary>
		public void SetOption(XmlNode node)
		{
			string name = string.Concat(node.Name.Split('-').Select(part => part.Length == 0 ? part : char.ToUpperInvariant(part[0]) + part.Substring(1)));
			PropertyInfo property = GetType().GetProperty(name) ?? GetType().GetProperty("Allow" + name);
			if (property == null)
				return;
			if (property.PropertyType == typeof(bool))
				property.SetValue(this, true, null);
			else if (property.PropertyType == typeof(List<string>))
				property.SetValue(this, node.ChildNodes.OfType<XmlElement>().Select(child => child.Name).ToList(), null);
		}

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
