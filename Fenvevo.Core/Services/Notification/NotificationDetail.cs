using System.Windows.Forms;

namespace Fenvevo.Core.Services.Messaging
{
	/// <summary>
	/// A notice to deliver: by e-mail to Target, by pop-up, or to the event log, as the bits of
	/// NotificationType say (1 pop-up, 2 e-mail, 4 event log). Fired with IEventManager.FireNotification.
	/// </summary>
	public class NotificationDetail
	{
		public const int Popup = 1, Email = 2, EventLog = 4;

		public NotificationDetail()
		{
			NotificationType = Email;
		}

		public NotificationDetail(int notificationType)
		{
			NotificationType = notificationType;
		}

		public int NotificationType { get; set; }

		/// <summary>The e-mail recipients.</summary>
		public string[] Target { get; set; }

		public string EmailSubject { get; set; }

		public string EmailContent { get; set; }

		public string PopupMessage { get; set; }

		/// <summary>The link text of the pop-up, shown under PopupMessage.</summary>
		public string PopupLinkedMessage { get; set; }

		public LinkLabelLinkClickedEventHandler LinkClickedEventHandler { get; set; }
	}
}
