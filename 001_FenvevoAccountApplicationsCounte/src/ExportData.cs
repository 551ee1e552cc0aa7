using System;
using System.Collections;
using System.Data;
using System.Linq;
using log4net;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Device.Applications.DeviceInfoExport;
using Fenvevo.Account.Applications.CounterReport.Data;

namespace Fenvevo.Account.Applications.CounterReport
{
    /// <summary>
    /// The account counter reports' cron jobs (ReportSendMailJob), started with the workbench, and
    /// their attachment, written by 029's Export as 060's device reports are.
    /// </summary>
    public class ExportData
    {
        public static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>{0} the report id, {1} the ticks when the job is made (each job name unique).</summary>
        internal static string COUNTER_REPORT_SCHEDULE_NAME = "AccountCounterReportSchedule : ReportID {0} : UniqueKey: {1}";

        /// <summary>Schedules every saved account counter report.</summary>
        public static void Start()
        {
            foreach (ReportSettingsValue report in ReportMemoryDB.GetReports())
            {
                try
                {
                    AddSchedule(report);
                }
                catch (Exception ex) { logger.Error("ExportData.Start: report " + report.ReportId, ex); }
            }
        }

        public static void AddSchedule(ReportSettingsValue record)
        {
            CronSchedule cronSchedule = new CronSchedule();
            cronSchedule.SetSelectedMinute(record.Time.Minute.ToString());
            cronSchedule.SetSelectedHour(record.Time.Hour.ToString());
            if (record.ReportMode == CounterReportMode.Weekly)
                cronSchedule.SetSelectedDayOfWeek(((int)record.WeekDay + 1).ToString());
            else if (record.ReportMode == CounterReportMode.Monthly)
                cronSchedule.SetSelectedDayOfMonth(record.MonthDay == 32 ? "L" : record.MonthDay.ToString());
            Hashtable props = new Hashtable();
            props.Add("report-id", record.ReportId);
            props.Add("properties", ExportType.CounterInformation);
            SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob(string.Format(COUNTER_REPORT_SCHEDULE_NAME, record.ReportId, DateTime.Now.Ticks), typeof(ReportSendMailJob), props, cronSchedule);
        }

        /// <summary>Writes the report's data in its file format; false when there is none or it failed.</summary>
        public static bool PrepareAttachment(DataTable dataToWrite, ReportSettingsValue record, string filePath)
        {
            if (dataToWrite == null)
                return false;
            string[] columns = dataToWrite.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToArray();
            return new Export().ExportView(new DataView(dataToWrite), filePath,
                record.FileFormat == FileFormat.CSV ? Export.FileType.CSV : Export.FileType.XML, false, columns);
        }
    }
}
