/*
 * Base check that most other evaluators here reuse. It passes only when the active-view evaluator
 * passes, the device map is initialized and visible, and the active manager view is a map view.
 * Each failure sets its own action: a missing manager view excludes the item, and every other
 * failure disables it.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class DeviceMapConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            ActiveMVConditionEvaluator actMvCondEval = new ActiveMVConditionEvaluator();
            if (!actMvCondEval.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Inited is tested before Instance is read, so the later Instance checks only run on
            // an initialized map.
            if (!Gui.DeviceMap.Inited)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (!Gui.DeviceMap.Instance.Visible)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            if (!(WorkbenchForm.Instance.ActiveManagerView is MapViewManagerView))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
