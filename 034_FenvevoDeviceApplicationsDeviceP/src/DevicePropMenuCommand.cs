/*
 * Opens the single-device properties dialog, with false as its second argument, for the first id
 * selected in the active manager view.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceProperties.Gui;

namespace Fenvevo.Device.Applications.DeviceProperties
{
	public sealed class DevicePropMenuCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			SingleDevicePropDlg.OpenDialog(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0], false);
		}
	}
}
