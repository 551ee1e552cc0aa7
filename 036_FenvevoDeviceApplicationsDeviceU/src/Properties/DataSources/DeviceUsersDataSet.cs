/*
 * Defines a typed DataSet with a single table, Users, whose 47 columns each hold one field of a
 * device user: login data, authority, restriction and power-user flags, card and code fields, and
 * default settings. The constructor registers the table, and the Users property finds it again by
 * name. UsersDataTable overrides the row factory so every new row is a UsersRow. AddUsersRow fills
 * such a row by position, and its typed properties read and write the columns by name. String
 * getters turn an unset cell into an empty string or into null depending on the column, while bool
 * and int getters cast directly.
 */
using System;
using System.Data;

namespace Fenvevo.Device.Applications.DeviceUsers.Properties.DataSources
{
    /// <summary>The grid of DeviceUsers: one row a user of the device (table Users).</summary>
    public partial class DeviceUsersDataSet : DataSet
    {
        public DeviceUsersDataSet()
        {
            DataSetName = "DeviceUsersDataSet";
            // The table is named Users, which the Users property uses to look it up; every
            // instance built through this constructor has it.
            Tables.Add(new UsersDataTable());
        }

        public UsersDataTable Users
        {
            // The cast holds because only a UsersDataTable is ever added under this name here.
            get { return (UsersDataTable)Tables["Users"]; }
        }

        public partial class UsersDataTable : DataTable
        {
            /// <summary>
            /// Passes the table name that the DataSet lookup matches.
            /// </summary>
            public UsersDataTable()
                : base("Users")
            {
                // The order of these Add calls fixes each column's index, which AddUsersRow relies
                // on when it assigns ItemArray; adding or moving a column means changing the
                // parameter list and the array in the same order.
                Columns.Add("UserID", typeof(string));
                Columns.Add("UserLogin", typeof(string));
                Columns.Add("UserPassword", typeof(string));
                Columns.Add("UserNewLogin", typeof(string));
                Columns.Add("UserEmail", typeof(string));
                Columns.Add("UserAuthority", typeof(string));
                Columns.Add("UserAccountCode", typeof(string));
                Columns.Add("UserNameKana", typeof(string));
                // Bool and int columns get no default value, so a row created without setting them
                // holds DBNull there and their typed getters throw InvalidCastException when read.
                Columns.Add("IsDefaultAdmin", typeof(bool));
                Columns.Add("UserLanguage", typeof(string));
                Columns.Add("UserDefaultOperation", typeof(string));
                Columns.Add("UserSendDefaultOperation", typeof(string));
                Columns.Add("UserIdCardInformation", typeof(string));
                Columns.Add("RestrPrintBlackAndWhite", typeof(bool));
                Columns.Add("RestrPrintFullColor", typeof(bool));
                Columns.Add("RestrCopyBlackAndWhite", typeof(bool));
                Columns.Add("RestrCopySingleColor", typeof(bool));
                Columns.Add("RestrCopyFullColor", typeof(bool));
                Columns.Add("RestrFaxTX", typeof(bool));
                Columns.Add("RestrSend", typeof(bool));
                Columns.Add("RestrStoreInBox", typeof(bool));
                Columns.Add("RestrStoringInMemory", typeof(bool));
                Columns.Add("UserShortCut", typeof(string));
                Columns.Add("UserCardType", typeof(string));
                // Int columns, like the bool ones, start out as DBNull in a new row.
                Columns.Add("UserIdNumberLength", typeof(int));
                Columns.Add("UserCompanyCodeLength", typeof(int));
                Columns.Add("UserCompanyCode", typeof(string));
                Columns.Add("UserEmployeeCodeLength", typeof(int));
                Columns.Add("UserEmployeeCode", typeof(string));
                Columns.Add("UserDefaultAddressBook", typeof(string));
                // RestrDuplex, RestrCombine and RestrEcoPrint are string columns, unlike the bool
                // Restr columns above, and read back as an empty string when unset.
                Columns.Add("RestrDuplex", typeof(string));
                Columns.Add("RestrCombine", typeof(string));
                Columns.Add("RestrEcoPrint", typeof(string));
                Columns.Add("UserDefaultApplication", typeof(string));
                Columns.Add("PowerUserPaperSetting", typeof(bool));
                Columns.Add("PowerUserAddressBook", typeof(bool));
                Columns.Add("PowerUserAuthJobAccDocBox", typeof(bool));
                Columns.Add("PowerUserNetworkSetting", typeof(bool));
                Columns.Add("PowerUserBasicSetting", typeof(bool));
                Columns.Add("PowerUserAdvanceSetting", typeof(bool));
                Columns.Add("UserDefaultLanguageSetting", typeof(string));
                Columns.Add("UserDefaultSystemUserSetting", typeof(string));
                Columns.Add("UserDomainName", typeof(string));
                Columns.Add("UserAuthType", typeof(string));
                Columns.Add("UserGroupID", typeof(string));
                // IsLDAPEnabled is stored as a string, so its getter returns an empty string, not
                // false, when unset.
                Columns.Add("IsLDAPEnabled", typeof(string));
                Columns.Add("UserAuthTypeDuplicate", typeof(string));
            }

            /// <summary>
            /// Builds a row through NewRow, which yields a UsersRow because of NewRowFromBuilder,
            /// sets all 47 cells by position from the arguments and attaches the row to the table;
            /// the returned row is already in Rows.
            /// </summary>
            public UsersRow AddUsersRow(string UserID, string UserLogin, string UserPassword, string UserNewLogin, string UserEmail, string UserAuthority, string UserAccountCode, string UserNameKana, bool IsDefaultAdmin, string UserLanguage, string UserDefaultOperation, string UserSendDefaultOperation, string UserIdCardInformation, bool RestrPrintBlackAndWhite, bool RestrPrintFullColor, bool RestrCopyBlackAndWhite, bool RestrCopySingleColor, bool RestrCopyFullColor, bool RestrFaxTX, bool RestrSend, bool RestrStoreInBox, bool RestrStoringInMemory, string UserShortCut, string UserCardType, int UserIdNumberLength, int UserCompanyCodeLength, string UserCompanyCode, int UserEmployeeCodeLength, string UserEmployeeCode, string UserDefaultAddressBook, string RestrDuplex, string RestrCombine, string RestrEcoPrint, string UserDefaultApplication, bool PowerUserPaperSetting, bool PowerUserAddressBook, bool PowerUserAuthJobAccDocBox, bool PowerUserNetworkSetting, bool PowerUserBasicSetting, bool PowerUserAdvanceSetting, string UserDefaultLanguageSetting, string UserDefaultSystemUserSetting, string UserDomainName, string UserAuthType, string UserGroupID, string IsLDAPEnabled, string UserAuthTypeDuplicate)
            {
                UsersRow row = (UsersRow)NewRow();
                // Every bool and int argument is written here, so rows built through this method
                // hold no DBNull in those columns and their getters do not throw.
                row.ItemArray = new object[] { UserID, UserLogin, UserPassword, UserNewLogin, UserEmail, UserAuthority, UserAccountCode, UserNameKana, IsDefaultAdmin, UserLanguage, UserDefaultOperation, UserSendDefaultOperation, UserIdCardInformation, RestrPrintBlackAndWhite, RestrPrintFullColor, RestrCopyBlackAndWhite, RestrCopySingleColor, RestrCopyFullColor, RestrFaxTX, RestrSend, RestrStoreInBox, RestrStoringInMemory, UserShortCut, UserCardType, UserIdNumberLength, UserCompanyCodeLength, UserCompanyCode, UserEmployeeCodeLength, UserEmployeeCode, UserDefaultAddressBook, RestrDuplex, RestrCombine, RestrEcoPrint, UserDefaultApplication, PowerUserPaperSetting, PowerUserAddressBook, PowerUserAuthJobAccDocBox, PowerUserNetworkSetting, PowerUserBasicSetting, PowerUserAdvanceSetting, UserDefaultLanguageSetting, UserDefaultSystemUserSetting, UserDomainName, UserAuthType, UserGroupID, IsLDAPEnabled, UserAuthTypeDuplicate };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Tells the table which row type it holds.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(UsersRow);
            }

            /// <summary>
            /// Every NewRow call ends here, which is why the cast to UsersRow in AddUsersRow holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UsersRow(builder);
            }
        }

        public partial class UsersRow : DataRow
        {
            /// <summary>
            /// Internal, so callers outside this assembly get rows only through the table's NewRow.
            /// </summary>
            internal UsersRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string UserID
            {
                // A DBNull cell fails the as-cast and becomes null, which ?? turns into an empty
                // string; callers never see null here, and a stored empty string reads the same as
                // an unset cell.
                get { return (this["UserID"] as string) ?? string.Empty; }
                set { this["UserID"] = value; }
            }

            public string UserLogin
            {
                get { return (this["UserLogin"] as string) ?? string.Empty; }
                set { this["UserLogin"] = value; }
            }

            public string UserPassword
            {
                get { return (this["UserPassword"] as string) ?? string.Empty; }
                set { this["UserPassword"] = value; }
            }

            public string UserNewLogin
            {
                get { return (this["UserNewLogin"] as string) ?? string.Empty; }
                set { this["UserNewLogin"] = value; }
            }

            public string UserEmail
            {
                get { return (this["UserEmail"] as string) ?? string.Empty; }
                set { this["UserEmail"] = value; }
            }

            public string UserAuthority
            {
                get { return (this["UserAuthority"] as string) ?? string.Empty; }
                set { this["UserAuthority"] = value; }
            }

            public string UserAccountCode
            {
                get { return (this["UserAccountCode"] as string) ?? string.Empty; }
                set { this["UserAccountCode"] = value; }
            }

            public string UserNameKana
            {
                get { return (this["UserNameKana"] as string) ?? string.Empty; }
                set { this["UserNameKana"] = value; }
            }

            public bool IsDefaultAdmin
            {
                // Unboxes directly; on a DBNull cell this throws InvalidCastException, so the
                // column must be set before it is read.
                get { return (bool)this["IsDefaultAdmin"]; }
                set { this["IsDefaultAdmin"] = value; }
            }

            public string UserLanguage
            {
                get { return (this["UserLanguage"] as string) ?? string.Empty; }
                set { this["UserLanguage"] = value; }
            }

            public string UserDefaultOperation
            {
                get { return (this["UserDefaultOperation"] as string) ?? string.Empty; }
                set { this["UserDefaultOperation"] = value; }
            }

            public string UserSendDefaultOperation
            {
                get { return (this["UserSendDefaultOperation"] as string) ?? string.Empty; }
                set { this["UserSendDefaultOperation"] = value; }
            }

            public string UserIdCardInformation
            {
                // Unlike most string getters, this one returns null for an unset cell;
                // IsUserIdCardInformationNull gives the same answer without reading the value.
                get { return this["UserIdCardInformation"] as string; }
                set { this["UserIdCardInformation"] = value; }
            }

            public bool RestrPrintBlackAndWhite
            {
                get { return (bool)this["RestrPrintBlackAndWhite"]; }
                set { this["RestrPrintBlackAndWhite"] = value; }
            }

            public bool RestrPrintFullColor
            {
                get { return (bool)this["RestrPrintFullColor"]; }
                set { this["RestrPrintFullColor"] = value; }
            }

            public bool RestrCopyBlackAndWhite
            {
                get { return (bool)this["RestrCopyBlackAndWhite"]; }
                set { this["RestrCopyBlackAndWhite"] = value; }
            }

            public bool RestrCopySingleColor
            {
                get { return (bool)this["RestrCopySingleColor"]; }
                set { this["RestrCopySingleColor"] = value; }
            }

            public bool RestrCopyFullColor
            {
                get { return (bool)this["RestrCopyFullColor"]; }
                set { this["RestrCopyFullColor"] = value; }
            }

            public bool RestrFaxTX
            {
                get { return (bool)this["RestrFaxTX"]; }
                set { this["RestrFaxTX"] = value; }
            }

            public bool RestrSend
            {
                get { return (bool)this["RestrSend"]; }
                set { this["RestrSend"] = value; }
            }

            public bool RestrStoreInBox
            {
                get { return (bool)this["RestrStoreInBox"]; }
                set { this["RestrStoreInBox"] = value; }
            }

            public bool RestrStoringInMemory
            {
                get { return (bool)this["RestrStoringInMemory"]; }
                set { this["RestrStoringInMemory"] = value; }
            }

            public string UserShortCut
            {
                // Returns null when unset, as UserIdCardInformation does; callers must check
                // before using the text.
                get { return this["UserShortCut"] as string; }
                set { this["UserShortCut"] = value; }
            }

            public string UserCardType
            {
                // Also null when unset; IsUserCardTypeNull tells that case apart.
                get { return this["UserCardType"] as string; }
                set { this["UserCardType"] = value; }
            }

            public int UserIdNumberLength
            {
                // A direct cast; DBNull throws InvalidCastException, and a set cell returns the
                // stored int as it is.
                get { return (int)this["UserIdNumberLength"]; }
                set { this["UserIdNumberLength"] = value; }
            }

            public int UserCompanyCodeLength
            {
                get { return (int)this["UserCompanyCodeLength"]; }
                set { this["UserCompanyCodeLength"] = value; }
            }

            public string UserCompanyCode
            {
                // Null when unset, checked by IsUserCompanyCodeNull.
                get { return this["UserCompanyCode"] as string; }
                set { this["UserCompanyCode"] = value; }
            }

            public int UserEmployeeCodeLength
            {
                get { return (int)this["UserEmployeeCodeLength"]; }
                set { this["UserEmployeeCodeLength"] = value; }
            }

            public string UserEmployeeCode
            {
                // Null when unset, checked by IsUserEmployeeCodeNull.
                get { return this["UserEmployeeCode"] as string; }
                set { this["UserEmployeeCode"] = value; }
            }

            public string UserDefaultAddressBook
            {
                // Reads as an empty string when unset, like the other defaulted string columns.
                get { return (this["UserDefaultAddressBook"] as string) ?? string.Empty; }
                set { this["UserDefaultAddressBook"] = value; }
            }

            public string RestrDuplex
            {
                get { return (this["RestrDuplex"] as string) ?? string.Empty; }
                set { this["RestrDuplex"] = value; }
            }

            public string RestrCombine
            {
                get { return (this["RestrCombine"] as string) ?? string.Empty; }
                set { this["RestrCombine"] = value; }
            }

            public string RestrEcoPrint
            {
                get { return (this["RestrEcoPrint"] as string) ?? string.Empty; }
                set { this["RestrEcoPrint"] = value; }
            }

            public string UserDefaultApplication
            {
                get { return (this["UserDefaultApplication"] as string) ?? string.Empty; }
                set { this["UserDefaultApplication"] = value; }
            }

            public bool PowerUserPaperSetting
            {
                // The PowerUser flags read like the other bool columns and throw on DBNull.
                get { return (bool)this["PowerUserPaperSetting"]; }
                set { this["PowerUserPaperSetting"] = value; }
            }

            public bool PowerUserAddressBook
            {
                get { return (bool)this["PowerUserAddressBook"]; }
                set { this["PowerUserAddressBook"] = value; }
            }

            public bool PowerUserAuthJobAccDocBox
            {
                get { return (bool)this["PowerUserAuthJobAccDocBox"]; }
                set { this["PowerUserAuthJobAccDocBox"] = value; }
            }

            public bool PowerUserNetworkSetting
            {
                get { return (bool)this["PowerUserNetworkSetting"]; }
                set { this["PowerUserNetworkSetting"] = value; }
            }

            public bool PowerUserBasicSetting
            {
                get { return (bool)this["PowerUserBasicSetting"]; }
                set { this["PowerUserBasicSetting"] = value; }
            }

            public bool PowerUserAdvanceSetting
            {
                get { return (bool)this["PowerUserAdvanceSetting"]; }
                set { this["PowerUserAdvanceSetting"] = value; }
            }

            public string UserDefaultLanguageSetting
            {
                get { return (this["UserDefaultLanguageSetting"] as string) ?? string.Empty; }
                set { this["UserDefaultLanguageSetting"] = value; }
            }

            public string UserDefaultSystemUserSetting
            {
                get { return (this["UserDefaultSystemUserSetting"] as string) ?? string.Empty; }
                set { this["UserDefaultSystemUserSetting"] = value; }
            }

            public string UserDomainName
            {
                get { return (this["UserDomainName"] as string) ?? string.Empty; }
                set { this["UserDomainName"] = value; }
            }

            public string UserAuthType
            {
                get { return (this["UserAuthType"] as string) ?? string.Empty; }
                set { this["UserAuthType"] = value; }
            }

            public string UserGroupID
            {
                get { return (this["UserGroupID"] as string) ?? string.Empty; }
                set { this["UserGroupID"] = value; }
            }

            public string IsLDAPEnabled
            {
                get { return (this["IsLDAPEnabled"] as string) ?? string.Empty; }
                set { this["IsLDAPEnabled"] = value; }
            }

            public string UserAuthTypeDuplicate
            {
                get { return (this["UserAuthTypeDuplicate"] as string) ?? string.Empty; }
                set { this["UserAuthTypeDuplicate"] = value; }
            }

            /// <summary>
            /// True when the cell holds DBNull; only the five string columns whose getters can
            /// return null have such a check.
            /// </summary>
            public bool IsUserCardTypeNull()
            {
                return IsNull("UserCardType");
            }

            public bool IsUserCompanyCodeNull()
            {
                return IsNull("UserCompanyCode");
            }

            public bool IsUserEmployeeCodeNull()
            {
                return IsNull("UserEmployeeCode");
            }

            public bool IsUserIdCardInformationNull()
            {
                return IsNull("UserIdCardInformation");
            }

            /// <summary>
            /// Same check for UserShortCut, whose getter gives null in that case.
            /// </summary>
            public bool IsUserShortCutNull()
            {
                return IsNull("UserShortCut");
            }

        }
    }
}
