/*
 * Stores the account counter report settings in the program's settings and reads them back.
 * ReportSettingsValue turns one report into a set of text values in invariant culture and rebuilds
 * it from them. ReportMemoryDB keeps all reports in one collection, one entry per report id. It
 * reads, replaces and saves that collection under a single static lock.
 */
using System;
using System.Globalization;
using ICSharpCode.Core;

namespace Fenvevo.Account.Applications.CounterReport.Data
{
    /// <summary>
    /// An account counter report: the counters of the accounts of the device ReportId names, sent
    /// at Time daily, weekly (WeekDay) or monthly (MonthDay) to EmailAddresses (comma separated);
    /// AutomaticReset resets the reported counters once the mail is sent.
    /// </summary>
    public class ReportSettingsValue
    {
        public string ReportId { get; set; }
        public string ReportName { get; set; }
        public DateTime LastReport { get; set; }
        public CounterReportMode ReportMode { get; set; }
        public DateTime Time { get; set; }
        public DayOfWeek WeekDay { get; set; }
        public int MonthDay { get; set; }
        public string EmailAddresses { get; set; }
        public string EmailSubject { get; set; }
        public FileFormat FileFormat { get; set; }
        public bool AutomaticReset { get; set; }

        /// <summary>The report as the settings keep it, one text a value.</summary>
        internal Properties ToProperties()
        {
            Properties p = new Properties();
            p.Set("ReportName", ReportName);
            // The round-trip "o" format, read back with RoundtripKind, keeps the Kind, so a UTC
            // LastReport comes back as UTC.
            p.Set("LastReport", LastReport.ToString("o", CultureInfo.InvariantCulture));
            p.Set("ReportMode", ReportMode.ToString());
            // Only hours and minutes are kept. For example, 14:35:50 is saved as "14:35" and
            // ParseExact reads it back as 14:35:00 on the day of reading.
            p.Set("Time", Time.ToString("HH:mm", CultureInfo.InvariantCulture));
            p.Set("WeekDay", WeekDay.ToString());
            p.Set("MonthDay", MonthDay.ToString(CultureInfo.InvariantCulture));
            p.Set("EmailAddresses", EmailAddresses);
            p.Set("EmailSubject", EmailSubject);
            p.Set("FileFormat", FileFormat.ToString());
            p.Set("AutomaticReset", AutomaticReset.ToString());
            return p;
        }

        /// <summary>
        /// Reverses ToProperties, so each value must have the form written there. A number in the
        /// wrong form or an unknown enum name makes the matching Parse call throw.
        /// </summary>
        internal static ReportSettingsValue FromProperties(string reportId, Properties p)
        {
            return new ReportSettingsValue
            {
                ReportId = reportId,
                ReportName = p["ReportName"],
                LastReport = DateTime.Parse(p["LastReport"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                ReportMode = (CounterReportMode)Enum.Parse(typeof(CounterReportMode), p["ReportMode"]),
                Time = DateTime.ParseExact(p["Time"], "HH:mm", CultureInfo.InvariantCulture),
                WeekDay = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), p["WeekDay"]),
                MonthDay = int.Parse(p["MonthDay"], CultureInfo.InvariantCulture),
                EmailAddresses = p["EmailAddresses"],
                EmailSubject = p["EmailSubject"],
                FileFormat = (FileFormat)Enum.Parse(typeof(FileFormat), p["FileFormat"]),
                AutomaticReset = bool.Parse(p["AutomaticReset"])
            };
        }
    }

    /// <summary>
    /// The account counter reports, kept in the program's settings (PropertyService) under
    /// ACCOUNT_COUNTER_REPORTS, a report's settings under its id: the workspace's report table
    /// (DEV_REPORT_SETTINGS) holds the device reports only.
    /// </summary>
    public class ReportMemoryDB
    {
        private const string KEY = "ACCOUNT_COUNTER_REPORTS";
        /// <summary>
        /// Shared by all three methods, so the read-modify-write in SaveReportSettings never
        /// interleaves with another call of this class.
        /// </summary>
        private static readonly object settingsLock = new object();

        private static Properties Reports()
        {
            // When nothing has been saved yet, the empty default makes callers see no reports
            // instead of null.
            return PropertyService.Get(KEY, new Properties());
        }

        public static ReportSettingsValue GetReportSettings(string reportId)
        {
            lock (settingsLock)
            {
                Properties p = Reports().Get<Properties>(reportId, null);
                // An unknown id gives null, not an exception.
                return p == null ? null : ReportSettingsValue.FromProperties(reportId, p);
            }
        }

        public static void SaveReportSettings(ReportSettingsValue report)
        {
            lock (settingsLock)
            {
                Properties all = Reports();
                // Saving under an existing id replaces that report, and a new id adds one.
                all.Set(report.ReportId, report.ToProperties());
                PropertyService.Set(KEY, all);
                PropertyService.Save();
            }
        }

        public static System.Collections.Generic.List<ReportSettingsValue> GetReports()
        {
            System.Collections.Generic.List<ReportSettingsValue> reports = new System.Collections.Generic.List<ReportSettingsValue>();
            lock (settingsLock)
            {
                Properties all = Reports();
                // Every stored entry is parsed, so one entry that fails to parse makes the whole
                // call throw.
                foreach (string id in all.Keys)
                    reports.Add(ReportSettingsValue.FromProperties(id, all.Get<Properties>(id, null)));
            }
            return reports;
        }
    }
}
