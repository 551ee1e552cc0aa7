using log4net;
using Fenvevo.Device.Applications.CertificateSetup.Commands;
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.CertificateSetup
{
    /// <summary>
    /// Menu visibility. The entry is hidden when the base evaluator fails, enabled when a selected
    /// device qualifies, and disabled otherwise.
    /// </summary>
    public class CertificateSetupCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            // condition is from the base
            ActiveMVConditionEvaluator baseCondition = new ActiveMVConditionEvaluator();

            bool fromBase = baseCondition.IsValid(caller, condition);

            if (!fromBase)
            {
                // the menu will not be visible
                condition.Action = ConditionFailedAction.Exclude; 
                return false;
            }

            if (Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0)
            {
                // Devices are checked in selection order, and the first one that either qualifies
                // or has an unknown generation decides the result.
                foreach (string selDevId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    //Get the device properties
                    JalrovikPrinterConditionEvaluator jalrovikPrinters = new JalrovikPrinterConditionEvaluator();
                    string model = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(selDevId,
                                                                                            "MODEL_NAME");
                    PropertyControllerBase.GetDeviceGeneration(model);
                    var baseModel = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(selDevId, "BASE_MODEL_NAME");
                    var model2 = Controllers.CertificateSetupController.ModelHandling.ModelHandler.getInstance().getModel(baseModel);
                    //We support the feature only if the device is at least kmwsdl
                    if ((model2 != null) && (model2.SupportsKMWSDL))
                    {
                        // With an empty base model, the generation check is skipped and the
                        // Jalrovik check alone decides.
                        if (!String.IsNullOrEmpty(baseModel))
                        {
                            DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(baseModel);

                            //If we don't know the model, we can't offer this feature
                            if (generation == DeviceGeneration.NOT_FOUND)
                            {
                                condition.Action = ConditionFailedAction.Disable;
                                return false;
                            }
                        }

                        //Jalrovik specific check
                        if (jalrovikPrinters.IsJalrovik(selDevId) && new ConnectedDeviceConditionEvaluator().IsConnected(selDevId))
                        {
                            // One connected Jalrovik device with KMWSDL support is enough to enable
                            // the entry for the whole selection.
                            condition.Action = ConditionFailedAction.Nothing;
                            return true;
                        }
                        
                    }
                }
            }
            
            // Reached with no selection or with no qualifying device.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        } 
    }

}
