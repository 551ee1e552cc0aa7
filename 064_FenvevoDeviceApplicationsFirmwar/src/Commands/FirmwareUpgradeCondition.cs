using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.FirmwareUpgrade.Gui;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;
using Fenvevo.Device.Services.FirmwareUpgradeService;
using System;
using Fenvevo.Device.Services.DeviceSettings;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.FirmwareUpgrade.Commands
{
    /// <summary>
    /// FirmwareUpgradeCondition verifies that a connected, supported Jalrovik printer is selected and no firmware upgrade is running.
    /// </summary>
    public class FirmwareUpgradeCondition : IConditionEvaluator
    {
        // ICSharpCode.Core.IConditionEvaluator interface implementation

        /// <summary>
        /// Determines whether the associated condition has been satisfied.
        /// </summary>
        /// <param name="caller">Reference to object that is performing the evaluation.</param>
        /// <param name="condition">The condition to evaluate.</param>
        /// <returns>True if the condition has been satisfied, false otherwise.</returns>
        public bool IsValid(object caller, Condition condition)
        {
            // Outside the required active manager view, the command is hidden (Exclude) rather
            // than disabled.
            if ((new ActiveMVConditionEvaluator()).IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // The first selected device that qualifies enables the command. A device with an
            // unsupported base model met before it disables the command at once.
            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0)
            {
                foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    var jalrovikConditionEvaluator = new JalrovikPrinterConditionEvaluator();
                    DeviceGeneration currentDeviceGeneration = PropertyControllerBase.GetDeviceGeneration(DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME"));


                    // When a base model name is present and its generation is known, that
                    // generation overrides the one derived from MODEL_NAME.
                    string strBaseModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME");
                    if (string.IsNullOrEmpty(strBaseModelName) == false)
                    {
                        DeviceGeneration generationBaseModel = PropertyControllerBase.GetDeviceGeneration(strBaseModelName);

                        if (generationBaseModel != DeviceGeneration.UNKNOWN)
                        {
                            currentDeviceGeneration = generationBaseModel;
                        }

                        // Models without firmware upgrade support
                        if (ModelHandler.Instance.isDeviceFirmwareUpgradeNotSupported(strBaseModelName))
                        {
                            // Only checked when BASE_MODEL_NAME is present; devices without one
                            // skip this test.
                            condition.Action = ConditionFailedAction.Disable;
                            return false;
                        }
                    }

                    // check that the jalrovik printer selected is a supported model
                    if (jalrovikConditionEvaluator.IsJalrovik(deviceId) && currentDeviceGeneration != DeviceGeneration.FENVEVO && new ConnectedDeviceConditionEvaluator().IsConnected(deviceId) &&
                        FirmwareUpgradeService.Instance.AreAnyUpgradesInProgress == false &&
                        FirmwareUpgradeProgressDlg.IsOpened == false)
                    {
                        // The in-progress and open-window checks keep a second upgrade from being
                        // started while one runs.
                        condition.Action = ConditionFailedAction.Nothing;
                        return true;
                    }
                }
            }

            // An empty selection, or one with no qualifying device, disables the command rather
            // than hiding it.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
