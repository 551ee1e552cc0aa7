 /*
  * Opens or brings forward the authentication settings dialog for the one device selected in the
  * workbench's active manager view. A key built from the dialog type and device id finds a dialog
  * that is already open, which is restored if minimized and then activated. Otherwise, if the
  * window manager's limit for this dialog type is not reached, an auth controller is created for
  * the device and a UIController starts the dialog with that key. Any exception ends in a
  * localized error message box.
  */
 using System;
using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DevicePAC.Gui;
using Fenvevo.Device.Controllers.DevicePACController;

namespace Fenvevo.Device.Applications.DevicePAC.Commands
{
    /// <summary>
    /// Class: ViewAuthCommand
    ///  
    /// <remarks>
    /// Opens the authentication settings of the selected device.
    /// </remarks>
    /// </summary>
    public sealed class ViewAuthCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
			try
			{
				IWindowManager wndManager=WindowManager.Instance();
				var activeView = WorkbenchForm.Instance.ActiveManagerView;
                // Selecting more than one device opens nothing, so the command acts on a single
                // device id.
                if (activeView.SelectedItemIds.Count > 1) return;
                var id = activeView.SelectedItemIds[0];
                
				string uniqueKey = wndManager.GenerateKey(typeof(AuthenticationSettingsDlg), id);
                Form wndInstance = wndManager.GetDialogWindow(uniqueKey);

                if (wndInstance != null)
                {
                    // Dialog is already opened. Restore it if it is minimized. Set focus to window.
                    if (wndInstance.WindowState == FormWindowState.Minimized)
                        wndInstance.WindowState = FormWindowState.Normal;
                    wndInstance.Activate();
                }
                else
                {
                    if (wndManager.IsMaximumWindowsOpened(typeof(AuthenticationSettingsDlg)) == false)
                    {
                        // If no controller can be created for this id, the command ends without
                        // opening a dialog or showing an error.
                        IAuthSettingsController pacController = ControllerInitializer.CreateControllerAuthByDeviceId(id);

                        if (pacController != null)
                        {
                            UIController uiController = new UIController(pacController, id);
                            uiController.StartAuth(uniqueKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
				// Errors raised while showing the message are swallowed, so no exception leaves
				// Run.
				try
				{
					MessageBox.Show(
						string.Format(LocalizeManager.GetLocalized("pac_ErrorWithMessage"), ex.Message),
						LocalizeManager.GetLocalized("Error"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch
				{
				}
			}
        }
    }
}
