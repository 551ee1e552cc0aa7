using ICSharpCode.Core;
using IdeCore.Netviewer;
using Fenvevo.Core.Workbench;
using Fenvevo.Netviewer.Core.Exceptions;
using Fenvevo.Applications.MonitoredDevices;
using Fenvevo.Device.Applications.DiagnosticsTool.Exceptions;
using Fenvevo.Device.Applications.DiagnosticsTool.Configuration;
using Fenvevo.Device.Applications.DiagnosticsTool.DeviceStatus;

namespace Fenvevo.Device.Applications.Notification 
{
    /// <summary>
    /// Menu command that opens the alert settings dialog for the fleet.
    /// </summary>
    public sealed class NotificationSettingsCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			NotificationSettingsDialog notificationSettingsDialog = new NotificationSettingsDialog();
			// Modal, so Run does not return until the user closes the dialog.
			notificationSettingsDialog.ShowDialog();
		}
	}
}
