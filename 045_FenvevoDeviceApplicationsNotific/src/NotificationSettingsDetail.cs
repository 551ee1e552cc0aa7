using System.Net.NetworkInformation;
using log4net;

namespace Fenvevo.Device.Applications.Notification
{
	/// <summary>
	/// Per-device alert settings: up to three recipients, watched conditions, suppression and toner
	/// threshold.
	/// </summary>
	public class NotificationSettingsDetail
	{

		#region Fields
		private string deviceId;
		private int notificationType = NotificationConst.STATUS_ADD_TONER;
		/// <summary>
		/// Recipients start empty rather than null, so callers can read them without a null check.
		/// </summary>
		private string email1 = "";
		private string email2 = "";
		private string email3 = "";
		/// <summary>
		/// 383 is 0x17F: Add Toner, Add Paper, Low Toner, Low Paper, Paper Jam, Cover Open, Needs
		/// Attention and Offline. Not Connected, Call for Service, Replace MK and the toner level
		/// are not watched by default.
		/// </summary>
		private int monitoredErrors = 383;
		/// <summary>
		/// Zero until set; suppression is enabled by default with no duration.
		/// </summary>
		private long suppressingTimeTicks = 0;
		private bool isEnabledSuppressingAlert = true;
		/// <summary>
		/// Null means no toner threshold has been set, as distinct from a threshold of zero.
		/// </summary>
		private int? tonnerLevel = null;
		#endregion
		#region Properies
		/// <summary>
		/// The device id.
		/// </summary>
		public string DeviceId
		{
            get { return deviceId; }
            set { deviceId = value; }
		}
		/// <summary>
		/// The notification type.
		/// </summary>
		public int NotificationType
		{
            get { return notificationType; }
            set { notificationType = value; }
		}
		/// <summary>
		/// The first e-mail address.
		/// </summary>
		public string Email1
		{
            get { return email1; }
            set { email1 = value; }
		}
		/// <summary>
		/// The second e-mail address.
		/// </summary>
		public string Email2
		{
            get { return email2; }
            set { email2 = value; }
		}
		/// <summary>
		/// The third e-mail address.
		/// </summary>
		public string Email3
		{
            get { return email3; }
            set { email3 = value; }
		}
		/// <summary>
		/// The monitored error flags.
		/// </summary>
		public int MonitoredErrors
		{
            // Combination of NotificationConst flags; the setter does not check the value.
            get { return monitoredErrors; }
            set { monitoredErrors = value; }
		}
		/// <summary>
		/// The alert suppressing time in ticks.
		/// </summary>
		public long SuppressingTimeTicks
		{
            get { return suppressingTimeTicks; }
            set { suppressingTimeTicks = value; }
		}
		/// <summary>
		/// Whether alert suppressing is enabled.
		/// </summary>
		public bool IsEnabledSuppressingAlert
		{
            get { return isEnabledSuppressingAlert; }
            set { isEnabledSuppressingAlert = value; }
		}
		/// <summary>
		/// tonerLevel
		/// </summary>
		public int? TonnerLevel
		{
            get { return tonnerLevel; }
			set { tonnerLevel = value; }
		}
		#endregion
	}
}
