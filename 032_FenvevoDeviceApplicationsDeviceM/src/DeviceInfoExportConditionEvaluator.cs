/*
 * Gates the device information export command. A workspace must be available, the active manager
 * view must exist and be a devices view, and device information must be visible. The map view gets
 * a disabled item, while a missing view or any other non-device view hides it.
 */
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceMap;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class DeviceInfoExportConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            WorkspaceConditionEvaluator workspaceConditionEvaluator =
                new WorkspaceConditionEvaluator();
            if (!workspaceConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            // Tested before the devices-view check so that the map view yields Disable rather than
            // Exclude.
            if (WorkbenchForm.Instance.ActiveManagerView is MapViewManagerView)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            
            if (!(WorkbenchForm.Instance.ActiveManagerView is DevicesManagerView))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Reached only from a devices view; hidden device information hides the command as
            // well.
            if (!DeviceInfo.DeviceInfo.Instance.Visible)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
