/*
 * Menu command that opens the registration window for the device selected in the active manager
 * view. An existing window for that device is restored from minimized and activated. Otherwise,
 * under the window manager's limit, a controller is created through
 * DeviceRegistrationControllerInitializer, and DeviceRegistrationUIController.Start shows the
 * form. Any exception appears in an error message box, right-aligned with right-to-left reading
 * when the UI culture is right-to-left.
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
	/// Defining a AbstractKMMenuCommand command, used to call DeviceRegistration.
	/// </summary>
	public sealed class DeviceRegistrationMenuCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			try
			{
				IWindowManager wm = WindowManager.Instance();
				List<string> ids = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
				// More than one selection does nothing. An empty selection makes ids[0] throw,
				// which ends in the error message box.
				if (ids.Count > 1)
					return;
				string deviceId = ids[0];
				string controllerKey = wm.GenerateKey(typeof(DeviceRegistration), deviceId);
				Form dialog = wm.GetDialogWindow(controllerKey);
				if (dialog != null)
				{
					if (dialog.WindowState == FormWindowState.Minimized)
						dialog.WindowState = FormWindowState.Normal;
					dialog.Activate();
				}
				else
				{
					if (!wm.IsMaximumWindowsOpened(typeof(DeviceRegistration)))
					{
						// A null controller means the progress window was cancelled or failed, and
						// nothing more is shown.
						IDeviceRegistrationController ctrl = DeviceRegistrationControllerInitializer.CreateControllerByDeviceId(deviceId);
						if (ctrl != null)
						{
							DeviceRegistrationUIController controller = new DeviceRegistrationUIController(ctrl, deviceId);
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
