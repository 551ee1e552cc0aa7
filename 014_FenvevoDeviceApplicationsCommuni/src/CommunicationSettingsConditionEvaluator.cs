/*
 * Decides whether a command tied to the active workbench view is shown and enabled. It hides the
 * command when there is no workbench or no active view, and greys it out when the view id lacks
 * "DEVICE" or nothing is selected; each failure writes its own ConditionFailedAction onto the
 * condition before returning false.
 */
#region using directives
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
#endregion

namespace Fenvevo.Device.Applications.CommunicationSettings
{
    /// <summary>
    /// Description of CommunicationSettingsConditionEvaluator.
    /// </summary>
    public sealed class CommunicationSettingsConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator Members

        public bool IsValid(object caller, Condition condition)
        {
            if (WorkbenchForm.Instance == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Upper-casing with the invariant culture makes the match case-insensitive, so an id
            // such as "deviceManager" passes.
            if (!WorkbenchForm.Instance.ActiveManagerView.ViewId.ToUpperInvariant().Contains("DEVICE"))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
                        
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count == 0)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Nothing is written explicitly so that no failure action set earlier stays on the
            // condition.
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }

}
