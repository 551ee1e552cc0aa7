/*
 * Gates a per-device command on the map view by chaining other evaluators on the same Condition:
 * the map checks, then the single-selection check, then the device check, then a test on the
 * selected device's model name. A failed map check hides the command; every later failure only
 * disables it. Each inner evaluator writes condition.Action, so every branch sets its own value
 * afterwards and success resets it to Nothing.
 */
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class DeviceHomepageConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            IsAccountModuleInstaled isAccountModuleInstaled = new IsAccountModuleInstaled();
            isAccountModuleInstaled.IsValid(caller, condition);

            DeviceMapConditionEvaluator deviceMapConditionEvaluator = new DeviceMapConditionEvaluator();
            if (!deviceMapConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            SingleSelectConditionEvaluator singleSelectConditionEvaluator = new SingleSelectConditionEvaluator();
            if (!singleSelectConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            DeviceConditionEvaluator deviceConditionEvaluator = new DeviceConditionEvaluator();
            if (!deviceConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // The first selected id is read only after the selection and device checks above have
            // passed.
            string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
            string deviceModelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
            if (deviceModelName != null)
            {
                // A device whose real model name equals any of these three strings is disabled; a
                // null name skips the test and falls through to enabled.
                if (deviceModelName.Equals("FS-1060DN") || deviceModelName.Equals("FS-1125MFP") || deviceModelName.Equals("FS-1025MFP"))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
