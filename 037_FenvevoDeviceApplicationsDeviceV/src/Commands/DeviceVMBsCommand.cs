/*
 * Opens the virtual mailbox window of the device selected in the manager view, or brings it
 * forward if one is already open for that device. A new window needs a VMB controller built from
 * the device's primary connection, its real model name and its login. UIController then starts the
 * window under the window-manager key.
 */
using System;
using System.Windows.Forms;

using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceVMB.Commands
{
	/// <summary>
	/// Device menu command (under DeviceVMBsCondition): the virtual mailboxes window of the selected
	/// device, through a VMB controller on the device's primary connection and its login.
	/// </summary>
	public sealed class DeviceVMBsCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
			IWindowManager windowManager = WindowManager.Instance();
			// The key combines the window type and the device id, so a second run for the same
			// device finds the first window.
			string key = windowManager.GenerateKey(typeof(Gui.DeviceVMB), deviceId);
			Form form = windowManager.GetDialogWindow(key);
			if (form != null)
			{
				form.Activate();
				return;
			}
			IVMBController controller;
			// A failure while getting the connection or building the controller shows the
			// exception's own message, not an inner one, and no window opens.
			try
			{
				ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
				LoginParams login = connection.getLoginParams();
				controller = VMBController.GetController(connection.getSnmpParams(), connection.getTcpParams(),
					DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId),
					new string[] { login.UserAccessLogin, login.UserAccessPassword });
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, ResourceService.GetString("title_VMB"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			new UIController(controller, deviceId).Start(key);
		}
	}
}
