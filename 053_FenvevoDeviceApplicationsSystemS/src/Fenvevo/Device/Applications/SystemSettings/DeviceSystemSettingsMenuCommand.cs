/*
 * Opens the system settings dialog for the first selected device in the workbench's active manager
 * view. An open dialog for that device is brought to the front instead of a second one being
 * created. Dialogs are keyed by dialog type and device id, and a per-type limit caps how many can
 * be open.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.SystemSettings.Gui;

namespace Fenvevo.Device.Applications.SystemSettings
{
    public sealed class DeviceSystemSettingsMenuCommand : AbstractKMMenuCommand
    {

        public override void Run()
        {
            IList<string> deviceList = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            // Only the first selected id is used; any other selections are ignored.
            string deviceId = deviceList[0];

            IWindowManager manager = WindowManager.Instance();
            string formKey = manager.GenerateKey(typeof (SystemSettingsDlg), deviceId);
            Form formAct = manager.GetDialogWindow(formKey);
            if (formAct != null)
                formAct.Activate();
            else
            {
                // When the limit is reached, nothing opens and no message is shown.
                if (!manager.IsMaximumWindowsOpened(typeof (SystemSettingsDlg)))
                {
                    SystemSettingsDlg dlg = new SystemSettingsDlg(formKey);
                        // A dialog that is not OK after construction is disposed unshown and
                        // unregistered, so its key stays free.
                        if (dlg.IsOk)
                        {
                            // Registering under the key lets later runs find this dialog through
                            // GetDialogWindow and activate it.
                            manager.SetDialogWindow(formKey, dlg);
                            manager.CenterFormTo(dlg, WorkbenchForm.Instance);
                            dlg.Show();
                        }
                        else
                        {
                            dlg.Dispose();
                        }
                }
            }
        }

    }
}
