/*
 * Writes device lists from DeviceInfo to CSV or to an XML spreadsheet workbook. The menu entry
 * points show a save dialog, pick the rows (the viewed devices or the all-devices table) and the
 * format, then pass an IList of DataRowView to SaveDataTableToCSV or SaveDataTableToXML. Those
 * methods look each row up again by DEVICE_ID. They choose the columns: all available ones, or the
 * displayed ones when ExportView has set the Isview flag. They localize headers through
 * commonResources and format values through DeviceInfo, then report the result in a message box.
 * The public ExportView overload is a separate path that writes a given DataView in given columns
 * and returns success instead of showing a box.
 */
using System;
using System.Data;
using System.IO;
using ICSharpCode.Core;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using System.Globalization;

namespace Fenvevo.Device.Applications.DeviceInfoExport
{
    public sealed class Export
    {
        /// <summary>
        /// Shared log; exceptions caught during an export are written to it at Debug level.
        /// </summary>
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Single shared instance, created by the Instance getter on first use.
        /// </summary>
        private static Export instance = null;
        /// <summary>
        /// Header lookup, keyed by the column id lowercased with spaces turned into underscores.
        /// </summary>
        private System.Resources.ResourceManager commonResources = null;
        /// <summary>
        /// Cyan, yellow, magenta: the order in which ChangeTonerLevelsFileColumnsIndexes places
        /// these columns after black.
        /// </summary>
        private List<string> tonerLevelsFileColumns = null;
        /// <summary>
        /// Set by ExportView() just before saving so that the save methods use the displayed
        /// columns. Each save method clears it again once it has picked its columns.
        /// </summary>
        private bool Isview = false;

        public Export()
        {
            commonResources = Fenvevo.Core.Common.Localization.CommonStringResourceManager.StringResourceManager;
            tonerLevelsFileColumns = new List<string>();
            tonerLevelsFileColumns.Add("TONER_LEVEL_CYAN");
            tonerLevelsFileColumns.Add("TONER_LEVEL_YELLOW");
            tonerLevelsFileColumns.Add("TONER_LEVEL_MAGENTA");
        }

        #region Instance

        public static Export Instance
        {
            get
            {
                // Built on first access and reused afterwards.
                if (instance == null)
                    InitializeExport();
                return instance;
            }
        }

        static void InitializeExport()
        {
            instance = new Export();
        }

        #endregion

        /// <summary>
        /// Asks for a target file and writes the viewed devices as CSV. Because Isview is normally
        /// false here, all available columns are written.
        /// </summary>
        internal void ExportToCSV()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            try
            {
                fileDialog.Title = ResourceService.GetString("export_to_csv_title");
                fileDialog.DefaultExt = ".csv";
                fileDialog.Filter = ResourceService.GetString("csv_file_filter") + "|*.csv;";
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;

                // Cancelling the dialog writes nothing.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The items of this list must be DataRowView, because GetDataRows casts them.
                    IList viewingDevices = Device.Applications.DeviceInfo.DeviceInfo.Instance.ViewingDevicesList;
                    SaveDataTableToCSV(fileDialog.FileName, viewingDevices);
                }
            }
            finally
            {
                // Dispose runs whether the dialog was accepted, cancelled or threw.
                if (fileDialog != null) fileDialog.Dispose();
            }
        }

        /// <summary>
        /// Same flow as ExportToCSV, but writes the XML workbook.
        /// </summary>
        internal void ExportToXML()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            try
            {
                fileDialog.Title = ResourceService.GetString("export_to_xml_title");
                fileDialog.DefaultExt = ".xml";
                fileDialog.Filter = ResourceService.GetString("xml_file_filter") + "|*.xml;";
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    IList viewingDevices = Device.Applications.DeviceInfo.DeviceInfo.Instance.ViewingDevicesList;
                    SaveDataTableToXML(fileDialog.FileName, viewingDevices);
                }
            }
            finally
            {
                if (fileDialog != null) fileDialog.Dispose();
            }

        }

        //Export View (The visible columns in Device List)
        internal void ExportView()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            try
            {
                fileDialog.Title = ResourceService.GetString("export_view_csv_xml_title");
                fileDialog.Filter = GetXmlFilter() + "|" + GetCsvFilter();
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    IList viewingDevices = Device.Applications.DeviceInfo.DeviceInfo.Instance.ViewingDevicesList;
                    // Switches the save methods to the columns shown in the device list; whichever
                    // save method runs resets the flag.
                    this.Isview = true;
                    // FilterIndex is 1-based and follows the order of the filter built above: 1 is
                    // XML, 2 is CSV.
                    switch (fileDialog.FilterIndex)
                    {
                        case 1:
                            SaveDataTableToXML(fileDialog.FileName, viewingDevices);
                            break;
                        case 2:
                            SaveDataTableToCSV(fileDialog.FileName, viewingDevices);
                            break;
                    }
                }
            }
            finally
            {
                if (fileDialog != null) fileDialog.Dispose();
            }
        }

        //Export List(filtered data)
        internal void ExportList()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            try
            {
                fileDialog.Title = ResourceService.GetString("export_list_csv_xml_title");
                fileDialog.Filter = GetXmlFilter() + "|" + GetCsvFilter();
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    IList viewingDevices = Device.Applications.DeviceInfo.DeviceInfo.Instance.ViewingDevicesList;
                    // Same mapping as ExportView, but Isview stays false, so every available
                    // column is written.
                    switch (fileDialog.FilterIndex)
                    {
                        case 1:
                            SaveDataTableToXML(fileDialog.FileName, viewingDevices);
                            break;
                        case 2:
                            SaveDataTableToCSV(fileDialog.FileName, viewingDevices);
                            break;
                    }
                }
            }
            finally
            {
                if (fileDialog != null) fileDialog.Dispose();
            }
        }

        //Export All devices (devices that are in the system).
        internal void ExportAllDevices()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            try
            {
                fileDialog.Title = ResourceService.GetString("export_devices_csv_xml_title");
                fileDialog.Filter = GetXmlFilter() + "|" + GetCsvFilter();
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The table of every device in the system, not the viewed list.
                    DataTable allDevices = Device.Applications.DeviceInfo.DeviceInfo.Instance.AllDevicesDataTable;
                    int dataCount = allDevices.Rows.Count;
                    // Wrapping the table in a BindingSource makes bs.List its DataView. The items
                    // are DataRowView, the shape GetDataRows expects.
                    BindingSource bs = new BindingSource();
                    bs.DataSource = allDevices;
                    switch (fileDialog.FilterIndex)
                    {
                        case 1:
                            SaveDataTableToXML(fileDialog.FileName, bs.List);
                            break;
                        case 2:
                            SaveDataTableToCSV(fileDialog.FileName, bs.List);
                            break;
                    }
                }
            }
            finally
            {
                if (fileDialog != null) fileDialog.Dispose();
            }
        }

        /// <summary>The kinds of file ExportView writes.</summary>
        public enum FileType
        {
            /// <summary>
            /// CSV writes delimited text; XML writes the spreadsheet workbook.
            /// </summary>
            CSV,
            XML
        }

        /// <summary>
        /// Writes the rows of the view, in the columns given, to the file as CSV or as an XML
        /// spreadsheet (a counter report's attachment, 060), the headers being the columns'
        /// localized names. The saved path is shown only when bShowMessage is set. True when the
        /// file was written.
        /// </summary>
        public bool ExportView(DataView dataView, string sFullPath, FileType fileType, bool bShowMessage, string[] columns)
        {
            // Any exception, from an unknown column name to a failed write, is logged and returns
            // false; no message box is shown.
            try
            {
                string[] headers = new string[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    // Example: column "Device Name" looks up "device_name"; a missing or empty
                    // translation leaves that key as the header.
                    string sHeader = columns[i].ToLower().Replace(' ', '_');
                    string localizedHeader = commonResources.GetString(sHeader);
                    headers[i] = string.IsNullOrEmpty(localizedHeader) ? sHeader : localizedHeader;
                }
                StringBuilder st = new StringBuilder();
                if (fileType == FileType.CSV)
                {
                    // The current culture's list separator, e.g. "," in en-US or ";" in many
                    // European cultures, so that spreadsheet programs in that culture split the
                    // columns.
                    string strDelimiter = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
                    st.Append(string.Join(strDelimiter, headers)).Append(Environment.NewLine);
                    foreach (DataRowView row in dataView)
                    {
                        for (int i = 0; i < columns.Length; i++)
                            st.Append(i > 0 ? strDelimiter : "").Append('"').Append(row[columns[i]].ToString().Replace("\"", "\"\"")).Append('"');
                        st.Append(Environment.NewLine);
                    }
                    // Encoding.UTF8 makes File.WriteAllText start the file with a byte-order mark.
                    File.WriteAllText(sFullPath, st.ToString(), Encoding.UTF8);
                }
                else
                {
                    // ExcelHeader leaves the Workbook element open; the closing tags appended
                    // below finish it, so this order must hold.
                    st.Append(ExcelHeader());
                    st.Append(ExcelWorkSheetOptions());
                    // The table name is escaped so that quotes or ampersands cannot break the
                    // attribute.
                    st.Append("<Worksheet ss:Name=\"" + System.Security.SecurityElement.Escape(dataView.Table.TableName) + "\"><Table>");
                    AppendXmlRow(st, headers);
                    foreach (DataRowView row in dataView)
                    {
                        string[] values = new string[columns.Length];
                        for (int i = 0; i < columns.Length; i++)
                            values[i] = row[columns[i]].ToString();
                        AppendXmlRow(st, values);
                    }
                    st.Append("</Table></Worksheet></Workbook>\n");
                    // Encoding.Unicode is UTF-16 with a byte-order mark, the same encoding
                    // SaveDataTableToXML uses.
                    File.WriteAllText(sFullPath, st.ToString(), Encoding.Unicode);
                }
                // The prompt shows the path and offers to open its folder.
                if (bShowMessage)
                    OpenFolder(sFullPath);
                return true;
            }
            catch (Exception exn)
            {
                logger.Debug("ExportView() Exception was caught: ", exn);
                return false;
            }
        }

        /// <summary>
        /// Appends one row in which every value becomes a String cell. SecurityElement.Escape turns
        /// &lt;, &gt;, &amp;, quotes and apostrophes into entities.
        /// </summary>
        static void AppendXmlRow(StringBuilder st, string[] values)
        {
            st.Append("<Row ss:AutoFitHeight=\"1\" >\n");
            foreach (string value in values)
                st.Append("<Cell><Data ss:Type=\"String\">").Append(System.Security.SecurityElement.Escape(value)).Append("</Data></Cell>\n");
            st.Append("</Row>\n");
        }

        #region Export Helper Methods

        /// <summary>
        /// returns the device data row based on the id, so remaining data can be 
        /// collected from the databases.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        List<DataRow> GetDataRows(IList list)
        {
            List<DataRow> rows = new List<DataRow>();
            for (int i = 0; i < list.Count; i++)
            {
                // The view row only supplies DEVICE_ID; the exported values come from the row
                // DeviceInfo returns for that id. The output keeps the list's order.
                DataRow dataViewRow = ((DataRowView)list[i]).Row;
                string id = dataViewRow["DEVICE_ID"].ToString();
                DataRow dataRow = Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDeviceDataRow(id);
                rows.Add(dataRow);
            }
            return rows;
        }

        private string setVisualTonerLevel(bool isColor, string colorType, int tonerLevel)
        {
            // Example: a colour device's cyan level of -1 gives "NULL" and 55 gives "55". A mono
            // device gives "" for every colour except black, whose level is still printed.
            if (isColor || colorType.Equals("TONER_LEVEL_BLACK"))
                return tonerLevel < 0 ? "NULL" : tonerLevel.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// This function takes a datatable and a list of columns to be
        /// exported and saves it to the file.
        /// </summary>
        /// <param name="sFullPath"></param>
        /// <param name="list"></param>
        /// <param name="Options"></param>
        void SaveDataTableToCSV(string sFullPath, IList list, params string[] Options)
        {
            // The culture's list separator, as in ExportView(DataView...).
            string strDelimiter = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
            // A single double-quote character wraps each field and is doubled inside a field to
            // escape it.
            string strQualifier = @"""";
            try
            {
                StreamWriter Output;
                // false overwrites any existing file; the text is UTF-8.
                Output = new StreamWriter(sFullPath, false, Encoding.UTF8);
                List<string> drColumns;
                // The list exports use all available columns; an ExportView call uses the
                // displayed columns.
                if (this.Isview == false)
                {
                    // SUPPORT_HARD_DISK is left out, and any missing cyan, yellow or magenta
                    // column is added next to black.
                    drColumns = Device.Applications.DeviceInfo.DeviceInfo.Instance.AvailableColumnIds;
                    drColumns.Remove("SUPPORT_HARD_DISK");
                    InsertTonerLevelsFileColumns(drColumns);
                }
                else
                {
                    // A copy, so removing the icon and id columns and regrouping the toner columns
                    // leaves DeviceInfo.Columns untouched.
                    drColumns = new List<string>(Device.Applications.DeviceInfo.DeviceInfo.Instance.Columns);
                    drColumns.Remove("DEVICE_STATUS_ICON");
                    drColumns = ChangeTonerLevelsFileColumnsIndexes(drColumns);
                    drColumns.Remove("DEVICE_ID");
                    // Cleared so that the next export uses all available columns unless ExportView
                    // sets the flag again.
                    this.Isview = false;
                }

                //Write header row
                for (int i = 0; i < drColumns.Count; i++)
                {
                    string sHeader = drColumns[i].ToLower().Replace(' ', '_');
                    string localizedHeader = commonResources.GetString(sHeader);

                    if (localizedHeader == null || localizedHeader.Length <= 0) //some integration error happened
                        localizedHeader = sHeader;


                    Output.Write(localizedHeader);
                    // No separator after the last column.
                    if (i < drColumns.Count - 1)
                        Output.Write(strDelimiter);
                }             
                Output.Write(Output.NewLine);

                //Write entries
                List<DataRow> rows = GetDataRows(list);
                foreach (DataRow row in rows)
                {
                    // GetFormatedDataString needs the id even when DEVICE_ID itself is not
                    // exported, as in the view path.
                    string id = row["DEVICE_ID"].ToString();

                    for (int i = 0; i < drColumns.Count; i++)
                    {
                        string csvField = String.Empty;
                        // A DBNull cell stays as an empty quoted field.
                        if (!Convert.IsDBNull(row[drColumns[i]]))
                        {
                            csvField = Device.Applications.DeviceInfo.DeviceInfo.Instance.GetFormatedDataString(drColumns[i], id, row[drColumns[i]].ToString());
                            // Quotes are doubled in the formatted text because that text goes
                            // between the qualifiers. For the four toner columns,
                            // setVisualTonerLevel then replaces it with the plain level. This
                            // needs COLOR_MONO in the row and a value Convert.ToInt32 accepts; a
                            // failed conversion ends in the catch below.
                            csvField = csvField.Replace(strQualifier, strQualifier + strQualifier);
                            //task 654
                            if (drColumns[i] == "TONER_LEVEL_BLACK" || drColumns[i] == "TONER_LEVEL_CYAN" ||
                                drColumns[i] == "TONER_LEVEL_MAGENTA" || drColumns[i] == "TONER_LEVEL_YELLOW")
                                csvField = setVisualTonerLevel(row["COLOR_MONO"].ToString().ToUpper().Equals("COLOR"), drColumns[i], Convert.ToInt32(row[drColumns[i]]));
                        }
                        // Every field is quoted, including empty ones, which are written as "".
                        Output.Write(strQualifier + csvField + strQualifier);
                        if (i < drColumns.Count - 1)
                            Output.Write(strDelimiter);
                    }
                    Output.Write(Output.NewLine);
                }
                Output.Close();
                // Right-to-left UI cultures get right-aligned, RTL-reading boxes with the same
                // text.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true) //Localization
                    MessageBox.Show(ResourceService.GetString("export_to_file_success"), Fenvevo.Core.Services.Configuration.Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(ResourceService.GetString("export_to_file_success"), Fenvevo.Core.Services.Configuration.Configuration.ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exn)
            {
                // Any failure, including opening the file, ends the export with the error box.
                logger.Debug("SaveDataTableToXML() Exception was caught: ", exn);
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true) //Localization
                    MessageBox.Show(ResourceService.GetString("export_to_file_error"), Fenvevo.Core.Services.Configuration.Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(ResourceService.GetString("export_to_file_error"), Fenvevo.Core.Services.Configuration.Configuration.ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        void SaveDataTableToXML(string sFullPath, IList list)
        {
            // The whole workbook is built in memory before anything is written.
            StringBuilder st = new StringBuilder();
            st.Append(ExcelHeader());
            st.Append(ExcelWorkSheetOptions());
            //Write header row
            string worksheetname;
            // The sheet name comes from the selected quick view, else from the selected manager
            // view, else from the application name.
            if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.SelectedQuickView != null)
                worksheetname = Fenvevo.Core.Workbench.WorkbenchForm.Instance.SelectedQuickView.ViewName;
            else if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.SelectedManagerView != null)
                worksheetname = Fenvevo.Core.Workbench.WorkbenchForm.Instance.SelectedManagerView.ViewName;
            else
                worksheetname = Fenvevo.Core.Workbench.WorkbenchForm.Instance.ApplicationName;
            st.Append("<Worksheet ss:Name=\"" + System.Security.SecurityElement.Escape(worksheetname) + "\">");
            st.Append("<Table>");
            List<string> drColumns;
            // Same column choice as SaveDataTableToCSV: all available columns, or a copy of the
            // displayed ones with the toner colours grouped after black and the icon and id
            // columns dropped.
            if (this.Isview == false)
            {
                drColumns = Device.Applications.DeviceInfo.DeviceInfo.Instance.AvailableColumnIds;
                drColumns.Remove("SUPPORT_HARD_DISK");
                InsertTonerLevelsFileColumns(drColumns);
            }
            else
            {
                drColumns = new List<string>(Device.Applications.DeviceInfo.DeviceInfo.Instance.Columns);
                drColumns = ChangeTonerLevelsFileColumnsIndexes(drColumns);
                drColumns.Remove("DEVICE_STATUS_ICON");
                drColumns.Remove("DEVICE_ID");
                this.Isview = false;
            }

            // One Column element per exported column, each 100 wide with autofit on.
            for (int i = 0; i < drColumns.Count; ++i)
                st.Append("<Column ss:autoFitWidth=\"1\" ss:Width=\"100\">" + //autoFitWidth and Width need to be in this order
                            "</Column>");

            // Header row, localized the same way as the CSV headers.
            st.Append("<Row ss:AutoFitHeight=\"1\" >\n");

            for (int i = 0; i < drColumns.Count; i++)
            {
                string sHeader = drColumns[i].ToLower().Replace(' ', '_');
                string localizedHeader = commonResources.GetString(sHeader);

                if (localizedHeader == null || localizedHeader.Length <= 0) //some integration error happened
                    localizedHeader = sHeader;

                st.Append("<Cell><Data ss:Type=\"String\">");
                st.Append(System.Security.SecurityElement.Escape(localizedHeader));
                st.Append("</Data></Cell>\n");
            }
            st.Append("</Row>\n");

            // The full device rows for the listed items, in list order.
            List<DataRow> rows = GetDataRows(list);

            //Write entries
            foreach (DataRow row in rows)
            {
                string id = row["DEVICE_ID"].ToString();
                st.Append("<Row ss:AutoFitHeight=\"1\" >\n");

                for (int i = 0; i < drColumns.Count; i++)
                {
                    string sValue = string.Empty;
                    // A DBNull cell becomes an empty String cell.
                    if (!Convert.IsDBNull(row[drColumns[i]]))
                    {
                        // No quote doubling here; Escape handles the XML special characters. The
                        // four toner columns are replaced by setVisualTonerLevel's result, as in
                        // the CSV path.
                        sValue = Device.Applications.DeviceInfo.DeviceInfo.Instance.GetFormatedDataString(drColumns[i], id, row[drColumns[i]].ToString());
                        //task 654
                        if (drColumns[i] == "TONER_LEVEL_BLACK" || drColumns[i] == "TONER_LEVEL_CYAN" ||
                            drColumns[i] == "TONER_LEVEL_MAGENTA" || drColumns[i] == "TONER_LEVEL_YELLOW")
                            sValue = setVisualTonerLevel(row["COLOR_MONO"].ToString().ToUpper().Equals("COLOR"), drColumns[i], Convert.ToInt32(row[drColumns[i]]));
                    }
                    // Every cell is typed String, so numbers are stored as text.
                    st.Append("<Cell><Data ss:Type=\"String\">");
                    st.Append(System.Security.SecurityElement.Escape(sValue));
                    st.Append("</Data></Cell>\n");
                }
                st.Append("</Row>\n");
            }
            // These closing tags finish the Worksheet and the Workbook that ExcelHeader opened.
            st.Append("</Table>");
            st.Append("</Worksheet>");
            st.Append("</Workbook>\n");

            // Only the file write and the success box are inside this try.
            try
            {
                //Write the tag.
                File.Delete(sFullPath);
                // Deleting first and then opening in append mode gives the same result as
                // overwriting. File.Delete does nothing when the file does not exist. The text is
                // UTF-16.
                StreamWriter objFile = new StreamWriter(sFullPath, true, Encoding.Unicode);
                objFile.Write(st.ToString());
                objFile.Close();

                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true) //Localization
                    MessageBox.Show(ResourceService.GetString("export_to_file_success"), Fenvevo.Core.Services.Configuration.Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(ResourceService.GetString("export_to_file_success"), Fenvevo.Core.Services.Configuration.Configuration.ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exn)
            {
                logger.Debug("SaveDataTableToXML() Exception was caught: ", exn);

                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true) //Localization
                    MessageBox.Show(ResourceService.GetString("export_to_file_error"), Fenvevo.Core.Services.Configuration.Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(ResourceService.GetString("export_to_file_error"), Fenvevo.Core.Services.Configuration.Configuration.ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        #region Helper Methods

        /// <summary>
        /// Opens the workbook: the XML declaration, the mso-application instruction that marks the
        /// file as a spreadsheet, the Workbook root with its namespaces, document properties and
        /// unprotected workbook settings. The Workbook element is left open for the caller to
        /// close.
        /// </summary>
        string ExcelHeader()
        {
            StringBuilder st = new StringBuilder();
            st.Append("<?xml version=\"1.0\"?>\n");
            st.Append("<?mso-application progid=\"Excel.Sheet\"?>\n");
            st.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
            st.Append("xmlns:o=\"urn:schemas-microsoft-com:office:office\" ");
            st.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\" ");
            st.Append("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
            st.Append("xmlns:html=\"http://www.w3.org/TR/REC-html40\">\n");
            st.Append("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">");
            st.Append("<Author>exporter@example.com</Author>");
            st.Append("</DocumentProperties>");

            st.Append("<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\n");
            st.Append("<ProtectStructure>False</ProtectStructure>\n");
            st.Append("<ProtectWindows>False</ProtectWindows>\n");
            st.Append("</ExcelWorkbook>\n");

            return st.ToString();
        }

        /// <summary>
        /// Marks the sheet as selected. Callers append this after ExcelHeader and before the
        /// Worksheet element.
        /// </summary>
        string ExcelWorkSheetOptions()
        {
            StringBuilder st = new StringBuilder();
            st.Append("\n<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">\n<Selected/>\n </WorksheetOptions>\n");
            return st.ToString();
        }

        /// <summary>
        /// Shows the saved path and asks whether to open its folder. Yes starts explorer.exe on the
        /// file's directory; No opens nothing.
        /// </summary>
        void OpenFolder(string sFullPath)
        {
            // The resource text is used as a format string with the path as argument 0, followed
            // by a line break before the question.
            string msg = String.Format(ResourceService.GetString("msg_export_file_saved") + "\r\n", sFullPath);
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true) //Localization
            {
                if (MessageBox.Show(msg + ResourceService.GetString("msg_open_folder"), Fenvevo.Core.Workbench.WorkbenchForm.Instance.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.Yes)
                {
                    string DirName = System.IO.Path.GetDirectoryName(sFullPath);
                    System.Diagnostics.Process.Start("explorer.exe", DirName);
                }
            }
            else
            {
                if (MessageBox.Show(msg + ResourceService.GetString("msg_open_folder"), Fenvevo.Core.Workbench.WorkbenchForm.Instance.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string DirName = System.IO.Path.GetDirectoryName(sFullPath);
                    System.Diagnostics.Process.Start("explorer.exe", DirName);
                }
            }
        }

        /// <summary>
        /// A description|pattern pair; the dialogs join it with the CSV pair, so XML is index 1.
        /// </summary>
        string GetXmlFilter()
        {
            return ResourceService.GetString("xml_file_filter") + "|*.xml";
        }

        /// <summary>
        /// A description|pattern pair; it comes second in the dialogs, so CSV is index 2.
        /// </summary>
        string GetCsvFilter()
        {
            return ResourceService.GetString("csv_file_filter") + "|*.csv";
        }

        /*
         * insert the TonerLevels_File_Columns names if not contained in the DeviceList.SelectedColumns
         * in the correct index order
         */
        void InsertTonerLevelsFileColumns(List<string> fileColumns)
        {
            // Example with only black present: [A, BLACK, B] becomes [A, BLACK, CYAN, B]. Yellow
            // then goes before cyan and magenta before yellow, giving BLACK, MAGENTA, YELLOW,
            // CYAN. If black is absent, IndexOf gives -1 and cyan is inserted at index 0.
            if (!fileColumns.Contains("TONER_LEVEL_CYAN"))
            {
                fileColumns.Insert(fileColumns.IndexOf("TONER_LEVEL_BLACK") + 1, "TONER_LEVEL_CYAN");
            }

            if (!fileColumns.Contains("TONER_LEVEL_YELLOW"))
            {
                fileColumns.Insert(fileColumns.IndexOf("TONER_LEVEL_CYAN"), "TONER_LEVEL_YELLOW");
            }

            if (!fileColumns.Contains("TONER_LEVEL_MAGENTA"))
            {
                fileColumns.Insert(fileColumns.IndexOf("TONER_LEVEL_YELLOW"), "TONER_LEVEL_MAGENTA");
            }
            
        }

        /*
         * Set the TonerLevels_File_Columns names to be contiguous in the list
         * in the correct index order
         */
        List<string> ChangeTonerLevelsFileColumnsIndexes(List<string> fileColumns)
        {
            // Taken before the removals below.
            int tonerLevelBlackIndex = fileColumns.IndexOf("TONER_LEVEL_BLACK");
            // Only runs when black is found past the first position. Example: [A, BLACK, B, CYAN]
            // gives index 1, and the removal leaves [A, BLACK, B]. Inserting from index 2 then
            // yields [A, BLACK, CYAN, YELLOW, MAGENTA, B]. All three colours are added, even those
            // that were absent.
            if (tonerLevelBlackIndex > 0)
            {
                // Removes every occurrence, duplicates included.
                fileColumns.RemoveAll(str => tonerLevelsFileColumns.Contains(str));
                int insertIndex = tonerLevelBlackIndex + 1;
                foreach (string tonerLevelColumn in tonerLevelsFileColumns)
                {
                    fileColumns.Insert(insertIndex++, tonerLevelColumn);
                }
            }

            // The same list it was given, edited in place.
            return fileColumns;
        }

        #endregion

        #endregion
    }
}
