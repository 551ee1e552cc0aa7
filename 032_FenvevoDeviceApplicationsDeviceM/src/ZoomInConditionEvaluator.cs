/*
 * Enables zoom in only while the device map checks pass, a background is loaded, and one more step
 * of 25 stays within the maximum of 300; otherwise the item is disabled.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DeviceMap;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class ZoomInConditionEvaluator : IConditionEvaluator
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
                // Logs the Background value that failed the check, which is null or empty at this
                // point.
                Gui.DeviceMap.logger.Debug("DeviceMap.ZoomInConditionEvaluator() " + Gui.DeviceMap.Instance.Background);
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // One step adds 25: at 275 the result is 300 and zoom in stays enabled, but at 280 it
            // would be 305, so zoom in is disabled.
            if (Gui.DeviceMap.Instance.Zoom + 25 > 300)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
