using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Core.Services.Messaging
{
	/// <summary>
	/// Sends a notice by SMTP with the program's mail settings (property MAIL_SETTINGS_PROPERTY:
	/// Server, Port, SenderAddress, SenderName, UserId, Password).
	/// </summary>
	public class EmailNotificationHandler
	{
		public const string MailSettingsProperty = "MAIL_SETTINGS_PROPERTY";
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		static Properties MailSettings {
			get { return PropertyService.Get<Properties>(MailSettingsProperty, new Properties()); }
		}

		/// <summary>True when a server and a sender address are set.</summary>
		public static bool IsMailServerReady()
		{
			Properties settings = MailSettings;
			return !string.IsNullOrEmpty(settings.Get<string>("Server", string.Empty))
				&& !string.IsNullOrEmpty(settings.Get<string>("SenderAddress", string.Empty));
		}

		public bool Handle(NotificationDetail detail)
		{
			return Handle(detail, null);
		}

		/// <summary>Mails the notice, with the file attached when one is given; false when it was not sent.</summary>
		public bool Handle(NotificationDetail detail, string attachmentFile)
		{
			if (detail == null || !IsMailServerReady()) return false;
			Properties settings = MailSettings;
			try {
				using (MailMessage message = new MailMessage()) {
					message.From = new MailAddress(settings["SenderAddress"], settings["SenderName"]);
					foreach (string to in detail.Target ?? new string[0]) {
						if (!string.IsNullOrEmpty(to) && to.Trim().Length > 0) message.To.Add(to.Trim());
					}
					if (message.To.Count == 0) return false;
					message.Subject = detail.EmailSubject;
					message.Body = detail.EmailContent ?? string.Empty;
					message.SubjectEncoding = Encoding.UTF8;
					message.BodyEncoding = Encoding.UTF8;
					if (!string.IsNullOrEmpty(attachmentFile)) message.Attachments.Add(new Attachment(attachmentFile));
					SmtpClient client = new SmtpClient(settings["Server"], settings.Get<int>("Port", 25));
					if (!string.IsNullOrEmpty(settings["UserId"]))
						client.Credentials = new NetworkCredential(settings["UserId"], settings["Password"]);
					client.Send(message);
				}
				return true;
			} catch (Exception ex) {
				logger.Error("EmailNotificationHandler.Handle: the mail was not sent.", ex);
				return false;
			}
		}
	}
}
