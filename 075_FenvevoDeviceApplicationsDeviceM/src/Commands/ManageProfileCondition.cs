using System;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.MediaCatalogController;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Commands
{
    /// <summary>
    /// Condition class to enable/disable menu items 
    /// </summary>
    public class ManageProfileCondition : IConditionEvaluator
    {
        /// <summary>
        /// Return true when option menu button should be enabled
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            // Without an active manager view, the item is removed from the menu rather than greyed
            // out.
            ActiveMVConditionEvaluator eval = new ActiveMVConditionEvaluator();
            if (!eval.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
            // Check selected devices
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0)
            {
                // Any number of devices may be selected; the item is enabled as soon as one of
                // them passes every check, and the rest are not examined.
                foreach (string deviceID in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    string deviceStatus = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "DEVICE_STATUS");
                    // Statuses are compared in upper case, so "Not Connected" also matches. A
                    // device with no status is skipped.
                    if ((!string.IsNullOrEmpty(deviceStatus)) && (deviceStatus.ToUpperInvariant() != "NOT CONNECTED") && (deviceStatus.ToUpperInvariant() != "UPGRADING")&& (deviceStatus.ToUpperInvariant() != "CONFIGURING"))
                    {
                        string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceID);
                        bool isSupportedModel = false;
                        if (MediaCatalogController.CheckSupportedModelMediaProfile(modelName) || MediaCatalogController.CheckSupportedModelSizeProfile(modelName))
                        {
                            isSupportedModel = true;
                        }

                        if (isSupportedModel)
                        {
                            // Remote agent uses jalrovik printer protocol
                            JalrovikPrinterConditionEvaluator jalrovikEval = new JalrovikPrinterConditionEvaluator();
                            // A matching status is not enough: the device must also speak the
                            // Jalrovik protocol and report a live connection.
                            if (jalrovikEval.IsJalrovik(deviceID))
                            {
                                // Device is connected and it is KM device: enable option button
                                if (new ConnectedDeviceConditionEvaluator().IsConnected(deviceID))
                                {
                                    // Nothing keeps the item enabled and visible.
                                    condition.Action = ConditionFailedAction.Nothing;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Disable menu item in any other case
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
