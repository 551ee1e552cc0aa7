/*
 * Runs one scheduled counter report, identified by the "report-id" entry in the job data map. It
 * stops early if another job whose name contains that id is already running. Otherwise it exports
 * the report data to a file in the user's Personal folder and mails it, with a result message,
 * using the mail settings from PropertyService. It then moves the report's LastReport forward by
 * one period, saves the settings, resets the counters if the mail was sent and the report asks for
 * it, and writes the outcome to the event log. The exported file is deleted in every case.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Text;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Core.Services.Scheduler;
using ICSharpCode.Core;
using Quartz;
using System.Collections;
using System.Globalization;


namespace Fenvevo.Account.Applications.CounterReport
{
    public class ReportSendMailJob : IJob
    {
		public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
		{
            string path = null;
			try
			{
				if (context == null)
				{
				    return ;
				}

                string reportID =
                    (string)context.MergedJobDataMap["report-id"];

                ExportType exportType =
                    (ExportType)context.MergedJobDataMap["properties"];

                IScheduler scheduler =
				    SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
                var jobs = await scheduler.GetCurrentlyExecutingJobs();

                // Checking names with Contains stops overlapping runs of the same report. A job
                // with the same name as this one is this run itself, so it is not counted.
                foreach (IJobExecutionContext job in jobs)
                {
                    if (job.JobDetail.Key.Name.Contains(reportID)
                        && job.JobDetail.Key.Name != context.JobDetail.Key.Name)
                    {
                        return ;
                    }

                }

                ExportData.logger.DebugFormat("ReportSendMailJob.Execute: Start scheduling job for reportID-{0}", reportID);

                ReportSettingsValue report =
                    ReportMemoryDB.GetReportSettings(reportID);

                // For example, report "Stock" with Time 08:30 gives "Stock " plus today at 08:30,
                // formatted with the current culture, plus ".csv" or ".xml". Date separators such
                // as '/' can appear, so the name is cleaned before it is used as a path.
                string fileName =
                    report.ReportName + @" "
                    + DateTime.Now.Date.AddHours(report.Time.Hour)
                        .AddMinutes(report.Time.Minute)
                        .ToString(DateTimeFormatInfo.CurrentInfo)
                    + (report.FileFormat == FileFormat.CSV ? ".csv" : ".xml");

                ValidateFileName(ref fileName);

                path = Path.Combine(Environment.GetFolderPath(
                       Environment.SpecialFolder.Personal), fileName);

                ReportHelper reportHelper = new ReportHelper(report);
                reportHelper.ResultMessage.AppendLine(report.ReportName);

                bool attachmentsPrepared = ExportData.PrepareAttachment(
                    reportHelper.PrepareDataToReport(false),
                    report, path);
                // A failed export does not stop the job. The mail is still sent, without the
                // attachment, and carries the error text.
                if (!attachmentsPrepared)
                {
                    // "Failed" is added only when no error has been recorded yet, so a later send
                    // failure does not add it a second time.
                    if (!reportHelper.IsErrors)
                    {
                        reportHelper.ResultMessage.AppendLine(
                            LocalizeManager.GetLocalized("Failed"));
                    }

                    reportHelper.IsErrors = true;

                    ExportData.logger.Debug(
                        "ReportSendMailJob.Execute: Exporting File Error");

                    reportHelper.ResultMessage.AppendLine(
                        LocalizeManager.GetLocalized("exportingError"));
                }


                Properties prop = PropertyService.Get(
                    "MAIL_SETTINGS_PROPERTY", new Properties());

                if (prop == null)
                {
                    ExportData.logger.DebugFormat("ReportSendMailJob.Execute: End scheduling job for reportID-{0}", reportID);
                    return ;
                }

                // With no server configured, the job returns before LastReport is advanced and
                // saved. The finally block still removes the file.
                if (string.IsNullOrEmpty(prop.Get<string>("Server", string.Empty)))
                    return ;
                // Prepare the e-mail

                MailMessage mailMessage = new MailMessage();
                mailMessage.From = new MailAddress(prop["SenderAddress"], prop["SenderName"]);

                foreach (string toAddress in report.EmailAddresses.Trim().Split(','))
                {
                    if (!string.IsNullOrEmpty(toAddress.Trim()))
                        mailMessage.To.Add(toAddress.Trim());
                }
                mailMessage.Subject = report.EmailSubject;
                mailMessage.Body = reportHelper.PrepareMessageBody(fileName);
                mailMessage.SubjectEncoding = Encoding.UTF8;
                mailMessage.BodyEncoding = Encoding.UTF8;

                // A missing or non-numeric Port makes int.Parse throw. The general catch below
                // handles it, so nothing is sent or saved.
                MailSender mailSender = new MailSender(mailMessage, prop["Server"], int.Parse(prop["Port"]));

                if (attachmentsPrepared)
                    mailSender.Attach(path);
                
                bool mailSent = mailSender.SendMail(prop["UserId"], prop["Password"]);

                // LastReport moves forward whether or not the mail went out. Monthly uses
                // AddMonths, so Jan 31 becomes the last day of February.
                switch (report.ReportMode)
                {
                    case CounterReportMode.Daily:
                        report.LastReport = report.LastReport.AddDays(1);
                        break;
                    case CounterReportMode.Weekly:
                        report.LastReport = report.LastReport.AddDays(7);
                        break;
                    case CounterReportMode.Monthly:
                        report.LastReport = report.LastReport.AddMonths(1);
                        break;
                }
                ReportMemoryDB.SaveReportSettings(report);

                if (mailSent)
                {
                    if (report.AutomaticReset)
                        reportHelper.ResetCounters();
                }
                else
                {
                    if (!reportHelper.IsErrors)
                    {
                        reportHelper.ResultMessage.AppendLine(
                            LocalizeManager.GetLocalized("Failed"));
                    }

                    reportHelper.IsErrors = true;

                    ExportData.logger.Debug(
                        "ReportSendMailJob.Execute: Sending E-mail Error");
                    reportHelper.ResultMessage.AppendLine(
                        LocalizeManager.GetLocalized("sendingError"));
                }
				reportHelper.NotifyEventLog();

				ExportData.logger.DebugFormat("ReportSendMailJob.Execute: End scheduling job for reportID-{0}", reportID);
			}
			catch(JobExecutionException ex)
			{
                ExportData.logger.Error(
                    "ReportSendMailJob.Execute: Caught exception.", ex);
			}
			catch(Exception ex)
			{
                ExportData.logger.Error(
                    "ReportSendMailJob.Execute: Caught exception.", ex);
			}
			finally
			{
				// path is still null if the job fails before it is built. File.Exists(null)
				// returns false, so nothing is deleted in that case.
				if (File.Exists(path))
					File.Delete(path);
			}
		}

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars reports for this platform with
        /// '-'. The name is changed in place through the ref parameter.
        /// </summary>
        private void ValidateFileName(ref string fileName)
        {
            char[] forbidenCharacters =
                    Path.GetInvalidFileNameChars();

            foreach (char ch in forbidenCharacters)
            {
                if (fileName.Contains(ch.ToString()))
                    fileName = fileName.Replace(ch, '-');
            }
        }
    }
}
