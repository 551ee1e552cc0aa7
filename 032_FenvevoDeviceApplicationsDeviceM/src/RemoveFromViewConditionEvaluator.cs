/*
 * Map-view version of the remove-from-view check. It hides the item unless the device map checks
 * pass, then defers to the workbench's own remove-from-view evaluator and disables the item if
 * that check fails.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class RemoveFromViewConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            DeviceMapConditionEvaluator deviceMapConditionEvaluator = new DeviceMapConditionEvaluator();
            if (!deviceMapConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Fully qualified because this class has the same simple name in this namespace.
            Fenvevo.Core.Workbench.RemoveFromViewConditionEvaluator removeFromViewConditionEvaluator = new Fenvevo.Core.Workbench.RemoveFromViewConditionEvaluator();
            if (!removeFromViewConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
