/*
 * Works as the mirror of the zoom-in check: zoom out is enabled only while the device map checks
 * pass, a background is loaded, and one more step of 25 keeps the zoom at or above 50.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DeviceMap;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class ZoomOutConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            DeviceMapConditionEvaluator eval = new DeviceMapConditionEvaluator();
            if (!eval.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (!Gui.DeviceMap.Inited)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            if (Gui.DeviceMap.Instance.Background == null || Gui.DeviceMap.Instance.Background.Length == 0)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // At 75 one step gives 50, which is allowed; at 70 it gives 45, so zoom out is
            // disabled.
            if (Gui.DeviceMap.Instance.Zoom - 25 < 50)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Reset because the base evaluator has written to the same condition.
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
