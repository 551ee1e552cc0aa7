/*
 * Shows the discovery dialog seeded with default parameters and, once the user confirms, either
 * opens a progress window that runs the discovery now or registers a recurring cron job that
 * carries the parameters in its data map. After a job is scheduled, every discovery job in the
 * scheduler's group is read back and the whole list is serialized to XML in the config directory.
 * The file therefore mirrors the scheduler's current state instead of being appended to. Schedule
 * must run before SaveScheduledDiscoveries so that the new job is included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICSharpCode.Core;
using log4net;
using Quartz;
using Quartz.Impl.Matchers;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard.Gui;

namespace Fenvevo.Device.Applications.AddDeviceWizard
{
    /// <summary>
    /// The add-device wizard: its dialog collects a discovery's parameters; a confirmed discovery
    /// runs at once (DiscoveryProgressDlg) or is scheduled (AddDeviceJob). The scheduled discoveries
    /// are written to ScheduledDiscoveries.xml beside the settings.
    /// </summary>
    public static class AddDeviceWizard
    {
        /// <summary>
        /// Job names are this prefix, " : " and the current tick count. SaveScheduledDiscoveries
        /// finds discovery jobs by this text, so the two must stay in step.
        /// </summary>
        internal const string JOB_PREFIX = "DeviceAutoDiscovery";
        /// <summary>
        /// The key under which the DiscoveryParameters object is stored in the job's data map.
        /// SaveScheduledDiscoveries reads the parameters back with the same key.
        /// </summary>
        internal const string PARAMETERS_KEY = "discovery-parameters";
        private const string SCHEDULE_FILE = "ScheduledDiscoveries.xml";
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>Shows the wizard; runs or schedules the discovery it confirms.</summary>
        public static void Show()
        {
            DiscoveryParameters parameters;
            using (BaseDiscoverDlg dlg = new BaseDiscoverDlg(DiscoveryParameters.Default))
            {
                // Cancel, a null parameter set or an unconfirmed one ends the wizard without
                // running or scheduling anything. The null check comes first, so IsConfirmed is
                // never read on null.
                if (dlg.ShowDialog(WorkbenchForm.Instance) != DialogResult.OK || dlg.Parameters == null || !dlg.Parameters.IsConfirmed)
                    return;
                // The parameters are copied out before the using block disposes the dialog.
                parameters = dlg.Parameters;
            }
            if (parameters.IsScheduled)
            {
                Schedule(parameters);
                // The file is rewritten after each new schedule, so it lists the job just added.
                SaveScheduledDiscoveries();
            }
            else
            {
                // The window is shown modeless, so Show returns at once while the discovery goes
                // on in that window.
                DiscoveryProgressDlg progress = new DiscoveryProgressDlg();
                progress.Parameters = parameters;
                progress.Show(WorkbenchForm.Instance);
            }
        }

        /// <summary>Schedules AddDeviceJob with the parameters at their recurrence.</summary>
        internal static void Schedule(DiscoveryParameters parameters)
        {
            Hashtable data = new Hashtable();
            data.Add(PARAMETERS_KEY, parameters);
            // A missing recurrence falls back to a new default RecurrencePattern. Minute and hour
            // are always set. The day of week is set only for Weekly and the day of month only for
            // Monthly.
            RecurrencePattern recurrence = parameters.Recurrence ?? new RecurrencePattern();
            CronSchedule schedule = new CronSchedule();
            schedule.SetSelectedMinute(recurrence.Time.Minute.ToString());
            schedule.SetSelectedHour(recurrence.Time.Hour.ToString());
            // The weekday's enum value is shifted up by one for the cron field, so a Weekday whose
            // integer value is 0 is passed as "1".
            if (recurrence.Mode == RecurrencePattern.RecurrenceMode.Weekly)
                schedule.SetSelectedDayOfWeek(((int)recurrence.Weekday + 1).ToString());
            else if (recurrence.Mode == RecurrencePattern.RecurrenceMode.Monthly)
                schedule.SetSelectedDayOfMonth(recurrence.MonthDay.CronValue);
            // The tick suffix gives each job a distinct name, for example "DeviceAutoDiscovery :
            // 12345". Scheduling the same parameters twice therefore yields two jobs.
            SchedulerManagerFactory.GetSchedulerManager().ScheduleCronJob(JOB_PREFIX + " : " + DateTime.Now.Ticks, typeof(AddDeviceJob), data, schedule);
        }

        /// <summary>Writes the parameters of every scheduled discovery to ScheduledDiscoveries.xml.</summary>
        public static void SaveScheduledDiscoveries()
        {
            List<DiscoveryParameters> list = new List<DiscoveryParameters>();
            try
            {
                // The asynchronous scheduler calls are waited on with GetAwaiter().GetResult(), so
                // this method runs synchronously on the caller's thread.
                IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
                foreach (JobKey key in scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals(SchedulerManager.Group)).GetAwaiter().GetResult())
                {
                    // Contains is used rather than StartsWith, so any job in the group whose name
                    // holds the prefix anywhere is counted.
                    if (!key.Name.Contains(JOB_PREFIX)) continue;
                    IJobDetail job = scheduler.GetJobDetail(key).GetAwaiter().GetResult();
                    // Jobs that are gone or that carry no DiscoveryParameters under the key are
                    // skipped.
                    DiscoveryParameters p = job == null ? null : job.JobDataMap.Get(PARAMETERS_KEY) as DiscoveryParameters;
                    if (p != null) list.Add(p);
                }
                // StreamWriter replaces the file's contents. When no discovery is scheduled, an
                // empty list is still written.
                using (StreamWriter writer = new StreamWriter(SchedulePath))
                    new XmlSerializer(typeof(List<DiscoveryParameters>)).Serialize(writer, list);
            }
            catch (Exception ex)
            {
                // Any failure (scheduler, serialization or file I/O) is logged and swallowed, so
                // Show never sees it and the file keeps its previous contents or is left partly
                // written.
                log.Error("AddDeviceWizard: cannot save the scheduled discoveries", ex);
            }
        }

        private static string SchedulePath
        {
            // When no config directory is set, the file goes to the temp folder.
            get { return Path.Combine(PropertyService.ConfigDirectory ?? Path.GetTempPath(), SCHEDULE_FILE); }
        }
    }
}
