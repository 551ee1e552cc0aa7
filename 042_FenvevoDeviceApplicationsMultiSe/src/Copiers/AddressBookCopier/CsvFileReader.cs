/*
 * Loads address book entries from a comma-separated text file into PersonalAddressValue objects as
 * soon as the reader is constructed. ReadFile reads all lines and uses the header row to decide
 * whether columns are mapped by header name or by fixed position. It then walks each data line
 * with GetNextColumn, which takes one field at a time off the front of the line, and passes each
 * field to one of the two SetPropertyValue overloads. Any problem found along the way sets the
 * shared readError flag, and ReadFile turns that flag into a FileInvalidException once the whole
 * file has been processed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Fenvevo.Device.Applications.MultiSet.Gui;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier
{
    class CsvFileReader
    {

        /// <summary>
        /// Zero-based positions, used only when the header lacks the required names. RECIPIENT
        /// shares the value 1 with SUBNAME because the positional SetPropertyValue shifts later
        /// indices down by one when a subname column is present.
        /// </summary>
        const int NAME = 0;
        const int SUBNAME = 1;
        const int RECIPIENT = 1;
        const int COMPANY = 2;
        const int DEPARTMENT = 3;

        const int E_MAIL = 4;

        const int FTP_HOST_NAME = 5;
        const int FTP_PATH = 6;
        const int FTP_LOGIN_USER_NAME = 7;
        const int FTP_PASSWORD = 8;

        const int SMB_HOST_NAME = 9;
        const int SMB_PATH = 10;
        const int SMB_LOGIN_USER_NAME = 11;
        const int SMB_PASSWORD = 12;

        const int FAX_NUMBER = 13;
        const int FAX_SUB_ADDRESS = 14;
        const int FAX_PASSWORD = 15;

        const int INTERNET_FAX_ADDRESS = 16;

        /// <summary>
        /// A field starting with Quat may contain commas and doubled quotes, and once any quotes
        /// are stripped every field must begin with Apos.
        /// </summary>
        const char Quat = '"';
        const char Comm = ',';
        const char Apos = '\'';

        private readonly string fileName;
        private readonly List<PersonalAddressValue> persons = new List<PersonalAddressValue>();

        //CSVファイルの読み取りエラーフラグ
        private bool readError = false;

        /// <summary>
        /// Set only on the positional path, when the locale check is true; it makes column 1 the
        /// reading of the name and moves every later column down one index.
        /// </summary>
        private bool isSubname = false;



        /// <summary>
        /// Constructor for this mthod
        /// </summary>
        /// <param name="fileName">The path to the point with file.</param>
        public CsvFileReader(string fileName)
        {
            this.fileName = fileName;
            // Parsing happens inside the constructor, so a malformed or unreadable file makes
            // construction throw FileInvalidException.
            ReadFile();
        }

        public List<PersonalAddressValue> Persons
        {
            // A new list is returned on each call, so callers can change it without touching the
            // reader's own entries.
            get { return new List<PersonalAddressValue>(persons); }
        }

        public bool WasReadError
        {
            get { return readError; }
        }

        private void ReadFile()
        {
            bool oldFormat = false;
            string[] lines = null;

            //ファイル読み込み
            try
            {
                // Reads with the system default encoding rather than assuming UTF-8.
                lines = File.ReadAllLines(fileName, Encoding.Default);
            }
            catch (Exception)
            {
                // If the file cannot be read directly, it is copied to a new temporary file and
                // read from there. Only a failure of this fallback as well marks the read as
                // failed.
                try
                {
                    //かんたんモードで対応のため、一時ファイルからコピー
                    string tempPath = Path.GetTempFileName();
                    File.Copy(fileName, tempPath, true);

                    lines = File.ReadAllLines(tempPath, Encoding.Default);
                }
                catch (Exception)
                {
                    readError = true;
                }
            }

            //例外処理
            if (readError) throw new FileInvalidException();

            //CSVを読み込み
            try
            {

                // An empty file yields no entries and no error.
                if (lines.Length > 0)
                {
                    //ヘッダー行
                    string[] colupmns = lines[0].Split(',');

                    //ヘッダーのチェック
                    int minLenth;
                    // The named mapping is used only when all five required header names appear
                    // exactly. Otherwise columns are taken by position, and the header only has to
                    // be long enough: 16 columns, or 17 when the subname column is expected.
                    if (!checkColumns(new List<string>(colupmns)))
                    {
                        oldFormat = true;

                        minLenth = INTERNET_FAX_ADDRESS;

                        switch (LocaleChecker.IsJapanChineseKorean)
                        {
                            case true:
                                isSubname = true;
                                minLenth++;
                                break;
                            default:
                                break;
                        }

                        if (colupmns.Length < minLenth) throw new Exception("Required columns missing.");
                    }


                    //ヘッダー行以外を読み込み
                    for (int i = 1; i < lines.Length; i++)
                    {
                        PersonalAddressValue newPerson = new PersonalAddressValue();
                        string line = lines[i];

                        //空行の場合はコントロールを移行
                        if (line != null && line.Trim().Length == 0)
                        {
                            // Whitespace-only lines are skipped and produce no entry.
                            continue;
                        }

                        //１行分のデータを順に代入する
                        for (int j = 0; line != null; j++)
                        {
                            //エラーの場合は処理終了
                            if (j >= colupmns.Length)
                            {
                                // A line with more fields than the header has names is a format
                                // error. The entry read so far is still added, but the flag makes
                                // ReadFile throw after the loop.
                                readError = true;
                                break;
                            }

                            //列データを取得
                            string column = GetNextColumn(ref line);

                            //設定
                            if (oldFormat) SetPropertyValue(newPerson, j, column);
                            else SetPropertyValue(newPerson, colupmns[j], column);
                        }

                        //一時保持
                        persons.Add(newPerson);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception raised while parsing, such as the short-header one, is folded into
                // the same error flag.
                readError = true;
            }

            //例外処理
            if (readError) throw new FileInvalidException();
        }

        /// <summary>
        /// ヘッダーのチェック
        /// </summary>
        /// <param name="colupmns">ヘッダー列</param>
        /// <returns></returns>
        private static bool checkColumns(ICollection<string> colupmns)
        {
            //必須の列が存在するかチェック
            string[] mustColupmns = new string[]
                { 
                    "Name" ,
                    "E-Mail",
                    "FTPHost Name",
                    "SMBHost Name" ,
                    "FAX No."
                };

            // The comparison is exact and case-sensitive, so a header that uses "E-mail Address"
            // instead of "E-Mail" takes the positional path, even though the named mapping accepts
            // both spellings.
            foreach (string col in mustColupmns)
            {
                if (!colupmns.Contains(col)) return false;
            }

            return true;
        }

        /// <summary>
        /// Set property values according the column index
        /// </summary>
        /// <param name="contact">PersonalAddressValue</param>
        /// <param name="columnIndex">0-based</param>
        /// <param name="value">Column Value</param>
        private void SetPropertyValue(PersonalAddressValue contact, int columnIndex, string value)
        {
            // Column 0 is always the display name, and column 1 is the reading only when isSubname
            // is set.
            switch (columnIndex)
            {
                case NAME:          contact.DisplayName = value; return;

                case SUBNAME:
                    if (isSubname)
                    {
                        contact.DisplayNameKana = value;
                        return;
                    }
                    break;
            }

            // With a subname column the file's column 5 becomes index 4 and fills MailAddress;
            // without one, column 5 fills FtpHostName. Indices past INTERNET_FAX_ADDRESS are
            // ignored.
            if (isSubname) columnIndex--;

            switch (columnIndex)
            {
                case RECIPIENT:     contact.SendAddrName = value; break;
                case COMPANY:       contact.SendCorpName = value; break;
                case DEPARTMENT:    contact.SendPostName = value; break;
                case E_MAIL:        contact.MailAddress = value; break;

                case FTP_HOST_NAME: contact.FtpHostName = value; break;
                case FTP_PATH:      contact.FtpPath = value; break;
                case FTP_LOGIN_USER_NAME:   contact.FtpLoginName = value; break;
                case FTP_PASSWORD:  contact.FtpLoginPasswd = value; break;
                case SMB_HOST_NAME: contact.SmbHostName = value; break;
                case SMB_PATH:      contact.SmbPath = value; break;
                case SMB_LOGIN_USER_NAME:   contact.SmbLoginName = value; break;
                case SMB_PASSWORD:  contact.SmbLoginPasswd = value; break;
                case FAX_NUMBER:    contact.FaxNumber = value; break;
                case FAX_SUB_ADDRESS:   contact.FaxSubaddress = value; break;
                case FAX_PASSWORD:  contact.FaxPassword = value; break;
                case INTERNET_FAX_ADDRESS:  contact.InetFAXAddr = value; break;
            }
        }

        /// <summary>
        /// Set property values according the column index
        /// </summary>
        /// <param name="contact">PersonalAddressValue</param>
        /// <param name="col">Column name</param>
        /// <param name="value">Column Value</param>
        private static void SetPropertyValue(PersonalAddressValue contact, string col, string value)
        {
            // Unknown header names fall through and are dropped. If both e-mail headers are
            // present, whichever comes later in the line wins.
            switch (col)
            {
                case "Name": contact.DisplayName = value; break;
                case "Recipient": contact.SendAddrName = value; break;
                case "Company": contact.SendCorpName = value; break;
                case "Department": contact.SendPostName = value; break;

                //MFPデバイスのCSVにはEmailのAが小文字の場合もあるので両方に対応させる
                case "E-Mail": contact.MailAddress = value; break;
                case "E-mail Address": contact.MailAddress = value; break;

                case "FTPHost Name": contact.FtpHostName = value; break;
                case "FTPPath": contact.FtpPath = value; break;
                case "FTPLogin user name": contact.FtpLoginName = value; break;
                case "FTPPassword": contact.FtpLoginPasswd = value; break;
                case "SMBHost Name": contact.SmbHostName = value; break;
                case "SMBPath": contact.SmbPath = value; break;
                case "SMBLogin user name": contact.SmbLoginName = value; break;
                case "SMBPassword": contact.SmbLoginPasswd = value; break;
                case "FAX No.": contact.FaxNumber = value; break;
                case "Sub Address": contact.FaxSubaddress = value; break;
                case "Password": contact.FaxPassword = value; break;
                case "Internet FAX Address": contact.InetFAXAddr = value; break;
                default:break;
            }
        }

        /// <summary>
        /// 列を取得する
        /// </summary>
        /// <param name="line">行文字列（返り値で行から列を除いた行になる）</param>
        /// <returns>列文字列</returns>
        private string GetNextColumn(ref string line)
        {
            // Takes one field off the front of line and leaves line holding the text after that
            // field's comma, or null when nothing follows, so a trailing comma gives no empty last
            // field. A null or empty line returns null.
            string column = null;

            if (string.IsNullOrEmpty(line)) line = null;

            if (line != null)
            {
                // For a quoted field the scan starts after the opening quote. A doubled quote is
                // stepped over as an escaped quote, and a single quote ends the quoted part; after
                // that, the next comma ends the field.
                bool string2007 = line[0] == Quat;
                int i = string2007 ? 1 : 0;
                bool es = false;

                // Tracing the line "'a""b",x: the pair of quotes at indices 3 and 4 is skipped,
                // the quote at 6 is followed by a comma and sets es, and the scan stops at 7. The
                // column is "'a""b" with its outer quotes, and line becomes x.
                for (; i < line.Length; i++)
                {
                    if (es || !string2007)
                    {
                        if (line[i] == Comm)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (line[i] == Quat)
                        {
                            i++;
                            if (i < line.Length)
                            {
                                if (line[i] != Quat)
                                {
                                    es = true;
                                    i--;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }

                // The separating comma is excluded from the column, and stepping past it leaves
                // either the rest of the line or null.
                column = line.Substring(0, i);
                i++;

                if (i < line.Length) line = line.Substring(i);
                else line = null;

                //"" -> "
                if (string2007 && column.Length >= 2)
                {
                    // A quoted field must also end with a quote, otherwise it is flagged; when it
                    // does, the outer quotes are removed.
                    if (column[0] != Quat || column[column.Length - 1] != Quat) readError = true;
                    else column = column.Substring(1, column.Length - 2);

                    // Doubled quotes collapse to one, so the example becomes 'a"b. Every field
                    // must then start with an apostrophe, which is removed to give a"b. An empty
                    // field, or one without the apostrophe, sets readError and makes the whole
                    // file fail.
                    column = column.Replace(Quat.ToString() + Quat, Quat.ToString());
                }

                //remove '
                if (column.Length >= 1 && column[0] == Apos) column = column.Substring(1);
                else readError = true;
            }

            return column;
            
        }
    }

}
