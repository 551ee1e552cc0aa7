/*
 * Opens the network settings dialog for the devices selected in the workbench's active manager
 * view. The window is keyed by the first selected device, so running the command again for that
 * device brings its open dialog forward instead of opening another. The window manager builds the
 * key, looks up and registers open dialogs, and its limit check can stop a new dialog from
 * opening.
 */
#region usings

using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceNetworkSettings.Gui;
using WindowManager = Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

#endregion

namespace Fenvevo.Device.Applications.DeviceNetworkSettings
{
    public sealed class DeviceNetworkSettingsMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            List<string> devicesId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            // With nothing selected there is no device to key the window on, so the command does
            // nothing.
            if (devicesId.Count == 0) 
                return;

            // Only the first id shapes the window key; the full list is still passed to the
            // dialog.
            string defaultDeviceId = devicesId[0];

            WindowManager.IWindowManager wm = WindowManager.WindowManager.Instance();

            string windowKey = wm.GenerateKey(typeof(DeviceNetworkSettingsDlg), defaultDeviceId);
            Form win = wm.GetDialogWindow(windowKey);

            if (win != null)
            {
                win.Activate();
            }
            else
            {
                if (!wm.IsMaximumWindowsOpened(typeof(DeviceNetworkSettingsDlg)))
                {
                    var ds = new DeviceNetworkSettingsDlg(windowKey, devicesId, null, false, true);

                    // A dialog whose IsOk is false is never registered or shown, and it is
                    // disposed here.
                    if (ds.IsOk)
                    {
                        wm.SetDialogWindow(windowKey, ds);
                        wm.CenterFormTo(ds, WorkbenchForm.Instance);
                        ds.Show();
                    }
                    else
                    {
                        ds.Dispose();
                    }
                }
            }
        }
    }
}
