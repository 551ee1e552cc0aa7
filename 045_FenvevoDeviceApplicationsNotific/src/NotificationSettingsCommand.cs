/*
 * Menu command that opens the notification settings dialog modally when run; ShowDialog blocks
 * until the user closes it.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.Notification 
{
    public sealed class NotificationSettingsCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			NotificationSettingsDialog notificationSettingsDialog = new NotificationSettingsDialog();
			notificationSettingsDialog.ShowDialog();
		}
	}
}
