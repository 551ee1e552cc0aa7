/*
 * Decides whether a command is hidden, greyed out or enabled by checking the active manager view's
 * selection, then asking the SNMP authentication controller whether the selected device's model is
 * supported; each failing check sets the condition's action before returning false.
 */
using System;
using System.Collections.Generic;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Controllers.DevicePACController;

namespace Fenvevo.Device.Applications.DevicePAC.Commands
{
    ///<summary>
    ///Condition that enables the authentication setting command only for a single selected device of a supported model.
    ///</summary>
    internal class DeviceGroupsConditionAuth : IConditionEvaluator
    {
        public DeviceGroupsConditionAuth() { }

        public bool IsValid(object caller, Condition condition)
        {
            // With no workbench or no active view, the command is excluded from the UI entirely
            // rather than merely disabled.
            if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            // Zero or several selected items disable the command, which also guarantees the index
            // below has exactly one entry.
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            List<string> selectedIds = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            string deviceId = selectedIds[0];
            if (deviceId == null || string.Empty.Equals(deviceId))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            // The model name is looked up by device id from the shared device info instance, then
            // checked by the controller.
            string realModelName = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
            if (SNMPAuthSettingsController.CheckSupportedModel(realModelName))
            {
                // Nothing is set on success, so the command appears enabled.
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
