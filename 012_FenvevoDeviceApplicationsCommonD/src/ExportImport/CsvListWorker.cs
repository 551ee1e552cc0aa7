/*
 * Writes rows of strings to a comma-separated file and reads such files back into rows.
 * WriteToFile quotes every field. ReadAllLines rejoins physical lines that end inside a quoted
 * field, then ParseLine splits each record by calling GetNextColumn repeatedly, which consumes the
 * line one column at a time. The optional progress sender decides how failures surface. When it is
 * present, a failure adds a file message, sets Result to false and returns. When it is absent, a
 * failure throws an exception carrying a localized message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using log4net;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.ExportImport
{
    public class CsvListWorker
    {
        private const char Quat = '\"';

        private const char Separator = ',';
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Optional. When null, errors are thrown instead of reported and no progress is tracked.
        /// </summary>
        private readonly IProgressSender _progressSender;

        public CsvListWorker(IProgressSender progressSender = null)
        {
            _progressSender = progressSender;
        }

        

        /// <summary>
        /// Writes each inner list as one line in UTF-8, replacing any existing file at filename. An
        /// empty outer list is an error raised before the file is opened, so an existing file is
        /// left untouched in that case. An empty inner list produces a blank line, which
        /// ReadAllLines reads back as an empty row.
        /// </summary>
        public void WriteToFile(string filename, List<List<string>> valuesToExport)
        {
            
            StreamWriter sw = null;

            Log.Debug("CsvListWorker.WriteToFile(): Started");
            Log.InfoFormat("CsvListWorker.WriteToFile(): Target file = '{0}'", filename);
            Log.InfoFormat("CsvListWorker.WriteToFile(): Number of lines = {0}", valuesToExport.Count);

            if (valuesToExport.Count == 0)
            {
                if (_progressSender != null)
                {
                    CommonOperations.AddExtendedFileMessage(_progressSender, filename, "Exporting data to file",
                        CommonOperations.GetResultMessage(false), "No_data_for_export", ProgressSenderIconList.error);
                    _progressSender.Result = false;
                    return;
                }
                throw new Exception(LocalizeManager.GetLocalized("No_data_for_export"));
            }
            
            try
            {
                // The false argument truncates rather than appends. Opening failures are caught
                // apart from write failures so each gets its own message key.
                sw = new StreamWriter(filename, false, Encoding.UTF8);
            }
            catch (Exception e)
            {
                Log.Error("CsvListWorker.WriteToFile(): Exception occurred during streamWriter creation:", e);

                if (_progressSender != null)
                {
                    CommonOperations.AddExtendedFileMessage(_progressSender, filename, "Exporting data to file",
                        CommonOperations.GetResultMessage(false), "cantCreateFile", ProgressSenderIconList.error);
                    _progressSender.Result = false;
                }
                else
                {
                    throw new Exception(LocalizeManager.GetLocalized("cantCreateFile"));
                }
                return;
            }

            try
            {
                // The using block disposes the writer even when a row throws, so the file handle
                // is released before the catch below reports the error.
                using (sw)
                {
                    foreach (List<string> cList in valuesToExport)
                    {
                        var sb = new StringBuilder();

                        int i = 0;
                        foreach (string parameteValue in cList)
                        {
                            // Every field is quoted and inner quotes are doubled. For example, the
                            // value a"b is written as "a""b". Embedded line breaks are written as
                            // they are, and ReadAllLines joins such lines back when reading.
                            sb.Append(Quat);
                            sb.Append(parameteValue.Replace("\"", "\"\""));
                            sb.Append(Quat);

                            // The separator goes only between fields. For the row [a, b] the line
                            // is "a","b" with no trailing comma.
                            if (i != cList.Count - 1)
                            {
                                sb.Append(Separator);
                            }
                            i++;
                        }
                        sw.WriteLine(sb.ToString());

                        if (_progressSender != null)
                        {
                            // Progress advances once per row written, not once per field.
                            _progressSender.IncrementProgress();
                        }
                    }
                }

                if (_progressSender != null)
                {
                    _progressSender.Result = true;
                }
            }
            catch (Exception e)
            {
                Log.Error("CsvListWorker.WriteToFile(): Exception occurred during writing to file:", e);

                if (_progressSender != null)
                {
                    CommonOperations.AddExtendedFileMessage(_progressSender, filename, "Exporting data to file",
                        CommonOperations.GetResultMessage(false), "err_UnknownError", ProgressSenderIconList.error);
                    _progressSender.Result = false;
                }
                else
                {
                    throw new Exception(LocalizeManager.GetLocalized("err_UnknownError"));
                }
                return;
            }

            if (_progressSender != null)
            {
                _progressSender.Result = true;
            }
            Log.Debug("CsvListWorker.WriteToFile(): Finished");
        }




        /// <summary>
        /// Returns one list of column values per record. It returns null when reading or parsing
        /// fails and a progress sender is present. A record may span several physical lines when a
        /// quoted value contains a line break.
        /// </summary>
        public List<List<string>> ReadAllLines(string filename)
        {
            Log.Debug("CsvListWorker.ReadAllLines(): Started");
            Log.InfoFormat("CsvListWorker.ReadAllLines(): Target file = '{0}'", filename);

            List<List<string>> result = new List<List<string>>();
            string[] linesOnFile = null;


            try
            {
                // The whole file is loaded at once. The progress maximum is the physical line
                // count, which matches the increments below because joined lines still each
                // increment once.
                linesOnFile = File.ReadAllLines(filename, Encoding.Default);
                if (_progressSender != null)
                {
                    _progressSender.SetProgressMaximum(linesOnFile.Count());
                }
            }
            catch (Exception e)
            {
                Log.Error("CsvListWorker.ReadAllLines(): Exception occurred during reading from file:", e);

                if (_progressSender != null)
                {
                    CommonOperations.AddExtendedFileMessage(_progressSender, filename, "Importing data from file", CommonOperations.GetResultMessage(false), "Cannot read data from file", ProgressSenderIconList.error);
                    _progressSender.Result = false;
                }
                else
                {
                    throw new Exception(LocalizeManager.GetLocalized("Cannot read data from file"));
                }
                return null;
            }

            try
            {
                // A line with an odd number of quotes ends inside a quoted field, so it is joined
                // with the following line.
                string pending = null;
                foreach (string line in linesOnFile)
                {
                    pending = (pending == null) ? line : pending + Environment.NewLine + line;
                    // Doubled quotes add two to the count and keep the parity. For the lines "a
                    // and b", the first has one quote and waits; the joined text has two and is
                    // parsed as one record.
                    if (pending.Count(c => c == Quat) % 2 != 0)
                    {
                        if (_progressSender != null)
                        {
                            _progressSender.IncrementProgress();
                        }
                        continue;
                    }
                    List<string> parameterValues = ParseLine(pending);
                    pending = null;
                    if (parameterValues == null)
                    {
                        return null;
                    }
                    result.Add(parameterValues);

                    if (_progressSender != null)
                    {
                        _progressSender.IncrementProgress();
                    }
                }
                // Text still pending at the end of the file, left by an unbalanced quote, is
                // parsed as it stands rather than dropped.
                if (pending != null)
                {
                    result.Add(ParseLine(pending));
                }
            }
            catch (Exception e)
            {
                // A malformed quoted field thrown from GetNextColumn ends up here and is reported
                // as an invalid file.
                Log.Error("CsvListWorker.ReadAllLines(): Exception occurred during parcing lines:", e);

                if (_progressSender != null)
                {
                    CommonOperations.AddExtendedFileMessage(_progressSender, filename, "Importing data from file",
                        CommonOperations.GetResultMessage(false), "msFileInvalid", ProgressSenderIconList.error);
                    _progressSender.Result = false;
                }
                else
                {
                    throw new Exception(LocalizeManager.GetLocalized("msFileInvalid"));
                }
                return null;
            }

            if (_progressSender != null)
            {
                _progressSender.Result = true;
            }
            Log.Debug("CsvListWorker.ReadAllLines(): Finished");
            return result;
        }


        #region pravate functions

        /// <summary>
        /// Splits one record into fields by calling GetNextColumn until it sets the remaining text
        /// to null. A null or empty record yields an empty list, not null.
        /// </summary>
        private List<string> ParseLine(string lineFromFile)
        {
            List<string> result = new List<string>();

            if (!string.IsNullOrEmpty(lineFromFile))
            {
                int i = 0;
                while (lineFromFile != null)
                {
                    result.Add(GetNextColumn(ref lineFromFile));
                    i++;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Removes the first field from line, returns it, and leaves line holding the text after
        /// the separator, or null when nothing is left. A field starting with a quote is quoted:
        /// commas inside it are kept, doubled quotes become one, and the outer quotes are stripped.
        /// For "a""b","c" it returns a"b and leaves "c"; the next call returns c and sets line to
        /// null. An unquoted field runs to the next comma and keeps any quotes.
        /// </summary>
        private string GetNextColumn(ref string line)
        {
            string result = null;

            if (string.IsNullOrEmpty(line))
            {
                line = null;
            }

            if (line != null)
            {
                bool isEscaped = (line[0] == Quat);
                int pos = isEscaped ? 1 : 0;

                bool handleDoubleQuat = false;

                while (pos < line.Length)
                {
                    // Outside quotes, or after the closing quote of a quoted field, only a comma
                    // ends the field.
                    if (handleDoubleQuat || !isEscaped)
                    {
                        if (line[pos] == Separator)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (line[pos] == Quat)
                        {
                            pos++;
                            if (pos >= line.Length)
                            {
                                // A quote as the last character closes the field at the end of the
                                // string.
                                break;
                            }
                            // A quote followed by another quote is an escaped quote and scanning
                            // goes on. Any other character marks the closing quote, after which
                            // the next comma ends the field.
                            if (line[pos] != Quat)
                            {
                                handleDoubleQuat = true;
                                continue;
                            }
                        }
                    }
                    pos++;
                }
                result = line.Substring(0, pos);
                // Steps past the separator itself.
                pos++;

                line = (pos < line.Length) ? line.Substring(pos) : null;

                if (isEscaped && result.Length >= 2)
                {
                    // Text between the closing quote and the comma, as in "ab"x, leaves the field
                    // ending in something other than a quote, and it is rejected.
                    if (result[0] != Quat || result[result.Length - 1] != Quat)
                    {
                        throw new Exception("Incorrect csv format");
                    }

                    result = result.Substring(1, result.Length - 2);
                    result = result.Replace(Quat + Quat.ToString(), Quat.ToString());
                }

            }
            return result;
        }
        #endregion
    }
}
