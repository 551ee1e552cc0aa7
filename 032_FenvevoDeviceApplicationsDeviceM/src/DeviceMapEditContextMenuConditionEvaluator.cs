/*
 * Holds two evaluators for editing one device on the map, one for the context menu and one for the
 * tool. Both start from the device map checks, whose failure hides the item. They then require
 * exactly one selected item, a connected device for that id, the single-select check and the
 * device check, and disable the item on any later failure. The selection guard in the tool version
 * also covers a null workbench or manager view. Each inner evaluator writes condition.Action, so
 * every branch sets its own value and success resets it to Nothing.
 */
using System;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceMap
{
    public sealed class EditContextMenuConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            DeviceMapConditionEvaluator deviceMapConditionEvaluator = new DeviceMapConditionEvaluator();
            if (!deviceMapConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // The first selected id is read only after checking that exactly one item is selected,
            // as EditToolConditionEvaluator does.
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];

            ConnectedDeviceConditionEvaluator connectedDeviceConditionEvaluator = new ConnectedDeviceConditionEvaluator();
            // A device that is selected but not connected leaves the edit item greyed out.
            if (!connectedDeviceConditionEvaluator.IsConnected(deviceId))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            SingleSelectConditionEvaluator singleSelectConditionEvaluator = new SingleSelectConditionEvaluator();
            if (!singleSelectConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            DeviceConditionEvaluator deviceConditionEvaluator = new DeviceConditionEvaluator();
            if (!deviceConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }

    /// <summary>
    /// Runs the same sequence as the context menu version, but its selection guard also treats a
    /// null workbench or null manager view as a reason to disable the tool.
    /// </summary>
    public sealed class EditToolConditionEvaluator : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            DeviceMapConditionEvaluator deviceMapConditionEvaluator = new DeviceMapConditionEvaluator();
            if (!deviceMapConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // The || chain short-circuits, so SelectedItemCount is read only after both references
            // are known to be non-null.
            if (WorkbenchForm.Instance == null ||
                WorkbenchForm.Instance.ActiveManagerView == null ||
                WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // The count equals one here, so this is the only selected id.
            string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];

            ConnectedDeviceConditionEvaluator connectedDeviceConditionEvaluator = new ConnectedDeviceConditionEvaluator();
            if (!connectedDeviceConditionEvaluator.IsConnected(deviceId))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            SingleSelectConditionEvaluator singleSelectConditionEvaluator = new SingleSelectConditionEvaluator();
            if (!singleSelectConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            DeviceConditionEvaluator deviceConditionEvaluator = new DeviceConditionEvaluator();
            if (!deviceConditionEvaluator.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // Set last because the inner evaluators have written to the same condition.
            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
