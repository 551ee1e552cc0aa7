/*
 * Launches the restart wizard for the devices selected in the active manager view. Run walks each
 * selected id and keeps only the devices that pass the same four checks DeviceRestartCondition
 * uses to enable the menu command. It copies their properties from DeviceInfo into InnerDevice
 * records in WizardParams.DestDevices, then opens DeviceRestartWizardDlg at SelectActionStep.
 * Nothing is shown when no device qualifies, and any exception is logged rather than rethrown.
 */
namespace Fenvevo.Device.Applications.DeviceRestart.Commands
{
    using System;

    using log4net;

    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.DeviceInfo;
    using Fenvevo.Device.Applications.DeviceRestart.Gui;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Services.DeviceConnection;

    internal class DeviceRestartCommand : AbstractKMMenuCommand
    {
        #region Constants
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        #endregion

        public override void Run()
        {
            try
            {
                WizardParams wizardParams = new WizardParams();
                // The dialog opens on the action choice, and SelectActionStep in turn leads to
                // ConfirmationStep.
                wizardParams.FirstWizardStepType = typeof(Fenvevo.Device.Applications.DeviceRestart.Gui.WizardSteps.SelectActionStep);

                foreach (string id in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    var adaptorParams = DeviceConnection.Instance.GetPrimaryConnection(id).GetAdaptorParams();
                    string deviceModel = DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "MODEL_NAME");

                    // The checks short-circuit in order, so a device that fails an earlier check
                    // never reaches the later ones; all four must pass for the device to be added.
                    if (!new JalrovikPrinterConditionEvaluator().IsJalrovik(id) || 
                        !new ConnectedDeviceConditionEvaluator().IsConnected(id) || 
                        !new DeviceRestartCondition().IsKMWSDLSupported(id) || 
                        !adaptorParams.AdaptorSoapParams.CheckSystemVersion(Core.Adaptors.Soap.SoapParams.FeatureList.StatusMonitor))
                    {
                        Log.DebugFormat("RestartDeviceCommand: Device is skipped: {0}", deviceModel);
                        continue;
                    }

                    InnerDevice innerDevice = new InnerDevice();
                    innerDevice.DeviceID = id;
                    innerDevice.Model = DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "MODEL_NAME");
                    innerDevice.DisplayName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "DISPLAY_NAME");
                    innerDevice.IpAddress = DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "IP_ADDRESS");
                    innerDevice.HostName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "HOST_NAME");
                    innerDevice.SerialNumber = DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "SERIAL_NUMBER");
                    wizardParams.DestDevices.Add(innerDevice);

                    Log.Debug("RestartDeviceCommand: Device is added: " + innerDevice.DeviceID + " serial number is " + innerDevice.SerialNumber);
                }

                // When every selected device has been filtered out, the command returns without
                // opening an empty wizard.
                if (wizardParams.DestDevices.Count == 0)
                {
                    return;
                }

                var restartDeviceWizard = new DeviceRestartWizardDlg(wizardParams);
                // ShowDialog is modal, so Run blocks here until the wizard closes.
                restartDeviceWizard.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure, including one while collecting device data, ends the command with
                // only a log entry.
                Log.ErrorFormat("RestartDeviceCommand. Exception is caught {0}", ex);
            }
        }
    }
}
