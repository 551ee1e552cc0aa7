/*
 * Opens the default-properties dialog for the first item selected in the active manager view,
 * keeping one window per generated key. If a window is already registered for the key, it is
 * brought to the front. Otherwise a new dialog is created, as long as the window limit for the
 * dialog type has not been reached. A new dialog whose IsOk is false is disposed without being
 * shown.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties
{
    /// <summary>
    /// A command tool device menu
    /// </summary>
    public sealed class DeviceDefaultPropMenuCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            List<string> ids = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            // Only the first selected id is used; any further selections are ignored.
            string deviceId = ids[0];

            IWindowManager manager = WindowManager.Instance();
            string key = manager.GenerateKey(typeof (DefaultPropDlg), deviceId);

            Form defaultSetDlg = manager.GetDialogWindow(key);
            if (defaultSetDlg != null) defaultSetDlg.Activate();
            else
            {
                if (!manager.IsMaximumWindowsOpened(typeof(DefaultPropDlg)))
                {
                    DefaultPropDlg dlg = new DefaultPropDlg(key);
                    // A dialog that failed to set itself up is disposed and never registered, so
                    // the next run tries again with a fresh dialog.
                    if (!dlg.IsOk) dlg.Dispose();
                    else
                    {
                        // The dialog is registered under the key before it is shown, so a second
                        // run for the same device activates it instead of opening another.
                        manager.SetDialogWindow(key, dlg);
                        manager.CenterFormTo(dlg, WorkbenchForm.Instance);
                        dlg.Show();
                    }
                }
            }
		}
	}
}
