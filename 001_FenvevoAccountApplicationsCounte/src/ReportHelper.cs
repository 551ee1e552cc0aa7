/*
 * Runs one account counter report. PrepareDataToReport reads the accounts of device ReportId into
 * a table and remembers their ids, PrepareMessageBody builds the mail text, ResetCounters clears
 * the counters of exactly those remembered ids, and NotifyEventLog writes the outcome held in
 * ResultMessage and IsErrors. ResetCounters relies on PrepareDataToReport having run first, since
 * that is what fills the id list. MailSender sends one prepared message and then disposes it.
 * WorkbenchAutoStart schedules the saved reports when the workbench starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net.Mail;
using System.Text;
using log4net;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Account.Applications.CounterReport
{
    using Account = Fenvevo.Account.Data.AccountInfoData.Account;
    using AccountControl = Fenvevo.Account.Controllers.AccountController.AccountController;

    /// <summary>
    /// The data, mail text and result of one run of an account counter report: the counters of the
    /// accounts of the report's device (ReportId), read from the device by 004's account controller.
    /// </summary>
    public class ReportHelper
    {
        public static ILog logger = LogManager.GetLogger("fenvevo.log");
        private readonly ReportSettingsValue record;
        private readonly StringBuilder resultMessage = new StringBuilder();
        /// <summary>
        /// Filled only by PrepareDataToReport and never cleared. If the read fails partway, the ids
        /// added before the failure stay here even though the table is discarded.
        /// </summary>
        private readonly List<string> reportedAccounts = new List<string>();

        public ReportHelper(ReportSettingsValue record)
        {
            this.record = record;
        }

        /// <summary>
        /// Returns the builder itself, not a copy, so callers can append their own lines to the
        /// result text.
        /// </summary>
        public StringBuilder ResultMessage
        {
            get { return resultMessage; }
        }

        public bool IsErrors { get; set; }

        /// <summary>The accounts' counters, a row an account; null when the device could not be read.
        /// The device is read each time (withoutRefresh has no older data to fall back on).</summary>
        public DataTable PrepareDataToReport(bool withoutRefresh)
        {
            try
            {
                DataTable table = new DataTable("ACCOUNT_COUNTERS");
                // The columns get no data type, so they use DataColumn's default string type.
                foreach (string column in new[] { "ACCOUNT_ID", "ACCOUNT_NAME", "PRINT_TOTAL", "COPY_TOTAL", "SCAN_TOTAL", "FAX_TRANSMISSION_PAGES" })
                    table.Columns.Add(column);
                // Accounts are read through the device's primary connection. Any exception, from
                // the connection or from the controller, is caught below and turns the result into
                // null.
                foreach (Account account in AccountControl.GetAccounts(DeviceConnection.Instance.GetPrimaryConnection(record.ReportId), record.ReportId))
                {
                    table.Rows.Add(account.AccountID, account.AccountName, account.PrintTotal, account.CopyTotal, account.ScanTotal, account.FaxTransmissionPages);
                    reportedAccounts.Add(account.AccountID);
                }
                return table;
            }
            catch (Exception ex)
            {
                logger.Error("ReportHelper.PrepareDataToReport: report " + record.ReportId, ex);
                return null;
            }
        }

        public string PrepareMessageBody(string fileName)
        {
            StringBuilder body = new StringBuilder();
            body.AppendLine(record.ReportName.TrimEnd());
            body.AppendLine(LocalizeManager.GetLocalized("schedule") + " - " + LocalizeManager.GetLocalized(record.ReportMode.ToString()));
            body.AppendLine(LocalizeManager.GetLocalized("time") + ": " + record.Time.ToShortTimeString());
            body.AppendLine(LocalizeManager.GetLocalized("fileFormat") + " - " + record.FileFormat.ToString());
            body.AppendLine(LocalizeManager.GetLocalized("attFile") + " - " + fileName.TrimEnd());
            return body.ToString();
        }

        /// <summary>Resets the reported accounts' counters in the workspace's account data (002).</summary>
        public void ResetCounters()
        {
            try
            {
                // Only the device ReportId and the accounts read in this run are reset. If
                // PrepareDataToReport was never called, the list passed is empty.
                AccountInfoMemoryDB.ResetCounters(new Dictionary<string, List<string>> { { record.ReportId, reportedAccounts } });
            }
            catch (Exception ex)
            {
                logger.Error("ReportHelper.ResetCounters: report " + record.ReportId, ex);
                // Appends "Failed" only when no earlier step has flagged an error, so the result
                // text holds at most one failure line.
                if (!IsErrors) ResultMessage.AppendLine(LocalizeManager.GetLocalized("Failed"));
                IsErrors = true;
            }
        }

        public void NotifyEventLog()
        {
            // "Success" is added only when no step has set IsErrors.
            if (!IsErrors) ResultMessage.AppendLine(LocalizeManager.GetLocalized("Success"));
            try
            {
                // The entry is written as Information with event id 1. If writing fails, the text
                // is logged at Info level and the exception is not rethrown.
                EventLog.WriteEntry("JALROVIK Net Viewer", ResultMessage.ToString(), EventLogEntryType.Information, 1);
            }
            catch (Exception ex) { logger.Info("ReportHelper.NotifyEventLog: " + ResultMessage, ex); }
        }
    }

    /// <summary>Sends one prepared mail with its attachments through an SMTP server.</summary>
    public class MailSender
    {
        private readonly MailMessage message;
        private readonly string server;
        private readonly int port;

        public MailSender(MailMessage message, string server, int port)
        {
            this.message = message;
            this.server = server;
            this.port = port;
        }

        public void Attach(string path)
        {
            message.Attachments.Add(new Attachment(path));
        }

        /// <summary>True when the server took the mail; the user id, when given, logs in.</summary>
        public bool SendMail(string userId, string password)
        {
            try
            {
                // The using block disposes the client after Send, whether or not the send
                // succeeds.
                using (SmtpClient client = new SmtpClient(server, port))
                {
                    // With a null or empty user id no credentials are set, so the mail is sent
                    // without logging in.
                    if (!string.IsNullOrEmpty(userId))
                        client.Credentials = new System.Net.NetworkCredential(userId, password);
                    client.Send(message);
                }
                return true;
            }
            catch (Exception ex)
            {
                ReportHelper.logger.Error("MailSender.SendMail", ex);
                return false;
            }
            finally
            {
                // The message and its attachments are disposed after every attempt, successful or
                // not. A MailSender therefore sends once, and Attach must be called before
                // SendMail.
                message.Dispose();
            }
        }
    }

    /// <summary>Schedules the saved account counter reports when the workbench starts.</summary>
    internal sealed class WorkbenchAutoStart : Fenvevo.Core.Extension.IActivator
    {
        public object Owner { get; set; }
        public event EventHandler OwnerChanged;
        public void Initialize(Dictionary<string, string[]> args) { }
        /// <summary>
        /// Start schedules every saved report; Initialize and Stop do nothing.
        /// </summary>
        public void Start(Dictionary<string, string[]> args) { ExportData.Start(); }
        public void Stop(Dictionary<string, string[]> args) { }
    }
}
