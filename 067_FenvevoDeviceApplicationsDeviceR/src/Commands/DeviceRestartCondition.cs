/*
 * Decides whether the device restart menu command is hidden, enabled or disabled for the current
 * selection. IsValid first defers to ActiveMVConditionEvaluator. It then enables the command if at
 * least one selected device passes four checks, and records the outcome in condition.Action.
 * DeviceRestartCommand also calls IsKMWSDLSupported for each device.
 */
namespace Fenvevo.Device.Applications.DeviceRestart.Commands
{
    using ICSharpCode.Core;

    using Fenvevo.Core.Adaptors;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.DeviceInfo;
    using Fenvevo.Device.Applications.DeviceRestart.Gui;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Services.DeviceConnection;

    public class DeviceRestartCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            // inherited condition logic
            ActiveMVConditionEvaluator cond = new ActiveMVConditionEvaluator();
            if (!cond.IsValid(caller, condition))
            {
                // Failing the base check removes the command entirely instead of greying it out.
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0)
            {
                foreach (string id in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    JalrovikPrinterConditionEvaluator jalrovikCond = new JalrovikPrinterConditionEvaluator();
                    ConnectedDeviceConditionEvaluator connCond = new ConnectedDeviceConditionEvaluator();

                    // One qualifying device is enough: the loop returns on the first match, even
                    // if the command later skips other selected devices.
                    if (jalrovikCond.IsJalrovik(id) && connCond.IsConnected(id) && IsKMWSDLSupported(id) && DeviceConnection.Instance.GetPrimaryConnection(id).GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.StatusMonitor))
                    {
                        condition.Action = ConditionFailedAction.Nothing;
                        return true;
                    }
                }
            }

            // Reached when the selection is empty or no device qualifies, so the command stays
            // visible but disabled.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }

        internal bool IsKMWSDLSupported(string deviceId)
        {
            string realModelName = DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
            if (!string.IsNullOrEmpty(realModelName))
            {
                IMultiSetStatefulDeviceController deviceController = DeviceController.GetController(realModelName, null);
                if (deviceController != null)
                {
                    RequestResult response = (RequestResult)deviceController.GetProperty(1059575);
                    // Case is ignored, so "on" also counts; an empty model name or a missing
                    // controller returns false below.
                    return response != null && response.StringValue.ToUpper() == "ON";
                }
            }

            return false;
        }
    }
}
