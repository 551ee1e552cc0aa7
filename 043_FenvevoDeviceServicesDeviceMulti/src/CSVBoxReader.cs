using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using ics.Core.CoreServices;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using log4net;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	/// <summary>
	/// Reads a box CSV into the controller: checks the header for BoxName and BoxType, then fills
	/// one BoxValue per data row by matching header names to BoxValue property names through
	/// reflection.
	/// </summary>
	class CSVBoxReader
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

		private string filePath;
		private FakeDocBoxController fakedocboxcontroller;
		private List<string> mandatoryColumns;
		private Dictionary<string, CsvFieldChecker> fieldCheckers;

		private string deviceModelName;
		private bool isSupportIdCardInfo;
		private bool isIdCardInfoSupportMessage = false;
		private bool isSupportSubname;
		private string[] columnNames;
		private bool ismappingDone = false;

		//Name of "type" attribute
		private const string TYPE_ATTRIBUTE_NAME = "Type";

		private const string SIMPLE_LOGIN = "Simple Login";
		private const string ACCOUNT_VALUE = "Code";
		private List<BoxListValue> accounts;
		private BoxValue boxValue;

		private const string separator = ",";
		private const string Quat = "\"";
		private const string QuatPattern = "\",\"";
		private const char INT_ARRAY_CONCAT = ',';

		private bool errors = false;
		private bool readError = false;
		private bool isInvalidData = false;

		public CSVBoxReader(string _filepath, FakeDocBoxController _fakedocboxcontroller)
		{
			this.filePath = _filepath;
			this.boxValue = new BoxValue();
			this.mandatoryColumns = new List<string>();
			this.mandatoryColumns.Add("BoxName");
			this.mandatoryColumns.Add("BoxType");
			this.fakedocboxcontroller = _fakedocboxcontroller;
		}

		public bool BoxVaueError
		{
			get { return errors; }
		}

		public List<string> InvisibleProperties
		{
			get { return new List<string>(new string[] { "BoxPasswordRequired", "BoxDeleteAfterPrintSpecified" }); }
		}
		public bool IsInvalidDataMessage
		{
			get { return isInvalidData; }
		}

		public bool IsMappingDone
		{
			get { return ismappingDone; }
		}

		public bool CheckDisplayNameKanaValue(string s)
		{
			if (s.Length > 0)
			{
				byte[] b = Encoding.Unicode.GetBytes(s);
				log.Debug("SubnameCheker: CheckValue: " + BitConverter.ToString(b).Replace("-", ""));

				// Code page 932 gives one byte per half-width character, so any byte outside
				// printable ASCII 0x20-0x7F and half-width katakana 0xA1-0xDF means a double-byte
				// character and fails the check; an empty string passes.
				Byte[] sjisBytes = Encoding.GetEncoding(932).GetBytes(s);

				foreach (Byte currByte in sjisBytes)
				{
					if ((0x20 > currByte || currByte > 0x7f ) &&
						(0xa1 > currByte || currByte > 0xdf) )
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Split CSV-file string by commas.
		/// </summary>
		/// <returns>
		/// Array of CSV-file string pieces without commas.
		/// </returns>
		/// <param name='str'>
		/// CSV-file string.
		/// </param>
		public IEnumerable<string> SplitCSV(string str)
		{
			// if str starts with '"' and ends with '"'
			if (str.StartsWith(Quat) && str.EndsWith(Quat))
			{
				// split string in quoted string by QuatPattern
				var parts = Regex.Split(str, QuatPattern);

				// setup quats
				parts[0] = parts[0].Replace(Quat, string.Empty);
				// Only the first and last pieces still carry the outer quote, because the inner
				// quotes were consumed by the "," split pattern, e.g. "a","b" gives a" and "b
				// before cleanup.
				parts[parts.Length - 1] = parts[parts.Length - 1].Replace(Quat, string.Empty);

				return parts;
			}
			else
			{
				// process unquoted string
				return SplitUnquatedCSV(str);
			}
		}

		/// <summary>
		/// Split CSV unquoted string by commas.
		/// </summary>
		/// <returns>
		/// Array of CSV-file string pieces without commas.
		/// </returns>
		/// <param name='str'>
		/// unquoted string
		/// </param>
		public IEnumerable<string> SplitUnquatedCSV(string s)
		{
			// Handles lines that are not wrapped in quotes as a whole: a field that opens with a
			// quote collects the following comma pieces until a piece that ends with a quote, and
			// the commas between them are put back.
			List<string> parts = new List<string>();
			bool escaped = false;
			string escapedBlock = "";

			// split by ',' into pieces
			var pieces = s.Split(INT_ARRAY_CONCAT);

			// for each piece of commaless string
			foreach (string str in pieces)
			{
				// if we are within quoted block
				if (escaped)
				{
					// if str ends with '"'
					if (str.EndsWith(Quat))
					{
						// add last piece and save block
						escapedBlock +=  string.Format("{0}{1}",INT_ARRAY_CONCAT,str.Substring(0, str.Length - 1));
						parts.Add(escapedBlock);

						// clear previously saved block and escaping mode
						escapedBlock = "";
						escaped = false;
					}
					else
					{
						// save block
						escapedBlock = escapedBlock + INT_ARRAY_CONCAT +  str;
					}
				}
				// if str starts with '"'
				else if (str.StartsWith(Quat) && str.EndsWith(Quat))
				{
					// if str looks like '"string"""'
					if (str.EndsWith("\"\"") && !str.EndsWith("\"\"\"") && str != "\"\"")
					{
						// remember in escapedBlock and set escape mode
						escaped = true;
						// A piece ending in exactly two quotes is treated as an escaped quote, so
						// the field stays open and keeps its leading quote in the block.
						escapedBlock = str;
					}
					else
					{
						// keep header 'as is'
						parts.Add(str.Substring(1, str.Length - 2));
					}
				}
				// if in escaped string found '"string
				else if (str.StartsWith(Quat) && !str.EndsWith(Quat))
				{
					// 'open' quoted block
					escaped = true;

					// reserve fixed string and add it to the next block
					escapedBlock += str.Substring(1);
				}
				else
				{
					// save piece
					parts.Add(str);
				}
			}

			return parts;
		}

		/// <summary>
		/// Reads data from cvs-file and fills their in validators.
		/// </summary>
		/// <exception cref="FileInvalidException">
		/// The exception is thrown in cases: 
		/// - An exception of any type that occurs when read from file.
		/// - Cvs-file is invalid(invalid header or rows).
		/// </exception>
		public void ReadFile()
		{
			// Constraints and checkers must be set before any row is parsed, because the row loop
			// looks values up in fieldCheckers.
			CheckDeviceConstraints();
			InitializeCsvFieldCheckers();

			List<string> splittedFields = new List<string>();
			List<string> splitted = new List<string>();
			string[] lines = GetLinesFromFile();

			// An empty file or a header without both mandatory columns rejects the whole file
			// before any box is added.
			if (lines.Length == 0 || !IsValidCsvHeaders(lines[0]))
			{
				throw new FileInvalidException();
			}

			try
			{
				splittedFields.AddRange(SplitCSV(lines[0]));

				// A header that contains a Type column switches to mapping mode, where bad rows
				// only set isInvalidData and are skipped instead of failing the whole file.
				if (splittedFields.Count > 0 && splittedFields.Contains(TYPE_ATTRIBUTE_NAME))
				{
					ismappingDone = true;
				}

				for (int i = 1; i <= lines.Length - 1; i++)
				{
					splitted.Clear();
					bool fill_box_val = false;
					// Rows mentioning fax_polling_box are skipped entirely and never become boxes.
					if (!lines[i].Contains("fax_polling_box"))
					{
						splitted.AddRange(SplitCSV(lines[i]));
						BoxValue box = new BoxValue();
						PropertyInfo[] properties = box.GetType().GetProperties();
						// For each field defined in csv file, try to check and store value
						foreach (PropertyInfo property in properties)
						{
							// Header names are matched bare or still quoted, since the header may
							// come back with or without its quotes depending on which split path
							// it took.
							if (splittedFields.Contains(property.Name) || splittedFields.Contains("\"" + property.Name + "\""))
							{
								if (property != null)
								{
									if (property.CanWrite)
									{
										int index = splittedFields.IndexOf(property.Name);
										if (index < 0)
										{
											index = splittedFields.IndexOf("\"" + property.Name + "\"");
										}

										// Properties listed in InvisibleProperties are never read
										// from the file, even when their column is present.
										if (!InvisibleProperties.Contains(property.Name.Replace("_", string.Empty)))
										{
											// If mandatory property is empty
											if (mandatoryColumns.Contains(property.Name) &&
													(splitted.Count <= index || string.IsNullOrEmpty(splitted[index].Trim())))
											{
												errors = true;
												if (ismappingDone)
												{
													isInvalidData = true;
												}
												// A row with an error is still parsed to the end but
												// is not added to the controller.
												fill_box_val = true;
											}


											if (splitted.Count > index)
											{
												// Check and store field value
												string value = splitted[index];
												if (fieldCheckers.ContainsKey(property.Name))
												{
													if (fieldCheckers[property.Name].IsValidFieldValue(ref value))
													{
														if (property.Name.Equals("BoxType"))
														{
															// BoxType is converted with the box-specific
															// converter rather than the generic Enum.Parse path.
															box.BoxType = DocumentBoxConverter.StringToBoxType(value.Trim());
														}
														else
														{
															property.SetValue(box, this.StringToTypedValue(property.PropertyType, value.Trim()), null);
														}
													}
													else
													{
														if (ismappingDone)
														{
															isInvalidData = true;
														}
														errors = true;
														fill_box_val = true;
													}
												}
												else if (property.Name == "BoxDeleteAfterPrint")
												{
													property.SetValue(box, StringToTypedValue(property.PropertyType, value.Trim()), null);
													// Setting the Specified flag marks the value as
													// present even when it parses to false.
													box.GetType().GetProperty("BoxDeleteAfterPrintSpecified").SetValue(box, true, null);
												}
												else if (property.Name.Equals("BoxUsage"))
												{
													try
													{
														// The file holds usage as a fractional number,
														// stored internally times 1024, e.g. "1.5" becomes
														// 1536; a value float.Parse rejects falls back to a
														// plain integer parse.
														int nBoxUsage = (int)(float.Parse(value.Trim()) * 1024);
														property.SetValue(box, StringToTypedValue(property.PropertyType, nBoxUsage.ToString()), null);
													}
													catch (Exception ex)
													{
														property.SetValue(box, StringToTypedValue(property.PropertyType, value.Trim()), null);
													}

												}
												else
												{
													property.SetValue(box, StringToTypedValue(property.PropertyType, value.Trim()), null);
												}
											}
										}
									}
								}
							}
						}
						// In mapping mode a duplicate box only raises the invalid-data flag; the
						// row is still added when it has no field errors.
						if (fakedocboxcontroller.Boxes.IsboxExists(box) && ismappingDone)
						{
							isInvalidData = true;
						}
						if (!fill_box_val)
						{
							fakedocboxcontroller.AddBox(box);
						}
					}
				}
			}
			catch (Exception e)
			{
				log.Debug(string.Format("CSVFileReaderWriter->ReadAll() Reading finished with errors {0}", e.Message));
				errors = true;
			}
			// If we have any fields with errors - throw exception
			if (errors)
			{
				// In mapping mode errors never throw; callers read BoxVaueError and
				// IsInvalidDataMessage instead.
				if (ismappingDone == false)
				{
					log.Debug("CSVFileReaderWriter->ReadAll() Reading finished with errors");
					throw new FileInvalidException();
				}
			}
		}

		/// <summary>
		/// Checks device constraints.
		/// </summary>
		private void CheckDeviceConstraints()
		{
			if (LocaleChecker.IsJapanChineseKorean)
			{
				this.isSupportSubname = true;
			}
			isSupportIdCardInfo = true;


			log.Debug("CsvUsersReader->CheckDeviceConstraints() this.isSupportIdCardInfo = " + isSupportIdCardInfo.ToString());
			log.Debug("CsvUsersReader->CheckDeviceConstraints() this.isSupportSubname = " + isSupportSubname.ToString());

		}

		private string[] GetLinesFromFile()
		{
			string[] lines = new string[0];
			bool fileDamaged = false;

			try
			{
				// If the direct read fails, a copy in a temp file is read instead; the exception
				// is raised only when both attempts fail.
				lines = File.ReadAllLines(filePath, Encoding.Default);
			}
			catch (Exception ex)
			{
				log.Debug("CsvUsersReader->GetLinesFromFile() exception was caught: ", ex);
				try
				{
					string tempFileName = Path.GetTempFileName();
					File.Copy(filePath, tempFileName, true);
					lines = File.ReadAllLines(tempFileName, Encoding.Default);
				}
				catch (Exception exTwo)
				{
					log.Debug("CsvUsersReader->GetLinesFromFile() exception was caught: ", exTwo);
					fileDamaged = true;
				}

			}
			if (fileDamaged == true)
			{
				throw new FileInvalidException();
			}

			return lines;
		}

		/// <summary>
		/// Initializes field checkers.
		/// </summary>
		private void InitializeCsvFieldCheckers()
		{
			fieldCheckers = new Dictionary<string, CsvFieldChecker>();

			// BoxType and BoxName are required and limited to 64, BoxNumber is optional with a
			// limit of 100.
			CsvFieldChecker csvFieldChecker = new CsvFieldChecker(true, new DocumentBoxTypeChecker(), 64);
			fieldCheckers.Add("BoxType", csvFieldChecker);

			csvFieldChecker = new CsvFieldChecker(true, Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.CommonCharacter, null,64);
			fieldCheckers.Add("BoxName", csvFieldChecker);

			csvFieldChecker = new CsvFieldChecker(false, new EmptyStringEditBoxChecker(),100);
			fieldCheckers.Add("BoxNumber", csvFieldChecker);

		}

		/// <summary>
		/// Determines if cvs-file has all required columns(with redefined headers).
		/// </summary>
		/// <param name='fileColumns'>
		/// Redefined columns.
		/// </param>
		private bool IsAllColumnsExist(List<string> fileColumns)
		{
			foreach (string column in mandatoryColumns)
			{
				if (!fileColumns.Contains(column) && !fileColumns.Contains("\"" + column + "\""))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Determines if headers of cvs-file are valid.
		/// </summary>
		/// <param name='headers'>
		/// Header of cvs-file.
		/// </param>
		private bool IsValidCsvHeaders(string headers)
		{
			log.Debug("CsvUsersReader->IsValidCsvHeaders() header line = " + headers);
			// The header is checked with a plain comma split, so a quoted header is matched
			// through the quoted-name forms in IsAllColumnsExist.
			string[] columns = headers.Split(INT_ARRAY_CONCAT);

			if (!IsAllColumnsExist(new List<string>(columns)))
			{
				return false;
			}
			this.columnNames = columns;
			return true;
		}

		/// <summary>
		/// Converts string value into typed value.
		/// </summary>
		/// <param name='type'>
		/// Enum or int.
		/// </param>
		/// <param name='strValue'>
		/// Value.
		/// </param>
		private object StringToTypedValue(Type type, string strValue)
		{
			object typedValue = null;
			try
			{
				if (type == typeof(int))
				{
					// An empty int field yields null, which SetValue on a non-nullable int
					// property rejects, throwing into the outer catch.
					if (!string.IsNullOrEmpty(strValue))
					{
						typedValue = int.Parse(strValue);
					}
				}
				else if (type.IsEnum)
				{
					typedValue = Enum.Parse(type, strValue);
				}
				else if (type == typeof(int[]))
				{
					string[] ints = string.IsNullOrEmpty(strValue)
							? new string[] { }
							: strValue.Split(INT_ARRAY_CONCAT);

					int[] intsArray = new int[ints.Length];
					for (int i = 0; i < ints.Length; i++)
					{
						intsArray[i] = int.Parse((ints[i]));
					}
					typedValue = intsArray;
				}
				else if (type == typeof(bool))
				{
					if (strValue != "")
					{
						typedValue = bool.Parse(strValue);
					}
					else
					{
						// An empty bool field means false rather than an error.
						typedValue = false;
					}
				}
				else
				{
					typedValue = strValue;
				}
			}
			catch (FormatException)
			{
				// Only FormatException is caught here; an overflowing int surfaces as
				// OverflowException and ends the read in ReadFile's catch.
				errors = true;
				isInvalidData = true;
			}

			return typedValue;
		}
	}
}
