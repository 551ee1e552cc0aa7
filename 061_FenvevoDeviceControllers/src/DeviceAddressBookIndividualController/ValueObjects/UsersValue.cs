/*
 * Holds one user entry of a device address book as a mutable data object: name, login and
 * password, OAuth credentials, domain and authentication settings, language and default-operation
 * choices, function restriction flags, power-user restriction flags and cloud account details. A
 * caller builds it with the empty constructor and the setters, or with the parameterized
 * constructor, which fills only the identity and authentication subset and leaves everything else
 * at its field default. Every property is a plain pass-through to one backing field, with no
 * validation. Clone produces an independent copy, because every field is a string, int or bool.
 */
using System;
using System.Resources;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    /// <summary>
    /// Implements ICloneable through a shallow member copy. Apart from IndvID, UserID, UserName,
    /// UserLogin and CloudUserAuthenticationStatus, every property carries the NonSerializableAB
    /// attribute.
    /// </summary>
    public class UsersValue : System.ICloneable
    {
        /// <summary>
        /// Not Supported
        /// </summary>
        public const string NOT_SUPPORTED = "N/A";

        /// <summary>
        /// The enum values are pinned to 0 and 1. The authentication type itself is stored as a
        /// string in userAuthType, and this class does no conversion between the two.
        /// </summary>
        public enum AUTHENTICATION_TYPE { Local = 0, Network = 1 };

        /// <summary>
        /// The text fields start as string.Empty, so a property that was never set reads back as ""
        /// rather than null. Only a caller passing null through a setter or the constructor can
        /// make these fields null.
        /// </summary>
        string userName = string.Empty;
        string userLogin = string.Empty;
        string userPassword = string.Empty;
        string userEmail = string.Empty;
        string userDomainName = string.Empty;
        string userAuthType = string.Empty;
        string userAccountCode = string.Empty;
        string userNameKana = string.Empty;
        string userLanguage = string.Empty;
        string userKeyboardLanguage = string.Empty;
        string userDefaultOperation = string.Empty;
        string userDefaultLanguageSetting = string.Empty;
        string userDefaultSystemUserSetting = string.Empty;
        string userDefaultAdressBook = string.Empty;
        string userDefaultExternalAdressBook = string.Empty;
        string userSendDefaultOperation = string.Empty;
        string userDefaultApplication = string.Empty;
        string restrDuplex = string.Empty;
        string restrCombine = string.Empty;
        string restrEcoPrint = string.Empty;
        /// <summary>
        /// The function restriction flags start out true, so a new instance reports every print,
        /// copy, fax, send and storage restriction as set until a caller clears them.
        /// </summary>
        bool restrPrintBlackAndWhite = true;
        bool restrPrintFullColor = true;
        bool restrCopyBlackAndWhite = true;
        bool restrCopySingleColor = true;
        bool restrCopyFullColor = true;
        bool restrFaxTX = true;
        bool restrSend = true;
        bool restrStoreInBox = true;
        bool restrStoringInMemory = true;
        string cloudusername = string.Empty;
        string clouduserauthenticationstatus = string.Empty;

        string oauthUser = string.Empty;
        string oauthPassword = string.Empty;

        /// <summary>
        /// These fields have no initializer and take the language defaults. The ints are 0,
        /// userNewLogin and userIdCardInformation are null rather than empty, and the power-user
        /// and selection flags are false.
        /// </summary>
        private int id;
        private int indvid;
        private int isLDAPEnabled;
        private int userGroupID;
        private int userAuthority;
        private string userNewLogin;
        private bool isChangePassword;
        private bool isDefaultAdmin;
        private string userIdCardInformation;
        private bool restPowerUserPaperSetting;
        private bool restPowerUserAddressBook;
        private bool restPowerUserAuthJobAccDocBox;
        private bool restPowerUserNetworkSetting;
        private bool restPowerUserBasicSetting;
        private bool restPowerUserAdvanceSetting;
        private bool isUserSelected;


        /// <summary>
        /// Leaves every field at its declared default. The two false assignments match the bool
        /// default and change nothing.
        /// </summary>
        public UsersValue()
        {
            this.isChangePassword = false;
            this.isDefaultAdmin = false;
        }

        /// <summary>
        /// Copies the identity and authentication arguments one to one into their fields. The
        /// language, default-operation, restriction, power-user, OAuth, new-login, ID-card and
        /// cloud-status fields keep their defaults. Arguments are stored unchecked, so null is kept
        /// as null.
        /// </summary>
        public UsersValue(string userName,
                             string userLogin,
                             string userPassword,
                             string userEmail,
                             string userDomainName,
                             string userAuthType,           
                             int userGroupID,
                             int userAuthority,
                             string userAccountCode,
                             string userNameKana,
                             int isLDAPEnabled, String cloudusername)
        {
            // The user ID is seeded from the group ID argument. For example, passing userGroupID 5
            // makes both UserID and UserGroupID return 5 until the UserID setter replaces the ID.
            this.id = userGroupID;
            this.userName = userName;
            this.userLogin = userLogin;
            this.userPassword = userPassword;
            this.userEmail = userEmail;
            this.userDomainName = userDomainName;
            this.userAuthType = userAuthType;
            this.userGroupID = userGroupID;
            this.userAuthority = userAuthority;
            this.userAccountCode = userAccountCode;
            this.userNameKana = userNameKana;
            this.isLDAPEnabled = isLDAPEnabled;
            this.isChangePassword = false;
            this.isDefaultAdmin = false;
            // The cloud authentication status is not a constructor parameter and stays empty here.
            this.cloudusername = cloudusername;
        }

        /// <summary>
        /// Backed by its own field, independent of UserID and UserGroupID. Neither constructor sets
        /// it, so it reads 0 until assigned.
        /// </summary>
        public int IndvID
        {
            get { return indvid; }
            set { this.indvid = value; }
        }

        /// <summary>
        /// Reads and writes id, the field the parameterized constructor filled from userGroupID.
        /// </summary>
        public int UserID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        public string UserLogin
        {
            get { return this.userLogin; }
            set { this.userLogin = value; }
        }

        /// <summary>
        /// The password is held and returned exactly as given, with no transformation in this
        /// class.
        /// </summary>
        [NonSerializableAB]
        public string UserPassword
        {
            get { return this.userPassword; }
            set { this.userPassword = value; }

        }

        /// <summary>
        /// The OAuth credentials are set only through these setters. Neither constructor touches
        /// them, so they stay empty until assigned.
        /// </summary>
        [NonSerializableAB]
        public string Oauth2UserName
        {
            get { return this.oauthUser; }
            set { this.oauthUser = value; }
        }

        [NonSerializableAB]
        public string Oauth2Password
        {
            get { return this.oauthPassword; }
            set { this.oauthPassword = value; }
        }
        [NonSerializableAB]
        public string UserEmail
        {
            get { return this.userEmail; }
            set { this.userEmail = value; }
        }

        [NonSerializableAB]
        public string UserDomainName
        {
            get { return this.userDomainName; }
            set { this.userDomainName = value; }
        }

        [NonSerializableAB]
        public string UserAuthType
        {
            get { return this.userAuthType; }
            set { this.userAuthType = value; }
        }

        [NonSerializableAB]
        public int UserGroupID
        {
            get { return this.userGroupID; }
            set { this.userGroupID = value; }
        }

        [NonSerializableAB]
        public int UserAuthority
        {
            get { return this.userAuthority; }
            set { this.userAuthority = value; }
        }

        [NonSerializableAB]
        public string UserAccountCode
        {
            get { return this.userAccountCode; }
            set { this.userAccountCode = value; }
        }

        /// <summary>
        /// Unlike UserLogin, this value starts as null, so callers comparing it as text must allow
        /// for null.
        /// </summary>
        [NonSerializableAB]
        public string UserNewLogin
        {
            get { return this.userNewLogin; }
            set { this.userNewLogin = value; }
        }

        [NonSerializableAB]
        public string UserNameKana
        {
            get { return this.userNameKana; }
            set { this.userNameKana = value; }
        }

        [NonSerializableAB]
        public bool IsChangePassword
        {
            get { return this.isChangePassword; }
            set { this.isChangePassword = value; }
        }

        [NonSerializableAB]
        public bool IsDefaultAdmin
        {
            get { return this.isDefaultAdmin; }
            set { this.isDefaultAdmin = value; }
        }

        /// <summary>
        /// Kept as an int, not a bool, and stored without any range check.
        /// </summary>
        [NonSerializableAB]
        public int IsLDAPEnabled
        {
            get { return this.isLDAPEnabled; }
            set { this.isLDAPEnabled = value; }
        }

        [NonSerializableAB]
        public string  UserLanguage
        {
            get { return this.userLanguage; }
            set { this.userLanguage = value; }
        }

        [NonSerializableAB]
        public string UserKeyboardLanguage
        {
            get { return this.userKeyboardLanguage; }
            set { this.userKeyboardLanguage = value; }
        }

        [NonSerializableAB]
        public string UserDefaultOperation
        {
            get { return this.userDefaultOperation; }
            set { this.userDefaultOperation = value; }
        }

        [NonSerializableAB]
        public string UserDefaultLanguageSetting
        {
            get { return this.userDefaultLanguageSetting; }
            set { this.userDefaultLanguageSetting = value; }
        }

        [NonSerializableAB]
        public string UserDefaultSystemUserSetting
        {
            get { return this.userDefaultSystemUserSetting; }
            set { this.userDefaultSystemUserSetting = value; }
        }

        [NonSerializableAB]
        public string UserDefaultAddressBook
        {
            get { return this.userDefaultAdressBook; }
            set { this.userDefaultAdressBook = value; }
        }

        [NonSerializableAB]
        public string UserDefaultExternalAddressBook
        {
            get { return this.userDefaultExternalAdressBook; }
            set { this.userDefaultExternalAdressBook = value; }
        }

        [NonSerializableAB]
        public string UserSendDefaultOperation
        {
            get { return this.userSendDefaultOperation; }
            set { this.userSendDefaultOperation = value; }
        }

        /// <summary>
        /// Starts as null, like UserNewLogin, because its field has no initializer.
        /// </summary>
        [NonSerializableAB]
        public string UserIdCardInformation
        {
            get { return this.userIdCardInformation; }
            set { this.userIdCardInformation = value; }
        }

        [NonSerializableAB]
        public string UserDefaultApplication
        {
            get { return this.userDefaultApplication; }
            set { this.userDefaultApplication = value; }
        }

        /// <summary>
        /// The bool restriction properties each default to true, as set by their field
        /// initializers.
        /// </summary>
        [NonSerializableAB]
        public bool RestrPrintBlackAndWhite
        {
            get { return this.restrPrintBlackAndWhite; }
            set { this.restrPrintBlackAndWhite = value; }
        }

        [NonSerializableAB]
        public bool RestrPrintFullColor
        {
            get { return this.restrPrintFullColor; }
            set { this.restrPrintFullColor = value; }
        }

        [NonSerializableAB]
        public bool RestrCopyBlackAndWhite
        {
            get { return this.restrCopyBlackAndWhite; }
            set { this.restrCopyBlackAndWhite = value; }
        }

        [NonSerializableAB]
        public bool RestrCopySingleColor
        {
            get { return this.restrCopySingleColor; }
            set { this.restrCopySingleColor = value; }
        }

        [NonSerializableAB]
        public bool RestrCopyFullColor
        {
            get { return this.restrCopyFullColor; }
            set { this.restrCopyFullColor = value; }
        }

        /// <summary>
        /// RestrDuplex, RestrCombine and RestrEcoPrint hold strings, not bools, and default to an
        /// empty string.
        /// </summary>
        [NonSerializableAB]
        public string RestrDuplex
        {
            get { return this.restrDuplex; }
            set { this.restrDuplex = value; }
        }

        [NonSerializableAB]
        public string RestrCombine
        {
            get { return this.restrCombine; }
            set { this.restrCombine = value; }
        }

        [NonSerializableAB]
        public string RestrEcoPrint
        {
            get { return this.restrEcoPrint; }
            set
            {
                this.restrEcoPrint = value;
            }
        }

        [NonSerializableAB]
        public bool RestrFaxTX
        {
            get { return this.restrFaxTX; }
            set { this.restrFaxTX = value; }
        }

        [NonSerializableAB]
        public bool RestrSend
        {
            get { return this.restrSend; }
            set { this.restrSend = value; }
        }

        [NonSerializableAB]
        public bool RestrStoreInBox
        {
            get { return this.restrStoreInBox; }
            set { this.restrStoreInBox = value; }
        }

        [NonSerializableAB]
        public bool RestrStoringInMemory
        {
            get { return this.restrStoringInMemory; }
            set { this.restrStoringInMemory = value; }
        }

        /// <summary>
        /// The power-user restriction properties default to false, so a new instance reports none
        /// of these restrictions until set.
        /// </summary>
        [NonSerializableAB]
        public bool RestPowerUserPaperSetting
        {
            get { return this.restPowerUserPaperSetting; }
            set { this.restPowerUserPaperSetting = value; }
        }

        [NonSerializableAB]
        public bool RestPowerUserAddressBook
        {
            get { return this.restPowerUserAddressBook; }
            set { this.restPowerUserAddressBook = value; }
        }

        [NonSerializableAB]
        public bool RestPowerUserAuthJobAccDocBox
        {
            get { return this.restPowerUserAuthJobAccDocBox; }
            set { this.restPowerUserAuthJobAccDocBox = value; }
        }   

        [NonSerializableAB]
        public bool RestPowerUserNetworkSetting
        {
            get { return this.restPowerUserNetworkSetting; }
            set { this.restPowerUserNetworkSetting = value; }
        }

        [NonSerializableAB]
        public bool RestPowerUserBasicSetting
        {
            get { return this.restPowerUserBasicSetting; }
            set { this.restPowerUserBasicSetting = value; }
        }

        [NonSerializableAB]
        public bool RestPowerUserAdvanceSetting
        {
            get { return this.restPowerUserAdvanceSetting; }
            set { this.restPowerUserAdvanceSetting = value; }
        }

        /// <summary>
        /// A per-instance flag that starts false. Nothing in this class reads it.
        /// </summary>
        [NonSerializableAB]
        public bool IsUserSelected
        {
            get { return this.isUserSelected; }
            set { this.isUserSelected = value; }
        }

        [NonSerializableAB]
        public String CloudUserName
        {
            get { return this.cloudusername; }
            set { this.cloudusername = value; }
        }

        /// <summary>
        /// The only cloud property without the NonSerializableAB attribute. No constructor sets it,
        /// so it reads empty until assigned.
        /// </summary>
        public String CloudUserAuthenticationStatus
        {
            get { return this.clouduserauthenticationstatus; }
            set { this.clouduserauthenticationstatus = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            // MemberwiseClone copies each field. Strings are immutable, and ints and bools are
            // values, so changing a property on the copy never changes the original. The result is
            // typed as object, so callers cast it back to UsersValue.
            return this.MemberwiseClone();
        }
        #endregion

    }
}
