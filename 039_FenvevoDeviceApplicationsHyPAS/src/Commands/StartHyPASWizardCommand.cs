/*
 * Builds the list of target devices for the HyPAS wizard from the selection in the active manager
 * view, shows the wizard, and shows a progress dialog only if the user confirms. One WizardParams
 * object carries the first step type and the collected devices into the wizard. The same object
 * then goes to the progress dialog, and its IsConfirmed flag is read after the wizard closes. A
 * device is skipped when its status rules it out or when the property request does not report a
 * positive user group. If no device remains, no dialog is shown.
 */
using System;
using Fenvevo.Device.Applications.HyPAS;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.HyPAS.Gui;
using Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps;


namespace Fenvevo.Device.Applications.HyPAS.Commands
{
    /// <summary>
    /// Start the Wizard Dialog for HyPAS
    /// </summary>
    public sealed class StartHyPASWizardCommand : Fenvevo.Core.Workbench.AbstractKMMenuCommand
    {
        /// <summary>
        /// Run the command to prepare data for WizardParams and display the Wizard Dialog
        /// </summary>
        public override void Run()
        {
            try
            {
                WizardParams wizParams = new WizardParams();
                // The wizard opens on the SelectActionStep step.
                wizParams.FirstWizardStepType = typeof(SelectActionStep);

                // Generate wizard content:
                foreach (string devId in Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    // skip devices that are offline, upgrading or being configured.
                    string comm = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devId, "DEVICE_STATUS");
                    // Statuses are upper-cased before comparison, so the case of the status text
                    // does not matter. Any other status passes. A null status makes
                    // ToUpperInvariant throw, and the outer catch then ends the whole command.
                    if (comm.ToUpperInvariant() == "NOT CONNECTED" ||
                        comm.ToUpperInvariant() == "UPGRADING" ||
                        comm.ToUpperInvariant() == "CONFIGURING")
                    {
                        continue;
                    }
                    // 检查权限
                    String modelName = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(devId);
                    IDeviceController dev = DeviceController.GetController(modelName, null);

                    // The result is cast directly, so a returned object of another type throws,
                    // and the catch below aborts the command.
                    RequestResult result = (RequestResult)dev.GetProperty(0x201c3a);
                    // A device is a candidate only if the request returned a result with error
                    // code 0 and at least one value.
                    bool isManager = result != null && result.getError() == 0 && result.VectorValue != null && result.VectorValue.Count > 0;

                    if (isManager)
                    {
                        int curUserGroup = 0;
                        // The first value must parse as an integer greater than zero. For example,
                        // "3" keeps the device, while "0", "-1" or "abc" skip it.
                        if (!int.TryParse(result.VectorValue[0].ToString(), out curUserGroup))
                            isManager = false;
                        else
                            isManager = curUserGroup > 0;
                    }
                    if (!isManager)
                    {
                        continue;
                    }

					// Each remaining device is copied into an InnerDevice, with its model, names,
					// address and serial number read from DeviceInfo.
					InnerDevice devData = new InnerDevice();
                    devData.DeviceID = devId;
                    devData.Model = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devId, "MODEL_NAME");
                    devData.DisplayName = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devId, "DISPLAY_NAME");
                    devData.IpAddress = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devId, "IP_ADDRESS");
                    devData.HostName = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devId, "HOST_NAME");
                    devData.SerialNumber = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devId, "SERIAL_NUMBER");
                    wizParams.DestDevices.Add(devData);
                }

                // When no selected device qualifies, the wizard is not shown.
                if (wizParams.DestDevices.Count == 0)
                    return;

                HyPASWizardDlg dlg = new HyPASWizardDlg(wizParams);
                // ShowDialog blocks until the wizard closes, so IsConfirmed is checked only after
                // the user has finished.
                dlg.ShowDialog();

                if (wizParams.IsConfirmed)
                {
                    HyPASProgressDlg progressDlg = new HyPASProgressDlg(wizParams);
                    progressDlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any device lookup or dialog are logged, and the rest of the
                // command is skipped.
                UIController.Log.Error("StartHyPASWizardCommand->Run() Excaption catch", ex);
            }
        }
    }
}
