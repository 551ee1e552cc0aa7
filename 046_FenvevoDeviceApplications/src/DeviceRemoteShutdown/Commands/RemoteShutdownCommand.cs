/*
 * A menu command that collects the devices selected in the active manager view, keeps those that
 * pass four checks, and opens the remote shutdown wizard for them. Each kept device is copied into
 * an InnerDevice whose properties are read from DeviceInfo by id. The checks match
 * RemoteShutdownCondition.IsValid and reuse its IsKMWSDLSupported, so the command acts on the same
 * kind of device that enables the menu entry.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DeviceRemoteShutdown.Gui;
using Fenvevo.Device.Applications.DeviceRemoteShutdown.Gui.WizardSteps;
using Fenvevo.Device.Services.DeviceConnection;
using log4net;
using System;

namespace Fenvevo.Device.Applications.DeviceRemoteShutdown.Commands
{
    /// <summary>
    /// Command for RemoteShutdown
    /// </summary>
    class RemoteShutdownCommand : AbstractKMMenuCommand
    {
        static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Remote ShutDown Command
        /// </summary>
        public override void Run()
        {
            try
            {
                // The wizard opens at SelectActionStep, and the loop below fills DestDevices.
                WizardParams parameterClass = new WizardParams()
                {
                    FirstWizardStepType = typeof(SelectActionStep)
                };

                foreach (string deviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    var adaptorParams = DeviceConnection.Instance.GetPrimaryConnection(deviceId).GetAdaptorParams();
                    string model = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
                   
                    // A device is skipped if it is not a Jalrovik printer, is not connected, does
                    // not have KMWSDL set to ON, or has a SOAP system version without the remote
                    // shutdown feature. The checks run in that order and stop at the first
                    // failure.
                    if (!(new JalrovikPrinterConditionEvaluator().IsJalrovik(deviceId)) ||
                        !(new ConnectedDeviceConditionEvaluator().IsConnected(deviceId)) ||
                        !(new RemoteShutdownCondition().IsKMWSDLSupported(deviceId)) ||
                        !(adaptorParams.AdaptorSoapParams.CheckSystemVersion(Core.Adaptors.Soap.SoapParams.FeatureList.KMWSDL_REMOTESHUTDOWN)))
                    {
                        Log.DebugFormat("RemoteShutdownCommand: Device is skipped: {0}", model);
                        continue;
                    }
                                      
                    InnerDevice device = new InnerDevice();
                    device.DeviceID = deviceId;
                    // Model is read again here instead of reusing the model value fetched above
                    // for logging.
                    device.Model = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
                    device.DisplayName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "DISPLAY_NAME"); ;
                    device.IpAddress = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "IP_ADDRESS");
                    device.HostName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "HOST_NAME");
                    device.SerialNumber = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SERIAL_NUMBER");

                    parameterClass.DestDevices.Add(device);
                    Log.Debug("RemoteShutdownCommand: Device is added: " + device.DeviceID + " serial number is " + device.SerialNumber);
                }

                // If nothing was selected, or every selected device was skipped, no wizard is
                // shown.
                if (parameterClass.DestDevices.Count == 0)
                    return;

                RemoteShutdownWizardDlg wizardForm = new RemoteShutdownWizardDlg(parameterClass);
                wizardForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from the lookups or from the dialog is only logged here, so the
                // command returns normally.
                Log.ErrorFormat("RemoteShutdownCommand. Exception is caught {0}", ex);
            }
            return;
        }
    }
}
