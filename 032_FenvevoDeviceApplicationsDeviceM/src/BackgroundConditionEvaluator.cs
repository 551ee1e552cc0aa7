/*
 * Decides whether a command that needs a map background is usable: it must first pass the general
 * device map checks, and the map must have a non-empty Background, otherwise the command is shown
 * disabled.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DeviceMap;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class BackgroundConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            DeviceMapConditionEvaluator eval = new DeviceMapConditionEvaluator();
            if (!eval.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (Gui.DeviceMap.Instance.Background == null || Gui.DeviceMap.Instance.Background.Length == 0)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Reset here because the inner evaluator has already written to the same condition.
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
