/*
 * Decides whether the optional-functions command is shown, enabled or disabled. It first defers to
 * ActiveMVConditionEvaluator, then walks the active manager view's selected device ids. It
 * succeeds on the first device that is ready, has a model name, gets a non-error, non-empty vector
 * result for property request 0x20C350, and passes the Jalrovik and connected checks. Each outcome
 * sets condition.Action before returning.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceController;

namespace FunctionManagement.Presentation.Command
{
    public sealed class ManageOptionalFunctionsCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            // Use ActiveMVConditionEvaluator first for MultiView/Selected
            if (new ActiveMVConditionEvaluator().IsValid(caller, condition) is false)
            {
                // A failed view check uses Exclude, unlike the Disable used when no selected
                // device qualifies.
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Detect Selected device
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0)
            {
                foreach (var selectedDeviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    // A missing status becomes an empty string, which counts as ready.
                    // Upper-casing is needed because IsDeviceNotReady compares case-sensitively
                    // with upper-case constants.
                    var deviceStatus = (DeviceInfo.Instance.GetDevicePropertyByDeviceId(
                        selectedDeviceId, "DEVICE_STATUS") ?? string.Empty).ToUpperInvariant();
                    if (DeviceStatusString.IsDeviceNotReady(deviceStatus))
                    {
                        continue;
                    }

                    string deviceModelName = DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(selectedDeviceId);
                    if (string.IsNullOrEmpty(deviceModelName))
                    {
                        continue;
                    }

                    // The device is skipped unless this result is non-error with at least one
                    // vector element.
                    var controller = (RequestResult)DeviceController.GetController(deviceModelName, null).GetProperty(0x20C350);
                    if (controller is null || controller.isError()
                        || controller.VectorValue is null || controller.VectorValue.Count <= 0
                        || new JalrovikPrinterConditionEvaluator().IsJalrovik(selectedDeviceId) is false
                        || new ConnectedDeviceConditionEvaluator().IsConnected(selectedDeviceId) is false)
                    {
                        continue;
                    }

                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }
            }

            // Reached with no selection or when every selected device was skipped.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
