/*
 * Describes what a device model's user list supports, and the length and character set of its text
 * fields, loaded from an XML table beside the program. GetModel rereads the file on each call and
 * takes the first model element whose name matches case-insensitively. From its attributes it
 * fills only the name, type, capacity, simple-login count, default-admin flag and field list. The
 * security model gets fixed values, and every other setting keeps its default (null or false). The
 * Is...Supported methods answer from the parsed field list or the counts, so a field missing from
 * the fields attribute reads as unsupported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Fenvevo.Device.Controllers.UserController.ModelHandling
{
	/// <summary>A text field's maximum length and character set (a CharPatterns name).</summary>
	public class FieldDescription
	{
		public int Length { get; set; }
		public string CharacterSet { get; set; }
	}

	/// <summary>The user-login modes a model offers (the advanced security dialog).</summary>
	public class SecurityModel
	{
		public bool AllowEnableUserLogin { get; set; }
		public bool AllowLocalAuthentication { get; set; }
		public bool AllowNetworkAuthentication { get; set; }
		public bool AllowPermitUnknownJob { get; set; }
		public List<string> AllowServerTypes { get; set; }
		public FieldDescription DomainName { get; set; }
		public FieldDescription ServerName { get; set; }

		/// <summary>The resource key of a server type's text.</summary>
		public string GetServerTypeText(string serverType)
		{
			// The key is a fixed prefix plus the type, e.g. type X gives users_server_type_X.
			// Whether that resource exists is not checked here.
			return "users_server_type_" + serverType;
		}
	}

	/// <summary>
	/// What a device model's user list holds: its kind (ModelType, "WC1" for the fixed-slot lists),
	/// capacity, the user fields it keeps and the advanced settings it offers. Read from
	/// Conf/UserModelGroup.xml beside the program: one &lt;model name type max-users
	/// max-simple-logins delete-default-admin fields&gt; a model; a field or setting the model
	/// does not list is null (or false): not supported.
	/// </summary>
	public class UserModel
	{
		/// <summary>
		/// Resolved against the application's base directory, not the current working directory.
		/// </summary>
		public const string FILE = "Conf/UserModelGroup.xml";

		/// <summary>
		/// Tokens of the fields attribute. Only GetModel fills this list, so a model built any
		/// other way supports none of the listed fields.
		/// </summary>
		private List<string> fields = new List<string>();

		public string ModelName { get; set; }
		public string ModelType { get; set; }
		public int MaxUsers { get; set; }
		public int MaxSipleLogins { get; set; }
		public bool IsDeleteDefaultAdmin { get; set; }
		public SecurityModel SecurityModel { get; set; }
		public List<string> AllLanguages { get; set; }
		public List<string> AllOperations { get; set; }

		public bool IsLoginSupported() { return fields.Contains("login"); }
		public bool IsNameSupported() { return fields.Contains("name"); }
		public bool IsPasswordSupported() { return fields.Contains("password"); }
		public bool IsEmailSupported() { return fields.Contains("email"); }
		public bool IsAuthoritySupported() { return fields.Contains("authority"); }
		public bool IsAccountCodeSupported() { return fields.Contains("account-code"); }
		public bool IsNameKanaSupported() { return fields.Contains("name-kana"); }
		/// <summary>
		/// Zero means no simple logins. GetModel also gives zero when the attribute is missing or
		/// not a number.
		/// </summary>
		public bool IsSimpleLoginsSupported() { return MaxSipleLogins > 0; }
		public bool IsLoginUserNameUpnFormatSupported() { return fields.Contains("upn-login"); }
		/// <summary>
		/// GetModel sets NotSupportUserRestriction to true, so every model it loads reports no job
		/// authorization settings.
		/// </summary>
		public bool IsJobAuthorizationSettingsSupported() { return !NotSupportUserRestriction; }

		// the basic fields' length and character set, given for a model the table does not list
		public FieldDescription UserLogin { get; set; }
		public FieldDescription UserName { get; set; }
		public FieldDescription UserNameKana { get; set; }
		public FieldDescription UserPassword { get; set; }
		public FieldDescription UserEmail { get; set; }
		public FieldDescription UserAuthority { get; set; }
		public FieldDescription UserAccountCode { get; set; }

		// the advanced settings of newer models (null: not supported)
		public FieldDescription UserLanguage { get; set; }
		public FieldDescription UserDefaultOperation { get; set; }
		public FieldDescription UserSendDefaultOperation { get; set; }
		public FieldDescription UserFavApplDefaultOperation { get; set; }
		public FieldDescription UserDefaultAdressBook { get; set; }
		public FieldDescription UserDefaultApplication { get; set; }
		public FieldDescription UserDefaultLanguageSetting { get; set; }
		public FieldDescription UserDefaultSystemUserSetting { get; set; }
		public FieldDescription UserIdCardInformation { get; set; }
		public FieldDescription UserShortCut { get; set; }
		public FieldDescription UserCardType { get; set; }
		public FieldDescription UserIdNumberLength { get; set; }
		public FieldDescription UserCompanyCodeLength { get; set; }
		public FieldDescription UserCompanyCode { get; set; }
		public FieldDescription UserEmployeeCodeLength { get; set; }
		public FieldDescription UserEmployeeCode { get; set; }
		public FieldDescription SupportDuplex { get; set; }
		public FieldDescription SupportCombine { get; set; }
		public FieldDescription SupportEcoPrint { get; set; }
		public List<string> AllSupportDuplex { get; set; }
		public List<string> AllSupportCombine { get; set; }
		public List<string> AllSupportEcoPrint { get; set; }
		public List<string> AllSendOperations { get; set; }
		public List<string> AllFavApplOperations { get; set; }
		public List<string> AllAddressBookTypes { get; set; }
		public List<string> AllApplications { get; set; }
		public List<BusinessLogic.ActivatedApplication> AllApplicationsXML { get; set; }
		public Fenvevo.Device.Controllers.DeviceController.Utility.ExternalFaxAddressBookMapper AddressBookMapper { get; set; }
		public string DefaultOperation { get; set; }
		public string DefaultScreen { get; set; }
		public bool NotSupportUserRestriction { get; set; }
		public bool SupportPrintBlackAndWhite { get; set; }
		public bool SupportPrintFullColor { get; set; }
		public bool SupportCopyBlackAndWhite { get; set; }
		public bool SupportCopySingleColor { get; set; }
		public bool SupportCopyFullColor { get; set; }
		public bool SupportFaxTx { get; set; }
		public bool SupportSend { get; set; }
		public bool SupportStoreInBox { get; set; }
		public bool SupportStoringInMemory { get; set; }
		public bool SupportPowerUserPaperSetting { get; set; }
		public bool SupportPowerUserAddressBook { get; set; }
		public bool SupportPowerUserAuthJobAccDocBox { get; set; }
		public bool SupportPowerUserNetworkSetting { get; set; }
		public bool SupportPowerUserBasicSetting { get; set; }
		public bool SupportPowerUserAdvanceSetting { get; set; }

		/// <summary>The model's entry of the table, null when the model is not listed.</summary>
		public static UserModel GetModel(string modelName)
		{
			// A missing file gives null just like an unlisted model, so callers cannot tell the
			// two cases apart.
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILE);
			if (!File.Exists(file))
				return null;
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			// The first matching element wins, and later elements with the same name are ignored.
			foreach (XmlElement el in doc.GetElementsByTagName("model"))
			{
				if (!string.Equals(el.GetAttribute("name"), modelName, StringComparison.OrdinalIgnoreCase))
					continue;
				UserModel model = new UserModel();
				model.ModelName = el.GetAttribute("name");
				model.ModelType = el.GetAttribute("type");
				// max-users is required: a missing or non-numeric attribute makes int.Parse throw,
				// and the exception leaves GetModel.
				model.MaxUsers = int.Parse(el.GetAttribute("max-users"));
				int simple;
				// The return value is ignored, so a failed parse leaves simple at 0.
				int.TryParse(el.GetAttribute("max-simple-logins"), out simple);
				model.MaxSipleLogins = simple;
				// Only the exact lowercase text true turns the flag on; True or 1 leave it false.
				model.IsDeleteDefaultAdmin = el.GetAttribute("delete-default-admin") == "true";
				// Spaces and commas both separate, and empty pieces are dropped, e.g. "login,
				// name,password" gives login, name and password. The Is...Supported lookups then
				// match case-sensitively.
				model.fields.AddRange(el.GetAttribute("fields").Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));
				// Fixed for every loaded model, whatever the XML says.
				model.NotSupportUserRestriction = true;
				model.AllLanguages = new List<string>();
				model.AllOperations = new List<string>();
				model.SecurityModel = new SecurityModel();
				model.SecurityModel.AllowServerTypes = new List<string>();
				// Domain and server names get length 64 and set A1 for every model.
				model.SecurityModel.DomainName = new FieldDescription { Length = 64, CharacterSet = "A1" };
				model.SecurityModel.ServerName = new FieldDescription { Length = 64, CharacterSet = "A1" };
				return model;
			}
			return null;
		}
	}
}
