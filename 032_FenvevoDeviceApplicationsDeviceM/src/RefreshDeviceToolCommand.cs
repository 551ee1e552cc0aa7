/*
 * Asks the shared device-info instance to refresh only the devices whose ids are currently
 * selected on the device map.
 */
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DeviceMap.Gui;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceMap
{
	public class RefreshDeviceToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
            DeviceInfo.DeviceInfo.Instance.RefreshDevices(DeviceMap.Gui.DeviceMap.Instance.SelectedDeviceIds);
		}
	}
}
