/*
 * Imports users from a CSV file into a UserListValue and a list of account codes, checking each
 * field against per-column rules. ReadFile must run after construction: it first reads device
 * capabilities, then builds the column checkers that depend on them, then loads the lines. The
 * header must name all eight known columns, and its order decides how later rows map to
 * properties. Each data row is parsed column by column; a row that fails any check is skipped and
 * only raises IsInvalidDataMessage, so one bad row never stops the import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Controllers.UserController.ModelHandling;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    class CsvUsersReader
    {
        /// <summary>
        /// A single shared logger is used by every instance; only debug-level messages are written
        /// here.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        #region variables
        // The column name

        /// <summary>
        /// login user name
        /// </summary>
        private const string LoginUserName = "Login user name";
        /// <summary>
        /// subname
        /// </summary>
        private const string Subname = "Subname";
        /// <summary>
        /// user name
        /// </summary>
        private const string UserName = "User name";
        /// <summary>
        /// password
        /// </summary>
        private const string Password = "Password";
        /// <summary>
        /// email address
        /// </summary>
        private const string EmailAddress = "E-mail address";
        /// <summary>
        /// account id
        /// </summary>
        private const string AccountId = "Account ID";
        /// <summary>
        /// access level
        /// </summary>
        private const string AccessLevel = "Access level";
        /// <summary>
        /// id card information
        /// </summary>
        private const string IdCardInformation = "ID card information";

        #region Characters

        /// <summary>
        /// "
        /// </summary>
        private const char Quat = '"';
        /// <summary>
        /// ,
        /// </summary>
        private const char Comm = ',';
        /// <summary>
        /// '
        /// </summary>
        private const char Apos = '\'';

        #endregion //Characters

        /// <summary>
        /// file path
        /// </summary>
        private string filePath;
        /// <summary>
        /// device model name
        /// </summary>
        private string deviceModelName;
        /// <summary>
        /// mandatory columns
        /// </summary>
        private List<string> mandatoryColumns;
        /// <summary>
        /// field checkers<column name, checker>
        /// </summary>
        private Dictionary<string, CsvFieldChecker> fieldCheckers;
        /// <summary>
        /// Whether the device supports the id card information.
        /// </summary>
        private bool isSupportIdCardInfo;
        /// <summary>
        /// Whether the device supports the subname.
        /// </summary>
        private bool isSupportSubname;
        /// <summary>
        /// Whether has invalid data in the csv file.
        /// </summary>
        private bool isInvalidData;
        /// <summary>
        /// Whether the message of id card information is displayed
        /// </summary>
        private bool isIdCardInfoSupportMessage;

        /// <summary>
        /// users
        /// </summary>
        private UserListValue users;
        /// <summary>
        /// accounts
        /// </summary>
        private List<AccountValue> accounts;

        /// <summary>
        /// Whether has csv read error
        /// </summary>
        private bool readError;
        
        /// <summary>
        /// column names
        /// </summary>
        string[] columnNames;

        /// <summary>
        /// Becomes true during ReadFile once any non-blank row fails a field check or has fewer
        /// values than the header has columns.
        /// </summary>
        public bool IsInvalidDataMessage
        {
            get
            {
                return this.isInvalidData;
            }
        }

        /// <summary>
        /// Set when a row carries ID card information but the device model has none; the value is
        /// dropped and the row is still imported.
        /// </summary>
        public bool IsIdCardInfoSupportMessage
        {
            get
            {
                return this.isIdCardInfoSupportMessage;
            }
        }

        /// <summary>
        /// Holds only the rows that passed every check, in file order.
        /// </summary>
        public UserListValue Users
        {
            get
            {
                return this.users;
            }
        }

        /// <summary>
        /// Always begins with the "Other" entry, followed by each new account code from a valid
        /// row, added once in first-seen order.
        /// </summary>
        public List<AccountValue> Accounts
        {
            get
            {
                return this.accounts;
            }
        }

        #endregion // variables

        /// <summary>
        /// No file access happens here; the file is read only by ReadFile.
        /// </summary>
        public CsvUsersReader(string filePath, string deviceModelName)
        {
            this.filePath = filePath;
            this.deviceModelName = deviceModelName;
            this.users = new UserListValue();
            this.accounts = new List<AccountValue>();
            // "Other" is seeded, so rows using that account code never add a second entry.
            this.accounts.Add(new AccountValue("Other", "Other"));
            // mandatory columns
            this.mandatoryColumns = new List<string>();
            // All eight column names are mandatory, so a header that lacks any one of them makes
            // ReadFile throw, while column order and extra columns are accepted.
            this.mandatoryColumns.Add(LoginUserName);
            this.mandatoryColumns.Add(Subname);
            this.mandatoryColumns.Add(UserName);
            this.mandatoryColumns.Add(Password);
            this.mandatoryColumns.Add(EmailAddress);
            this.mandatoryColumns.Add(AccountId);
            this.mandatoryColumns.Add(AccessLevel);
            this.mandatoryColumns.Add(IdCardInformation);
        }

        /// <summary>
        /// Reads the CSV file 
        /// </summary>
        /// <exception cref="Fenvevo.Device.Services.MultiSetService.FileInvalidException">
        /// </exception>
        public void ReadFile()
        {
            // device constraints
            CheckDeviceConstraints();

            // field checkers
            InitializeCsvFieldCheckers();

            // lines
            string[] lines = GetLinesFromFile();

            // header
            if (lines.Length == 0 || !IsValidCsvHeaders(lines[0]))
            {
                // An empty file or a header missing a mandatory column rejects the whole file
                // before any row is examined.
                throw new Fenvevo.Device.Services.MultiSetService.FileInvalidException();
            }

            // content
            for (int lineIndex = 1; lineIndex < lines.Length; lineIndex++)
            {
                log.DebugFormat("CsvUsersReader->ReadFile() lines[{0}]", lineIndex);

                string line = lines[lineIndex];
                // Blank or whitespace-only lines are skipped without marking the data as invalid.
                if (line != null && line.Trim().Length == 0)
                {
                    // ignore blank line
                }
                else
                {
                    UserValue user = new UserValue();
                    int columnIndex;
                    // The loop also stops when GetNextColumn sets line to null, meaning the row
                    // has run out of values. Values beyond the header's column count are never
                    // read.
                    for (columnIndex = 0; columnIndex < this.columnNames.Length && line != null;
                        columnIndex++)
                    {
                        // GetNextColumn consumes one value from the front of line and shortens
                        // line, so the call order matches the header's column order.
                        string columnValue = this.GetNextColumn(ref line);

                        // checker does not exist then continue
                        if (!fieldCheckers.ContainsKey(columnNames[columnIndex]))
                        {
                            continue;
                        }

                        // valid
                        if (fieldCheckers[columnNames[columnIndex]].IsValidFieldValue(ref columnValue))
                        {
                            SetProperty(user, columnNames[columnIndex], columnValue);
                        }
                        else
                        {
                            // The first failing field discards the whole row; the remaining
                            // columns are not parsed.
                            user = null;
                            break;
                        }
                    }

                    // invalid
                    if (user == null || columnIndex != this.columnNames.Length)
                    {
                        // Reached both for a failed field and for a short row, e.g. a row with 5
                        // values under an 8-column header ends with columnIndex 5.
                        this.isInvalidData = true;
                    }
                    // valid
                    else
                    {
                        // this.accounts
                        if (!this.IsExistAccount(user.UserAccountCode))
                        {
                            // New account codes get a null second argument, unlike the seeded
                            // "Other" entry.
                            this.accounts.Add(new AccountValue(user.UserAccountCode, null));
                        }
                        // this.users
                        this.users.AddUser(user);
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the CSV field checkers.
        /// ユーザー情報インポート 登録修正入力項目
        /// </summary>
        private void InitializeCsvFieldCheckers()
        {
            CsvFieldChecker checker;
            // The checkers are rebuilt on every ReadFile call because the subname rule depends on
            // isSupportSubname, which CheckDeviceConstraints has just set.
            this.fieldCheckers = new Dictionary<string, CsvFieldChecker>();

            // login user name                     半角英数半角特殊半角ハイフン，半角ｱﾝﾀﾞｰﾊﾞｰ     
            checker = new CsvFieldChecker(
                true,
                CharSets.CharPatterns.Alphanumeric | CharSets.CharPatterns.Symbol,
                null,
                64);
            this.fieldCheckers.Add(LoginUserName, checker);

            // subname
            if (isSupportSubname)
            {
                // The two subname checkers differ only in their first argument, which follows
                // whether the locale supports subnames.
                checker = new CsvFieldChecker(
                    true,
                    new SubnameChecker(),
                    32);

            }
            else
            {
                checker = new CsvFieldChecker(
                    false,
                    new SubnameChecker(),
                    32);

            }
            this.fieldCheckers.Add(Subname, checker);

            // user name
            checker = new CsvFieldChecker(
                true,
                CharSets.CharPatterns.Alphanumeric | CharSets.CharPatterns.Kana,
                null,
                32);
            this.fieldCheckers.Add(UserName, checker);

            // password
            checker = new CsvFieldChecker(
                false,
                CharSets.CharPatterns.None,
                null,
                64);
            this.fieldCheckers.Add(Password, checker);

            // email address
            checker = new CsvFieldChecker(
                false,
                CharSets.CharPatterns.None,
                new MailTextBoxCheker(),
                126);
            this.fieldCheckers.Add(EmailAddress, checker);

            // account id
            checker = new CsvFieldChecker(
                CharSets.CharPatterns.Alphanumeric | CharSets.CharPatterns.Symbol | CharSets.CharPatterns.Kana,
                null,
                "Other",
                8);
            // The account ID checker uses a different constructor overload that takes the same
            // "Other" code seeded into the account list.
            this.fieldCheckers.Add(AccountId, checker);

            // access level
            checker = new CsvFieldChecker(
                false,
                new AccessLevelChecker(),
                32);
            this.fieldCheckers.Add(AccessLevel, checker);

            // Id card information
            checker = new CsvFieldChecker(
                false,
                CharSets.CharPatterns.None,
                null,
                64);
            // The ID card checker does not consult the device; support is decided later in
            // SetProperty.
            this.fieldCheckers.Add(IdCardInformation, checker);
        }

        /// <summary>
        /// Checks the device constraints.
        /// </summary>
        private void CheckDeviceConstraints()
        {
            // Both support flags are only ever set to true here and are never reset, so a second
            // ReadFile call on the same instance keeps earlier values.
            if (LocaleChecker.IsJapanChineseKorean)
            {
                this.isSupportSubname = true;
            }
            
            // A device model that is not found, or that has no ID card information, leaves ID card
            // support off.
            UserModel deviceModel = UserController.GetDeviceUserModel(this.deviceModelName);
            if (deviceModel != null && deviceModel.UserIdCardInformation != null)
            {
                this.isSupportIdCardInfo = true;
            }

            log.Debug("CsvUsersReader->CheckDeviceConstraints() this.isSupportIdCardInfo = " + this.isSupportIdCardInfo);
            log.Debug("CsvUsersReader->CheckDeviceConstraints() this.isSupportSubname = " + this.isSupportSubname);
        }
        
        /// <summary>
        /// Gets the lines from file.
        /// </summary>
        /// <returns>lines</returns>
        /// <exception cref="Fenvevo.Device.Services.MultiSetService.FileInvalidException">
        /// </exception>
        private string[] GetLinesFromFile()
        {
            string[] lines = new string[0];
            bool exception = false;
            try
            {
                // A first failed read falls back to copying the file to a temporary path and
                // reading the copy.
                lines = File.ReadAllLines(this.filePath, Encoding.Default);
            }
            catch (Exception ex)
            {
                log.Debug("CsvUsersReader->GetLinesFromFile() exception was caught: ", ex);
                // temporary file, deleted after the read
                string tempFilePath = null;
                try
                {
                    // If GetTempFileName itself throws, tempFilePath stays null and the finally
                    // block skips the delete.
                    tempFilePath = Path.GetTempFileName();
                    File.Copy(this.filePath, tempFilePath, true);
                    lines = File.ReadAllLines(tempFilePath, Encoding.Default);
                }
                catch (Exception e)
                {
                    log.Debug("CsvUsersReader->GetLinesFromFile() exception was caught: ", e);
                    exception = true;
                }
                finally
                {
                    // The temporary copy is removed whether or not the second read worked; a
                    // failed delete is only logged.
                    if (null != tempFilePath)
                    {
                        try { File.Delete(tempFilePath); }
                        catch (Exception e) { log.Debug("CsvUsersReader->GetLinesFromFile() exception was caught: ", e); }
                    }
                }
            }

            if (exception)
            {
                // Reached only when both the direct read and the read of the copy failed; success
                // on either path returns the lines.
                throw new Fenvevo.Device.Services.MultiSetService.FileInvalidException();
            }

            return lines;
        }

        /// <summary>
        /// Determines whether the specified account code exist.
        /// </summary>
        /// <param name="accountCode">The account code.</param>
        /// <returns>
        ///  true if exist,
        ///  otherwise false.
        /// </returns>
        private bool IsExistAccount(string accountCode)
        {
            foreach (AccountValue account in this.accounts)
            {
                // Codes are compared with Equals, so the match is case-sensitive: "sales" and
                // "Sales" count as two accounts.
                if (account.Code.Equals(accountCode))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Sets the property.
        /// ファイル→　オブジェクト　取得する
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        private void SetProperty(UserValue user, string propertyName, string propertyValue)
        {
            // Property names are the column constants, so a header column maps to a UserValue
            // property only when its text matches a constant exactly.
            switch (propertyName)
            {
                case LoginUserName:
                    user.UserLogin = propertyValue;
                    break;

                case Subname:
                    // The Subname column is stored as the user's kana name.
                    user.UserNameKana = propertyValue;
                    break;

                case UserName:
                    user.UserName = propertyValue;
                    break;

                case Password:
                    user.UserPassword = propertyValue;
                    break;

                case EmailAddress:
                    user.UserEmail = propertyValue;
                    break;

                case AccountId:
                    user.UserAccountCode = propertyValue;
                    break;

                case AccessLevel:
                    // Only the exact strings "Admin", "Administrator" or "1" grant authority 1;
                    // anything else, including "admin" or an empty value, gives 0.
                    bool defaultValue =
                        !(
                        propertyValue == "Admin" ||
                        propertyValue == "Administrator" ||
                        propertyValue == "1");

                    if (!defaultValue)
                    { user.UserAuthority = 1; }
                    else
                    { user.UserAuthority = 0; }
                    break;
                case IdCardInformation:
                    // An empty ID card value is ignored without setting any flag.
                    if (String.IsNullOrEmpty(propertyValue))
                    {
                        break;
                    }
                    else if (this.isSupportIdCardInfo)
                    {
                        user.UserIdCardInformation = propertyValue;
                    }
                    else
                    {
                        // The row still counts as valid; only the message flag records that the
                        // value was dropped.
                        this.isIdCardInfoSupportMessage = true;
                    }

                    break;

                default:
                    break;
            }
        }
        
        /// <summary>
        /// Gets the next column.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <returns></returns>
        private string GetNextColumn(ref string line)
        {
            string columnValue = String.Empty;
            // An empty remaining line is treated as exhausted, so a trailing comma yields one last
            // empty value and then ends the row.
            if (String.IsNullOrEmpty(line)) line = null;
            if (line != null)
            {
                // A value that starts with a double quote is scanned in quoted mode, where commas
                // are ignored until a closing quote that is not doubled has been seen.
                bool startQuote = line[0] == Quat;
                int nextChar = startQuote ? 1 : 0;
                bool quoted = false;
                while (nextChar < line.Length)
                {
                    // not quote
                    if (quoted || !startQuote)
                    {
                        // Outside quotes, the first comma ends the value; nextChar then points at
                        // that comma.
                        if (line[nextChar] == Comm)
                        {
                            break;
                        }
                    }
                    // quote
                    else
                    {
                        // A doubled quote ("") is stepped over as an escaped quote; a single quote
                        // followed by another character switches to unquoted mode so that the next
                        // comma ends the value.
                        if (line[nextChar] == Quat)
                        {
                            nextChar++;
                            if (nextChar < line.Length)
                            {
                                // not quote
                                if (line[nextChar] != Quat)
                                {
                                    quoted = true;
                                    continue;
                                }
                            }
                            // last column
                            else
                            {
                                // A closing quote that is the last character of the line ends the
                                // value with nextChar equal to the line length.
                                break;
                            }
                        }
                    }
                    nextChar++;
                }
                // Example: for the line "'a,b",x, the scan stops at the comma after the closing
                // quote, so columnValue is "'a,b" in quotes and the line becomes x.
                columnValue = line.Substring(0, nextChar);
                // Skipping past the separator makes nextChar exceed the length when the value was
                // the last one, which is how line becomes null.
                nextChar++;     // skip ","
                if (nextChar <= line.Length)
                {
                    line = line.Substring(nextChar);
                }
                else
                {
                    line = null;
                }

                // handle quoted field values
                // エスケープ
                if (startQuote && columnValue.Length >= 2)
                {
                    // A quoted value whose first or last character is not a quote is kept as it is
                    // and only sets readError.
                    if (columnValue[0] != Quat ||
                        columnValue[columnValue.Length - 1] != Quat)
                    {
                        this.readError = true;
                    }
                    else
                    {
                        columnValue = columnValue.Substring(1, columnValue.Length - 2);
                    }
                    // Escaped quotes are collapsed after the outer quotes are stripped, so ""
                    // inside the value becomes ".
                    columnValue = columnValue.Replace(Quat.ToString() + Quat.ToString(), Quat.ToString());
                }
                // Every value is expected to start with an apostrophe, which is removed: 'abc
                // becomes abc. A value without one is kept unchanged and only sets readError.
                if (columnValue.Length >= 1 && columnValue[0] == Apos)
                {
                    columnValue = columnValue.Substring(1);
                }
                else
                {
                    this.readError = true;
                }
            }
            return columnValue;
        }

        /// <summary>
        /// Check the header columns.
        /// </summary>
        /// <param name="headers">The headers.</param>
        /// <returns></returns>
        private bool IsValidCsvHeaders(string headers)
        {
            log.Debug("CsvUsersReader->IsValidCsvHeaders() header line = " + headers);

            // The header is split on plain commas with no quote handling or trimming, so " User
            // name" with a leading space does not match the mandatory name.
            string[] PerseColumnNames = headers.Split(Comm);

            // all mandatory columns exist
            if (!IsAllColumnsExist(new List<string>(PerseColumnNames)))
            {
                return false;
            }

            // csv file header is valid
            this.columnNames = PerseColumnNames;
            // columnNames is stored only when the header is valid, and the row loop in ReadFile
            // relies on it being set.
            return true;
        }

        /// <summary>
        /// Determines whether the specified file columns contains all mandatory columns.
        /// </summary>
        /// <param name="fileColumns">The file columns.</param>
        /// <returns>
        /// true if all is exist,
        /// otherwise false.
        /// </returns>
        private bool IsAllColumnsExist(List<string> fileColumns)
        {
            // The check passes when all mandatory names are present in any order; duplicate or
            // extra names are not rejected.
            foreach (string mandatoryColumn in this.mandatoryColumns)
            {
                if (!fileColumns.Contains(mandatoryColumn))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
