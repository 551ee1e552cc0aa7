/*
 * Menu command that opens the remote settings window for the device selected in the active manager
 * view. An existing window for that device is restored from minimized and activated. Otherwise,
 * while the window manager's limit allows, ControllerInitializer builds a controller and
 * UIController.Start shows the form. Exceptions are shown in an error message box, right-aligned
 * with right-to-left reading under right-to-left UI cultures.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceRemoteSettings.Gui;

namespace Fenvevo.Device.Applications.DeviceRemoteSettings
{
	/// <summary>
	/// Defining a AbstractKMMenuCommand command, used to call RemoteServices.
	/// </summary>
	public sealed class RemoteSettingsMenuCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			try
			{
				IWindowManager wm = WindowManager.Instance();
				List<string> ids = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
				// Multiple selections do nothing. An empty selection throws at ids[0] and ends in
				// the error box.
				if (ids.Count > 1)
					return;
				string deviceId = ids[0];
				string controllerKey = wm.GenerateKey(typeof(RemoteServices), deviceId);
				Form dialog = wm.GetDialogWindow(controllerKey);
				if (dialog != null)
				{
					if (dialog.WindowState == FormWindowState.Minimized)
						dialog.WindowState = FormWindowState.Normal;
					dialog.Activate();
				}
				else
				{
					if (!wm.IsMaximumWindowsOpened(typeof(RemoteServices)))
					{
						// A null controller leaves the command with nothing to show.
						IDeviceRemoteSettingsController ctrl = ControllerInitializer.CreateControllerByDeviceId(deviceId);
						if (ctrl != null)
						{
							UIController controller = new UIController(ctrl, deviceId);
							controller.Start(controllerKey);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
				{
					MessageBox.Show(String.Format(LocalizeManager.GetLocalized("remoteServices_ErrorWithMessage"), ex.Message), LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
				else
				{
					MessageBox.Show(String.Format(LocalizeManager.GetLocalized("remoteServices_ErrorWithMessage"), ex.Message), LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
