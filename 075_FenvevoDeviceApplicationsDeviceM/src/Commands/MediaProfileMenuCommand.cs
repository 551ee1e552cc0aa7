/*
 * Opens, or brings forward, the media profile window for the single selected device. After a
 * user-level login check, a window-manager key built from the form type and device ID decides the
 * next step. An existing window is restored and activated; otherwise a new one is started through
 * UIController, within the manager's window limit. Any exception is reported in a localized error
 * box.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Workbench;
using log4net;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui;
using System.Windows.Forms;
using System.Globalization;
using Fenvevo.Device.Applications.DeviceMediaCatalog;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Commands
{
    /// <summary>
    /// Class to handle the event on click menu Media Profile.
    /// </summary>
	public sealed class MediaProfileMenuCommand : AbstractKMMenuCommand
	{
        /// <summary>
        /// Runs the command
        /// </summary>
		public override void Run()
		{
            try
            {
                IWindowManager manager = WindowManager.Instance();
                List<string> selectedItems = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
                // With several devices selected, the command does nothing. With none selected,
                // indexing [0] below throws, and the catch shows the error box.
                if (selectedItems.Count > 1)
                {
                    // Only one device must be selected
                    return;
                }
                string deviceID = selectedItems[0];
                // If Login returns false, the command ends with no message.
                if (!GuiCheckLogin.Login(deviceID, GuiCheckLogin.LoginLevel.User))
                {
                    return;
                }

                // The key combines the form type and the device ID. It is used to look up an
                // existing window and is passed to Start for a new one.
                string key = manager.GenerateKey(typeof(MediaProfileForm), deviceID);
                Form activeForm = manager.GetDialogWindow(key);
                if (activeForm != null)
                {
                    // A minimized window is restored to normal before Activate so it becomes
                    // visible again.
                    if (activeForm.WindowState == FormWindowState.Minimized)
                    {
                        activeForm.WindowState = FormWindowState.Normal;
                    }
                    activeForm.Activate();
                }
                else if (!manager.IsMaximumWindowsOpened(typeof(MediaProfileForm)))
                {
                    UIController sc = new UIController(deviceID);
                    sc.Start(key, ProfileType.MediaProfile);
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    // In right-to-left UI cultures, the box uses right alignment and RTL reading.
                    // In both branches, the text is the localized format filled with the exception
                    // message.
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), Ex.Message), LocalizeManager.GetLocalized("Error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), Ex.Message), LocalizeManager.GetLocalized("Error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception)
                {
                }
            }
		}
	}
}
