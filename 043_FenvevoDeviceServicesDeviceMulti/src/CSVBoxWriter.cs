/*
 * Exports the document boxes held by a FakeDocBoxController to a CSV file and reports progress and
 * failures through an IProgressSender. The constructor sets the progress maximum from the box
 * count. SaveAll then builds a header from the writable property names of BoxValue, fills one row
 * per box by header index, and writes every cell in double quotes as UTF-8. CSV splitting and
 * string-to-value helpers sit beside the export path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ics.Core.CoreServices;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Reflection;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	class CSVBoxWriter
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

		private string deviceModelName;
		private FakeDocBoxController fakeboxController;

		private string filePath;

		private IProgressSender sender;
		private bool errors = false;

		private const string separator = ",";
		private const string TYPE_ATTRIBUTE_NAME = "Type";

		private const string Quat = "\"";
		private const string QuatPattern = "\",\"";
		private const char INT_ARRAY_CONCAT = ',';

		/// <summary>
		/// SaveAll writes a non-empty value of any property named here as an empty cell.
		/// </summary>
		private static List<string> encryptedFieldsList = new List<string>(new string[] { "BoxPassword" });
		/// <summary>
		/// The sender must be non-null, because the constructor already calls it to set the
		/// progress maximum.
		/// </summary>
		public CSVBoxWriter(string _filepath, FakeDocBoxController _fakeboxController, IProgressSender _sender)
		{
			this.filePath = _filepath;
			this.fakeboxController = _fakeboxController;
			this.sender = _sender;
			this.sender.SetProgressMaximum(GetRequiredCopyProgress());
		}

		/// <summary>
		/// Exporting only the common fields excluding those properties returned by this method.
		/// </summary>
		public List<string> InvisibleProperties
		{
			// SaveAll compares property names against this list after removing underscores, so a
			// property named with underscores around these words is also left empty.
			get { return new List<string>(new string[] { "BoxPasswordRequired", "BoxDeleteAfterPrintSpecified" }); }
		}

		/// <summary>
		/// Adds each writable public property name of value that h_arr lacks, so column order
		/// follows reflection order and any names already in h_arr stay first.
		/// </summary>
		public List<string> GetHeaders(object value, List<string> h_arr)
		{
			foreach (PropertyInfo property in value.GetType().GetProperties())
			{
				string name = property.Name;
				if (!h_arr.Contains(name) && property.CanWrite )
				{
					h_arr.Add(name);
				}
			}
			return h_arr;
		}
		public int GetRequiredCopyProgress()
		{
			try
			{
				if (this.fakeboxController != null)
				{
					// Counts one step per box when a file path is set. The result is raised to 1
					// so the maximum is never zero; for example, 5 boxes with a path give 5 and an
					// empty path gives 1. The method returns 0 when there is no controller or an
					// exception occurs.
					int retVal = 0;
					if (!string.IsNullOrEmpty(this.filePath))
					{
						retVal = retVal + this.fakeboxController.Boxes.Boxes.Count;
					}

					if (retVal == 0)
					{
						retVal++;
					}
					return retVal;
				}
			}
			catch { }
			return 0;
		}

		public void SaveAll()
		{
			try
			{

				List<string> header = new List<string>();
				List<string> boxValues = new List<string>();

				List<List<string>> rows_to_write = new List<List<string>>();
				List<List<string>> accounts_to_write = new List<List<string>>();
				// The header is built only when boxes exist, so with no boxes no header row is
				// queued.
				if (fakeboxController.Boxes.Boxes.Count > 0)
				{
					header = GetHeaders(new BoxValue(), new List<string>());
				}
				if (header.Count > 0)
				{
					rows_to_write.Add(header);
				}
				// A lone box of kind Unknown is removed from the controller itself. The later
				// count check then fails and the export ends with sender.Result set to false.
				if (fakeboxController.Boxes.Boxes.Count == 1)
				{
					if (fakeboxController.Boxes.Boxes[0].BoxType == Fenvevo.Device.Controllers.DocumentBoxController.BoxKind.Unknown)
					{
						this.fakeboxController.Boxes.Removebox(this.fakeboxController.Boxes.Boxes[0]);
					}
				}
				if (fakeboxController.Boxes.Boxes.Count > 0)
				{
					foreach (BoxValue item in fakeboxController.Boxes.Boxes)
					{
						// Progress advances for every box, including Unknown ones that add no row.
						sender.IncrementProgress();
						PropertyInfo[] properties = item.GetType().GetProperties();
						// The row is pre-sized with null cells so values can be placed by header
						// index. Cells that are skipped stay null and are written as an empty
						// quoted cell.
						List<string> row = new List<string>(header.Count);
						row.AddRange(new string[header.Count]);

						if (item.BoxType != Fenvevo.Device.Controllers.DocumentBoxController.BoxKind.Unknown)
						{
							foreach (PropertyInfo property in properties)
							{
								if (header.Contains(property.Name) && !InvisibleProperties.Contains(property.Name.Replace("_", string.Empty)))
								{
									// Passwords are not exported
									if (encryptedFieldsList.Contains(property.Name) && "".Equals(TypedValueToString(property.GetValue(item, null))) == false)
									{
										try
										{
											row[header.IndexOf(property.Name)] = "";

										}
										catch (ProtectionException e)
										{
											CoperUtilites.WriteErrorLog(
													string.Format("{0} cannot be protected. Reason: {1}", property.Name, e.Message)
											);
											row[header.IndexOf(property.Name)] = "";
										}
									}
									else
									{
										if (property.Name.Equals("BoxType"))
										{
											// BoxType goes through DocumentBoxConverter rather
											// than ToString.
											row[header.IndexOf(property.Name)] =
													DocumentBoxConverter.BoxTypeToString(item);
										}
										else if (property.Name.Equals("BoxUsage"))
										{
											// BoxUsage is exported scaled by 1/1024; see
											// BoxUsageToString.
											row[header.IndexOf(property.Name)] =
													BoxUsageToString(property.GetValue(item, null)); ;
										}										
										else
										{
											row[header.IndexOf(property.Name)] =
													TypedValueToString(property.GetValue(item, null));
										}
									}
								}
							}
							rows_to_write.Add(row);
						}
					}
				}

				if (fakeboxController.Boxes.Boxes.Count > 0)
				{
					// Passing false overwrites any existing file instead of appending to it.
					using (StreamWriter sw = new StreamWriter(this.filePath, false, Encoding.UTF8))
					{
						foreach (List<string> row_to_write in rows_to_write)
						{
							StringBuilder sb = new StringBuilder();
							int counter = 0;
							foreach (string s in row_to_write)
							{
								// Each cell is wrapped in quotes, with a comma after every cell
								// but the last, so ["A","B"] becomes "A","B".
								if (counter != row_to_write.Count - 1)
								{
									sb.Append("\"" + s + "\",");
								}
								else
								{
									sb.Append("\"" + s + "\"");
								}
								counter++;
							}
							sw.Write(sb.ToString());
							sw.WriteLine();
						}
						sw.Close();
					}
				}
				else
				{
					// Reached when no boxes remain, including after a lone Unknown box was
					// removed.
					sender.Result = false;
				}
			}
			catch (Exception e)
			{
				// Any exception is reported as an error message through the sender instead of
				// being rethrown.
				sender.SendMessage(e.Message, ProgressSenderIconList.error);
			}
		}

		/// <summary>
		/// A fully quoted line is split on the quote-comma-quote sequence, and quotes are then
		/// removed from the first and last parts, so "a","b" yields a and b.
		/// </summary>
		public IEnumerable<string> SplitCSV(string str)
		{
			// if str starts with '"' and ends with '"'
			if (str.StartsWith(Quat) && str.EndsWith(Quat))
			{
				// split string in quoted string by QuatPattern
				string[] parts = Regex.Split(str, QuatPattern);

				// setup quats
				parts[0] = parts[0].Replace(Quat, string.Empty);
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
		/// Splits on every comma and then rejoins pieces that belong to one quoted field. For
		/// a,"b,c",d the piece "b opens a block holding b, and c" closes it as b,c, so the result
		/// is a, b,c and d.
		/// </summary>
		public IEnumerable<string> SplitUnquatedCSV(string s)
		{
			List<string> parts = new List<string>();
			bool escaped = false;
			string escapedBlock = "";

			// split by ',' into pieces
			string[] pieces = s.Split(INT_ARRAY_CONCAT);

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
						escapedBlock += INT_ARRAY_CONCAT + str.Substring(0, str.Length - 1);
						parts.Add(escapedBlock);

						// clear previously saved block and escaping mode
						escapedBlock = "";
						escaped = false;
					}
					else
					{
						// save block
						escapedBlock = escapedBlock + INT_ARRAY_CONCAT + str;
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
						// In this case the raw piece is kept, with its leading quote, as the start
						// of the block.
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
		/// Returns true only when both Type and DisplayName appear, either bare or wrapped in
		/// quotes.
		/// </summary>
		private static bool checkColumns(ICollection<string> columns)
		{
			List<string> requiredColumns = new List<string>();
			requiredColumns.AddRange(new string[] { TYPE_ATTRIBUTE_NAME, "DisplayName" });

			foreach (string requiredColumn in requiredColumns)
			{
				if (!columns.Contains(requiredColumn) &&
				    !columns.Contains("\"" + requiredColumn + "\""))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Parses by target type. On a FormatException it sets errors and returns null; for
		/// example, an int target given "" returns null, and an int[] target given "1,2" returns
		/// {1,2}.
		/// </summary>
		private object StringToTypedValue(Type type, string strValue)
		{
			object typedValue = null;

			try
			{
				if (type == typeof(int))
				{
					typedValue = int.Parse(strValue);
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
				else
				{
					typedValue = strValue;
				}
			}
			catch (FormatException)
			{
				errors = true;
			}

			return typedValue;
		}
		/// <summary>
		/// A null value becomes an empty string, and an int[] is joined with commas without spaces,
		/// so {3,4} becomes "3,4".
		/// </summary>
		private string TypedValueToString(object value)
		{
			if (value == null)
			{
				return String.Empty;
			}
			else if (value.GetType() == typeof(int[]))
			{
				int[] ints = (int[])value;
				string commaSeparated = String.Empty;
				for (int i = 0; i < ints.Length; i++)
				{
					if (i > 0)
					{
						commaSeparated += ",";
					}
					commaSeparated += ints[i].ToString();
				}
				return commaSeparated;
			}
			else
			{
				return value.ToString();
			}
		}

		private string BoxUsageToString(object value)
		{
			if (value == null)
			{
				return String.Empty;
			}
			else if (value.GetType() == typeof(int))
			{
				int retInt = (int)value;
				// The formatting uses one decimal place with group separators from the current
				// culture. Under en-US, 1536 becomes "1.5" and 2097152 becomes "2,048.0".
				return String.Format("{0:n1}", retInt/1024f);
			}
			else
			{
				return value.ToString();
			}
		}

	}

}
