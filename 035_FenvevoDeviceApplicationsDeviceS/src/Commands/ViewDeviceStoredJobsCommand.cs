/*
 * Opens or brings forward the stored-jobs window for the one device selected in the workbench's
 * active manager view. Run reads the selection and builds a window key from the window type and
 * device id. It reuses an open dialog for that key if there is one. Otherwise, if the window limit
 * for the type isn't reached, it creates a controller for the device and starts a UIController
 * with the same key. Any exception is reported in a localized error box.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceStoredJobs.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceStoredJobsController;

namespace Fenvevo.Device.Applications.DeviceStoredJobs.Commands
{
    /// <summary>
    /// Class ViewDeviceStoredJobsCommand.
    /// Implements the <see cref="Fenvevo.Core.Workbench.AbstractKMMenuCommand" />.
    /// </summary>
    /// <seealso cref="Fenvevo.Core.Workbench.AbstractKMMenuCommand" />
    public sealed class ViewDeviceStoredJobsCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Runs this instance.
        /// </summary>
        public override void Run()
        {
            try
            {
                IWindowManager wm = WindowManager.Instance();
                List<string> selectedItems = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
                // A selection of more than one item ends the command silently; an empty list
                // reaches the index below, throws, and is reported by the catch block.
                if (selectedItems.Count > 1)
                    return;

                string deviceId = selectedItems[0];
                // The key joins the window type with the device id, so the dialog lookup and the
                // new window are tied to this device.
                string windowKey = wm.GenerateKey(typeof(Gui.DeviceStoredJobs), deviceId);
                Form dialogWindow = wm.GetDialogWindow(windowKey);
                if (dialogWindow != null)
                {
                    // A minimized dialog is set back to Normal before it is activated.
                    if (dialogWindow.WindowState == FormWindowState.Minimized)
                        dialogWindow.WindowState = FormWindowState.Normal;
                    dialogWindow.Activate();
                }
                else
                {
                    // Once the limit for this window type is reached, nothing opens and no message
                    // is shown.
                    if (!wm.IsMaximumWindowsOpened(typeof(Gui.DeviceStoredJobs)))
                    {
                        IStoredJobsController controller = ControllerInitializer.CreateControllerByDeviceId(deviceId);

                        // A null controller likewise ends the command without a window or a
                        // message.
                        if (controller != null)
                        {
                            UIController ui = new UIController(controller, deviceId);
                            ui.Start(windowKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Right-to-left UI cultures get right alignment and RTL reading; both branches
                // insert the exception message into the localized text with string.Format.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(
                        string.Format(LocalizeManager.GetLocalized("stored_jobs_ErrorWithMessage"), ex.Message),
                        LocalizeManager.GetLocalized("Error"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(
                        string.Format(LocalizeManager.GetLocalized("stored_jobs_ErrorWithMessage"), ex.Message),
                        LocalizeManager.GetLocalized("Error"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
            }
        }
    }
}
