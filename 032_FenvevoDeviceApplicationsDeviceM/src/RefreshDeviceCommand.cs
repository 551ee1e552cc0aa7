/*
 * Menu command whose Run passes the device map singleton's currently selected device ids to the
 * device info singleton for refreshing.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceMap.Gui;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public class RefreshDeviceCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            DeviceInfo.DeviceInfo.Instance.RefreshDevices(Gui.DeviceMap.Instance.SelectedDeviceIds);
        }
    }
}
