/*
 * Builds the data table for one scheduled report from the device information cache, composes the
 * mail text and writes the run's outcome to the Windows event log. GetDataForReport looks up the
 * QuickView whose ID equals the report ID and turns its device list or criteria into a DEVICE_ID
 * row filter. It then sorts by the view's sort column and keeps the view's columns.
 * PrepareDataToReport reads once, asks device polling to refresh every device found, waits for all
 * refreshes, then may read again. ResultMessage and IsErrors collect the outcome until
 * NotifyEventLog writes it. NaturalComparer orders strings so embedded numbers compare by value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Services;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;

using Fenvevo.Device.Data.DeviceInfoData;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Services.DeviceInfoPolling;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    public class ReportHelper
    {
        public static ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Settings of the report this helper serves; ReportId is the QuickView ID looked up in
        /// GetDataForReport.
        /// </summary>
        private ReportSettingsValue record;

        /// <summary>
        /// Set by GetDataForReport; the column, sort and event-log helpers read it and give empty
        /// or null results while it is unset.
        /// </summary>
        private  QuickView myView;
        private  bool isErrors;
        private List<string> devices = new List<string>();
        private Dictionary<string, List<string>> accountsOnDevices = new Dictionary<string, List<string>>();
        private Dictionary<string, string> deviceErrors = new Dictionary<string, string>();
        /// <summary>
        /// Key column used in every row filter and as the device ID handed to polling refresh.
        /// </summary>
        private string dbConstId = "DEVICE_ID";
        /// <summary>
        /// Outcome text appended to by the job and by NotifyEventLog, then written as a single
        /// event log entry.
        /// </summary>
        private StringBuilder resultMessage = new StringBuilder();

        #region Constructor

        /// <summary>
        /// Logs and throws ArgumentNullException for a null record; IsErrors starts false.
        /// </summary>
        public ReportHelper(ReportSettingsValue record)
        {
            if (record == null)
            {
            if (logger.IsErrorEnabled) logger.Error("ReportHelper.ReportHelper: Caught exception.ReportSettingsValue can't be null");
                throw new ArgumentNullException("ReportSettingsValue can't be null");
            }
            IsErrors = false;
            Record   = record;
        }
        #endregion

        #region Properties
        public ReportSettingsValue Record
        {
            get
            {
                return this.record;
            }
            set
            {
                this.record = value;
            }
        }
        public StringBuilder ResultMessage
        {
            get
            {
                return this.resultMessage;
            }
            set
            {
                this.resultMessage = value;
            }
        }
        public bool IsErrors
        {
            get
            {
                return this.isErrors;
            }
            set
            {
                this.isErrors = value;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Column names come from the view's "Columns" property split on ';', e.g.
        /// "NAME;IP_ADDRESS" gives two names; with no view or no property the list is empty.
        /// </summary>
        private List<string> GetColumns()
        {
            List<string> columns = new List<string>();
            if (myView != null && myView.Properties.Contains("Columns"))
                columns.AddRange(myView.Properties["Columns"].Split(';'));
            return columns;
        }
        /// <summary>
        /// Null when there is no view or the view has no "SortColumn" property.
        /// </summary>
        private string GetSortColumn()
        {
            string result = null;
            if (myView != null && myView.Properties.Contains("SortColumn"))
                result = myView.Properties.Get<string>("SortColumn", string.Empty);
            return result;
        }

        /// <summary>
        /// Turns rows matched by the view's criteria into an ID filter, e.g. rows with IDs A and B
        /// give "DEVICE_ID = 'A' OR DEVICE_ID = 'B'"; no rows give an empty string.
        /// </summary>
        private string GetCriteriaFilter(DataRow[] criteriaData)
        {
            string strRowFilterDEVICES = string.Empty;
            StringBuilder stBuildlerCriteria = new StringBuilder();
            foreach (DataRow deviceData in criteriaData)
            {
                DeviceInfoDataSet1.DEV_DEVICE_INFORow rowOfdeviceData = deviceData as DeviceInfoDataSet1.DEV_DEVICE_INFORow;
                if (rowOfdeviceData != null)
                    strRowFilterDEVICES = rowOfdeviceData[dbConstId].ToString();
                if (stBuildlerCriteria.Length > 0)
                    stBuildlerCriteria.Append(" OR ");
                stBuildlerCriteria.Append(dbConstId).Append(" = '").Append(strRowFilterDEVICES).Append("'");
            }
            return stBuildlerCriteria.ToString();
        }

        public DataTable GetDataForReport()
        {
            DataView dataView;
            try
            {
                ExportData.logger.DebugFormat("ReportHelper.GetDataForReport: Start get data for reportID-{0}", record.ReportId);

                // The report ID is the QuickView ID; any exception from here to the return is
                // logged and null is returned.
                myView = WorkbenchForm.Instance.FindQvById(record.ReportId);

                StringBuilder sb = new StringBuilder();
                // An explicit device list wins: "A;B" becomes "DEVICE_ID = 'A' OR DEVICE_ID =
                // 'B'", and Criteria is then ignored.
                if (!string.IsNullOrEmpty(myView.Properties["Devices"]))
                {
                    string[] devices = myView.Properties["Devices"].Split(';');
                    for (int i = 0; i < devices.Length; i++)
                    {
                        if (sb.Length > 0)
                            sb.Append(" OR ");
                        sb.Append(dbConstId).Append(" = '").Append(devices[i]).Append("'");
                    }
                }
                string rowFilter = sb.ToString();

                // Works on the shared cache table; a sorted copy may replace it in the view below,
                // which leaves the cache table itself unchanged.
                dataView = new DataView() { Table = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"] };

                // Criteria apply only when no device list was given; they are run through
                // DataTable.Select and converted to an ID filter.
                if (string.IsNullOrEmpty(rowFilter) && myView != null && myView.Properties["Criteria"] != null)
                {
                    rowFilter = GetCriteriaFilter(dataView.Table.Select(myView.Properties["Criteria"]));
                    // An empty RowFilter would show all rows, so when the criteria match nothing,
                    // "1 = 0" makes the view empty.
                    if (string.IsNullOrEmpty(rowFilter))
                        rowFilter = "1 = 0";
                }

                string sortColumn = GetSortColumn();
                // String columns are ordered naturally by swapping in a reordered copy, since
                // DataView.Sort would put "dev10" before "dev9"; other column types use
                // DataView.Sort.
                if (dataView.Table.Columns.Contains(sortColumn) && dataView.Table.Columns[sortColumn].DataType == typeof(String))
                {
                    DataTable naturallySortedTable = NaturalSortByColumn(dataView.Table, sortColumn);
                    // Keeps the table name, which ToTable below gives to the result.
                    naturallySortedTable.TableName = dataView.Table.TableName;
                    dataView.Table = naturallySortedTable;
                }
                else
                    dataView.Sort = sortColumn;             

                dataView.RowFilter = rowFilter;
                List<string> columns = new List<string>();
                columns.AddRange(GetColumns());

                string fldStatus = "DEVICE_STATUS";
                // The status icon column is dropped from the output.
                columns.Remove(string.Format("{0}_ICON", fldStatus));

                // The view's sorting helper column is swapped for IP_ADDRESS at the same position.
                if (columns.Contains("IP_ADDRESS_FOR_SORTING"))
                {
                    int indexIPAddress = columns.IndexOf("IP_ADDRESS_FOR_SORTING");
                    columns.Remove("IP_ADDRESS_FOR_SORTING");
                    columns.Insert(indexIPAddress, "IP_ADDRESS");
                }
                // DEVICE_STATUS is put second when missing; e.g. [NAME, IP_ADDRESS_FOR_SORTING,
                // DEVICE_STATUS_ICON] ends as [NAME, DEVICE_STATUS, IP_ADDRESS].
                if (columns.Count > 0 && !columns.Contains(fldStatus))
                    columns.Insert(1, fldStatus);
                ExportData.logger.DebugFormat("ReportHelper.GetDataForReport: End get data for reportID-{0}", record.ReportId);
                // Copies only the filtered rows, in view order, with the chosen columns; distinct
                // is false, so duplicate rows stay.
                return dataView.ToTable(dataView.Table.TableName, false, columns.ToArray());
            }
            catch (Exception ex) { if (logger.IsErrorEnabled) logger.Error("ReportHelper.GetDataForReport: Caught exception.", ex); }
            return null;
        }

        /// <summary>
        /// Orders all rows by sortColumn with NaturalComparer, so null values come first.
        /// </summary>
        private DataTable NaturalSortByColumn(DataTable dataTable, string sortColumn)
        {
            NaturalComparer comparer = new NaturalComparer();
            DataTable tempTable = dataTable.Clone();
            tempTable.TableName = dataTable.TableName;
            var result = dataTable.AsEnumerable().OrderBy(x => x.Field<string>(sortColumn), comparer);
            // CopyToDataTable throws on an empty sequence, so an empty clone of the schema is
            // returned instead.
            return result.Any() ? result.CopyToDataTable<DataRow>() : tempTable;
        }

        /// <summary>
        /// Get data for report
        /// </summary>
        /// <param name="withoutRefresh">When true, the data read before the refresh is returned</param>
        /// <returns></returns>
        public DataTable PrepareDataToReport(bool withoutRefresh)
        {
            // Refresh is requested for every device in this first read whatever the flag; the flag
            // only decides whether the table is read again afterwards.
            DataTable dataForReport = GetDataForReport();
            if (dataForReport != null)
            {
                List<string> idsRowForRefresh = new List<string>();
                foreach(DataRow row in dataForReport.Rows)
                {
                    // DEVICE_ID must be among the exported columns, since the ID is read from the
                    // result table.
                    idsRowForRefresh.Add(row[dbConstId].ToString());
                }
                DevicesForRefresh(idsRowForRefresh);
                if (!withoutRefresh)
                    RefreshItems();
            }
            // With false the table is built again so it reflects the refreshed values; this second
            // read runs even when the first returned null.
            if (!withoutRefresh)
                return GetDataForReport();
            else
                return dataForReport;
        }
        /// <summary>
        /// Create message for email
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>Describe for email</returns>
        public string PrepareMessageBody(string fileName)
        {
            // Lines are the report name, schedule mode, weekday or day of month for Weekly and
            // Monthly, time, file format and attachment name; a null record gives an empty body.
            StringBuilder stBuilderMessage = new StringBuilder();
            if (record != null)
            {
                stBuilderMessage.AppendLine(record.ReportName.TrimEnd());
                stBuilderMessage.AppendLine(LocalizeManager.GetLocalized("schedule") + " - " + LocalizeManager.GetLocalized(record.ReportMode.ToString()));
                switch (record.ReportMode)
                {
                    case CounterReportMode.Weekly:
                        stBuilderMessage.AppendLine(LocalizeManager.GetLocalized("date") + ": " + LocalizeManager.GetLocalized(record.WeekDay.ToString()));
                        break;
                    case CounterReportMode.Monthly:
                        int monthDay = record.MonthDay;
                        // Day 32 means the last day of the month and is shown as the number of
                        // days in the current month, e.g. 30 in April.
                        if (record.MonthDay == 32)
                            monthDay = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                        stBuilderMessage.AppendLine(LocalizeManager.GetLocalized("date") + ": " + monthDay.ToString());
                        break;
                    default:
                        break;
                }
                stBuilderMessage.AppendLine(LocalizeManager.GetLocalized("time") + ": " + record.Time.ToShortTimeString());
                stBuilderMessage.AppendLine(LocalizeManager.GetLocalized("fileFormat") + " - " + record.FileFormat.ToString());
                stBuilderMessage.AppendLine(LocalizeManager.GetLocalized("attFile") + " - " + fileName.TrimEnd());
            }
            return stBuilderMessage.ToString();
        }

        #endregion

        #region Support methods
        private void RefreshItems()
        {
        }
        private void DevicesForRefresh(IEnumerable<string> arrIds)
        {
            try
            {
                List<Task> allTasks = new List<Task>();
                foreach (string id in arrIds)
                {
                    // One task per device, each asking polling to refresh it with "PID_REFRESH".
                    Task taskReresh = Task.Factory.StartNew(() => { DevicePolling.Manager.Refresh(id, "PID_REFRESH"); });
                    allTasks.Add(taskReresh);
                }
                // Blocks until every refresh ends; if any task fails, WaitAll throws an
                // AggregateException, which is logged here before the caller goes on.
                Task.WaitAll(allTasks.ToArray());
            }
            catch (Exception ex) { if (logger.IsErrorEnabled) logger.Error("ReportHelper.DevicesForRefresh: Caught exception.", ex); }
        }

        #endregion

        #region Logging Support Methods
        public void NotifyEventLog()
        {
            // "Success" is added only when no failure text was written before. The view name,
            // when the view is known, is added last.
            if (!IsErrors) ResultMessage.AppendLine(LocalizeManager.GetLocalized("Success"));
            if (myView != null) ResultMessage.AppendLine(myView.ViewName.TrimEnd());
            // Written as an Information entry with event ID 1, whether or not errors were
            // recorded.
            EventLog.WriteEntry("JALROVIK Net Viewer", ResultMessage.ToString(), EventLogEntryType.Information, 1);
        }
        #endregion

        #region Email Support Methods

        /// <summary>
        /// Wraps recipients, subject and body into a NotificationDetail for the mail handler.
        /// </summary>
        public NotificationDetail prepareDetails(string[] to, string subject, string body)
        {
            NotificationDetail details = new NotificationDetail()
            {
                EmailSubject = subject,
                Target = to,
                EmailContent = body,
            };
            return details;
        }
        #endregion
    }
    /// <summary>
    /// Orders strings so digit runs compare as numbers; split results are cached per string in
    /// table until Dispose.
    /// </summary>
    public class NaturalComparer : Comparer<string>, IDisposable
    {
        private Dictionary<string, string[]> table;

        public NaturalComparer()
        {
            table = new Dictionary<string, string[]>();
        }
        public void Dispose()
        {
            table.Clear();
            table = null;
        }
        public override int Compare(string x, string y)
        {
            if (x == y)
            {
                return 0;
            }
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            string[] xParts, yParts;
            if (!table.TryGetValue(x, out xParts))
            {
                // Spaces are dropped and the capture group keeps the digits, e.g. "dev 10" gives
                // ["dev", "10", ""] and "dev9" gives ["dev", "9", ""].
                xParts = System.Text.RegularExpressions.Regex.Split(x.Replace(" ", ""), "([0-9]+)");
                table.Add(x, xParts);
            }
            if (!table.TryGetValue(y, out yParts))
            {
                yParts = System.Text.RegularExpressions.Regex.Split(y.Replace(" ", ""), "([0-9]+)");
                table.Add(y, yParts);
            }
            // The first differing part decides; in that example "10" and "9" parse to 10 > 9, so
            // "dev9" sorts first.
            for (int i = 0; i < xParts.Length && i < yParts.Length; i++)
            {
                if (xParts[i] != yParts[i])
                {
                    return PartCompare(xParts[i], yParts[i]);
                }
            }
            // When all shared parts match, the string with more parts is ordered first, e.g. "a1"
            // before "a"; strings differing only in spaces compare equal.
            if (yParts.Length > xParts.Length)
            {
                return 1;
            }
            else if (xParts.Length > yParts.Length)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Compares numerically only when both parts parse as int; text parts, or digit runs too
        /// long for int, use a culture-sensitive string comparison.
        /// </summary>
        private static int PartCompare(string left, string right)
        {
            int x, y;
            if (!int.TryParse(left, out x))
                return left.CompareTo(right);

            if (!int.TryParse(right, out y))
                return left.CompareTo(right);

            return x.CompareTo(y);
        }
    }
}
