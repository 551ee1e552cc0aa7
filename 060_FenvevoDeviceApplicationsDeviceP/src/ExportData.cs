/*
 * Schedules, runs and cancels the device property reports kept in ReportMemoryDB, and writes their
 * data to attachment files. Start walks every saved report. For each one that IsUnsentReport
 * flags, it moves LastReport one period past today's report time and saves it. It registers a
 * Quartz cron job for every report through the shared scheduler manager, then lists the caught-up
 * reports in one message box. Job names come from COUNTER_REPORT_SCHEDULE_NAME, so both Stop
 * overloads find jobs in the "default" group by substring match on that name. UpdateSchedule and
 * DeletedMyView call Stop before AddSchedule or the settings delete.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using log4net;
using Quartz;

using ICSharpCode.Core;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfoExport;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    public class ExportData
    {
        #region Fields and properties
        /// <summary>
        /// Shared logger; ReportHelper and ReportSendMailJob also write through ExportData.logger.
        /// </summary>
        public static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Job name format: {0} is the report ID and {1} a tick count, so each call yields a new
        /// name; the "CounterReportSchedule" part is what both Stop overloads search for.
        /// </summary>
        internal static string COUNTER_REPORT_SCHEDULE_NAME = "DeviceCounterReportSchedule : ReportID {0} : UniqueKey: {1}";
        #endregion

        #region Public methods
        /// <summary>
        /// Start saved reports
        /// </summary>
        public static void Start()
        {
            // Starts with a newline so the list of report lines sits below the localized lead text
            // it is formatted into.
            StringBuilder messageStr = new StringBuilder();
            messageStr.Append(Environment.NewLine);
            int reportsSent = 0;
            foreach (ReportSettingsValue report in ReportMemoryDB.GetReports())
            {
                // An exception for one report is caught here, so the loop goes on to the next
                // report.
                try
                {
                    if (report.IsUnsentReport())
                    {
                        reportsSent++;
                        messageStr.AppendLine(string.Format(LocalizeManager.GetLocalized("report_view"), report.ReportName, ReportSettingsValue.GetViewName(report.ReportId)));
                        // Builds today's date at the report's hour and minute, then moves it one
                        // period ahead; e.g. a Daily report set for 08:30 gets LastReport =
                        // tomorrow 08:30, and a Monthly one gets the same day next month.
                        DateTime dateNow = DateTime.Now;
                        dateNow = dateNow.Date.AddHours(report.Time.Hour).AddMinutes(report.Time.Minute);
                        switch (report.ReportMode)
                        {
                            case CounterReportMode.Daily:
                                report.LastReport = dateNow.AddDays(1);
                                break;
                            case CounterReportMode.Weekly:
                                report.LastReport = dateNow.AddDays(7);
                                break;
                            case CounterReportMode.Monthly:
                                report.LastReport = dateNow.AddMonths(1);
                                break;
                            // Other modes leave LastReport unchanged, but the settings are still
                            // saved.
                            default:
                                break;
                        }
                        ReportMemoryDB.SaveReportSettings(report);

                    }
                    // Every report gets a cron job, whether or not it was caught up; AddSchedule
                    // returns at once on null.
                    AddSchedule(report);
                }
                catch (Exception) { }
            }
            if (reportsSent > 0)
            {
                // Picks the singular or plural localized text and inserts the collected report
                // lines as its {0}.
                string messageText = string.Format(LocalizeManager.GetLocalized(reportsSent == 1 ? "singleReport" : "multipleReport"), messageStr);
                // Right-to-left UI cultures get right-aligned, RTL-reading text in the message
                // box.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(messageText, LocalizeManager.GetLocalized("header_device_properties_reports"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(messageText, LocalizeManager.GetLocalized("header_device_properties_reports"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Start saved counter reports
        /// </summary>
        /// <param name="reportID"></param>
        internal static void Start(string reportID)
        {
            ReportSettingsValue report = ReportMemoryDB.GetReportSettings(reportID);
            if (report == null) return;
            try
            {
                AddSchedule(report);
            }
            catch (Exception ex) { if (logger.IsErrorEnabled) logger.Error("DevicePolling.Start: Caught exception.", ex); }
        }

        /// <summary>
        /// Stop own timers
        /// </summary>
        public static void Stop()
        {
            try
            {
                IScheduler sched = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
                // Reads all job keys in the "default" group, blocking on the async Quartz call,
                // and deletes every job there whose name contains the counter-report marker, for
                // all reports.
                foreach (string jobName in sched.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<JobKey>.GroupEquals("default")).Result.Select(k => k.Name))
                {
                    if (jobName.Contains("CounterReportSchedule"))
                    {
                        logger.DebugFormat("ExportData.Stop: Start to stop schedule-{0}", jobName);
                        sched.DeleteJob(new JobKey(jobName, "default")).Wait();
                        logger.DebugFormat("ExportData.Stop: End to stop schedule-{0}", jobName);
                    }
                }
            }
            catch (Exception ex) { if (logger.IsErrorEnabled) logger.Error("DevicePolling.Stop: Caught exception.", ex); }

        }
        /// <summary>
        /// Stop own timer for specified report.
        /// </summary>
        /// <param name="reportID">
        /// The report ID identify the device and the status of this job.
        /// </param>
        internal static void Stop(string reportID)
        {
            try
            {
                IScheduler sched = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
                foreach (string jobName in sched.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<JobKey>.GroupEquals("default")).Result.Select(k => k.Name))
                {
                    // Deletes only the first job whose name contains both the marker and the
                    // report ID, then stops looking.
                    if (jobName.Contains("CounterReportSchedule") && jobName.Contains(reportID))
                    {
                        logger.DebugFormat("ExportData.Stop: Start to stop schedule for reportID-{0}", reportID);
                        sched.DeleteJob(new JobKey(jobName, "default")).Wait();
                        logger.DebugFormat("ExportData.Stop: End to stop schedule for reportID-{0}", reportID);
                        break;
                    }
                }
            }
            catch (Exception ex) { if (logger.IsErrorEnabled) logger.Error("CounterReports.Stop", ex); }
        }
        #endregion

        #region Scheduler Support Methods

        internal static void UpdateSchedule(ReportSettingsValue record)
        {
            // The old job is removed first; AddSchedule always creates a new uniquely named job,
            // so without Stop both jobs would stay scheduled.
            Stop(record.ReportId);
            try
            {
                AddSchedule(record);
            }
            catch (Exception ex) { if (logger.IsErrorEnabled) logger.Error("CounterReports.UpdateSchedule", ex); }
        }

        public static void SendDataByReport(string reportId)
        {
            try
            {
                Hashtable props = new Hashtable();
                props.Add("report-id", reportId);
                props.Add("properties", ExportType.CounterInformation);
                // Runs ReportSendMailJob once now with the same job data a cron job gets. The tick
                // count in the name keeps it apart from the report's cron job, and the job returns
                // early if another job for this report is already running.
                SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(
                    string.Format(COUNTER_REPORT_SCHEDULE_NAME, reportId, DateTime.Now.Ticks), typeof(ReportSendMailJob), props);
            }
            catch (Exception ex) { if (logger.IsErrorEnabled) logger.Error("DevicePolling.RefreshDevice: Caught exception.", ex); }
        }

        /// <summary>
        /// Add schedule.
        /// </summary>
        /// <param name="record">
        /// The report record.
        /// </param>
        public static void AddSchedule(ReportSettingsValue record)
        {
            if (record == null)
                return;

            logger.DebugFormat("ExportData.AddSchedule: Start to add schedule for reportID", record.ReportId);
            // Cron fields are the minute and hour from record.Time. Day-of-week is set only for
            // Weekly and day-of-month only for Monthly, so other modes fire every day at that
            // time.
            CronSchedule cronSchedule = new CronSchedule();
            cronSchedule.SetSelectedMinute(record.Time.Minute.ToString());
            cronSchedule.SetSelectedHour(record.Time.Hour.ToString());
            if (record.ReportMode == CounterReportMode.Weekly)
                cronSchedule.SetSelectedDayOfWeek(((int)record.WeekDay + 1).ToString());
            else if (record.ReportMode == CounterReportMode.Monthly)
            cronSchedule.SetSelectedDayOfMonth(record.MonthDay == 32 ? "L" : record.MonthDay.ToString());
            // The job reads "report-id" from its merged job data map to load the settings.
            Hashtable props = new Hashtable();
            props.Add("report-id", record.ReportId);
            props.Add("properties", ExportType.CounterInformation);
            try
            {
                SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob(string.Format(COUNTER_REPORT_SCHEDULE_NAME, record.ReportId, DateTime.Now.Ticks), typeof(ReportSendMailJob), props, cronSchedule);
            }
            catch (ObjectAlreadyExistsException ex) {
                logger.Debug("ExportData.AddSchedule: Caught exception.", ex);
                // A name clash is retried by calling AddSchedule again, which builds a fresh name
                // from a later tick count.
                AddSchedule(record);
            }
            logger.DebugFormat("ExportData.AddSchedule: End to add schedule for reportID", record.ReportId);
        }
        #endregion

        #region Email Support Methods
        /// <summary>
        /// Prepare the attachment file.
        /// </summary>
        /// <param name="dataToWrite">
        /// Data will be writen in the attachment file.
        /// </param>
        /// <param name="record">
        /// The report record.
        /// </param>
        /// <param name="filePath">
        /// The path of file.
        /// </param>
        /// <returns></returns>
        public static bool PrepareAttachment(DataTable dataToWrite, ReportSettingsValue record, string filePath)
        {
            // Stays false when the table is null or the format is neither CSV nor XML, so the
            // caller treats both as an export failure.
            bool isSucceedExport = false;
            Export exporter = new Export();
            if (dataToWrite != null)
            {
                DataView dataView = new DataView(dataToWrite);
                // Exports every column of the table in its current order; GetDataForReport has
                // already chosen and ordered them.
                string[] columns = dataToWrite.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToArray();
                switch (record.FileFormat)
                {
                    case FileFormat.CSV:
                        isSucceedExport = exporter.ExportView(dataView, filePath, Export.FileType.CSV, false, columns);
                        break;
                    case FileFormat.XML:
                        isSucceedExport = exporter.ExportView(dataView, filePath, Export.FileType.XML, false, columns);
                        break;
                    default:
                        break;
                }
            }
            return isSucceedExport;
        }
        #endregion

        #region Handler When View Is Deleted
        /// <summary>
        /// Remove the report schedule and the report settings of the deleted view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void DeletedMyView(object sender, GlobalEventArgs e)
        {
            // Handler for a view-deleted event; the event's "Id" property is the view ID, which
            // ReportHelper also uses as the report ID.
            Hashtable props = (Hashtable)e.GetProperties();
            if (props.Contains("Id"))
            {
                string id;
                if (!string.IsNullOrEmpty(id = props["Id"].ToString()))
                {
                    try
                    {
                        // Stops the job before deleting the settings, so no cron job is left to
                        // fire for settings that are gone.
                        Stop(id);
                        ReportMemoryDB.DeleteReportSettings(id);
                    }
                    catch (Exception ex) { if (logger.IsErrorEnabled) logger.Error("ExportData.AddedNewMyVie: Caught exception.", ex); }
                }
            }
        }
        #endregion
    }
}
