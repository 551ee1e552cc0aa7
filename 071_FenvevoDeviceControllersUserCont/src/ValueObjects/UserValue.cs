namespace Fenvevo.Device.Controllers.UserController.ValueObjects
{
	/// <summary>
	/// One user of the device: login, name and password, the fields of the basic user list and the
	/// advanced settings (defaults, restrictions, ID card) newer devices keep per user. Text fields a
	/// model does not support read "N/A"; the authority of such a model reads -1.
	/// </summary>
	public class UserValue : System.ICloneable
	{
		/// <summary>The values of UserAuthority.</summary>
		public static class Authority
		{
			public const int User = 0;
			public const int UserAdmin = 1;
		}

		public UserValue()
		{
		}

		/// <summary>Login only: the credentials of the device's administrator.</summary>
		public UserValue(string login, string password)
		{
			UserLogin = login;
			UserPassword = password;
		}

		public UserValue(string name, string login, string password, string email, int authority, string accountCode, string nameKana)
		{
			UserName = name;
			UserLogin = login;
			UserPassword = password;
			UserEmail = email;
			UserAuthority = authority;
			UserAccountCode = accountCode;
			UserNameKana = nameKana;
		}

		/// <summary>A default administrator's entry (isDefaultAdmin), written with its password (isChangePassword).</summary>
		public UserValue(string name, string login, string password, string email, int authority, string accountCode, string nameKana,
			bool isDefaultAdmin, bool isChangePassword)
			: this(name, login, password, email, authority, accountCode, nameKana)
		{
			IsDefaultAdmin = isDefaultAdmin;
			IsChangePassword = isChangePassword;
		}

		/// <summary>authTypeText is the type as the grid shows it; authType the one kept.</summary>
		public UserValue(string name, string login, string password, string email, string domainName, string authTypeText,
			int groupId, int authority, string accountCode, string nameKana, int isLDAPEnabled, string authType)
			: this(name, login, password, email, authority, accountCode, nameKana)
		{
			UserDomainName = domainName;
			UserAuthType = string.IsNullOrEmpty(authType) ? authTypeText : authType;
			UserGroupID = groupId;
			IsLDAPEnabled = isLDAPEnabled;
		}

		public string UserName { get; set; }
		public string UserLogin { get; set; }
		/// <summary>The login the user gets in an edit; null keeps UserLogin.</summary>
		public string UserNewLogin { get; set; }
		public string UserPassword { get; set; }
		public bool IsChangePassword { get; set; }
		public string UserEmail { get; set; }
		public int UserAuthority { get; set; }
		public string UserAccountCode { get; set; }
		public string UserNameKana { get; set; }
		public bool IsDefaultAdmin { get; set; }
		public string UserDomainName { get; set; }
		/// <summary>"Local" or "Network".</summary>
		public string UserAuthType { get; set; }
		public int UserGroupID { get; set; }
		public int IsLDAPEnabled { get; set; }

		public string UserLanguage { get; set; }
		public string UserDefaultOperation { get; set; }
		public string UserSendDefaultOperation { get; set; }
		public string UserDefaultAdressBook { get; set; }
		public string UserDefaultExternalAdressBook { get; set; }
		public string UserDefaultApplication { get; set; } = "N/A";
		public string UserDefaultLanguageSetting { get; set; }
		public string UserDefaultSystemUserSetting { get; set; }
		public string UserIdCardInformation { get; set; }
		public string UserShortCut { get; set; }
		public string UserCardType { get; set; }
		public int UserIdNumberLength { get; set; }
		public int UserCompanyCodeLength { get; set; }
		public string UserCompanyCode { get; set; }
		public int UserEmployeeCodeLength { get; set; }
		public string UserEmployeeCode { get; set; }

		public bool RestrPrintBlackAndWhite { get; set; }
		public bool RestrPrintFullColor { get; set; }
		public bool RestrCopyBlackAndWhite { get; set; }
		public bool RestrCopySingleColor { get; set; }
		public bool RestrCopyFullColor { get; set; }
		public bool RestrFaxTX { get; set; }
		public bool RestrSend { get; set; }
		public bool RestrStoreInBox { get; set; }
		public bool RestrStoringInMemory { get; set; }
		public string RestrDuplex { get; set; } = "N/A";
		public string RestrCombine { get; set; } = "N/A";
		public string RestrEcoPrint { get; set; } = "N/A";
		public bool RestPowerUserPaperSetting { get; set; }
		public bool RestPowerUserAddressBook { get; set; }
		public bool RestPowerUserAuthJobAccDocBox { get; set; }
		public bool RestPowerUserNetworkSetting { get; set; }
		public bool RestPowerUserBasicSetting { get; set; }
		public bool RestPowerUserAdvanceSetting { get; set; }

		/// <summary>A copy of every field (they are all values or strings).</summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
