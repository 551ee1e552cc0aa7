/*
 * Opens optional-function management for the devices selected in the workbench's active manager
 * view. Run keeps each selected device whose status is not reported as not ready and whose
 * 0x20C350 vector property returns at least one value. For one such device it opens a per-device
 * dialog, and for several it opens a modal wizard. The two GetVectorValue overloads query device
 * properties through the model's controller: the static one returns null on any failure, the
 * instance one an empty list. Exceptions are logged, not rethrown.
 */
namespace FunctionManagement.Presentation.Command
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FunctionManagement.Controller.Data;
    using FunctionManagement.Presentation.UI.Dialog;
    using FunctionManagement.Presentation.UI.Wizard;
    using FunctionManagement.Presentation.UI.Wizard.Model;
    using Fenvevo.Core.Adaptors;
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using Fenvevo.Device.Applications.DeviceInfo;
    using Fenvevo.Device.Controllers.DeviceController;
    using CDP = Fenvevo.Device.Applications.CommonDeviceProperties;

    /// <summary>
    ///  LaunchManageOptionalFunctionsCommand Class
    /// </summary>
    public class LaunchManageOptionalFunctionsCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// KIT property string name
        /// </summary>
        private List<string> _StandardDSKstring;

        /// <summary>
        /// KIT property string name setting
        /// </summary>
        /// 
        public List<string> StandardDSKstring
        {
            get { return this._StandardDSKstring; }
            set { this._StandardDSKstring = value; }
        }
        /// <summary>
        /// Applies the same device filter as Run but only stores the standard optional function
        /// list in _StandardDSKstring; each qualifying device overwrites the previous one, so the
        /// list of the last qualifying device in selection order remains.
        /// </summary>
        public void ChangeDSKstringToDataEncryption()
        {
            try
            {
                WizardParams wizardParams = new WizardParams();
                foreach (string managerViewDeviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    if (!DeviceStatusString.IsDeviceNotReady(
                            (DeviceInfo.Instance.GetDevicePropertyByDeviceId(managerViewDeviceId, "DEVICE_STATUS") ?? string.Empty).ToUpperInvariant())
                        && IsOptionFunctionSupportedByDevice(managerViewDeviceId))
                    {

                        // The int-first overload is chosen here, so a failed query stores an empty
                        // list rather than null.
                        this._StandardDSKstring = IsStandardOptionFunctionSupportedByDevice(managerViewDeviceId);

                    }
                }
                if (wizardParams.DestinationDevices.Count == 0)
                {
                    return;
                }

                if (wizardParams.DestinationDevices.Count == 1)
                {
                    ShowOptionalFunctionDialog(wizardParams.DestinationDevices[0].DeviceId);

                }
                
            }
            catch (Exception ex)
            {
                UIController.Log.Error("LaunchManageOptionalFunctionsCommand->Run() Exception catch", ex);
            }
        }
        /// <summary>
        /// Runs the operation associated with the command.
        /// </summary>
        public override void Run()
        {
            try
            {
                WizardParams wizardParams = new WizardParams();

                // Each selected id is tested separately; a device failing either test is skipped
                // without any message.
                foreach (string managerViewDeviceId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                {
                    // A missing status becomes an empty string before upper-casing, so
                    // ToUpperInvariant never runs on null.
                    if (!DeviceStatusString.IsDeviceNotReady(
                            (DeviceInfo.Instance.GetDevicePropertyByDeviceId(managerViewDeviceId, "DEVICE_STATUS") ?? string.Empty).ToUpperInvariant())
                        && IsOptionFunctionSupportedByDevice(managerViewDeviceId))
                    {

                        this.IsStandardOptionFunctionSupportedByDevice(managerViewDeviceId);
                       
                        // Each entry carries the device id plus the display properties read from
                        // DeviceInfo at this moment.
                        InnerDevice innerDevice = new InnerDevice();
                        innerDevice.DeviceId = managerViewDeviceId;
                        // Holds the list from the standard-function property query, which is empty
                        // when that query fails.
                        innerDevice.IsStandardOptional = this.IsStandardOptionFunctionSupportedByDevice(managerViewDeviceId);
                        innerDevice.ModelName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(managerViewDeviceId, "MODEL_NAME");
                        innerDevice.DisplayName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(managerViewDeviceId, "DISPLAY_NAME");
                        innerDevice.IpAddress = DeviceInfo.Instance.GetDevicePropertyByDeviceId(managerViewDeviceId, "IP_ADDRESS");
                        innerDevice.HostName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(managerViewDeviceId, "HOST_NAME");
                        innerDevice.SerialNumber = DeviceInfo.Instance.GetDevicePropertyByDeviceId(managerViewDeviceId, "SERIAL_NUMBER");
                        wizardParams.DestinationDevices.Add(innerDevice);
                    }
                }

               
                // Nothing qualified: no dialog opens and the user gets no message.
                if (wizardParams.DestinationDevices.Count == 0)
                {
                    return;
                }

                // Exactly one qualifying device goes to the per-device dialog, so the wizard is
                // used only for two or more.
                if (wizardParams.DestinationDevices.Count == 1)
                {
                    ShowOptionalFunctionDialog(wizardParams.DestinationDevices[0].DeviceId);
                }
                else
                {
                    using (MasterWizardDialog masterWizard = new MasterWizardDialog())
                    {
                       
                        // The presenter is built before the kit list is filled, and its
                        // constructor already initializes the wizard model and shows the first
                        // step.
                        using (MasterWizardPresenter masterWizardPresenter = new MasterWizardPresenter(masterWizard, wizardParams))
                        {
                            // Kits come from the first destination device only and serve all of
                            // them; Clear discards whatever the list held before.
                            wizardParams.OptionalKits.Clear();
                            wizardParams.OptionalKits.AddRange(GetAllOptionalKits(wizardParams.DestinationDevices[0].DeviceId));

                           

                            // Blocks until the wizard closes; the using blocks then dispose the
                            // presenter and then the dialog.
                            masterWizard.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UIController.Log.Error("LaunchManageOptionalFunctionsCommand->Run() Exception catch", ex);
            }
        }
        /// <summary>
        /// Checks whether the device supports optional functions.
        /// </summary>
        /// <returns>true if the device reports at least one OPTION_KIT_TYPE value</returns>
        private static bool IsOptionFunctionSupportedByDevice(string deviceId)
        {
            // The static overload returns null on failure, so both null and an empty sequence mean
            // not supported.
            var supportedList = GetVectorValue(deviceId, 0x20C350);
            return supportedList != null && supportedList.Any();
        }

        /// <summary>
        /// Gets the standard optional functions of the device.
        /// </summary>
        /// <returns>The standard optional function list.</returns>
        private List<string> IsStandardOptionFunctionSupportedByDevice(string deviceId)
        {
            // Passing the int first selects the instance overload, which returns an empty list
            // instead of null on failure.
            return GetVectorValue(0x20EB12, deviceId);
        }
        /// <summary>
        /// Gets the device vector property value.
        /// </summary>
        /// <param name="propertyId">The property identifier.</param>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns></returns>
        private List<string> GetVectorValue(int propertyId, string deviceId)
        {
            // Has no try/catch, so an exception from the controller lookup or the query reaches
            // the caller's handler; in Run that logs and ends the whole command.
            RequestResult queryResult =
                DeviceController.GetController(
                    DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId),
                    null)
                    .GetProperty(propertyId) as RequestResult;

            // A null answer, a result that is not a RequestResult (the as cast gives null) or an
            // unsuccessful request all yield an empty list.
            if (queryResult != null && queryResult.IsSuccess())
            {
                return RequestResultHelper.GetVector(queryResult);
            }

            return new List<string>();
        }
        /// <summary>
        /// Gets the device vector property value.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns></returns>
        private static IEnumerable<string> GetVectorValue(string deviceId, int propertyId)
        {
            IEnumerable<string> result = null;
            try
            {
                RequestResult queryResult =
                    DeviceController.GetController(
                        DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId),
                        null)
                        .GetProperty(propertyId) as RequestResult;
                // Requires no error flag and at least one element; an empty vector leaves result
                // null, the same as a failure.
                if (queryResult != null && !queryResult.isError()
                    && queryResult.VectorValue != null && queryResult.VectorValue.Count > 0)
                {
                    // Cast is deferred, so elements are converted only when the caller enumerates,
                    // which happens outside this try.
                    result = queryResult.VectorValue.Cast<string>();
                }
            }
            catch
            {
            }
            // Null here means an error, an exception or an empty vector, so callers must check
            // before enumerating.
            return result;
        }
        /// <summary>
        /// Gets all optional kits.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns></returns>
        private static IEnumerable<OptionalKit> GetAllOptionalKits(string deviceId)
        {
            // Select on a null result would throw; Run calls this only for a device whose
            // identical query already returned items during the support check. Each kit type name
            // is converted before being wrapped in an OptionalKit, and ToList fixes the values at
            // this call.
            return GetVectorValue(deviceId, 0x20C350)
                .Select((name) => new OptionalKit(Utility.Converter.ConverterHelper.OptionKitTypeToStringConverter.GetValue(name)))
                .ToList();
        }
        /// <summary>
        /// Shows the optional function dialog.
        /// </summary>
        /// <param name="deviceId">The selected device identifier.</param>
        private static void ShowOptionalFunctionDialog(string deviceId)
        {
            try
            {
                IWindowManager windowManager = WindowManager.Instance();
                // The key combines the dialog type and the device id, so a repeated request for
                // the same device finds and reuses the open dialog.
                string dialogKey = windowManager.GenerateKey(typeof(OptionalFunctionDialog), deviceId);

                System.Windows.Forms.Form windowDialog = windowManager.GetDialogWindow(dialogKey);
                if (windowDialog != null)
                {
                    // Restores a minimized window before bringing it to the front.
                    if (windowDialog.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    {
                        windowDialog.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }

                    windowDialog.Activate();
                }
                else if (!windowManager.IsMaximumWindowsOpened(typeof(OptionalFunctionDialog)))
                {
                    // Reached only while the window manager's limit for this dialog type is not
                    // reached; otherwise the request is dropped without notice.
                    UIController controller = new UIController(deviceId);
                    controller.Start(dialogKey);
                }
            }
            catch(Exception ex)
            {
                UIController.Log.Error("LaunchManageOptionalFunctionsCommand::Run() Excaption catch", ex);
            }
        }
    }
}
