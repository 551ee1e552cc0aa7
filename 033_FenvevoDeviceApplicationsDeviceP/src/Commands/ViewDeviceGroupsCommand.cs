 /*
  * Opens or brings forward the DeviceGroups dialog for the one device selected in the workbench's
  * active manager view. The window manager key built from DeviceGroups and the device id finds an
  * open instance, which is restored if minimized and then activated. Otherwise, while the
  * manager's limit for DeviceGroups windows is not reached, a PAC controller for the device is
  * wrapped in a UIController, and its Start call receives the key. Failures show a localized error
  * message.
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
	/// Class: ViewDeviceGroupsCommand
	/// 
	/// <remarks>
	/// Opens the groups of the selected device.
	/// </remarks>
	/// </summary>
	public sealed class ViewDeviceGroupsCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			try
			{
				IWindowManager wndManager=WindowManager.Instance();
				
				var activeView = WorkbenchForm.Instance.ActiveManagerView;
                if (activeView.SelectedItemIds.Count > 1) return;
                var id = activeView.SelectedItemIds[0];
                
				string uniqueKey = wndManager.GenerateKey(typeof(DeviceGroups), id);
				Form wndInstance = wndManager.GetDialogWindow(uniqueKey);

				if( wndInstance != null )
				{
                    // Dialog is already opened. Restore it if it is minimized. Set focus to window.
                    if (wndInstance.WindowState == FormWindowState.Minimized)
						wndInstance.WindowState=FormWindowState.Normal;
					wndInstance.Activate();
				}
                else
                {
                    // When the limit for DeviceGroups windows is reached, the command does nothing
                    // and shows no message.
                    if (wndManager.IsMaximumWindowsOpened(typeof(DeviceGroups)) == false)
                    {
                        // This uses the general PAC controller and Start, unlike the
                        // authentication command, which uses CreateControllerAuthByDeviceId and
                        // StartAuth; a null controller opens nothing.
                        IPACController pacController = ControllerInitializer.CreateControllerByDeviceId(id);
                        if (pacController != null)
                        {
                            UIController uiController = new UIController(pacController, id);
                            uiController.Start(uniqueKey);
                        }
                    }
                }
            }
            catch (Exception ex)
			{
				// Failures while showing the error are ignored, so no exception leaves Run.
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
