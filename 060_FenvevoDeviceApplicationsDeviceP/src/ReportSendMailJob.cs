/*
 * Quartz job that builds one report's file, mails it and records the outcome. It loads the
 * settings by the "report-id" in its job data. ReportHelper.PrepareDataToReport supplies the data,
 * and ExportData.PrepareAttachment writes it to the user's Personal folder. The job sends the file
 * with EmailNotificationHandler, moves LastReport one period on and saves the settings. Export and
 * mail failures are collected in the helper's ResultMessage and written to the event log; the file
 * is deleted at the end whenever it exists.
 */
using System;
using System.Globalization;
using System.IO;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using log4net;
using Quartz;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    public class ReportSendMailJob : IJob
    {
        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            string fileName = null;
            try
            {
                if (context == null)
                    return;
                string id = (string)context.MergedJobDataMap["report-id"];
                // Skips this run when another executing job's name contains the same report ID,
                // e.g. a cron run and a SendDataByReport run for one report overlapping.
                foreach (IJobExecutionContext exCtx in await SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler().GetCurrentlyExecutingJobs())
                {
                    if (exCtx.JobDetail.Key.Name.Contains(id) && exCtx.JobDetail.Key.Name != context.JobDetail.Key.Name)
                        return;
                }
                ExportData.logger.DebugFormat("ReportSendMailJob.Execute: Start scheduling job for reportID-{0}", id);
                ReportSettingsValue reportData = ReportMemoryDB.GetReportSettings(id);

                // The file name is the report name plus today's date at the report's time in the
                // current culture format, with the extension for the format.
                DateTime reportTime = DateTime.Now.Date.AddHours(reportData.Time.Hour).AddMinutes(reportData.Time.Minute);
                string reportFileName = reportData.ReportName + " " + reportTime.ToString(DateTimeFormatInfo.CurrentInfo) + (reportData.FileFormat == FileFormat.CSV ? ".csv" : ".xml");
                ExportData.logger.DebugFormat("ReportSendMailJob.Execute: File name {0}", reportFileName);
                // Separators such as '/' or ':' from the date format are invalid in file names and
                // become '-'.
                ValidateFileName(ref reportFileName);
                fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), reportFileName);
                ExportData.logger.DebugFormat("ReportSendMailJob.Execute: Validated file name {0}", reportFileName);      

                ReportHelper reportHelper = new ReportHelper(reportData);
                reportHelper.ResultMessage.AppendLine(reportData.ReportName);
                // An export failure is recorded, but the mail is still sent; the IsErrors check
                // writes "Failed" only once.
                if (!ExportData.PrepareAttachment(reportHelper.PrepareDataToReport(false), reportData, fileName))
                {
                    if (!reportHelper.IsErrors)
                        reportHelper.ResultMessage.AppendLine(LocalizeManager.GetLocalized("Failed"));
                    reportHelper.IsErrors = true;
                    ExportData.logger.Debug("ReportSendMailJob.Execute: Exporting File Error");
                    reportHelper.ResultMessage.AppendLine(LocalizeManager.GetLocalized("exportingError"));
                }
                Properties mailSettings = PropertyService.Get<Properties>("MAIL_SETTINGS_PROPERTY", new Properties());
                if (mailSettings != null)
                {
                    // Without a configured mail server the job ends here with no mail, no
                    // LastReport update and no event log entry; the finally block still removes
                    // the file.
                    if (string.IsNullOrEmpty(mailSettings.Get<string>("Server", string.Empty)))
                        return;
                    // Recipients come from one comma-separated string.
                    NotificationDetail details = reportHelper.prepareDetails(reportData.EmailAddresses.Trim().Split(','), reportData.EmailSubject, reportHelper.PrepareMessageBody(reportFileName));
                    EmailNotificationHandler notifyHandler = new EmailNotificationHandler();
                    bool sentFile = notifyHandler.Handle(details, fileName);
                    int daysInMonth = 0;
                    switch (reportData.ReportMode)
                    {
                        case CounterReportMode.Daily:
                            reportData.LastReport = reportData.LastReport.AddDays(1);
                            break;
                        case CounterReportMode.Weekly:
                            reportData.LastReport = reportData.LastReport.AddDays(7);
                            break;
                        // For February and 30-day months, a RealMonthDay past the month's end
                        // (other than 32) clamps MonthDay and LastReport to the last day, e.g. 31
                        // advanced into April gives the 30th; other months restore MonthDay from
                        // RealMonthDay.
                        case CounterReportMode.Monthly:                            
                            reportData.LastReport = reportData.LastReport.AddMonths(1);
                            daysInMonth = DateTime.DaysInMonth(reportData.LastReport.Year, reportData.LastReport.Month);
                            switch (reportData.LastReport.Month)
                            {
                                case 9:
                                case 4:
                                case 6:
                                case 11:
                                case 2:
                                    if (reportData.RealMonthDay > daysInMonth && reportData.RealMonthDay != 32)
                                    {
                                        reportData.MonthDay = daysInMonth;
                                        reportData.LastReport = new DateTime(reportData.LastReport.Year, reportData.LastReport.Month, reportData.MonthDay, reportData.Time.Hour, reportData.Time.Minute, 0);     
                                    }
                                    break;
                                default:
                                    reportData.MonthDay = reportData.RealMonthDay;
                                    reportData.LastReport = new DateTime(reportData.LastReport.Year, reportData.LastReport.Month, reportData.MonthDay, reportData.Time.Hour, reportData.Time.Minute, 0);
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                    ExportData.logger.DebugFormat("ReportSendMailJob.Execute: LastReport(YYYYMMDD) {0}/{1}/{2}", reportData.LastReport.Year, reportData.LastReport.Month, reportData.LastReport.Day);
                    // Saved before the send result is checked, so a failed mail still moves the
                    // schedule on.
                    ReportMemoryDB.SaveReportSettings(reportData);                
                    if (!sentFile)
                    {
                        if (!reportHelper.IsErrors)
                            reportHelper.ResultMessage.AppendLine(LocalizeManager.GetLocalized("Failed"));
                        reportHelper.IsErrors = true;
                        ExportData.logger.Debug("ReportSendMailJob.Execute: Sending Email Error");
                        reportHelper.ResultMessage.AppendLine(LocalizeManager.GetLocalized("sendingError"));
                    }
                    reportHelper.NotifyEventLog();
                }
                ExportData.logger.DebugFormat("ReportSendMailJob.Execute: End scheduling job for reportID-{0}", id);
            }
            catch (JobExecutionException ex) { ExportData.logger.Error("ReportSendMailJob.Execute: Caught exception.", ex); }
            catch (Exception ex) { ExportData.logger.Error("ReportSendMailJob.Execute: Caught exception.", ex); }
            finally
            {
                // fileName stays null when the job ends before it is built, and File.Exists
                // returns false for null.
                if (File.Exists(fileName))
                    File.Delete(fileName);
            }
        }

        /// <summary>
        /// Replaces each character from Path.GetInvalidFileNameChars with '-'.
        /// </summary>
        private void ValidateFileName(ref string fileName)
        {
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
            {
                if (fileName.Contains(invalidChar.ToString()))
                    fileName = fileName.Replace(invalidChar, '-');
            }
        }
    }
}
