/*
 * Decide whether device commands are shown, disabled or hidden: each evaluator returns validity
 * and sets the condition's failure action. The device-list checks build on one another.
 * DeviceInfoConditionEvaluator requires an active view, a visible device list and a
 * DevicesManagerView. The refresh and remove evaluators run it first and then replace its Disable
 * with Exclude, so those commands vanish outside the list. Every path sets condition.Action,
 * including Nothing on success.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceInfo
{
    /// <summary>Valid while the device list is shown in a device view (DevicesManagerView).</summary>
    public sealed class DeviceInfoConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            // Inited is tested before Instance is read, and the short-circuit stops at the first
            // failed check. Any failure only disables.
            if (!new ActiveMVConditionEvaluator().IsValid(caller, condition) || !DeviceInfo.Inited || !DeviceInfo.Instance.Visible
                || !(WorkbenchForm.Instance.ActiveManagerView is DevicesManagerView))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>Refresh all: shown in the device views only, enabled while the list shows devices.</summary>
    public sealed class RefreshAllConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            // The inner evaluator sets Disable on failure; this one overwrites it with Exclude.
            if (!new DeviceInfoConditionEvaluator().IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            // A list showing no devices keeps the command visible but disabled.
            if (DeviceInfo.Instance.DisplayDeviceTotalCount == 0)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>Remove from view: in a manual device view (its id starts with "Device|DeviceInfo_MV_") with devices selected.</summary>
    public sealed class RemoveFromViewConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            if (!new DeviceInfoConditionEvaluator().IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            IManagerView view = WorkbenchForm.Instance.ActiveManagerView;
            // The view cannot be null here, because the inner evaluator already required a
            // DevicesManagerView. Only views whose id has this prefix and that have at least one
            // selected item pass.
            if (view.ViewId == null || !view.ViewId.StartsWith("Device|DeviceInfo_MV_") || view.SelectedItemCount == 0)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}

namespace Fenvevo.Device.Applications.DeviceInfo
{
    /// <summary>Valid in a device view (the list or the map, whose ids start with "Device|") of an open workspace.</summary>
    public sealed class DeviceConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            // Without an open workspace the command is disabled; in a workspace but outside a
            // device view it is excluded.
            if (!new WorkspaceConditionEvaluator().IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            IManagerView view = WorkbenchForm.Instance.ActiveManagerView;
            if (view == null || view.ViewId == null || !view.ViewId.StartsWith("Device|"))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>Valid when the program holds the account module (its applications, Fenvevo.Account.Applications.*).</summary>
    public sealed class IsAccountModuleInstaled : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            bool installed = false;
            // Scans only the types of the assembly that holds DeviceInfo; the first namespace with
            // the account prefix ends the scan.
            foreach (System.Type type in typeof(DeviceInfo).Assembly.GetTypes())
            {
                if (type.Namespace != null && type.Namespace.StartsWith("Fenvevo.Account.Applications."))
                {
                    installed = true;
                    break;
                }
            }
            // Without the module the command is hidden rather than disabled.
            condition.Action = installed ? ConditionFailedAction.Nothing : ConditionFailedAction.Exclude;
            return installed;
        }
    }
}
