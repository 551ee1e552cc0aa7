/*
 * Opens the certificate setup wizard for the devices selected in the active manager view. Each
 * selected device is looked up by base model, and only models with KMWSDL support are considered.
 * Of those, a device is copied into the wizard parameters with its identity properties only when
 * its status is not one of three offline or busy states. The AutoCert flag is OR-ed across every
 * KMWSDL-capable device, skipped ones included. With no device collected the command returns
 * without showing anything, and any exception is logged instead of propagated.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CertificateSetup.Gui;
using Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps;

namespace Fenvevo.Device.Applications.CertificateSetup.Commands
{
    class CertificateSetupCommand : AbstractKMMenuCommand
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        public override void Run()
        {
            try
            {
                WizardParams wizardParams = new WizardParams();
                // The wizard opens on the action selection step.
                wizardParams.FirstWizardStepType = typeof(SelectActionStep);
                bool supportsAutoCert = false;

                foreach (string deviceID in Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    string baseModel =
                       DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "BASE_MODEL_NAME");

                    var model = Controllers.CertificateSetupController.ModelHandling.ModelHandler.getInstance().getModel(baseModel);
                    if (model != null && model.SupportsKMWSDL)
                    {
                        // OR-ing makes one capable model enough: models with false and true give
                        // true. The flag is taken before the status check, so a device skipped
                        // below still counts.
                        supportsAutoCert |= model.SupportsAutoCert;
                        string status =
                           DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "DEVICE_STATUS");
                        // The status is upper-cased before comparing, so "Not Connected" and "NOT
                        // CONNECTED" both match; any other status lets the device through.
                        if ((status.ToUpperInvariant() == "NOT CONNECTED") ||
                            (status.ToUpperInvariant() == "UPGRADING") ||
                            (status.ToUpperInvariant() == "CONFIGURING"))
                        {
                            log.Debug("CertificateSetupCommand: Device is skipped: " + deviceID + " status is " + status.ToUpperInvariant().ToString());
                        }
                        else
                        {

                            // Each property is fetched by device ID with its own lookup and stored
                            // as returned.
                            InnerDevice innerDevice = new InnerDevice();
                            innerDevice.DeviceID = deviceID;
                            innerDevice.Model = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
                            innerDevice.DisplayName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "DISPLAY_NAME");
                            innerDevice.IpAddress = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "IP_ADDRESS");
                            innerDevice.HostName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "HOST_NAME");
                            innerDevice.SerialNumber = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "SERIAL_NUMBER");
                            wizardParams.DestDevices.Add(innerDevice);
                            log.Debug("CertificateSetupCommand: Device is added: " + innerDevice.DeviceID + " serial number is " + innerDevice.SerialNumber);
                        }
                    }
                }

                //Return if there isn't any connected device
                if (wizardParams.DestDevices.Count == 0)
                    return;

                log.Debug("CertificateSetupCommand: Supports Autocert" + supportsAutoCert.ToString());
                // The flag is stored only once at least one device was collected, since the method
                // returned above otherwise.
                wizardParams.SupportsAutoCert = supportsAutoCert;

                CertificateSetupWizardDlg csw = new CertificateSetupWizardDlg(wizardParams);
                // ShowDialog blocks until the wizard closes, so the command runs modally.
                csw.ShowDialog();
            }
            catch (Exception ex)
            {
                UIController.Log.Error("StartCertificateSetupCommand->Run() Excaption catch", ex);
            }
        }
    }
}
