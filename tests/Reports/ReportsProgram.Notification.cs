namespace Fenvevo.Tests.Reports
{
	/// <summary>The notification part of ReportsProgram (045), kept out with 045.</summary>
	public partial class ReportsProgram
	{
		/// <summary>Stores the notification settings of a device as the settings dialog does on OK.</summary>
		public void SetNotification(string deviceId, int notificationType, string email, int monitoredErrors)
		{
			var detail = new Fenvevo.Device.Applications.Notification.NotificationSettingsDetail {
				DeviceId = deviceId, NotificationType = notificationType, Email1 = email, MonitoredErrors = monitoredErrors
			};
			Fenvevo.Device.Applications.Notification.NotificationController.Instance().SetNotificationSettings(new[] { detail }, false);
		}
	}
}
