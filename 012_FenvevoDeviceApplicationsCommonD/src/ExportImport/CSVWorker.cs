/*
 * Imports and exports lists of objects as CSV text, mapping file column names to properties of one
 * type through reflection. WriteToFile writes an optional header, a column-name line and one
 * quoted line per object. ReadCSV expects the five header lines that CreateHeader produces, checks
 * the column-name line, then builds one object per remaining line. Each value is written as a
 * quoted field whose text starts with an apostrophe, and GetNextColumn requires and strips that
 * apostrophe on read. Failures are logged and reported through the IProgressSender; a failed read
 * returns null, and a failed write sets sender.Result to false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.ExportImport
{
    public class CSVWorker
    {
        /// <summary>
        /// These are the quote, the separator and the apostrophe that prefixes every written value;
        /// GetNextColumn rejects any value that lacks the apostrophe.
        /// </summary>
        const char Quat = '"';
        const char Comm = ',';
        const char Apos = '\'';
        /// <summary>
        /// Number of lines before the column-name line, so ReadCSV takes line index 5 as the column
        /// names and reads data from index 6 on.
        /// </summary>
        const int HeaderLinesCount = 5;
        private readonly string filename;
        private readonly Dictionary<string, string> columnsMapping; // first - column name in file, second - property name in Type
        /// <summary>
        /// Column names in the order the mapping dictionary enumerates them. This order sets the
        /// column order on write and decides which property each value goes to on read.
        /// </summary>
        private readonly List<string> columnsNames;
        private readonly Type valueObjecType;
        private IProgressSender sender;

        public CSVWorker(string filename, Dictionary<string, string> columnsMapping, Type valueObjecType,
                         IProgressSender sender)
        {
            this.filename = filename;
            this.columnsMapping = columnsMapping;
            this.valueObjecType = valueObjecType;
            this.sender = sender;
            columnsNames = new List<string>();
            foreach (var column in columnsMapping)
                columnsNames.Add(column.Key);
        }

        /// <summary>
        /// Returns the parsed objects, or null when the file cannot be read, has too few lines, has
        /// a mismatching column line or contains any line that fails to parse. One bad line
        /// discards the whole import.
        /// </summary>
        public List<object> ReadCSV()
        {
            var retVal = new List<object>();
            string[] lines = null;

            try
            {
                lines = File.ReadAllLines(filename, Encoding.Default);
            }
            catch (Exception)
            {
                // If the direct read throws, the file is copied to a temp file and the copy is
                // read; only a second failure is reported.
                try
                {
                    string tempPath = Path.GetTempFileName();
                    File.Copy(filename, tempPath, true);
                    lines = File.ReadAllLines(tempPath, Encoding.Default);
                }
                catch (Exception ex)
                {
                    CommonOperations.logger.Debug("CSVWorker.ReadCSV.Exception.Message: " + ex.Message);
                    CommonOperations.logger.Debug("CSVWorker.ReadCSV.Exception.StackTrace: " + ex.StackTrace);
                    CommonOperations.AddExtendedFileMessage(sender, filename, "Importing data to file",
                                                            CommonOperations.GetResultMessage(false),
                                                            "Cannot read data from file",
                                                            ProgressSenderIconList.error);
                    return null;
                }
            }
            try
            {
                // At least six lines are needed: five header lines plus the column line. A file of
                // exactly six lines gives an empty list, not null.
                if (lines.Length < HeaderLinesCount + 1)
                {
                    CommonOperations.logger.Debug("CSVWorker.ReadCSV.lines.Length: " + lines.Length);
                    CommonOperations.AddExtendedFileMessage(sender, filename, "Importing data to file",
                                                            CommonOperations.GetResultMessage(false), "msFileInvalid",
                                                            ProgressSenderIconList.error);
                    return null; // wrong format
                }
                if (!CheckColumns(lines[HeaderLinesCount]))
                    return null;
                for (int i = HeaderLinesCount + 1; i < lines.Length; i++)
                {
                    object record = ParceLine(lines[i]);
                    if (record == null)
                        return null;
                    retVal.Add(record);
                }
            }
            catch (Exception ex)
            {
                // Failures reaching this catch are only logged; no message goes to the sender.
                CommonOperations.logger.Debug("CSVWorker.ReadCSV.Exception.Message: " + ex.Message);
                CommonOperations.logger.Debug("CSVWorker.ReadCSV.Exception.StackTrace: " + ex.StackTrace);
                return null;
            }
            return retVal;
        }

        /// <summary>
        /// Overwrites the file in UTF-8. fileHeader is written as is, so pass CreateHeader's text
        /// for ReadCSV to find the column line at index 5; with null the column line becomes the
        /// first line. sender.Result is set to false only on failure and left untouched on success.
        /// </summary>
        public void WriteToFile(List<object> values, string fileHeader)
        {
            TextWriter writer;
            try
            {
                writer = new StreamWriter(filename, false, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                CommonOperations.logger.Debug("CSVWorker.WriteToFile.Exception.Message: " + ex.Message);
                CommonOperations.logger.Debug("CSVWorker.WriteToFile.Exception.StackTrace: " + ex.StackTrace);
                CommonOperations.AddExtendedFileMessage(sender, filename, "Exporting data from file",
                                                        CommonOperations.GetResultMessage(false), "cantCreateFile",
                                                        ProgressSenderIconList.error);
                sender.Result = false;
                return;
            }
            try
            {
                if (fileHeader != null)
                    writer.Write(fileHeader);

                WriteColumnsLine(writer);
                foreach (var value in values)
                {
                    WriteValueToFile(writer, value);
                }
            }
            catch (Exception ex)
            {
                CommonOperations.logger.Debug("CSVWorker.WriteToFile.Exception.Message: " + ex.Message);
                CommonOperations.logger.Debug("CSVWorker.WriteToFile.Exception.StackTrace: " + ex.StackTrace);
                CommonOperations.AddExtendedFileMessage(sender, filename, "Exporting data from file",
                                                        CommonOperations.GetResultMessage(false), "err_UnknownError",
                                                        ProgressSenderIconList.error);
                sender.Result = false;
                return;
            }
            finally
            {
                // Runs after both success and a reported failure, so the writer is closed either
                // way.
                writer.Close();
            }
        }

        /// <summary>
        /// Produces exactly five lines (title, version, three blank) so that the column line
        /// written next follows HeaderLinesCount header lines.
        /// </summary>
        public static string CreateHeader()
        {
            StringBuilder header = new StringBuilder(1000);
            if (Configuration.Oem)
                header.AppendLine("NETWORK PRINT MONITOR,");
            else
                header.AppendLine("JALROVIK Net Viewer,");
            string ver = "Version ";
            Assembly assembly = Assembly.GetEntryAssembly();
            object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            // When the entry assembly has an informational version attribute, that version is
            // used; otherwise the numeric assembly version is.
            if (attributes.Length == 0)
                ver += assembly.GetName().Version.ToString() + ",";
            else
                ver += ((AssemblyInformationalVersionAttribute)attributes[0]).InformationalVersion + ",";
            header.AppendLine(ver);
            header.AppendLine();
            header.AppendLine();
            header.AppendLine();
            return header.ToString();
        }

        /// <summary>
        /// Splits on plain commas, so header names are compared as written, without quote handling.
        /// Only the count and the presence of each name in columnsNames are checked, not their
        /// order. ParceLine assigns values by position in columnsNames order whatever order the
        /// header uses.
        /// </summary>
        private bool CheckColumns(string columnsLine)
        {
            string[] columns = columnsLine.Split(Comm);
            if (columns.Length != columnsNames.Count)
            {
                CommonOperations.AddExtendedFileMessage(sender, filename, "Importing data to file",
                                                        CommonOperations.GetResultMessage(false), "msFileInvalid",
                                                        ProgressSenderIconList.error);
                return false;
            }
            foreach (string columnName in columns)
                if (!columnsNames.Contains(columnName))
                {
                    CommonOperations.AddExtendedFileMessage(sender, filename, "Importing data to file",
                                                            CommonOperations.GetResultMessage(false), "msFileInvalid",
                                                            ProgressSenderIconList.error);
                    return false;
                }
            return true;
        }

        /// <summary>
        /// Consumes the line one field at a time, and the i-th field goes to the property mapped
        /// from columnsNames[i]. More fields than columns makes the index throw and the line fail.
        /// Fewer fields leave the remaining properties at their defaults. Any exception while
        /// handling a field returns null after a report.
        /// </summary>
        private object ParceLine(string columnsLine)
        {
            // Activator.CreateInstance needs a public parameterless constructor on valueObjecType.
            object valueObject = Activator.CreateInstance(valueObjecType);
            int i = 0;
            // An empty line still makes one pass: GetNextColumn turns it into null and returns
            // null, which goes to the first mapped property.
            while (columnsLine != null)
            {
                try
                {
                    string columnValue = GetNextColumn(ref columnsLine);
                    string columnName = columnsNames[i];
                    string propertyName = columnsMapping[columnName];
                    SetValueToObject(valueObject, columnValue, propertyName);
                }
                catch (Exception ex)
                {
                    CommonOperations.logger.Debug("CSVWorker.ParceLine.Exception.Message: " + ex.Message);
                    CommonOperations.logger.Debug("CSVWorker.ParceLine.Exception.StackTrace: " + ex.StackTrace);
                    CommonOperations.AddExtendedFileMessage(sender, filename, "Importing data to file",
                                                            CommonOperations.GetResultMessage(false), "msFileInvalid",
                                                            ProgressSenderIconList.error);
                    return null;
                }
                i++;
            }
            return valueObject;
        }

        /// <summary>
        /// Cuts the first field off line and returns it unquoted and without its leading
        /// apostrophe. line becomes the rest after the comma, or null when nothing is left.
        /// Example: for "'ab""c",x the slice is "'ab""c", line becomes x and the result is ab"c.
        /// The next call, on x, throws because x has no apostrophe.
        /// </summary>
        private string GetNextColumn(ref string line)
        {
            string retVal = null;
            if (string.IsNullOrEmpty(line))
                line = null;
            if (line != null)
            {
                // Inside a quoted field, commas do not end it. A doubled quote is skipped as an
                // escape, and a single quote closes the quoted part, after which the next comma
                // ends the field.
                bool inQuat = line[0] == Quat;
                int i = inQuat ? 1 : 0;
                bool quatFinished = false;
                while (i < line.Length)
                {
                    if (quatFinished || !inQuat)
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
                                    quatFinished = true;
                                    // continue skips the i++ below, so the character after the
                                    // closing quote is tested as a possible comma.
                                    continue;
                                }
                            }
                            else
                            {
                                // A quote as the very last character closes the final field; i
                                // equals line.Length here.
                                break; // last column
                            }
                        }
                    }
                    i++;
                }
                retVal = line.Substring(0, i);
                // Steps past the separating comma. A trailing comma with nothing after it sets
                // line to null, so an empty last field is never returned.
                i++;
                if (i < line.Length)
                    line = line.Substring(i);
                else
                    line = null;

                // The quoted slice still carries its outer quotes; they are checked and stripped,
                // and doubled quotes become single ones.
                if (inQuat && retVal.Length >= 2)
                {
                    if (retVal[0] != Quat || retVal[retVal.Length - 1] != Quat)
                        throw new Exception("Incorrect csv format");
                    retVal = retVal.Substring(1, retVal.Length - 2);
                    retVal = retVal.Replace(Quat.ToString() + Quat.ToString(), Quat.ToString());
                }
                // Every value must start with the apostrophe that Str2CSV adds. A value without it
                // throws, and so does an empty unquoted field such as the middle one in a,,b.
                if (retVal.Length >= 1 && retVal[0] == Apos)
                    retVal = retVal.Substring(1);
                else
                    throw new Exception("Incorrect csv format");
            }
            return retVal;
        }

        /// <summary>
        /// Only string, int and bool properties are set; properties of any other type keep their
        /// current value. For bool, only "1" gives true. int.Parse throws on non-numeric text, and
        /// a property name the type lacks leaves prop null; both exceptions are caught in
        /// ParceLine.
        /// </summary>
        private void SetValueToObject(object o, string value, string propertyName)
        {
            PropertyInfo prop = valueObjecType.GetProperty(propertyName);
            if (prop.PropertyType == typeof (string))
                prop.SetValue(o, value, null);
            else if (prop.PropertyType == typeof (int))
            {
                int intValue = int.Parse(value);
                prop.SetValue(o, intValue, null);
            }
            else if (prop.PropertyType == typeof (bool))
                prop.SetValue(o, value == "1", null);
        }

        private void WriteColumnsLine(TextWriter writer)
        {
            string line = String.Empty;
            foreach (string columnName in columnsNames)
            {
                line += columnName + Comm;
            }
            // With no columns, Remove(-1) throws, and WriteToFile reports that as an unknown
            // error.
            line = line.Remove(line.Length - 1);
            writer.WriteLine(line);
        }

        /// <summary>
        /// Writes one record in columnsNames order, each value passed through Str2CSV, with commas
        /// between values.
        /// </summary>
        private void WriteValueToFile(TextWriter writer, object value)
        {
            string line = String.Empty;
            foreach (string columnName in columnsNames)
            {
                string property = columnsMapping[columnName];
                string stringValue = GetStringValue(value, property);
                line += Str2CSV(stringValue) + Comm;
            }
            line = line.Remove(line.Length - 1);
            writer.WriteLine(line);
        }

        /// <summary>
        /// Turns a property into the text ReadCSV expects back. A bool becomes "1" or "0" to match
        /// SetValueToObject, null becomes an empty string, and any other value goes through
        /// ToString.
        /// </summary>
        private string GetStringValue(object value, string propertyName)
        {
            string retVal = String.Empty;
            PropertyInfo prop = valueObjecType.GetProperty(propertyName);
            if (prop.PropertyType == typeof (bool))
            {
                bool boolV = (bool)prop.GetValue(value, null);
                retVal += boolV ? "1" : "0";
            }
            else
            {
                object objV = prop.GetValue(value, null);
                if (objV != null)
                    retVal += objV.ToString();
            }
            return retVal;
        }

        /// <summary>
        /// Wraps a value as a quote, an apostrophe, the value with each quote doubled, and a
        /// closing quote. For example, ab"c becomes "'ab""c" and an empty string becomes "'".
        /// </summary>
        string Str2CSV(string S)
        {
            return Quat + "" + Apos + S.Replace("\"", "\"\"") + Quat;
        }
    }
}
