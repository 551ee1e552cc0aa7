/*
 * Repeats the checks of the base device map evaluator so that every failure, including a hidden or
 * uninitialized map, hides the refresh-all item rather than greying it out. The item shows only
 * while the map is initialized and visible and the active manager view is a map view.
 */
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class DeviceMapRefreshAllConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            ActiveMVConditionEvaluator actMvCondEval = new ActiveMVConditionEvaluator();
            if (!actMvCondEval.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // As in the base evaluator, Inited is tested before Instance is touched.
            if (!Gui.DeviceMap.Inited)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (!Gui.DeviceMap.Instance.Visible)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (!(WorkbenchForm.Instance.ActiveManagerView is MapViewManagerView))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
