/*
 * Reports whether a top-level settings page applies: the name must match one of three fixed
 * titles, ignoring case, and the active workbench view must have exactly one selected device whose
 * model generation shares a bit with a fixed mask.
 */
using System;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings
{
    using Fenvevo.Device.Data.DeviceInfoData;
    using Fenvevo.Device.Services.DeviceSettings;
	using Fenvevo.Core.Workbench;
	public class OmniPublicConditionEval
    {
        const string systemSettings = "System Settings";
        const string networkSettings = "Network Settings";
        const string defaultSettings = "Default Settings";

        public OmniPublicConditionEval() { }

		public bool OmniTopLevelSettingSupported(string propName)
		{
			// Short-circuiting means the workbench is read only when the name matches.
			return (propName.ToLower() == systemSettings.ToLower() || propName.ToLower() == networkSettings.ToLower() || propName.ToLower() == defaultSettings.ToLower()) && CheckValid();
		}
		public bool CheckValid()
		{
			// No active view, or zero or several selected items, gives false.
			if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null && WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count == 1)
			{
				string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
				if (deviceId != null && (!String.IsNullOrEmpty(deviceId)))
				{
					//check if omni
					DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
					int mask = 447;
					// Any single shared bit is enough to pass.
					if (((int)deviceGeneration & mask) != 0)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
