/*
 * Decides the state of the media profile menu item. The item is hidden unless a workbench and an
 * active manager view exist. It is enabled only when exactly one device is selected, its status is
 * non-empty and not one of the three excluded states, and its model supports media profiles. Each
 * exit sets condition.Action so the menu hides the item (Exclude), greys it out (Disable) or
 * leaves it alone (Nothing).
 */
using ICSharpCode.Core;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Core.Workbench;
using System;
using Fenvevo.Device.Controllers.MediaCatalogController;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Commands
{
    /// <summary>
    /// Description of MediaCatalogMediaProfileCondition.
    /// </summary>
	public sealed class MediaCatalogMediaProfileCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
            if ((WorkbenchForm.Instance == null) || (WorkbenchForm.Instance.ActiveManagerView == null))
            {
                // Without a workbench view, the item is removed from the menu rather than greyed
                // out.
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Only one device is needed
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Menu item will be enabled only for connected KM devices
            string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
            // A null or empty ID falls through to the final Disable.
            if ((deviceId != null) && !string.Empty.Equals(deviceId))
            {
                string deviceStatus = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "DEVICE_STATUS");
                // A device for which no status is returned disables the item.
                if (string.IsNullOrEmpty(deviceStatus))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
                // Check the device status
                if ((deviceStatus.ToUpperInvariant() == "NOT CONNECTED") || (deviceStatus.ToUpperInvariant() == "UPGRADING") || (deviceStatus.ToUpperInvariant() == "CONFIGURING"))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
                // Only media-profile support counts here; a model that supports size profiles
                // alone leaves this item disabled.
                if (MediaCatalogController.CheckSupportedModelMediaProfile(modelName))
                {
                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }

                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            // Disable menu item in any other case
            condition.Action = ConditionFailedAction.Disable;
            return false;
		}
	}
}
