/*
 * Starts device polling when the workspace loads and stops it when the workspace unloads.
 */
using Fenvevo.Device.Services.DeviceInfoPolling;

namespace Fenvevo.Device.Services.DeviceInfoPolling
{
	class WSLoadUnload : Core.Workspace.IWSLoadUnload
	{
		public void OnLoaded()
		{
			DevicePolling.Start();
		}

		public void OnUnload()
		{
			DevicePolling.Stop();
		}
	}
}
