/*
 * Decides whether a command tied to this evaluator is usable, running the general workspace check
 * first and then requiring the active manager view to be a DevicesManagerView while the device
 * info panel is visible. Each failed check sets the condition's failure action before returning
 * false: a missing active view excludes the item, and any other failure disables it.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class DeviceInfoExportDevicesConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            WorkspaceConditionEvaluator eveluator = new WorkspaceConditionEvaluator();
            bool valid = eveluator.IsValid(caller, condition);
            if (!valid)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            valid = !(WorkbenchForm.Instance.ActiveManagerView == null);
            if (!valid)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            valid = !(WorkbenchForm.Instance.ActiveManagerView is MapViewManagerView);
            if (!valid)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            valid = WorkbenchForm.Instance.ActiveManagerView is DevicesManagerView;
            if (!valid)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            valid = DeviceInfo.DeviceInfo.Instance.Visible;
            if (!valid)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            // Every path assigns Action, so the value left on the condition always matches the
            // latest result.
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
