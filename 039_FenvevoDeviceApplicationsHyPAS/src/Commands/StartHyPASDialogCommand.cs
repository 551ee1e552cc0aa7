/*
 * Opens a HyPAS dialog for the single device selected in the active manager view, or brings an
 * already open one for that device to the front. The window manager key, built from the dialog
 * type and the device ID, links both paths: it finds an existing dialog, and it is passed to a new
 * UIController when none is open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.HyPAS;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.HyPAS.Gui;

namespace Fenvevo.Device.Applications.HyPAS.Commands {
	/// <summary>
	/// Start the HyPAS Dialog
	/// </summary>
	public sealed class StartHyPASDialogCommand : Fenvevo.Core.Workbench.AbstractKMMenuCommand 
	{
		/// <summary>
		/// Run the command to display the HyPAS dialog
		/// </summary>
		public override void Run()
		{
            try
            {
                IWindowManager windowManager = WindowManager.Instance();

                List<string> selectedDeviceIds = Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;

                // Any selection other than exactly one device, including an empty one, does
                // nothing.
                if (selectedDeviceIds.Count != 1)
                    return;

                string devId = selectedDeviceIds[0];

                // Pairing the dialog type with the device ID lets a dialog already registered for
                // this device be found again.
                string key = windowManager.GenerateKey(typeof(HyPASDlg), devId);
                Form dialog = windowManager.GetDialogWindow(key);

                if (dialog != null)
                {
                    // A minimized dialog is restored to normal size before it is activated.
                    if (dialog.WindowState == FormWindowState.Minimized)
                        dialog.WindowState = FormWindowState.Normal;
                    dialog.Activate();
                }
                else if (!windowManager.IsMaximumWindowsOpened(typeof(HyPASDlg)))
                {
                    // Reached only when no dialog is open for this device and the window limit for
                    // this dialog type has not been reached; otherwise the command quietly does
                    // nothing.
                    UIController controller = new UIController(devId);
                    controller.Start(key);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown above is logged here instead of being passed to the caller.
                UIController.Log.Error("StartHyPASDialogCommand->Run() Excaption catch", ex);
            }
		}
	}
}
