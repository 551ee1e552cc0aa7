/*
 * Exports a BoxListValue to a CSV file and can split such lines back into fields. SaveAll takes
 * its columns from the writable properties of a fresh BoxValue through GetHeaders. It fills one
 * row per box by reflection, converting values with TypedValueToString, and writes every field in
 * double quotes. SplitCSV and SplitUnquatedCSV break a line back into fields, and
 * StringToTypedValue converts a field to a property type. Failed conversions set the shared errors
 * flag that SaveAll reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
	class CSVWriter
	{
		
		/// <summary>
		/// Compared against property names with underscores removed. Matching columns keep their
		/// header, but their cells stay null and are written as an empty quoted pair. A new list is
		/// built on each read.
		/// </summary>
		public List<string> InvisibleProperties
		{
			get
			{
				return new List<string>{"BoxPasswordRequired","BoxDeleteAfterPrintSpecified"};
			}
		}
		/// <summary>
		/// Columns listed here are written as empty strings whatever the box holds.
		/// </summary>
		private static List<string> encryptedFieldsList = new List<string>(new string[] {"BoxPassword"});
		private const string Quat = "\"";
		private const string separator = ",";
		private const string QuatPattern = "\",\"";
		private const char INT_ARRAY_CONCAT = ',';
		private const string TYPE_ATTRIBUTE_NAME = "Type";
		
		
		private string filePath;
		private IProgressSender sender;
		private BoxListValue boxList = new BoxListValue();
		/// <summary>
		/// Set when SaveAll throws or when StringToTypedValue hits a FormatException. It is never
		/// cleared, so once set, later SaveAll calls on this instance return false.
		/// </summary>
		private bool errors;
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
		
		#region  Constructors 
		public CSVWriter(string _filepath, BoxListValue _boxList)
		{
			this.filePath = _filepath;
			this.boxList = _boxList;
		}
		#endregion 
		
		/// <summary>
		/// Returns false if any step throws; otherwise returns true unless the errors flag is set. With no boxes
		/// nothing is written and no file is created.
		/// </summary>
		public bool SaveAll()
		{
			try
			{
				List<string> headers = new List<string>();
				List<List<string>> headersCSV = new List<List<string>>();
				List<List<string>> bodyCSV = new List<List<string>>();
				// add headers
				if (boxList.Boxes.Count > 0)
				{
					// Headers come from a fresh BoxValue rather than the stored boxes, so column
					// order follows the reflection order of BoxValue's writable properties.
					headers = GetHeaders(new BoxValue(), new List<string>());
				}
				
				if (headers.Count > 0)
				{
					headersCSV.Add(headers);
				}
				
				if (boxList.Boxes.Count > 0)
				{
					// add data
					for (int i = boxList.Boxes.Count - 1; i >= 0; i--)
					{
						BoxValue box = boxList.Boxes[i];
						PropertyInfo[] boxProperties = box.GetType().GetProperties();
						// store box's data
						List<string> box_arr = new List<string>(headers.Count);
						box_arr.AddRange(new string[headers.Count]);
						
						foreach (PropertyInfo prop in boxProperties)
						{
							if (headers.Contains(prop.Name) && !InvisibleProperties.Contains(prop.Name.Replace("_", string.Empty)))
							{
								// A non-empty password is blanked here. An empty or null one falls
								// through and also converts to an empty string.
								if (encryptedFieldsList.Contains(prop.Name) && !"".Equals(TypedValueToString(prop.GetValue(box))))
								{
									try
									{
										box_arr[headers.IndexOf(prop.Name)] = string.Empty ;
										continue;
									}
									catch (Fenvevo.Core.Security.Protection.ProtectionException ex)
									{
										CoperUtilites.WriteErrorLog(string.Format("{0} cannot be protected. Reason: {1}", prop.Name, ex.Message));
										box_arr[headers.IndexOf(prop.Name)] = string.Empty ;
										errors = true;
										continue;
									}
								}
								
								object val = prop.GetValue(box);
								//Format BoxUsage parameter
								if (prop.Name.Equals("BoxUsage"))
								{
									int intVal = (int)val;
									val = string.Format("{0:n1}", (float)intVal / 1024);

								}
								box_arr[headers.IndexOf(prop.Name)] = TypedValueToString(val);
							}
						}
						bodyCSV.Add(box_arr);
					}
				}
				
				if (boxList.Boxes.Count > 0)
				{
					// Overwrites any existing file, and Encoding.UTF8 makes StreamWriter emit a
					// byte order mark.
					using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.UTF8))
					{
						foreach (List<string> line in headersCSV)
						{
							StringBuilder resultUsersLine = new StringBuilder();
							int count = 0;
							
							foreach (string user in line)
							{
								if (count != line.Count - 1)
								{
									resultUsersLine.Append(Quat + user + Quat + separator);
								}
								else
								{
									resultUsersLine.Append(Quat + user + Quat);
								}
								count++;
							}
							
							sw.Write(resultUsersLine.ToString());
							sw.WriteLine();
						}
						
						foreach (List<string> line in bodyCSV)
						{
							StringBuilder resultUsersLine = new StringBuilder();
							int count = 0;
							
							foreach (string user in line)
							{
								if (count != line.Count - 1)
								{
									resultUsersLine.Append(Quat + user + Quat + separator);
								}
								else
								{
									resultUsersLine.Append(Quat + user + Quat);
								}
								count++;
							}
							
							sw.Write(resultUsersLine.ToString());
							sw.WriteLine();
						}
						sw.Close();
					}
				}
			}
			catch (Exception)
			{
				errors = true;
				return false;
			}
			return !errors;
		}
		
		/// <summary>
		/// Returns the box count when a file path is set, 1 when there are boxes but no path, and 0
		/// when there are no boxes or reading the list throws. For example, 3 boxes with a path
		/// gives 3.
		/// </summary>
		public int GetRequiredCopyProgress()
		{
			try
			{
				if (boxList.Boxes.Count > 0)
				{
					int progress = 0;
					if (!string.IsNullOrEmpty(filePath))
					{
						progress += boxList.Boxes.Count;
					}
					if (progress == 0)
					{
						progress++;
					}
					
					return progress;
				}
			}
			catch
			{
			}
			return 0;
		}
		
		/// <summary>
		/// True only when both Type and DisplayName occur in columns, either bare or wrapped in
		/// quotes.
		/// </summary>
		private static bool checkColumns(ICollection<string> columns)
		{
			List<string> requiredColums = new List<string>();
			requiredColums.AddRange(new string[] {TYPE_ATTRIBUTE_NAME , "DisplayName"});
			
			foreach (string column in requiredColums)
			{
				if (!columns.Contains(column) && !columns.Contains(Quat + column + Quat))
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Appends the name of each writable public property of value that is not already in h_arr,
		/// and returns that same list, so headers can be gathered across several objects.
		/// </summary>
		public List<string> GetHeaders(object value, List<string> h_arr)
		{
			foreach (PropertyInfo property in value.GetType().GetProperties())
			{
				string prop_name = property.Name;
				if (!h_arr.Contains(prop_name) && property.CanWrite)
				{
					h_arr.Add(prop_name);
				}
			}
			return h_arr;
		}
		
		/// <summary>
		/// Null becomes an empty string and int arrays are joined with commas, so {1, 2, 3} gives
		/// 1,2,3. Any other value uses ToString.
		/// </summary>
		private string TypedValueToString(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			
			if (value.GetType() == typeof(int[]))
			{
				int[] ints = (int[])value;
				string res = string.Empty;
				for (int i = 0; i < ints.Length; i++)
				{
					if (i > 0)
					{
						res  += INT_ARRAY_CONCAT;
					}
					res += ints[i].ToString();
				}
				return res;
			}
			return value.ToString();
		}
		
		/// <summary>
		/// Reverses TypedValueToString for int, enum and int[] types; any other type gets the
		/// string unchanged. Only FormatException is caught: it sets errors and leaves the result
		/// null, as with 1,x for an int[]. Other exceptions propagate.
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
					// An empty or null string gives an empty array instead of one failing parse of
					// an empty token.
					string[] strints = string.IsNullOrEmpty(strValue) ? new string[0] : strValue.Split(INT_ARRAY_CONCAT);
					
					int[] ints = new int[strints.Length];
					
					for (int i = 0; i < strints.Length; i++)
					{
						ints[i] = int.Parse(strints[i]);
					}
					typedValue = ints;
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
		
		public IEnumerable<string> SplitCSV(string str)
		{
			// A fully quoted line is split on the quote-comma-quote sequence, then quotes are
			// removed from the first and last tokens, so "a","b" gives a and b.
			if (str.StartsWith(Quat) && str.EndsWith(Quat))
			{
				string[] tokens = System.Text.RegularExpressions.Regex.Split(str, QuatPattern);
				
				tokens[0] = tokens[0].Replace(Quat, string.Empty);
				tokens[tokens.Length - 1] = tokens[tokens.Length - 1].Replace(Quat, string.Empty);
				return tokens;
			}
			
			return SplitUnquatedCSV(str);
		}
		
		/// <summary>
		/// This method splits CSV line when the real data contains commas (i.e. files with serial <br />
		/// number and permissions as comma separated lists of string that are not surrounded by quotes)
		/// </summary>
		public IEnumerable<string> SplitUnquatedCSV(string r)
		{
			List<string> res = new List<string>();
			string[] tokens = r.Split(',');
			
			bool inquatedToken = false;
			string quatedToken = string.Empty;
			// Tokens from one that opens with a quote up to one that closes with a quote are
			// joined back with commas, so a,"1,2",b gives a, then 1,2, then b.
			foreach (string token in tokens)
			{
				if (inquatedToken)
				{
					if (token.EndsWith("\""))
					{
						quatedToken = quatedToken + "," + token.Substring(0, token.Length - 1);
						res.Add(quatedToken);
						
						quatedToken = string.Empty;
						inquatedToken = false;
					}
					else
					{
						quatedToken = quatedToken + "," + token;
					}
				}
				//if token is quated - we need this way due to (,"") patternr
				else if (token.StartsWith("\"") && token.EndsWith("\""))
				{
					// A token ending in exactly two quotes, other than an empty pair, opens a
					// quoted run and is kept whole with its quotes. A plain quoted token such as
					// "x", or an empty pair, loses its outer quotes.
					if (token.EndsWith("\"\"") &&  !token.EndsWith("\"\"\"") && token != "\"\"")
					{
						inquatedToken = true;
						quatedToken = token;
					}
					else
					{
						res.Add(token.Substring(1, token.Length - 2));
					}
				}
				else if (token.StartsWith("\"") && !token.EndsWith("\""))
				{
					// Opens a run without its leading quote. If no later token ends with a quote,
					// the run is never added to the result.
					inquatedToken = true;
					quatedToken += token.Substring(1);
				}
				else
				{
					res.Add(token);
				}
			}
			return res;
		}
	}
}
