/*
 * Decides whether a remote-settings command is removed, disabled or enabled for the single device
 * selected in the workbench's active manager view. It runs the same gating as the registration
 * condition: Exclude when there is no workbench or view, and Disable when the selection count is
 * not one. It also disables when the status is missing or is NOT CONNECTED, UPGRADING or
 * CONFIGURING. Otherwise the result depends only on
 * DeviceRemoteSettingsController.CheckSupportedModel accepting the device's real model name. No
 * exceptions are caught, so a failing lookup propagates to the caller.
 */
#region
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;
#endregion

namespace Fenvevo.Device.Applications.DeviceRemoteSettings.Commands
{
    public sealed class RemoteSettingsCondition : IConditionEvaluator
    {
        /// <summary>
        /// IsValid()
        /// </summary>
        /// <param name="caller">caller parameter</param>
        /// <param name="condition">Condition parameter</param>
        /// <returns>returns true if condition is valid or false</returns>
        public bool IsValid(object caller, Condition condition)
        {
            if ((WorkbenchForm.Instance == null)
                || (WorkbenchForm.Instance.ActiveManagerView == null))
            {
                // Exclude hides the command entirely when there is no workbench or view to read a
                // selection from.
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // We support single selection only
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
            if (deviceId != null && !(string.Empty.Equals(deviceId)))
            {
                // Any exception from this lookup is not caught here and leaves the method.
                string deviceStatus = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "DEVICE_STATUS");

                if (string.IsNullOrEmpty(deviceStatus))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                // The statuses are compared in uppercase, so "Configuring" also disables.
                if (deviceStatus.ToUpperInvariant() == "NOT CONNECTED" ||
                    deviceStatus.ToUpperInvariant() == "UPGRADING" ||
                    deviceStatus.ToUpperInvariant() == "CONFIGURING")
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                // No controller is queried here; support is decided from the model name alone.
                if (DeviceRemoteSettingsController.CheckSupportedModel(DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId)))
                {
                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }
                else
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }
            // Reached only when the selected id is null or empty.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
