/*
 * Parses a comma-separated address file into PersonalAddressValue objects while the instance is
 * being constructed, and throws FileInvalidException from the constructor when the file cannot be
 * read or breaks the format. ReadFile uses the first line to decide whether columns are matched by
 * header text or by position. It then passes each row through GetNextColumn, which takes one field
 * at a time off the remaining text. Each field goes to one of the two SetPropertyValue overloads;
 * isSubname shifts the positional mapping by one column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	internal class CsvFileReader
	{
		/// <summary>
		/// Zero-based column positions, used only when the header lacks the names checkColumns
		/// looks for.
		/// </summary>
		const int NAME = 0;
		const int SUBNAME = 1;
		/// <summary>
		/// RECIPIENT shares index 1 with SUBNAME. In the old layout without a subname column, index
		/// 1 is therefore passed on to the second switch in SetPropertyValue and stored as
		/// SendAddrName.
		/// </summary>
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
		/// Delimiter and quote characters for GetNextColumn; every field must start with the
		/// apostrophe.
		/// </summary>
		const char Quat = '"';
		const char Comm = ',';
		const char Apos = '\'';

		string fileName;
		private List<PersonalAddressValue> persons = new List<PersonalAddressValue>();
		/// <summary>
		/// Set by ReadFile and GetNextColumn; ReadFile checks it after reading and again after
		/// parsing, and throws FileInvalidException.
		/// </summary>
		private bool readError = false;
		/// <summary>
		/// True only for positional files when LocaleChecker.IsJapanChineseKorean holds; column 1
		/// then holds DisplayNameKana and each later field sits one position further right.
		/// </summary>
		bool isSubname = false;

		public CsvFileReader(string fileName)
		{
			this.fileName = fileName;
			// Parsing happens in the constructor, so a bad file surfaces as an exception from new
			// CsvFileReader(...).
			ReadFile();
		}

		public List<PersonalAddressValue> Persons
		{
			get
			{
				// Returns a copy of the list, so adding or removing entries does not change the
				// parsed list; the entries themselves are shared.
				return new List<PersonalAddressValue>(persons);
			}
		}

		public bool WasReadError
		{
			get
			{
				return readError;
			}
		}

		void ReadFile()
		{
			bool oldFormat = false;

			string[] lines = null;

			try
			{
				lines = File.ReadAllLines(fileName, Encoding.Default);
			}
			catch (Exception)
			{
				// If the direct read throws, the file is copied to a fresh temp file and read from
				// there; the file is rejected only if that also fails.
				try
				{
                    string tmpFileName = Path.GetTempFileName();
					File.Copy(fileName, tmpFileName, true);
					lines = File.ReadAllLines(tmpFileName, Encoding.Default);
				}
				catch (Exception)
				{
					readError = true;
				}
			}
			if (readError)
				throw new FileInvalidException();
			
			try
			{
				if (lines.Length > 0)
				{
					// The header is split on bare commas, with no quote handling or trimming, so "
					// E-Mail" does not match "E-Mail".
					List<string> header = new List<string>(lines[0].Split(Comm));
					if (!checkColumns(header))
					{
						oldFormat = true;

						// INTERNET_FAX_ADDRESS serves as a count here: positional files need at
						// least 16 header columns, or 17 with the subname column.
						int oldFormatRequiredColumns = INTERNET_FAX_ADDRESS;

						if (LocaleChecker.IsJapanChineseKorean)
						{
							isSubname = true;
							oldFormatRequiredColumns++;
						}

						if (header.Count < oldFormatRequiredColumns) throw new Exception("Required columns missing.");
					}
					
					for (int line = 1; line < lines.Length; line++)
					{
						PersonalAddressValue person = new PersonalAddressValue();
						string lineData = lines[line];
						
						if (lineData != null && lineData.Trim().Length == 0)
						{
							// just ignore empty lines.
						}
						else
						{
							int columnCounter = 0;
							// GetNextColumn sets lineData to null after the last field, which ends
							// the loop. A row with more fields than the header sets readError.
							while (lineData != null)
							{
								if (columnCounter >= header.Count)
								{
									readError = true;
									break;
								}

								string value = GetNextColumn(ref lineData);

								if (oldFormat)
									SetPropertyValue(person, columnCounter, value);
								else
									SetPropertyValue(person, header[columnCounter], value);
								
								columnCounter++;
							}
							// The entry is still added after a break on readError, but the error
							// makes ReadFile throw at the end.
							persons.Add(person);
						}
					}
				}
			}
			catch (Exception)
			{
				// Any exception here, including the missing-columns one, becomes
				// FileInvalidException.
				readError = true;
			}
			
			if (readError)
				throw new FileInvalidException();
		}

		private static bool checkColumns(ICollection<string> columns)
		{
			string[] headerColumnList = 
			{
				"Name", "E-Mail", "FTPHost Name", "SMBHost Name", "FAX No."
			};

			string headerColumn;
			foreach (string s in headerColumnList)
			{
				headerColumn = s;
				if (!columns.Contains(headerColumn))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Column 0 is always the display name, and column 1 is the kana name only when isSubname
		/// is set. With isSubname, later indexes are lowered by one: column 5 becomes 4 and fills
		/// MailAddress, and column 17 becomes 16 and fills InetFAXAddr. Indexes without a case are
		/// ignored.
		/// </summary>
		void SetPropertyValue(PersonalAddressValue contact, int columnIndex, string value)
		{
			switch (columnIndex)
			{
				case NAME:
					contact.DisplayName = value;
					return;
				case SUBNAME:
					if (!isSubname)
						break;
					contact.DisplayNameKana = value;
					return;
			}
			
			if (isSubname)
				columnIndex--;

			switch (columnIndex)
			{
				case RECIPIENT:
					contact.SendAddrName = value;
					break;
				case COMPANY:
					contact.SendCorpName = value;
					break;
				case DEPARTMENT:
					contact.SendPostName = value;
					break;
				case E_MAIL:
					contact.MailAddress = value;
					break;
				case FTP_HOST_NAME:
					contact.FtpHostName = value;
					break;
				case FTP_PATH:
					contact.FtpPath = value;
					break;
				case FTP_LOGIN_USER_NAME:
					contact.FtpLoginName = value;
					break;
				case FTP_PASSWORD:
					contact.FtpLoginPasswd = value;
					break;
				case SMB_HOST_NAME:
					contact.SmbHostName = value;
					break;
				case SMB_PATH:
					contact.SmbPath = value;
					break;
				case SMB_LOGIN_USER_NAME:
					contact.SmbLoginName = value;
					break;
				case SMB_PASSWORD:
					contact.SmbLoginPasswd = value;
					break;
				case FAX_NUMBER:
					contact.FaxNumber = value;
					break;
				case FAX_SUB_ADDRESS:
					contact.FaxSubaddress = value;
					break;
				case FAX_PASSWORD:
					contact.FaxPassword = value;
					break;
				case INTERNET_FAX_ADDRESS:
					contact.InetFAXAddr = value;
					break;
			}
		}

		/// <summary>
		/// Exact, case-sensitive match on the header text; columns may come in any order, and
		/// unknown headers are ignored.
		/// </summary>
		void SetPropertyValue(PersonalAddressValue contact, string col, string value)
		{
			switch (col)
			{
				case "Name":
					contact.DisplayName = value;
					break;
				case "Recipient":
					contact.SendAddrName = value;
					break;
				case "Company":
					contact.SendCorpName = value;
					break;
				case "Department":
					contact.SendPostName = value;
					break;
				case "E-Mail":
				case "E-mail Address":
					contact.MailAddress = value;
					break;
				case "FTPHost Name":
					contact.FtpHostName = value;
					break;
				case "FTPPath":
					contact.FtpPath = value;
					break;
				case "FTPLogin user name":
					contact.FtpLoginName = value;
					break;
				case "FTPPassword":
					contact.FtpLoginPasswd = value;
					break;
				case "SMBHost Name":
					contact.SmbHostName = value;
					break;
				case "SMBPath":
					contact.SmbPath = value;
					break;
				case "SMBLogin user name":
					contact.SmbLoginName = value;
					break;
				case "SMBPassword":
					contact.SmbLoginPasswd = value;
					break;
				case "FAX No.":
					contact.FaxNumber = value;
					break;
				case "Sub Address":
					contact.FaxSubaddress = value;
					break;
				case "Password":
					contact.FaxPassword = value;
					break;
				case "Internet FAX Address":
					contact.InetFAXAddr = value;
					break;
			}
		}

		/// <summary>
		/// Removes the first field from line and returns it, leaving the rest after the comma in
		/// line, or null when nothing remains. Example: for "'a,b",'c the comma inside the quotes
		/// is kept, the quotes and apostrophe are stripped, a,b is returned and 'c is left in line.
		/// </summary>
		string GetNextColumn(ref string line)
		{
			string passNextSplit = null;
			if (string.IsNullOrEmpty(line))
				line = null;

			if (line != null)
			{
				// Reading the first character is safe because empty text became null above.
				bool isQuoted = line[0] == Quat;
				int currentPosition = isQuoted ? 1 : 0;
				bool passChar = false;

				while (currentPosition < line.Length)
				{
					if (passChar || !isQuoted)
					{
						if (line[currentPosition] == Comm)
							break;
					}
					else if (line[currentPosition] == Quat)
					{
						// Two quotes in a row are an escaped quote, and both are skipped. A quote
						// followed by anything else closes the quoted part, and later characters
						// are scanned for a comma. A quote at the very end ends the field.
						currentPosition++;
						if (currentPosition < line.Length)
						{
                            if (line[currentPosition] != Quat)
                            {
                                passChar = true;
                                continue;
                            }
						}
						else
						{
							break;
						}
					}
					currentPosition++;
				}
				
				passNextSplit = line.Substring(0, currentPosition);

				// Steps past the comma. A trailing comma leaves nothing, so no empty last field is
				// produced.
				currentPosition++;
				if (currentPosition < line.Length)
					line = line.Substring(currentPosition);
				else
					line = null;

				if (isQuoted && passNextSplit.Length >= 2)
				{
					// Text after the closing quote, as in "'a"x, leaves the field not ending in a
					// quote and sets readError.
					if (passNextSplit[0] != Quat || passNextSplit[passNextSplit.Length - 1] != Quat)
						readError = true;
					else
						passNextSplit = passNextSplit.Substring(1, passNextSplit.Length - 2);

					passNextSplit = passNextSplit.Replace(Quat.ToString() + Quat.ToString(), Quat.ToString());
				}

				// An empty field, or one without the leading apostrophe, sets readError, which
				// rejects the whole file.
				if (passNextSplit.Length >= 1 && passNextSplit[0] == Apos)
					passNextSplit = passNextSplit.Substring(1);
				else
					readError = true;
			}
			
			return passNextSplit;
		}
	}
}
