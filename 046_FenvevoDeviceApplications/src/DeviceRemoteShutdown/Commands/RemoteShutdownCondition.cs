/*
 * Decides whether the remote shutdown menu entry is hidden, enabled or disabled. The entry is
 * excluded when no suitable manager view is active. It is enabled as soon as one selected device
 * is a connected Jalrovik printer with KMWSDL ON and a SOAP version that supports remote shutdown.
 * In every other case it is disabled, including when nothing is selected.
 */
using System;

using ICSharpCode.Core;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using log4net;


namespace Fenvevo.Device.Applications.DeviceRemoteShutdown.Commands
{
    class RemoteShutdownCondition : IConditionEvaluator
    {
        private const int TAG_U_KMWSDL = 1059575;

        #region IConditionEvaluator Members

        public bool IsValid(object caller, Condition condition)
        {
            // Exclude removes the entry from the menu, while Disable at the end only greys it out.
            if (!new ActiveMVConditionEvaluator().IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount > 0)
            {
                foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    if (new JalrovikPrinterConditionEvaluator().IsJalrovik(deviceId))
                    {
                        var connectedCDevi = new ConnectedDeviceConditionEvaluator();
                        if (connectedCDevi.IsConnected(deviceId))
                        {
                            if (!IsKMWSDLSupported(deviceId))
                            {
                                continue;
                            }
                            var adaptorParams = DeviceConnection.Instance.GetPrimaryConnection(deviceId).GetAdaptorParams();
                            if (adaptorParams.AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.KMWSDL_REMOTESHUTDOWN))
                            {
                                // One qualifying device is enough, so the rest of the selection is
                                // not checked.
                                condition.Action = ConditionFailedAction.Nothing;
                                return true;
                            }
                        }
                    }
                }
            }

            condition.Action = ConditionFailedAction.Disable;
            
            return false;
        }

        /// <summary>
        /// Returns true only when the device's real model name is non-empty, a controller exists
        /// for that model, and its TAG_U_KMWSDL property reads ON in any letter case. Otherwise it
        /// returns false.
        /// </summary>
        internal bool IsKMWSDLSupported(string deviceId)
        {
            string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
            if (!String.IsNullOrEmpty(modelName))
            {
                IMultiSetStatefulDeviceController pDevice = DeviceController.GetController(modelName, null);
                if (pDevice != null)
                {
                    RequestResult pResult = (RequestResult)pDevice.GetProperty(TAG_U_KMWSDL);
                    if (pResult != null && pResult.StringValue.ToUpper() == "ON")
                        return true;
                }
            }

            return false;
        }
        #endregion
    }
}
