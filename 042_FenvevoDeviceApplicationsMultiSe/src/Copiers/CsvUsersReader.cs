/*
 * Imports a user list from a CSV file for one device model, building user records and the set of
 * account codes they use. ReadFile runs the steps in a fixed order. CheckDeviceConstraints sets
 * the subname and ID card flags, then InitializeCsvFieldCheckers builds one checker per mandatory
 * column, and the Subname checker depends on the first flag. GetLinesFromFile loads the text, and
 * IsValidCsvHeaders records the file's column order in columnNames. Each data line is then split
 * field by field with GetNextColumn, checked, and mapped onto a user by SetProperty. Callers read
 * the users, the accounts and two warning flags afterwards through the public properties.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    class CsvUsersReader
    {
        /// <summary>
        /// These eight header names are matched exactly and case-sensitively against the file's
        /// first line. They are also the keys of fieldCheckers and the cases in SetProperty.
        /// </summary>
        private const string LoginUserName = "Login user name";
        private const string Subname = "Subname";
        private const string UserName = "User name";
        private const string Password = "Password";
        private const string EmailAddress = "E-mail address";
        private const string AccountId = "Account ID";
        private const string AccessLevel = "Access level";
        private const string IdCardInformation = "ID card information";

        /// <summary>
        /// Quat opens a quoted field, and a doubled Quat inside a quoted field stands for one
        /// literal Quat.
        /// </summary>
        private const char Quat = '\x22';
        private const char Comm = ',';
        private const char Apos = '\'';

        private string filePath;
        private string deviceModelName;
        private List<string> mandatoryColumns;
        private Dictionary<string, CsvFieldChecker> fieldCheckers;
        private bool isSupportIdCardInfo = false;
        private bool isSupportSubname = false;
        /// <summary>
        /// Set when any data line has too few fields or fails a checker; such lines are dropped
        /// while the other lines still import.
        /// </summary>
        private bool isInvalidData = false;
        private bool isIdCardInfoSupportMessage = false;
        Fenvevo.Device.Controllers.UserController.ValueObjects.UserListValue users;
        List<Fenvevo.Device.Controllers.UserController.ValueObjects.AccountValue> accounts;
        private bool readError;
        /// <summary>
        /// Header fields in file order; the field at position j of a data line is handled under
        /// columnNames[j].
        /// </summary>
        private string[] columnNames;

        public bool IsInvalidDataMessage { get { return isInvalidData; } }
        public bool IsIdCardInfoSupportMessage { get { return isIdCardInfoSupportMessage; } }
        public Fenvevo.Device.Controllers.UserController.ValueObjects.UserListValue Users { get { return users; } }
        public List<Fenvevo.Device.Controllers.UserController.ValueObjects.AccountValue> Accounts { get { return accounts; } }

        public CsvUsersReader(string filePath, string deviceModelName)
        {
            this.filePath = filePath;
            this.deviceModelName = deviceModelName;
            users = new Fenvevo.Device.Controllers.UserController.ValueObjects.UserListValue();
            accounts = new List<Fenvevo.Device.Controllers.UserController.ValueObjects.AccountValue>();
            // The list starts with the "Other" account, so IsExistAccount finds it and users whose
            // Account ID is "Other" never add it a second time.
            accounts.Add(new Fenvevo.Device.Controllers.UserController.ValueObjects.AccountValue("Other", "Other"));

            // Every name here must appear in the header line, but the order is free and extra
            // columns are allowed.
            mandatoryColumns = new List<string>();
            mandatoryColumns.Add(CsvUsersReader.LoginUserName);
            mandatoryColumns.Add(CsvUsersReader.Subname);
            mandatoryColumns.Add(CsvUsersReader.UserName);
            mandatoryColumns.Add(CsvUsersReader.Password);
            mandatoryColumns.Add(CsvUsersReader.EmailAddress);
            mandatoryColumns.Add(CsvUsersReader.AccountId);
            mandatoryColumns.Add(CsvUsersReader.AccessLevel);
            mandatoryColumns.Add(CsvUsersReader.IdCardInformation);
        }

        public void ReadFile()
        {
            // Must run before InitializeCsvFieldCheckers, which reads isSupportSubname when it
            // builds the Subname checker.
            CheckDeviceConstraints();
            InitializeCsvFieldCheckers();
            string[] lines = GetLinesFromFile();

            // An empty file or a header that lacks any mandatory name stops the whole import with
            // FileInvalidException, and no users are read.
            if (lines.Length == 0 || !this.IsValidCsvHeaders(lines[0]))
                throw new Fenvevo.Device.Applications.CommonMultiSet.Copiers.FileInvalidException();
            for (int i = 1; i < lines.Length; ++i)
            {
                log.DebugFormat("CsvUsersReader->ReadFile() reading lines[{0}]", i);
                string line = lines[i];
                // Lines holding only whitespace are skipped and do not set isInvalidData.
                if (null != line && 0 == line.Trim().Length) { continue; }
                Fenvevo.Device.Controllers.UserController.ValueObjects.UserValue user =
                    new Fenvevo.Device.Controllers.UserController.ValueObjects.UserValue();
                int j = 0;
                // Fields are taken left to right. GetNextColumn sets line to null once the text
                // runs out, which ends the loop early. With eight headers and a row of five
                // fields, j stops at 5 and the row is rejected below.
                for (; j < columnNames.Length && null != line; ++j)
                {
                    string column = this.GetNextColumn(ref line);

                    // A header column with no checker is still read, so the field positions stay
                    // in step, but its value is ignored.
                    if (!fieldCheckers.ContainsKey(columnNames[j]))
                        continue;
                    // The checker gets the field by reference and may change it before SetProperty
                    // stores it.
                    if (!(fieldCheckers[columnNames[j]].IsValidFieldValue(ref column)))
                    {
                        user = null;
                        break;
                    }
                    this.SetProperty(user, columnNames[j], column);
                }
                // A rejected row is dropped and only raises isInvalidData; rows before and after
                // it still import.
                if (null == user || j != columnNames.Length)
                    isInvalidData = true;
                else
                {
                    // Each new account code is added once, with a null name, using an exact
                    // case-sensitive match.
                    if (!this.IsExistAccount(user.UserAccountCode))
                        accounts.Add(new Fenvevo.Device.Controllers.UserController.ValueObjects.AccountValue(user.UserAccountCode, null));
                    users.AddUser(user);
                }
            }
        }

        private void InitializeCsvFieldCheckers()
        {
            // A new dictionary is built on every call. users and accounts are not cleared, so
            // calling ReadFile twice appends the rows again.
            this.fieldCheckers = new Dictionary<string, CsvFieldChecker>();

            CsvFieldChecker checker =
                new CsvFieldChecker(true, Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.NoDoubleQuotation, null, 64);
            this.fieldCheckers.Add(CsvUsersReader.LoginUserName, checker);
            // The two Subname checkers differ only in their first flag, which follows
            // isSupportSubname.
            if (isSupportSubname)
                checker =
                    new CsvFieldChecker(
                        true,
                        new Fenvevo.Device.Applications.CommonDeviceProperties.SubnameChecker(),
                        32);
            else
                checker =
                    new CsvFieldChecker(
                        false,
                        new Fenvevo.Device.Applications.CommonDeviceProperties.SubnameChecker(),
                        32);
            this.fieldCheckers.Add(CsvUsersReader.Subname, checker);
            checker =
                new CsvFieldChecker(
                    true,
                    Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.A1,
                    null,
                    32);
            this.fieldCheckers.Add(CsvUsersReader.UserName, checker);
            checker =
                new CsvFieldChecker(
                    false,
                    Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.None,
                    null,
                    64);
            this.fieldCheckers.Add(CsvUsersReader.Password, checker);
            checker =
                new CsvFieldChecker(
                    false,
                    Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.None,
                    new Fenvevo.Device.Applications.CommonDeviceProperties.MailTextBoxCheker(),
                    126);
            this.fieldCheckers.Add(CsvUsersReader.EmailAddress, checker);
            // Account ID uses a different CsvFieldChecker overload that takes the string "Other",
            // the same code that the constructor seeds into accounts.
            checker =
                new CsvFieldChecker(
                    Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.FullWidthCharacters,
                    null,
                    "Other",
                    8);
            this.fieldCheckers.Add(CsvUsersReader.AccountId, checker);
            checker =
                new CsvFieldChecker(
                    false,
                    new Fenvevo.Device.Applications.CommonDeviceProperties.AccessLevelChecker(),
                    32);
            this.fieldCheckers.Add(CsvUsersReader.AccessLevel, checker);
            checker =
                new CsvFieldChecker(
                    false,
                    Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.None,
                    null,
                    64);
            this.fieldCheckers.Add(CsvUsersReader.IdCardInformation, checker);
        }

        private void CheckDeviceConstraints()
        {
            // isSupportSubname is set only when LocaleChecker.IsJapanChineseKorean is true.
            if (Fenvevo.Device.Applications.CommonDeviceProperties.LocaleChecker.IsJapanChineseKorean)
                isSupportSubname = true;
            Fenvevo.Device.Controllers.UserController.ModelHandling.UserModel model =
                Fenvevo.Device.Controllers.UserController.UserController.GetDeviceUserModel(deviceModelName);
            // ID card support needs the device's user model to expose UserIdCardInformation; an
            // unknown model (null) leaves it off.
            if (null != model && null != model.UserIdCardInformation)
                isSupportIdCardInfo = true;
            log.Debug($"CsvUsersReader->CheckDeviceConstraints() this.isSupportIdCardInfo = {isSupportIdCardInfo}");
            log.Debug($"CsvUsersReader->CheckDeviceConstraints() this.isSupportSubname = {isSupportSubname}");
        }

        private string[] GetLinesFromFile()
        {
            string[] lines = new string[0];
            bool throw_exception = false;
            try
            {
                lines = System.IO.File.ReadAllLines(this.filePath, Encoding.Default);
            }
            catch (Exception ex)
            {
                log.Debug("CsvUsersReader->GetLinesFromFile() exception was caught: ", ex);
                // If the direct read fails, the file is copied to a temp file and read again. The
                // temp file is deleted after the read.
                string tempFilePath = null;
                try
                {
                    // GetTempFileName already creates an empty file, so Copy must overwrite it or
                    // it would fail because the target exists.
                    tempFilePath = Path.GetTempFileName();
                    System.IO.File.Copy(this.filePath, tempFilePath, true);
                    lines = System.IO.File.ReadAllLines(tempFilePath, Encoding.Default);
                }
                catch (Exception ex2)
                {
                    log.Debug("CsvUsersReader->GetLinesFromFile() exception was caught: ", ex2);
                    throw_exception = true;
                }
                finally
                {
                    // tempFilePath stays null only if GetTempFileName itself failed, so no file is
                    // left to delete; a failed delete is only logged.
                    if (null != tempFilePath)
                    {
                        try { System.IO.File.Delete(tempFilePath); }
                        catch (Exception ex3) { log.Debug("CsvUsersReader->GetLinesFromFile() exception was caught: ", ex3); }
                    }
                }
            }
            // The throw comes after the finally block, so the temp file is removed first; both
            // read errors are only logged.
            if (throw_exception)
                throw new Fenvevo.Device.Applications.CommonMultiSet.Copiers.FileInvalidException();
            return lines;
        }

        /// <summary>
        /// Linear, case-sensitive search by code over accounts, including the seeded "Other" entry.
        /// </summary>
        private bool IsExistAccount(string accountCode)
        {
            foreach (Fenvevo.Device.Controllers.UserController.ValueObjects.AccountValue account in this.accounts)
                if (account.Code.Equals(accountCode))
                    return true;
            return false;
        }

        private void SetProperty(
            Fenvevo.Device.Controllers.UserController.ValueObjects.UserValue user,
            string propertyName,
            string propertyValue)
        {
            switch (propertyName)
            {
                case CsvUsersReader.LoginUserName:
                    user.UserLogin = propertyValue;
                    break;
                case CsvUsersReader.Subname:
                    // The Subname column is stored in UserNameKana.
                    user.UserNameKana = propertyValue;
                    break;
                case CsvUsersReader.UserName:
                    user.UserName = propertyValue;
                    break;
                case CsvUsersReader.Password:
                    user.UserPassword = propertyValue;
                    break;
                case CsvUsersReader.EmailAddress:
                    user.UserEmail = propertyValue;
                    break;
                case CsvUsersReader.AccountId:
                    user.UserAccountCode = propertyValue;
                    break;
                case CsvUsersReader.AccessLevel:
                    // Only these three exact, case-sensitive strings give authority 1. Any other
                    // value, including "admin" or an empty field, gives 0.
                    if (propertyValue == "Admin" || propertyValue == "Administrator" || propertyValue == "1")
                        user.UserAuthority = 1;
                    else
                        user.UserAuthority = 0;
                    break;
                case CsvUsersReader.IdCardInformation:
                    // An empty value leaves the property unset. A non-empty value on a model
                    // without ID card support is dropped and raises IsIdCardInfoSupportMessage,
                    // but the user still imports.
                    if (!String.IsNullOrEmpty(propertyValue))
                    {
                        if (this.isSupportIdCardInfo)
                            user.UserIdCardInformation = propertyValue;
                        else
                            isIdCardInfoSupportMessage = true;
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Cuts the next field off the front of line, returns it and leaves the rest in line, or
        /// sets line to null once the input runs out. A null or empty line yields an empty string.
        /// </summary>
        private string GetNextColumn(ref string line)
        {
            string column = String.Empty;
            if (String.IsNullOrEmpty(line))
                line = null;
            if (null != line)
            {
                // In a field that starts with Quat, commas are passed over until a single closing
                // Quat sets onQuoting; after that, the next comma ends the field.
                bool isQuated = line[0] == Quat;
                int idx = isQuated ? 1 : 0;
                bool onQuoting = false;
                while (idx < line.Length)
                {
                    if (onQuoting || !isQuated)
                    {
                        if (line[idx] == Comm)
                            break;
                    }
                    else
                    {
                        // A doubled Quat is stepped over as text, a single Quat ends the quoted
                        // part, and a Quat at the very end stops the scan.
                        if (line[idx] == Quat)
                        {
                            idx += 1;
                            if (idx < line.Length)
                            {
                                if (line[idx] != Quat)
                                {
                                    onQuoting = true;
                                    continue;
                                }
                            }
                            else
                                break;
                        }
                    }
                    idx += 1;
                }
                // Example: for "'a,b",'c the scan stops at the comma after the closing quote.
                // column becomes "'a,b" with its quotes still on, and line becomes 'c.
                column = line.Substring(0, idx);
                idx += 1;
                // idx now points past the comma. If the field ended the line with no comma, idx
                // exceeds the length and line becomes null. A trailing comma leaves an empty
                // string, which the next call returns as an empty field.
                if (idx <= line.Length)
                    line = line.Substring(idx);
                else
                    line = null;
                // Only quoted fields lose their outer quotes and have doubled quotes collapsed, so
                // "'a,b" becomes 'a,b.
                if (isQuated && 2 <= column.Length)
                {
                    if (column[0] != Quat || column[column.Length - 1] != Quat)
                        this.readError = true;
                    else
                        column = column.Substring(1, column.Length - 2);
                    column = column.Replace($"{Quat}{Quat}", $"{Quat}");
                }
                // Each field is expected to begin with an apostrophe, which is removed, so 'a,b
                // becomes a,b. A field without one is returned unchanged.
                if (1 <= column.Length && column[0] == Apos)
                    column = column.Substring(1);
                else
                    this.readError = true;
            }
            return column;
        }
        
        private bool IsValidCsvHeaders(string headers)
        {
            log.Debug("CsvUsersReader->IsValidCsvHeaders() header line = " + headers);
            // The header is split on plain commas, with no handling of quotes or apostrophes, so
            // header names must be written bare. columnNames is set only when the header passes.
            string[] fileColumns = headers.Split(Comm);
            if (!this.IsAllColumnsExist(new List<string>(fileColumns)))
            {
                return false;
            }
            this.columnNames = fileColumns;

            return true;
        }

        private bool IsAllColumnsExist(List<string> fileColumns)
        {
            foreach (string mandatoryName in this.mandatoryColumns)
            {
                if (!fileColumns.Contains(mandatoryName))
                {
                    return false;
                }
            }
            return true;
        }

        static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
    }
}
