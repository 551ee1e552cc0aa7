/*
 * Chains three evaluators in order: the active view must be a device manager view, the selection
 * check must pass, and the DeviceConditionEvaluator of this namespace must accept the selected
 * devices. The first failure ends the chain, and whatever action that evaluator wrote is replaced
 * with Disable, so this combined condition greys a command out rather than hiding it. Success
 * resets the action to Nothing.
 */
#region using directives
using System;
using ICSharpCode.Core;
using Fenvevo.Device.Gui;using Fenvevo.Core.Workbench;
#endregion

namespace Fenvevo.Device.Applications.CommunicationSettings
{
    /// <summary>
    /// Description of SelectValidDeviceConditionEvaluator.
    /// </summary>
    public sealed class SelectValidDeviceConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator Members

        public bool IsValid(object caller, Condition condition)
        {
            DeviceManagerViewConditionEvaluator deviceManagerViewVerifier = new DeviceManagerViewConditionEvaluator();
            if (deviceManagerViewVerifier.IsValid(caller, condition)==false)
            {
                // This replaces the Exclude that DeviceManagerViewConditionEvaluator writes on
                // every failure.
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            SelectConditionEvaluator selectionVerifier = new SelectConditionEvaluator();
            if (selectionVerifier.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            DeviceConditionEvaluator deviceVerifier = new DeviceConditionEvaluator();
            if (deviceVerifier.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }
}
