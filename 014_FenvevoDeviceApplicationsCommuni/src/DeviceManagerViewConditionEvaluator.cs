/*
 * Hides a command unless the workbench exists and its active view's id contains "device", compared
 * after lower-casing with the invariant culture. Unlike the selection-based evaluators, every
 * failure here uses Exclude rather than Disable, and success resets the action to Nothing.
 */
#region using directives
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
#endregion

namespace Fenvevo.Device.Applications.CommunicationSettings
{
    /// <summary>
    /// Description of DeviceManagerViewConditionEvaluator.
    /// </summary>
    public sealed class DeviceManagerViewConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator Members

        public bool IsValid(object caller, Condition condition)
        {
            if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (!WorkbenchForm.Instance.ActiveManagerView.ViewId.ToLowerInvariant().Contains("device"))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }
}
