/*
 * Converts individual address-book data between in-memory lists and a single CSV file, where the
 * first column of each row names the kind of record it holds. ReadAll parses the header row and
 * requires the Type, IndvID, DisplayName and Sharing columns. It then fills one list per record
 * kind, matching each writable property to a header by name and converting the text with
 * StringToTypedValue. A failed check, a failed conversion or an exception sets the shared errors
 * flag, and at the end the read throws FileInvalidException. SaveAll builds the union of column
 * names from the kinds that have entries, then writes each address-book row followed by the
 * accounts, users, contacts, groups and one-touch keys that share its IndvID, with every cell
 * quoted. The lists come either from the eight-argument constructor or from ReadAll, and the
 * public properties return copies of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Holds one file name plus the lists of one read or one save; ReadAll replaces every list, so
    /// reading again drops the lists from the earlier read.
    /// </summary>
    class IndvCSVFileReaderWriter
    {
        #region CONSTANTS
        /// <summary>
        /// Column-0 tags that name the record kind of a row; ReadAll switches on them, bare or
        /// wrapped in double quotes, and SaveAll writes them into column 0 of each row.
        /// </summary>
        private const string IAB_PARENT_NAME = "DepartmentalAddressBook";
        private const string IAB_ACCT = "Account";
        private const string IAB_USER = "User";
        private const string CONTACT_ELEMENT_NAME = "Contact";
        private const string GROUP_ELEMENT_NAME = "Group";
        /// <summary>
        /// Property name that GetHeaders leaves out of the header row, so it is never written and
        /// never read back.
        /// </summary>
        private const string IdOld = "IdOld";
        /// <summary>
        /// Separator between the numbers of an int[] value, shared by StringToTypedValue and
        /// TypedValueToString so that arrays round-trip as text such as 1,2,3.
        /// </summary>
        private const char INT_ARRAY_CONCAT = ',';
        private const string ITEM_ELEMENT_NAME = "Item";
        private const string ONETOUCHKEY_ELEMENT_NAME = "OneTouchKey";
        /// <summary>
        /// SaveAll wraps every cell in Quat and joins the cells with separator; QuatPattern is the
        /// three-character sequence between two quoted cells, and SplitCSV splits on it.
        /// </summary>
        private const string Quat = "\"";
        private const string QuatPattern = "\",\"";
        private const string separator = ",";
        /// <summary>
        /// Header of column 0; SaveAll inserts it first and checkColumns requires it on read.
        /// </summary>
        private const string TYPE_ATTRIBUTE_NAME = "Type";
        #endregion
        #region FIELDS
        /// <summary>
        /// Path that ReadAll reads and SaveAll overwrites.
        /// </summary>
        public string filename;
        /// <summary>
        /// Address-book entries; when saving, the other lists are attached to them by IndvID. All
        /// six lists are null until ReadAll runs or the eight-argument constructor supplies them.
        /// </summary>
        List<IndvAddressValue> iab;
        List<IndvAddressValue.AccountContent> accts;
        List<UsersValue> users;
        List<IndvPersonalAddressValue> contacts;
        /// <summary>
        /// Shared between ReadAll and StringToTypedValue; ReadAll clears it first and throws
        /// FileInvalidException at the end if anything set it.
        /// </summary>
        bool errors;
        private List<IndvGroupAddressValue> groups;
        private List<IndvOneTouchKeyValue> oneTouchKeys;
        /// <summary>
        /// Receives progress steps while SaveAll writes rows, and the message of any exception
        /// SaveAll catches.
        /// </summary>
        private IProgressSender sender;
        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Reading constructor: the lists stay null until ReadAll fills them.
        /// </summary>
        public IndvCSVFileReaderWriter(string filename, IProgressSender sender)
        {
            this.filename = filename;
            this.sender = sender;
        }

        /// <summary>
        /// Saving constructor: the given lists are kept by reference, so changes the caller makes
        /// to them before SaveAll show up in the file.
        /// </summary>
        public IndvCSVFileReaderWriter(string filename, List<IndvAddressValue> iab,
            List<IndvAddressValue.AccountContent> accts, List<UsersValue> users, List<IndvPersonalAddressValue> contacts,
            List<IndvGroupAddressValue> groups, List<IndvOneTouchKeyValue> oneTouchKeys, IProgressSender sender)
        {
            this.filename = filename;
            this.iab = iab;
            this.accts = accts;
            this.users = users;
            this.contacts = contacts;
            this.groups = groups;
            this.oneTouchKeys = oneTouchKeys;
            this.sender = sender;
        }
        #endregion
        #region PUBLIC
        /// <summary>
        /// Each of these properties returns a new list holding the same items, so adding to it or
        /// removing from it leaves this object's list alone; on a null list, such as before ReadAll
        /// with the two-argument constructor, the List constructor throws ArgumentNullException.
        /// </summary>
        public List<IndvAddressValue> IAB
        {
            get
            {
                return new List<IndvAddressValue>(iab);
            }
        }

        public List<IndvAddressValue.AccountContent> IABacct
        {
            get
            {
                return new List<IndvAddressValue.AccountContent>(accts);
            }
        }

        public List<UsersValue> IABuser
        {
            get
            {
                return new List<UsersValue>(users);
            }
        }

        public List<IndvPersonalAddressValue> Contacts
        {
            get
            {
                return new List<IndvPersonalAddressValue>(contacts);
            }
        }

        public List<IndvGroupAddressValue> Groups
        {
            get
            {
                return new List<IndvGroupAddressValue>(groups);
            }
        }

        public List<IndvOneTouchKeyValue> OneTouchKeys
        {
            get
            {
                return new List<IndvOneTouchKeyValue>(oneTouchKeys);
            }
        }
        #endregion
        #region PRIVATE
        /// <summary>
        /// Property names whose non-empty values SaveAll writes as empty cells instead of their
        /// content.
        /// </summary>
        private static List<string> encryptedFieldsList = new List<string>(new string[]{"SmbLoginPasswd", "FtpLoginPasswd", "FaxPassword"});
        /// <summary>
        /// Accepts a string only if every byte of its code page 932 (Shift_JIS) encoding lies in
        /// 32–127 or 161–223, that is single-byte ASCII or half-width katakana; any double-byte
        /// character fails on its lead byte. For example, half-width ｱ encodes as 177 and passes,
        /// while full-width あ starts with byte 130 and fails. The empty string passes without being
        /// encoded.
        /// </summary>
        public bool CheckDisplayNameKanaValue(string s)
        {
            if (s.Length > 0)
            {
                // Logs the UTF-16 bytes as hex, so a rejected value can be inspected in the log.
                log.Debug("SubnameCheker: CheckValue: " + System.BitConverter.ToString(Encoding.Unicode.GetBytes(s)).Replace("-", ""));
                byte[] ba = Encoding.GetEncoding(932).GetBytes(s);
                foreach (byte b in ba)
                {
                    if (32 <= b && b <= 127)
                        continue;
                    if (161 <= b && b <= 223)
                        continue;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends to h_arr, and returns that same list, the name of each writable property of
        /// value's type that is not already present, skipping IdOld and properties marked with
        /// NonSerializableABAttribute. Calling it once per record kind yields the union of their
        /// columns, each shared name appearing once, in the order reflection returns the
        /// properties; ReadAll looks columns up by name, so that order does not matter for reading
        /// back.
        /// </summary>
        public List<string> GetHeaders(object value, List<string> h_arr)
        {
            PropertyInfo[] props = value.GetType().GetProperties();
            foreach (PropertyInfo pi in props)
            {
                string colunmName = pi.Name;
                bool HasNonSerializableABAttribute = pi.GetCustomAttribute(typeof(NonSerializableABAttribute)) != null;
                if (!h_arr.Contains(colunmName) && pi.CanWrite && !IdOld.Equals(pi.Name) && !HasNonSerializableABAttribute)
                {
                    h_arr.Add(colunmName);
                }
            }
            return h_arr;
        }

        /// <summary>
        /// Rebuilds all six lists from the file. Rows are processed to the end even after an error,
        /// and only then is FileInvalidException thrown, so a call that returns normally passed
        /// every check; when it throws, the lists keep whatever was parsed before the failure.
        /// </summary>
        public void ReadAll()
        {
            errors = false;
            iab = new List<IndvAddressValue>();
            accts = new List<IndvAddressValue.AccountContent>();
            users = new List<UsersValue>();
            contacts = new List<IndvPersonalAddressValue>();
            groups = new List<IndvGroupAddressValue>();
            oneTouchKeys = new List<IndvOneTouchKeyValue>();
            List<string> lines = new List<string>();
            // headers holds the split first line; values is reused for each row and cleared before
            // the row is split into it.
            List<string> headers = new List<string>();
            List<string> values = new List<string>();
            try
            {
                log.Debug("CSVFileReaderWriter->ReadAll() Reading started.");
                // An empty file makes lines[0] throw; the catch below turns that into errors, and
                // so into FileInvalidException.
                lines.AddRange(File.ReadAllLines(filename, Encoding.UTF8));
                // Header names are kept exactly as split, which is why every lookup tries the bare
                // name and then the name wrapped in double quotes.
                headers.AddRange(SplitCSV(lines[0]));

                // A file missing a required column is rejected before any data row is read.
                if (!checkColumns(headers))
                {
                    errors = true;
                    log.Debug("CSVFileReaderWriter->ReadAll() Check columns faild.");
                }
                else
                {
                    // Data rows start at index 1. An empty line splits into one empty value,
                    // matches no tag and sets errors in the default branch.
                    for (int i = 1; i <= lines.Count - 1; i++)
                    {
                        values.Clear();
                        values.AddRange(SplitCSV(lines[i]));
                        // Column 0 selects the record kind; each case accepts the tag bare or
                        // wrapped in double quotes.
                        switch (values[0])
                        {
                            case IAB_PARENT_NAME:
                            case "\"" + IAB_PARENT_NAME + "\"":
                                IndvAddressValue iav = new IndvAddressValue();
                                // Fills each writable property whose name appears as a header;
                                // properties with no column, and columns beyond the end of a short
                                // row, keep the new object's default values.
                                foreach (PropertyInfo pi in iav.GetType().GetProperties())
                                {
                                    if ((headers.Contains(pi.Name) || headers.Contains("\"" + pi.Name + "\"")) && pi != null && pi.CanWrite)
                                    {
                                        // The bare header name wins; the quoted form is the
                                        // fallback when the bare one is absent.
                                        int index = headers.IndexOf(pi.Name);
                                        if (index < 0)
                                        {
                                            index = headers.IndexOf("\"" + pi.Name + "\"");
                                        }
                                        // A row with fewer cells than the header leaves the
                                        // remaining properties unset instead of failing.
                                        if (values.Count > index)
                                        {
                                            string value = values[index];
                                            // DisplayNameKana is checked rather than converted: an
                                            // invalid value is stored as null and marks the read
                                            // as failed.
                                            if (pi.Name.Equals("DisplayNameKana"))
                                            {
                                                object strvalue = null;
                                                if (CheckDisplayNameKanaValue(value.Trim()))
                                                {
                                                    strvalue = value.Trim();
                                                }
                                                else
                                                {
                                                    errors = true;
                                                }
                                                pi.SetValue(iav, strvalue, null);
                                            }
                                            else
                                            {
                                                // Values are trimmed before conversion, so leading
                                                // and trailing spaces never reach the object.
                                                pi.SetValue(iav, StringToTypedValue(pi.PropertyType, value.Trim()), null);
                                            }
                                        }
                                    }
                                }
                                // An address-book row without a DisplayName is dropped without
                                // setting errors.
                                if (!string.IsNullOrEmpty(iav.DisplayName))
                                {
                                    iab.Add(iav);
                                }
                                break;

                            case IAB_ACCT:
                            case "\"" + IAB_ACCT + "\"":
                                IndvAddressValue.AccountContent c = new IndvAddressValue.AccountContent();
                                // Accounts, users and contacts use the same name-based fill and
                                // kana check as address-book rows.
                                foreach (PropertyInfo pi in c.GetType().GetProperties())
                                {
                                    if ((headers.Contains(pi.Name) || headers.Contains("\"" + pi.Name + "\"")) && pi != null && pi.CanWrite)
                                    {
                                        int index = headers.IndexOf(pi.Name);
                                        if (index < 0)
                                        {
                                            index = headers.IndexOf("\"" + pi.Name + "\"");
                                        }
                                        if (values.Count > index)
                                        {
                                            string value = values[index];
                                            if (pi.Name.Equals("DisplayNameKana"))
                                            {
                                                object strvalue = null;
                                                if (CheckDisplayNameKanaValue(value.Trim()))
                                                {
                                                    strvalue = value.Trim();
                                                }
                                                else
                                                {
                                                    errors = true;
                                                }
                                                pi.SetValue(c, strvalue, null);
                                            }
                                            else
                                            {
                                                pi.SetValue(c, StringToTypedValue(pi.PropertyType, value.Trim()), null);
                                            }
                                        }
                                    }
                                }
                                // In every locale an account row is kept only when AccountName is
                                // non-empty, and a dropped row does not set errors.
                                if (string.IsNullOrEmpty(c.AccountName))
                                {
                                    // Check ignored, because "Account.AccountName" is not required.
                                }
                                else
                                {
                                    if (LocaleChecker.IsJapanChineseKorean)
                                    {
                                        if (!string.IsNullOrEmpty(c.AccountName))
                                            accts.Add(c);

                                    }
                                    else
                                    {
                                        accts.Add(c);

                                    }
                                }
                                break;

                            case IAB_USER:
                            case "\"" + IAB_USER + "\"":
                                UsersValue u = new UsersValue();
                                foreach (PropertyInfo pi in u.GetType().GetProperties())
                                {
                                    if ((headers.Contains(pi.Name) || headers.Contains("\"" + pi.Name + "\"")) && pi != null && pi.CanWrite)
                                    {
                                        int index = headers.IndexOf(pi.Name);
                                        if (index < 0)
                                        {
                                            index = headers.IndexOf("\"" + pi.Name + "\"");
                                        }
                                        if (values.Count > index)
                                        {
                                            string value = values[index];
                                            if (pi.Name.Equals("DisplayNameKana"))
                                            {
                                                object strvalue = null;
                                                if (CheckDisplayNameKanaValue(value.Trim()))
                                                {
                                                    strvalue = value.Trim();
                                                }
                                                else
                                                {
                                                    errors = true;
                                                }
                                                pi.SetValue(u, strvalue, null);
                                            }
                                            else
                                            {
                                                pi.SetValue(u, StringToTypedValue(pi.PropertyType, value.Trim()), null);
                                            }
                                        }
                                    }
                                }
                                // In every locale a user row is kept only when UserLogin is
                                // non-empty; a dropped row does not set errors.
                                if (string.IsNullOrEmpty(u.UserLogin))
                                {
                                    // Check ignored, because "User.UserLogin" is not required.
                                }
                                else
                                {
                                    //"User.UserLogin" found.
                                    if (LocaleChecker.IsJapanChineseKorean)
                                    {
                                        if (!string.IsNullOrEmpty(u.UserLogin))
                                            users.Add(u);
                                    }
                                    else
                                    {
                                        users.Add(u);
                                    }
                                }

                                break;

                            case CONTACT_ELEMENT_NAME:
                            case "\"" + CONTACT_ELEMENT_NAME + "\"":
                                IndvPersonalAddressValue ipav = new IndvPersonalAddressValue();
                                foreach (PropertyInfo pi in ipav.GetType().GetProperties())
                                {

                                    if ((headers.Contains(pi.Name) || headers.Contains("\"" + pi.Name + "\"")) && pi != null && pi.CanWrite)
                                    {
                                        int index = headers.IndexOf(pi.Name);
                                        if (index < 0)
                                        {
                                            index = headers.IndexOf("\"" + pi.Name + "\"");
                                        }
                                        if (values.Count > index)
                                        {
                                            string value = values[index];
                                            if (pi.Name.Equals("DisplayNameKana"))
                                            {
                                                object strvalue = null;
                                                if (CheckDisplayNameKanaValue(value.Trim()))
                                                {
                                                    strvalue = value.Trim();
                                                }
                                                else
                                                {
                                                    errors = true;
                                                }
                                                pi.SetValue(ipav, strvalue, null);
                                            }
                                            else
                                            {
                                                pi.SetValue(ipav, StringToTypedValue(pi.PropertyType, value.Trim()), null);
                                            }
                                        }
                                    }
                                }
                                // A contact needs a DisplayName, and when
                                // LocaleChecker.IsJapanChineseKorean is true it also needs a
                                // DisplayNameKana, so a contact whose kana failed the check above
                                // is both dropped here and counted as an error.
                                if (string.IsNullOrEmpty(ipav.DisplayName) == false)
                                {
                                    if (LocaleChecker.IsJapanChineseKorean)
                                    {
                                        if (!string.IsNullOrEmpty(ipav.DisplayNameKana))
                                            contacts.Add(ipav);
                                    }
                                    else
                                    {
                                        contacts.Add(ipav);
                                    }
                                }
                                break;

                            case GROUP_ELEMENT_NAME:
                            case "\"" + GROUP_ELEMENT_NAME + "\"":
                                IndvGroupAddressValue igav = new IndvGroupAddressValue();
                                foreach (PropertyInfo pi in igav.GetType().GetProperties())
                                {
                                    if ((headers.Contains(pi.Name) || headers.Contains("\"" + pi.Name + "\"")) && pi != null && pi.CanWrite)
                                    {
                                        int index = headers.IndexOf(pi.Name);
                                        if (index < 0)
                                        {
                                            index = headers.IndexOf("\"" + pi.Name + "\"");
                                        }
                                        if (values.Count > index)
                                        {
                                            // Group and one-touch-key cells have every double
                                            // quote removed before trimming, and they skip the
                                            // kana check.
                                            string value = values[index].Replace("\"", string.Empty);
                                            pi.SetValue(igav, StringToTypedValue(pi.PropertyType, value.Trim()), null);
                                        }
                                    }
                                }
                                // Groups follow the same keep rule as contacts: a DisplayName
                                // always, plus a DisplayNameKana under the
                                // LocaleChecker.IsJapanChineseKorean locales.
                                if (string.IsNullOrEmpty(igav.DisplayName) == false)
                                {
                                    if (LocaleChecker.IsJapanChineseKorean)
                                    {
                                        if (!string.IsNullOrEmpty(igav.DisplayNameKana))
                                            groups.Add(igav);
                                    }
                                    else
                                    {
                                        groups.Add(igav);
                                    }
                                }
                                break;

                            case ONETOUCHKEY_ELEMENT_NAME:
                            case "\"" + ONETOUCHKEY_ELEMENT_NAME + "\"":
                                IndvOneTouchKeyValue ioukv = new IndvOneTouchKeyValue();
                                foreach (PropertyInfo pi in ioukv.GetType().GetProperties())
                                {
                                    if ((headers.Contains(pi.Name) || headers.Contains("\"" + pi.Name + "\"")) && pi != null && pi.CanWrite)
                                    {
                                        int index = headers.IndexOf(pi.Name);
                                        if (index < 0)
                                        {
                                            index = headers.IndexOf("\"" + pi.Name + "\"");
                                        }
                                        if (values.Count > index)
                                        {
                                            string value = values[index].Replace("\"", string.Empty);
                                            pi.SetValue(ioukv, StringToTypedValue(pi.PropertyType, value.Trim()), null);
                                        }
                                    }
                                }
                                // One-touch keys have no required field and are always kept.
                                oneTouchKeys.Add(ioukv);
                                break;

                            // An unknown record kind fails the read, but the loop continues with
                            // the next row.
                            default:
                                errors = true;
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a missing file, Enum.Parse rejecting a name or an
                // OverflowException from int.Parse, stops parsing the remaining rows and marks the
                // read as failed.
                log.Debug(string.Format("CSVFileReaderWriter->ReadAll() Reading finished with errors {0}", e.Message));
                errors = true;
            }
            if (errors)
            {
                log.Debug("CSVFileReaderWriter->ReadAll() Reading finished with errors");
                throw new FileInvalidException();
            }
        }

        /// <summary>
        /// Writes the header row and then, for each address-book entry, that entry's row followed
        /// by its related rows, matched by IndvID. Related rows whose IndvID matches no
        /// address-book entry are not written, and only the header is written when the address-book
        /// list is empty. The lists must be set, by the eight-argument constructor or by ReadAll;
        /// exceptions are reported through sender and not rethrown, so the caller learns of a
        /// failure only from that message.
        /// </summary>
        public void SaveAll()
        {
            try
            {
                List<string> headers = new List<string>();
                List<List<string>> lines = new List<List<string>>();

                // Columns are added kind by kind, and only for kinds that have entries, so a file
                // with no contacts carries no contact-only columns.
                if (iab.Count > 0)
                {
                    headers = GetHeaders(new IndvAddressValue(), new List<string>());
                }
                if (accts.Count > 0)
                {
                    headers = GetHeaders(new IndvAddressValue.AccountContent(), headers);
                }
                if (users.Count > 0)
                {
                    headers = GetHeaders(new UsersValue(), headers);
                }
                if (contacts.Count > 0)
                {
                    headers = GetHeaders(new IndvPersonalAddressValue(), headers);
                }
                if (groups.Count > 0)
                {
                    headers = GetHeaders(new IndvGroupAddressValue(), headers);
                }
                if (oneTouchKeys.Count > 0)
                {
                    headers = GetHeaders(new IndvOneTouchKeyValue(), headers);
                }
                // The header list itself is stored as the first line, so the Type column inserted
                // into it next also appears at the start of the written header row.
                if (headers.Count > 0)
                {
                    lines.Add(headers);
                }

                //Add element type column
                headers.Insert(0, TYPE_ATTRIBUTE_NAME);

                // Every data row is written beneath an address-book entry, so this block produces
                // all rows after the header.
                if (iab.Count > 0)
                {
                    foreach (IndvAddressValue iav in iab)
                    {
                        //Each item added here.
                        //Progress increment.
                        sender.IncrementProgress();

                        PropertyInfo[] props = iav.GetType().GetProperties();
                        // Each row has headers.Count slots, all null at first; columns the record
                        // kind lacks stay null and are written as an empty quoted cell.
                        List<string> values = new List<string>(headers.Count);
                        values.AddRange(new string[headers.Count]);
                        foreach (PropertyInfo pi in props)
                        {
                            // Cells are placed by header position, so every record kind lines up
                            // with the shared header row.
                            if (headers.Contains(pi.Name))
                            {
                                // Only non-empty values of the listed password fields are replaced
                                // by an empty cell; empty ones take the normal path, which also
                                // yields an empty cell.
                                if (encryptedFieldsList.Contains(pi.Name) && !"".Equals(TypedValueToString(pi.GetValue(iav, null))))
                                {
                                    try
                                    {
                                        values[headers.IndexOf(pi.Name)] = string.Empty;
                                    }
                                    catch (ProtectionException pe)
                                    {
                                        CoperUtilites.WriteErrorLog(string.Format("{0} cannot be protected. Reason: {1}",
                                            pi.Name, pe.Message));
                                        values[headers.IndexOf(pi.Name)] = string.Empty;
                                    }
                                }
                                else
                                {
                                    values[headers.IndexOf(pi.Name)] = TypedValueToString(pi.GetValue(iav, null));
                                }
                            }
                        }
                        // Column 0 is overwritten with the kind tag after the properties are
                        // filled.
                        values[0] = IAB_PARENT_NAME;
                        lines.Add(values);

                        // Related rows follow their parent in a fixed order: accounts, users,
                        // contacts, groups, one-touch keys. Each list is filtered by IndvID once
                        // per parent, so the work grows with the number of parents times the
                        // number of related rows.
                        if (accts.Count > 0)
                        {
                            foreach (IndvAddressValue.AccountContent ac in accts.Where(c => c.IndvID == iav.IndvID).ToList())
                            {
                                sender.IncrementProgress();

                                PropertyInfo[] cprops = ac.GetType().GetProperties();
                                List<string> cvalues = new List<string>(headers.Count);
                                cvalues.AddRange(new string[headers.Count]);
                                foreach (PropertyInfo cpi in cprops)
                                {
                                    if (headers.Contains(cpi.Name))
                                    {
                                        // Password fields in related rows get the same empty-cell
                                        // treatment as in the parent row.
                                        if (encryptedFieldsList.Contains(cpi.Name) && !"".Equals(TypedValueToString(cpi.GetValue(ac, null))))
                                        {
                                            try
                                            {
                                                cvalues[headers.IndexOf(cpi.Name)] = string.Empty;
                                            }
                                            catch (ProtectionException pe)
                                            {
                                                CoperUtilites.WriteErrorLog(string.Format("{0} cannot be protected. Reason: {1}",
                                                         cpi.Name, pe.Message));
                                                cvalues[headers.IndexOf(cpi.Name)] = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            cvalues[headers.IndexOf(cpi.Name)] = TypedValueToString(cpi.GetValue(ac, null));
                                        }
                                    }
                                }
                                cvalues[0] = IAB_ACCT;
                                lines.Add(cvalues);
                            }
                        }
                        if (users.Count > 0)
                        {
                            foreach (UsersValue ac in users.Where(c => c.IndvID == iav.IndvID).ToList())
                            {
                                sender.IncrementProgress();

                                PropertyInfo[] cprops = ac.GetType().GetProperties();
                                List<string> cvalues = new List<string>(headers.Count);
                                cvalues.AddRange(new string[headers.Count]);
                                foreach (PropertyInfo cpi in cprops)
                                {
                                    if (headers.Contains(cpi.Name))
                                    {
                                        if (encryptedFieldsList.Contains(cpi.Name) && !"".Equals(TypedValueToString(cpi.GetValue(ac, null))))
                                        {
                                            try
                                            {
                                                cvalues[headers.IndexOf(cpi.Name)] = string.Empty;
                                            }
                                            catch (ProtectionException pe)
                                            {
                                                CoperUtilites.WriteErrorLog(string.Format("{0} cannot be protected. Reason: {1}",
                                                        cpi.Name, pe.Message));
                                                cvalues[headers.IndexOf(cpi.Name)] = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            cvalues[headers.IndexOf(cpi.Name)] = TypedValueToString(cpi.GetValue(ac, null));
                                        }
                                    }
                                }
                                cvalues[0] = IAB_USER;
                                lines.Add(cvalues);
                            }
                        }
                        if (contacts.Count > 0)
                        {
                            foreach (IndvPersonalAddressValue ipav in contacts.Where(c => c.IndvID == iav.IndvID).ToList())
                            {
                                sender.IncrementProgress();

                                PropertyInfo[] cprops = ipav.GetType().GetProperties();
                                List<string> cvalues = new List<string>(headers.Count);
                                cvalues.AddRange(new string[headers.Count]);

                                foreach (PropertyInfo cpi in cprops)
                                {
                                    if (headers.Contains(cpi.Name))
                                    {
                                        if (encryptedFieldsList.Contains(cpi.Name) && !"".Equals(TypedValueToString(cpi.GetValue(ipav, null))))
                                        {
                                            try
                                            {
                                                cvalues[headers.IndexOf(cpi.Name)] = string.Empty;
                                            }
                                            catch (ProtectionException pe)
                                            {
                                                CoperUtilites.WriteErrorLog(string.Format("{0} cannot be protected. Reason: {1}",
                                                        cpi.Name, pe.Message));
                                                cvalues[headers.IndexOf(cpi.Name)] = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            cvalues[headers.IndexOf(cpi.Name)] = TypedValueToString(cpi.GetValue(ipav, null));
                                        }
                                    }

                                }
                                cvalues[0] = CONTACT_ELEMENT_NAME;
                                lines.Add(cvalues);
                            }
                        }
                        if (groups.Count > 0)
                        {
                            // Groups and one-touch keys write each header-matched property as
                            // converted text, with no password-field replacement.
                            foreach (IndvGroupAddressValue igav in groups.Where(c => c.IndvID == iav.IndvID).ToList())
                            {
                                PropertyInfo[] cprops = igav.GetType().GetProperties();
                                List<string> cvalues = new List<string>(headers.Count);
                                cvalues.AddRange(new string[headers.Count]);
                                foreach (PropertyInfo cpi in cprops)
                                {
                                    if (headers.Contains(cpi.Name))
                                    {
                                        cvalues[headers.IndexOf(cpi.Name)] = TypedValueToString(cpi.GetValue(igav, null));
                                    }
                                }
                                cvalues[0] = GROUP_ELEMENT_NAME;
                                lines.Add(cvalues);
                            }
                        }
                        if (oneTouchKeys.Count > 0)
                        {
                            foreach (IndvOneTouchKeyValue ioukv in oneTouchKeys.Where(c => c.IndvID == iav.IndvID).ToList())
                            {
                                sender.IncrementProgress();

                                PropertyInfo[] cprops = ioukv.GetType().GetProperties();
                                List<string> cvalues = new List<string>(headers.Count);
                                cvalues.AddRange(new string[headers.Count]);
                                foreach (PropertyInfo cpi in cprops)
                                {
                                    if (headers.Contains(cpi.Name))
                                    {
                                        cvalues[headers.IndexOf(cpi.Name)] = TypedValueToString(cpi.GetValue(ioukv, null));
                                    }
                                }
                                cvalues[0] = ONETOUCHKEY_ELEMENT_NAME;
                                lines.Add(cvalues);
                            }
                        }
                    }
                }

                // The file is overwritten, since append is false, and written as UTF-8; ReadAll
                // reads it back with the same encoding through File.ReadAllLines.
                using (StreamWriter sw = new StreamWriter(filename, false, Encoding.UTF8))
                {
                    foreach (List<string> line in lines)
                    {
                        StringBuilder mline = new StringBuilder();
                        int counter = 0;

                        // Every cell is wrapped in double quotes and joined with commas, so each
                        // written line starts and ends with a quote and is later split on
                        // SplitCSV's quoted path. For example, cells Contact, 7 and Ann become
                        // "Contact","7","Ann".
                        foreach (string v in line)
                        {
                            if (counter != line.Count - 1)
                            {
                                mline.Append(Quat + v + Quat + separator);
                            }
                            else
                            {
                                mline.Append(Quat + v + Quat);
                            }
                            counter++;
                        }

                        sw.Write(mline.ToString());
                        sw.WriteLine();
                    }
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                // A failure at any step, including a null list, is sent to the sender with the
                // error icon instead of propagating.
                sender.SendMessage(e.Message, ProgressSenderIconList.error);
            }
        }
        /// <summary>
        /// A line that starts and ends with a double quote is split on the quote-comma-quote
        /// sequence, and the outer quotes are then removed from the first and last pieces; for
        /// example "Contact","7","Ann" gives Contact, 7 and Ann. Any other line goes to
        /// SplitUnquatedCSV.
        /// </summary>
        public IEnumerable<string> SplitCSV(string str)
        {
            if (str.StartsWith("\"") && str.EndsWith("\""))
            {
                string[] retVal = Regex.Split(str, QuatPattern);
                // Replace removes every quote in these two pieces, not only the outer one.
                retVal[0] = retVal[0].Replace("\"", string.Empty);
                retVal[retVal.Length - 1] = retVal[retVal.Length - 1].Replace("\"", string.Empty);
                return retVal;
            }
            return SplitUnquatedCSV(str);
        }

        /// <summary>
        /// Splits on commas and rejoins the pieces that belong to one quoted field. For example,
        /// Contact,"a,b",5 splits into Contact, "a, b" and 5; the second piece opens a quote and
        /// the third closes it, so the result is Contact, the single field a,b, and 5.
        /// </summary>
        public IEnumerable<string> SplitUnquatedCSV(string value)
        {
            List<string> split = new List<string>();
            // State carried from piece to piece: whether a quoted field is open, and the text
            // gathered for it so far; if a quote is never closed before the end of the line, its
            // gathered text is left out of the result.
            bool inMiddleOfaQuote = false;
            string recombined = "";
            foreach (string s in value.Split(',')) // split on commas
            {
                if (inMiddleOfaQuote)
                {
                    // in middle of a quote, concatentate to previous entries (quoted contents,
                    // unquoted)
                    if (s.EndsWith("\""))
                    {
                        // end of quote, recombine
                        recombined = recombined + "," + s.Substring(0, s.Length - 1);
                        // The closing quote has been cut off and the comma removed by the split
                        // put back between the parts, so the whole field is added as one value.
                        split.Add(recombined);
                        recombined = "";
                        inMiddleOfaQuote = false;
                    }
                    else
                    {
                        // still in the middle, carry forward
                        recombined = recombined + "," + s;
                    }
                    continue;
                }
                else // not currently in the middle of a quote.
                {
                    if (s.StartsWith("\"") && s.EndsWith("\""))
                    {
                        // A piece ending in exactly two quotes, other than the bare pair, is taken
                        // as an opened field that continues in the next piece, and it is kept with
                        // its quotes; any other fully quoted piece is a whole field.
                        if (s.EndsWith("\"\"") && !s.EndsWith("\"\"\"") && s != "\"\"") // i.e. not <""> or <""""> or <""something"">
                        {
                            // started but not ended quote.
                            inMiddleOfaQuote = true;
                            recombined = s;
                        }
                        else
                        {
                            // quoted, whole thing, strip off quotes and add in, regardless
                            // (includes case of empty string, encoded as "")
                            split.Add(s.Substring(1, s.Length - 2));
                        }
                    }
                    else if (s.StartsWith("\"") && ! s.EndsWith("\""))
                    {
                        // quote started but not ended in this part, carry forward without the opening quote
                        inMiddleOfaQuote = true;
                       // recombined is empty at this point, so this starts the field with its
                       // opening quote dropped.
                       recombined += s.Substring(1); 
                    }
                    else
                    {
                        // normal unquoted fields
                        split.Add(s);
                    }
                }
            }
            return split;
        }
        #endregion
        #region Services

        /// <summary>
        /// Requires the Type, IndvID, DisplayName and Sharing headers, each bare or quoted; all
        /// other columns are optional.
        /// </summary>
        private static bool checkColumns(ICollection<string> columns)
        {
            List<string> finalColumns = new List<string>();
            finalColumns.AddRange(new string[]{TYPE_ATTRIBUTE_NAME, "IndvID", "DisplayName", "Sharing"});
            foreach (string columnName in finalColumns)
            {
                if (!columns.Contains(columnName) && !columns.Contains("\"" + columnName + "\""))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts cell text to int, to an enum value, to an int[] or leaves it as a string,
        /// depending on the target property type. Examples: "42" gives 42, "1,2,3" gives {1,2,3},
        /// and an empty string for an int[] gives an empty array. A FormatException, such as from
        /// an empty or non-numeric int cell, sets errors and returns null; other exceptions, such
        /// as Enum.Parse rejecting a name or an OverflowException, are caught by ReadAll.
        /// </summary>
        private object StringToTypedValue(Type type, string strValue)
        {
            object retVal = null;
            try
            {
                if (type == typeof(int))
                {
                    retVal = int.Parse(strValue);
                }
                else if (type.IsEnum == true)
                {
                    retVal = Enum.Parse(type, strValue);
                }
                else if (type == typeof(int[]))
                {
                    string[] values = string.IsNullOrEmpty(strValue) ? new string[0] : strValue.Split(INT_ARRAY_CONCAT);

                    int[] dest = new int[values.Length];
                    for (int i = 0; i < values.Length; i++)
                    {
                        dest[i] = int.Parse(values[i]);
                    }
                    retVal = dest;
                }
                else
                {
                    retVal = strValue;
                }
            }
            catch (FormatException)
            {
                errors = true;
            }
            return retVal;
        }

        /// <summary>
        /// Inverse of StringToTypedValue: null becomes an empty cell, an int[] is joined with
        /// commas ({4,5} becomes 4,5, and an empty array an empty cell), and any other value uses
        /// ToString, which gives an enum's name for Enum.Parse to read back.
        /// </summary>
        private string TypedValueToString(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (value.GetType() == typeof(int[]))
            {
                int[] intArray = (int[])value;
                string ret = string.Empty;
                for (int i = 0; i < intArray.Length; i++)
                {
                    if (i > 0)
                    {
                        ret += INT_ARRAY_CONCAT;
                    }
                    ret += intArray[i].ToString();
                }
                return ret;
            }
            return value.ToString();
        }
        #endregion
        #region Logging
        /// <summary>
        /// Shared log4net logger for the read progress and failure messages.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
        #endregion
        #region ProtectionServices
        private static IPasswordProtector protector =
            ProtectionService.Instance.PasswordProtector;
        #endregion
    }
}
