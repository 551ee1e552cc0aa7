/*
 * Opens the user table window for the first selected device, but only after an admin login check
 * passes. If a window for that device is already open, it is restored and brought to the front.
 * Otherwise a new one is started unless the window limit is reached.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceUsers.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceUsers.Commands
{
	/// <summary>
	/// Класс, обрабатывающий вызов таблицы пользователей
	/// </summary>
	public sealed class ViewDeviceUsersCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			var selectedItemIds = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
			// Only the first selected item is used as the device id.
			var deviceId = selectedItemIds[0];

			if (!GuiCheckLogin.Login(deviceId, GuiCheckLogin.LoginLevel.Admin))
				return;

			var windowManager = WindowManager.Instance();
			// The key ties the window to this device, so a repeated call finds and reuses the same
			// window.
			var key = windowManager.GenerateKey(typeof(Gui.DeviceUsers), deviceId);

			var form = windowManager.GetDialogWindow(key);
			if(form != null)
			{
				if (form.WindowState == FormWindowState.Minimized)
					form.WindowState = FormWindowState.Normal;

				form.Activate();
				return;
			}
			if (windowManager.IsMaximumWindowsOpened(typeof (Gui.DeviceUsers))) return;
			var uiController = new UIController(false);
			uiController.Start(key);
		}
	}
}
