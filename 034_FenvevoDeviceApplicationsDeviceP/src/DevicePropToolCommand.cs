/*
 * Opens the single-device property dialog for the first id selected in the workbench's active
 * manager view, passing false; it expects at least one selected id.
 */
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceProperties
{
    public sealed class DevicePropToolCommand : Fenvevo.Core.Workbench.AbstractKMToolCommand
    {
        public override void Run()
        {
            Fenvevo.Device.Applications.DeviceProperties.Gui.SingleDevicePropDlg.OpenDialog(Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0], false);
        }
    }
}
