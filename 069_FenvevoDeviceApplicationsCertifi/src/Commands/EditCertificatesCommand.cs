/*
 * Opens the certificate dialog for the selected device, or brings that device's open dialog to the
 * front. A window key built from the dialog type and device ID finds an existing window. When
 * there is none, a new controller is started under the same key, but only while the window manager
 * reports the limit for this dialog type is not reached. A selection of more than one device does
 * nothing.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CertificateSetup.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.CertificateSetup.Commands
{
	internal class EditCertificatesCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			try
			{
				IWindowManager wm = CommonDeviceProperties.WindowManager.WindowManager.Instance();

				List<string> selectedDevices = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;

				if (selectedDevices.Count > 1)
				    return;

				string deviceId = selectedDevices[0];

				string windowKey = wm.GenerateKey(typeof(CertificateSetupDlg), deviceId);

				Form windowFrame = wm.GetDialogWindow(windowKey);
				if (windowFrame != null)
				{
					if (windowFrame.WindowState == FormWindowState.Minimized)
					{
						windowFrame.WindowState = FormWindowState.Normal;
					}
					windowFrame.Activate();
				}
				else
				{
				    if (!wm.IsMaximumWindowsOpened(typeof(CertificateSetupDlg)))
				    {
				        UIController controller = new UIController(deviceId, false);
				        controller.Start(windowKey);
				    }
				}
			}
			catch (Exception e)
			{
				UIController.Log.Error("StartCertificateSetupCommand->Run() Excaption catch", e);
				return;
			}
		}
	}
}
