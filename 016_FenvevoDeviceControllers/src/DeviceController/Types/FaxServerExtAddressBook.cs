/*
 * Holds the settings of an LDAP address book for a fax server as strings, along with option lists
 * for authentication, display and security choices. Three mode properties store an enum member
 * name but return a readable label. They convert through static two-way maps that only Init fills.
 * Init also lists the properties the base type saves, so a new persisted property needs its name
 * added there. Equals treats fields left empty on the receiving object as matching anything, and
 * Clone gives the copy its own option lists.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class FaxServerExtAddressBook : BaseDeviceControllerType
    {
        public FaxServerExtAddressBook()
        {
        }

        /// <summary>
        /// Every setting is kept as a string, including numeric ones such as the port and the
        /// timeout, and this class does no parsing or range check on them.
        /// </summary>
        private string enable;
        private string addressBookName;
        private string serverName;
        private string portNumber;
        private string searchTimeout;
        private string userName;
        private string password;
        private string maxSearchResult;
        private string searchBase;
        /// <summary>
        /// These three fields hold an enum member name, not the label that the matching property
        /// returns.
        /// </summary>
        private string ldapsProtocolMode;
        private string displayMode;
        private string authenticationMode;
        private string searchCriteriaDisplayName;
        private string searchCriteriaLDAPAttribute;
        private string returnValueLDAPattribute;
        private string optionalReturnValueDisplayName;
        private string optionalReturnValueLDAPAttribute;
        /// <summary>
        /// The option lists start empty rather than null. Clone copies them, and Equals does not
        /// compare them.
        /// </summary>
        private List<string> listAuthType = new List<string>();
        private List<string> listDisplayMode = new List<string>();
        private List<string> listLdapSecurity = new List<string>();
        private static ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Static maps shared by every instance pair each encryption member with its label in both
        /// directions; only Init fills them, through AddToEncryptionString.
        /// </summary>
        private static Dictionary<Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_ENCRYPTION_TYPE, string> encryptionToString =
            new Dictionary<Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_ENCRYPTION_TYPE, string>();
        private static Dictionary<string, Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_ENCRYPTION_TYPE> stringToEncryption =
            new Dictionary<string, LDAP_ENCRYPTION_TYPE>();

        /// <summary>
        /// Two-way map between display-mode members and their labels, filled by Init through
        /// AddToDysplayModeString.
        /// </summary>
        private static Dictionary<Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_DISPLAY_MODE_TYPE, string> dysplayModeToString =
            new Dictionary<Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_DISPLAY_MODE_TYPE, string>();
        private static Dictionary<string, Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_DISPLAY_MODE_TYPE> stringToDysplayMode =
            new Dictionary<string, Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_DISPLAY_MODE_TYPE>();

        /// <summary>
        /// Two-way map between authentication-mode members and their labels, filled by Init through
        /// AddToAuthModeString.
        /// </summary>
        private static Dictionary<Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_AUTHENTICATION_MODE_TYPE, string> authModeToString =
            new Dictionary<Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_AUTHENTICATION_MODE_TYPE, string>();
        private static Dictionary<string, Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_AUTHENTICATION_MODE_TYPE> stringToAuthMode =
            new Dictionary<string, LDAP_AUTHENTICATION_MODE_TYPE>();

        /// <summary>
        /// Registers one member and label pair in both directions. The ContainsKey guards let Init
        /// run for every new instance without Dictionary.Add throwing on a key that is already
        /// present. The first registration wins: a later call with the same member or label leaves
        /// the earlier pair in place.
        /// </summary>
        private static void AddToEncryptionString(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_ENCRYPTION_TYPE encryption, string encryptionStr)
        {
            if (!encryptionToString.ContainsKey(encryption))
            {
                encryptionToString.Add(encryption, encryptionStr);
            }

            if (!stringToEncryption.ContainsKey(encryptionStr))
            {
                stringToEncryption.Add(encryptionStr, encryption);
            }
        }

        /// <summary>
        /// Uses the same guarded two-way registration as AddToEncryptionString, applied to display
        /// modes.
        /// </summary>
        private static void AddToDysplayModeString(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_DISPLAY_MODE_TYPE dysplayMode, string dysplayModeStr)
        {
            if (!dysplayModeToString.ContainsKey(dysplayMode))
            {
                dysplayModeToString.Add(dysplayMode, dysplayModeStr);
            }

            if (!stringToDysplayMode.ContainsKey(dysplayModeStr))
            {
                stringToDysplayMode.Add(dysplayModeStr, dysplayMode);
            }
        }

        /// <summary>
        /// Uses the same guarded two-way registration, applied to authentication modes.
        /// </summary>
        private static void AddToAuthModeString(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_AUTHENTICATION_MODE_TYPE authMode, string authModeStr)
        {
            if (!authModeToString.ContainsKey(authMode))
            {
                authModeToString.Add(authMode, authModeStr);
            }

            if (!stringToAuthMode.ContainsKey(authModeStr))
            {
                stringToAuthMode.Add(authModeStr, authMode);
            }
        }

        /// <summary>
        /// The properties from here to the modes only store and return their strings; only the
        /// three mode properties further down convert values.
        /// </summary>
        public string Enable
        {
            get
            {
                return enable;
            }
            set
            {
                enable = value;
            }
        }

        public string AddressBookName
        {
            get
            {
                return addressBookName;
            }
            set
            {
                addressBookName = value;
            }
        }

        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }

        public string PortNumber
        {
            get
            {
                return portNumber;
            }
            set
            {
                portNumber = value;
            }
        }

        public string SearchTimeout
        {
            get
            {
                return searchTimeout;
            }
            set
            {
                searchTimeout = value;
            }
        }

        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public string MaxSearchResult
        {
            get
            {
                return maxSearchResult;
            }
            set
            {
                maxSearchResult = value;
            }
        }

        public string SearchBase
        {
            get
            {
                return searchBase;
            }
            set
            {
                searchBase = value;
            }
        }

        public string SearchCriteriaDisplayName
        {
            get
            {
                return searchCriteriaDisplayName;
            }
            set
            {
                searchCriteriaDisplayName = value;
            }
        }

        public string SearchCriteriaLDAPAttribute
        {
            get
            {
                return searchCriteriaLDAPAttribute;
            }
            set
            {
                searchCriteriaLDAPAttribute = value;
            }
        }

        public string ReturnValueLDAPattribute
        {
            get
            {
                return returnValueLDAPattribute;
            }
            set
            {
                returnValueLDAPattribute = value;
            }
        }

        public string OptionalReturnValueDisplayName
        {
            get
            {
                return optionalReturnValueDisplayName;
            }
            set
            {
                optionalReturnValueDisplayName = value;
            }
        }

        public string OptionalReturnValueLDAPAttribute
        {
            get
            {
                return optionalReturnValueLDAPAttribute;
            }
            set
            {
                optionalReturnValueLDAPAttribute = value;
            }
        }      

        /// <summary>
        /// Returns the label for the stored member name, or an empty string when nothing is stored.
        /// The name is parsed back to the enum and looked up in encryptionToString, so a stored
        /// member with no registered label would make that lookup throw.
        /// </summary>
        public string LdapsProtocolMode
        {
            get
            {
                if (!string.IsNullOrEmpty(ldapsProtocolMode))
                {
                    return encryptionToString[(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_ENCRYPTION_TYPE)Enum.Parse(typeof(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_ENCRYPTION_TYPE), ldapsProtocolMode)];
                }

                return string.Empty;
            }

            // Accepts either a member name, stored as given, or a registered label, which is
            // converted to its member name. Enum.IsDefined matches names case-sensitively. Any
            // other string leaves the field unchanged, and null makes Enum.IsDefined throw. For
            // example, when no member is named "TLS", setting "TLS" finds LDAP_ENCRYPTION_TYPE_TLS
            // in the map and stores that name, and the getter then returns "TLS" again.
            set
            {
                if (Enum.IsDefined(typeof(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_ENCRYPTION_TYPE), value))
                {
                    ldapsProtocolMode = value;
                    return;
                }
                else if (stringToEncryption.ContainsKey(value))
                {
                    ldapsProtocolMode = stringToEncryption[value].ToString();
                }
            }
        }

        /// <summary>
        /// Works like LdapsProtocolMode with the display-mode maps: the getter turns the stored
        /// member name into its label, or returns empty when the field is unset.
        /// </summary>
        public string DisplayMode
        {
            get
            {
                if (!string.IsNullOrEmpty(displayMode))
                {
                    return dysplayModeToString[(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_DISPLAY_MODE_TYPE)Enum.Parse(typeof(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_DISPLAY_MODE_TYPE), displayMode)];
                }

                return string.Empty;
            }

            // Stores a member name as given, or maps a label such as "Display from the first name"
            // to LDAP_DISPLAY_MODE_TYPE_FIRSTNAME; unknown strings are ignored.
            set
            {
                if (Enum.IsDefined(typeof(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_DISPLAY_MODE_TYPE), value))
                {
                    displayMode = value;
                    return;
                }
                else if (stringToDysplayMode.ContainsKey(value))
                {
                    displayMode = stringToDysplayMode[value].ToString();
                }
            }
        }

        /// <summary>
        /// Uses the same label conversion as LdapsProtocolMode, with the authentication-mode maps.
        /// </summary>
        public string AuthenticationMode
        {
            get
            {
                if (!string.IsNullOrEmpty(authenticationMode))
                {
                    return authModeToString[(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_AUTHENTICATION_MODE_TYPE)Enum.Parse(typeof(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_AUTHENTICATION_MODE_TYPE), authenticationMode)];
                }

                return string.Empty;
            }

            // A member name is kept as given, a label such as "SASL with sign" becomes
            // LDAP_AUTHENTICATION_MODE_TYPE_SASL_WITH_SIGN, and any other non-null string is
            // ignored.
            set
            {
                if (Enum.IsDefined(typeof(Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.LDAP_AUTHENTICATION_MODE_TYPE), value))
                {
                    authenticationMode = value;
                    return;
                }
                else if (stringToAuthMode.ContainsKey(value))
                {
                    authenticationMode = stringToAuthMode[value].ToString();
                }
            }
        }

        public List<string> ListAuthType
        {
            get { return listAuthType; }
            set { listAuthType = value; }
        }

        public List<string> ListDisplayMode
        {
            get { return listDisplayMode; }
            set { listDisplayMode = value; }
        }

        public List<string> ListLdapSecurity
        {
            get { return listLdapSecurity; }
            set { listLdapSecurity = value; }
        }

        /// <summary>
        /// Compares field by field, but a field that is null or empty on this instance matches any
        /// value on obj, so the result depends on which object is the receiver. With PortNumber ""
        /// here and "389" on obj, that field passes, while obj.Equals(this) compares "389" against
        /// "" and fails. The three modes are compared through their labels, the option lists are
        /// not compared, and any object that is not a FaxServerExtAddressBook gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj is FaxServerExtAddressBook)
            {
                FaxServerExtAddressBook faxServerExtAddressBook = (FaxServerExtAddressBook)obj;
                result = (faxServerExtAddressBook.Enable == Enable || String.IsNullOrEmpty(Enable))
                    && (faxServerExtAddressBook.AddressBookName == AddressBookName || String.IsNullOrEmpty(AddressBookName))
                    && (faxServerExtAddressBook.ServerName == ServerName || String.IsNullOrEmpty(ServerName))
                    && (faxServerExtAddressBook.PortNumber == PortNumber || String.IsNullOrEmpty(PortNumber))
                    && (faxServerExtAddressBook.SearchTimeout == SearchTimeout || String.IsNullOrEmpty(SearchTimeout))
                    && (faxServerExtAddressBook.UserName == UserName || String.IsNullOrEmpty(UserName))
                    && (faxServerExtAddressBook.Password == Password || String.IsNullOrEmpty(Password))
                    && (faxServerExtAddressBook.MaxSearchResult == MaxSearchResult || String.IsNullOrEmpty(MaxSearchResult))
                    && (faxServerExtAddressBook.SearchBase == SearchBase || String.IsNullOrEmpty(SearchBase))
                    && (faxServerExtAddressBook.LdapsProtocolMode == LdapsProtocolMode || String.IsNullOrEmpty(LdapsProtocolMode))
                    && (faxServerExtAddressBook.DisplayMode == DisplayMode || String.IsNullOrEmpty(DisplayMode))
                    && (faxServerExtAddressBook.AuthenticationMode == AuthenticationMode || String.IsNullOrEmpty(AuthenticationMode))
                    && (faxServerExtAddressBook.searchCriteriaDisplayName == searchCriteriaDisplayName || String.IsNullOrEmpty(searchCriteriaDisplayName))
                    && (faxServerExtAddressBook.searchCriteriaLDAPAttribute == searchCriteriaLDAPAttribute || String.IsNullOrEmpty(searchCriteriaLDAPAttribute))
                    && (faxServerExtAddressBook.returnValueLDAPattribute == returnValueLDAPattribute || String.IsNullOrEmpty(returnValueLDAPattribute))
                    && (faxServerExtAddressBook.optionalReturnValueDisplayName == optionalReturnValueDisplayName || String.IsNullOrEmpty(optionalReturnValueDisplayName))
                    && (faxServerExtAddressBook.optionalReturnValueLDAPAttribute == optionalReturnValueLDAPAttribute || String.IsNullOrEmpty(optionalReturnValueLDAPAttribute));
            }

            return result;
        }

        /// <summary>
        /// Starts from base.Clone, then gives the copy new lists holding the same strings, so
        /// adding or removing options on the clone leaves this instance's lists untouched. A list
        /// that is null here is not replaced, and the clone keeps whatever base.Clone gave it.
        /// </summary>
        public override object Clone()
        {
            FaxServerExtAddressBook clone = (FaxServerExtAddressBook)base.Clone();

            if (ListAuthType != null)
            {
                clone.ListAuthType = new List<string>(ListAuthType);
            }
            if (ListDisplayMode !=null)
            {
                clone.ListDisplayMode = new List<string>(ListDisplayMode);
            }
            if (ListLdapSecurity != null)
            {
                clone.ListLdapSecurity = new List<string>(ListLdapSecurity);
            }

            return clone;
        }

        /// <summary>
        /// Registers the persisted property names and fills the static label maps. The maps are
        /// shared and filled only here, so the mode properties need Init to have run on at least
        /// one instance. Repeat runs do no harm because the Add helpers skip keys that are already
        /// present.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("Enable");
            savePropertiesNames.Add("AddressBookName");
            savePropertiesNames.Add("ServerName");
            savePropertiesNames.Add("PortNumber");
            savePropertiesNames.Add("SearchTimeout");
            savePropertiesNames.Add("UserName");
            savePropertiesNames.Add("Password");
            savePropertiesNames.Add("MaxSearchResult");
            savePropertiesNames.Add("SearchBase");
            savePropertiesNames.Add("LdapsProtocolMode");
            savePropertiesNames.Add("DisplayMode");
            savePropertiesNames.Add("AuthenticationMode");
            savePropertiesNames.Add("searchCriteriaDisplayName");
            savePropertiesNames.Add("searchCriteriaLDAPAttribute");
            savePropertiesNames.Add("returnValueLDAPattribute");
            savePropertiesNames.Add("optionalReturnValueDisplayName");
            savePropertiesNames.Add("optionalReturnValueLDAPAttribute");

            // These encryption labels are the strings LdapsProtocolMode returns and also accepts
            // in place of member names.
            AddToEncryptionString(LDAP_ENCRYPTION_TYPE.LDAP_ENCRYPTION_TYPE_OFF, "Off");
            AddToEncryptionString(LDAP_ENCRYPTION_TYPE.LDAP_ENCRYPTION_TYPE_TLS, "TLS");
            AddToEncryptionString(LDAP_ENCRYPTION_TYPE.LDAP_ENCRYPTION_TYPE_STARTTLS, "STARTTLS");

            // Each display label is the exact text that DisplayMode returns and accepts.
            AddToDysplayModeString(LDAP_DISPLAY_MODE_TYPE.LDAP_DISPLAY_MODE_TYPE_LASTNAME, "Display from the family name");
            AddToDysplayModeString(LDAP_DISPLAY_MODE_TYPE.LDAP_DISPLAY_MODE_TYPE_FIRSTNAME, "Display from the first name");

            // Each authentication label is the exact text that AuthenticationMode returns and
            // accepts.
            AddToAuthModeString(LDAP_AUTHENTICATION_MODE_TYPE.LDAP_AUTHENTICATION_MODE_TYPE_SIMPLE, "Simple");
            AddToAuthModeString(LDAP_AUTHENTICATION_MODE_TYPE.LDAP_AUTHENTICATION_MODE_TYPE_SASL, "SASL");
            AddToAuthModeString(LDAP_AUTHENTICATION_MODE_TYPE.LDAP_AUTHENTICATION_MODE_TYPE_SASL_WITH_SIGN, "SASL with sign");
        }
    }
}
