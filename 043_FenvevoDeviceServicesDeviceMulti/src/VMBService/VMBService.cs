/*
 * Exposes VMB mailbox copying as a settings service: it decides whether a device can act as source
 * or destination, loads the source once into a MultiSetVMBController, and copies it to destination
 * devices and an optional destination file. CopyRoutine calls InitSourceController first, then
 * builds one VMBCopyTask per destination and runs them through a VMBCopyTaskManager.
 * GetRequiredCopyProgress builds the same task list only to size the progress bar. The static
 * helpers connect to a device's VMB controller using its primary connection.
 */
namespace Fenvevo.Device.Services.DeviceMultiSetService.Services.VMBService
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Fenvevo.Core.Adaptors;
    using Fenvevo.Core.Adaptors.Tcp;
    using Fenvevo.Core.Adaptors.Snmp;
    using System.Threading;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Services.DeviceSettings;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Data.DeviceInfoData;
    using Fenvevo.Device.Services.DeviceConnection;
    using Fenvevo.Device.Services.MultiSetService;
    using Fenvevo.Device.Controllers.DeviceVMBController;
    using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
    using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
    using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
    using ICSharpCode.Core;
    using Fenvevo.Device.Services.MultiSetService.Services;

    /// <summary>
    /// The VMB Service allows copying VMB related settings from one device to another.
    /// </summary>
    public class VMBService : CommonServiceBase, IAddableSettingsService
    {
        #region IAddableSettingsService Implementation

        private MultiSetVMBController sourceController;

        /// <summary>
        /// The source controller
        /// </summary>
        public MultiSetVMBController SourceController
        {
            get
            {
                return this.sourceController;
            }
        }

        /// <summary>
        /// The Name of this service.
        /// </summary>
        public override string Name
        {
            get
            {
                return "VMB";
            }
        }

        /// <summary>
        /// Whether or not the source controller is already initiated.
        /// </summary>
        public override bool IsInitialized
        {
            get
            {
                return (null != this.sourceController);
            }
        }

        /// <summary>
        /// Number of steps needed to copy to all destinations.
        /// </summary>
        public override int GetRequiredCopyProgress()
        {
            // Builds the same task list as CopyRoutine and sums the tasks' step counts, returning
            // 0 when no source is loaded. For two destination devices plus a destination file and
            // a source with 5 mailboxes, the result is 3 × (4 + 5) = 27.
            int result = 0;
            if (null != this.sourceController)
            {
                List<VMBCopyTask> tasks = new List<VMBCopyTask>();
                foreach (String deviceId in this.destinationDeviceIds)
                {
                    tasks.Add(new VMBCopyTask(deviceId, this.sourceController, this.DeletePreviousSettings, false));
                }
                if (null != this.destinationFile)
                {
                    tasks.Add(new VMBCopyTask(this.destinationFile, this.sourceController, this.DeletePreviousSettings, true));
                }
                foreach (VMBCopyTask task in tasks)
                {
                    result += task.GetProgressCount();
                }
            }
            return result;
        }

        /// <summary>
        /// Number of steps to copy from one device to other device.
        /// </summary>
        public override int GetRequiredSetSourceDeviceProgress()
        {
            return 200;
        }

        /// <summary>
        /// Number of steps to copy from a file.
        /// </summary>
        public override int GetRequiredSetSourceFileProgress()
        {
            return base.GetRequiredSetSourceFileProgress();
        }

        /// <summary>
        /// Checks if the device supports this service as a source device.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            // Four checks run in order, and any of them can reject: the model must belong to the
            // WC3 generation, the device's SUPPORT_VMB column must contain "Yes" as a substring, a
            // property read from the model's controller must have "Yes" as its first value, and
            // the model must pass VMBController's support check. Any exception during these checks
            // gives false instead of propagating.
            try
            {
                string deviceModel = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(deviceModel);
                if ((0 == (generation & DeviceGeneration.WC3)))
                {
                    return false;
                }
                // check for device model
                string supported = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_VMB") as String;
                if (String.IsNullOrEmpty(supported) || !supported.Contains("Yes"))
                {
                    return false;
                }

                IDeviceController controller = DeviceController.GetController(deviceModel, null);
                RequestResult vmb = (RequestResult)controller.GetProperty(2104751);
                bool res = null != vmb && null != vmb.VectorValue && vmb.VectorValue.Count > 0 && vmb.VectorValue[0].Equals("Yes");
                if (!res)
                {
                    return false;
                }

                return VMBController.CheckSupportedModel(deviceModel);
            }
            catch (System.Exception)
            {
                // do nothing
            }
            return false;
        }

        /// <summary>
        /// Whether or not the destination device supports this service.
        /// </summary>
        public override bool IsSupportedByDestination
        {
            get
            {
                // Unlike the source check, this one uses only the destination model, reads a
                // different property, skips the database column check and does not catch
                // exceptions; a null destination model gives false.
                if (null != this.destinationModel)
                {
                    DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(this.destinationModel);
                    if ((0 == (generation & DeviceGeneration.WC3)))
                    {
                        return false;
                    }
                    // check vmb enable
                    IDeviceController controller = DeviceController.GetController(this.destinationModel, null);
                    RequestResult vmb = (RequestResult)controller.GetProperty(2104750);
                    bool res = null != vmb && null != vmb.VectorValue && vmb.VectorValue.Count > 0 && vmb.VectorValue[0].Equals("Yes");
                    if (!res)
                    {
                        return false;
                    }

                    //check supported model
                    return VMBController.CheckSupportedModel(this.destinationModel);
                }
                return false;
            }
        }

        /// <summary>
        /// Whether or not a file of the given type can be used as a source for this service.
        /// </summary>
        public override bool IsCorrectFileType(string fileName)
        {
            return MultiSetVMBController.IsCorrectFileType(fileName);
        }

        /// <summary>
        /// The copy method itself.
        /// </summary>
        protected override void CopyRoutine(UpdateProgressParams updateParams)
        {
            // An already loaded source controller is reused; a communication failure while loading
            // leaves this method before any task is created.
            this.InitSourceController(updateParams);

            if (null != this.sourceController)
            {
                List<VMBCopyTask> tasks = new List<VMBCopyTask>();
                foreach (String deviceId in this.destinationDeviceIds)
                {
                    tasks.Add(new VMBCopyTask(deviceId, this.sourceController, this.DeletePreviousSettings, false));
                }
                if (null != this.destinationFile)
                {
                    tasks.Add(new VMBCopyTask(this.destinationFile, this.sourceController, this.DeletePreviousSettings, true));
                }

                // StartCopy waits on the tasks' finish events, so this method returns only after
                // the copy ends.
                VMBCopyTaskManager manager = new VMBCopyTaskManager(tasks, this);
                manager.StartCopy(updateParams);
            }
        }

        /// <summary>
        /// Resets the source controller
        /// </summary>
        protected override void ResetSourceController()
        {
            // Clearing the field makes IsInitialized false, so the next InitSourceController call
            // loads the source again.
            this.sourceController = null;
        }

        /// <summary>
        /// Initializes the source controller.
        /// </summary>
        public override void InitSourceController(UpdateProgressParams updateParams)
        {
            // Nothing happens when a source is already loaded. Otherwise the source is chosen in
            // priority order: a source device first, then a source file, and otherwise an empty
            // controller for the destination model.
            if (null == this.sourceController)
            {
                IVMBController source = null;
                MultiSetVMBController controller = null;

                try
                {
                    if (null != this.sourceDeviceId)
                    {
                        source = CreateControllerByDeviceId(this.sourceDeviceId, updateParams);
                        if (null != source)
                        {
                            controller = new MultiSetVMBController(source, this.destinationModel, this.sourceDeviceId);
                        }
                        else
                        {
                            // A null controller clears the device id and is treated as a
                            // communication failure.
                            this.sourceDeviceId = null;
                            throw new SourceCommunicationException();
                        }
                    }
                    else if (null != this.sourceFile)
                    {
                        controller = new MultiSetVMBController(this.sourceFile, this.destinationModel);
                    }
                    else
                    {
                        controller = new MultiSetVMBController(this.destinationModel);
                    }
                    // LoadAll runs before the field is assigned, so a failed load leaves the
                    // service uninitialized.
                    controller.LoadAll(updateParams);
                    this.sourceController = controller;
                    // The counter is static and shared by every instance of the service, and the
                    // lock gives each successful load a distinct id.
                    lock (SourceControllerCounterSync)
                    {
                        this.currentControllerId = SourceControllerCounter++;
                    }
                }
                catch (SourceCommunicationException e)
                {
                    // A communication failure drops both the source file and the source device, so
                    // a later call falls back to an empty controller for the destination model;
                    // other exceptions propagate without clearing them.
                    this.sourceFile = null;
                    this.sourceDeviceId = null;
                    throw e;
                }
            }
        }

        private bool _isDataChanged = false;
        /// <summary>
        /// is data changed
        /// </summary>
        public override bool isDataChanged
        {
            get
            {
                return this._isDataChanged;
            }
            set
            {
                this._isDataChanged = value;
            }
        }
        #endregion

        private static object SourceControllerCounterSync = new object();
        private static int SourceControllerCounter = 0;

        /// <summary>
        /// Creates a controller object and attempts to log into device via standard controller. If deviceId is not valid login error occurs.
        /// </summary>
        /// <param name="deviceId">Device ID.</param>
        /// <returns>VMB controller.</returns>
        internal static IVMBController GetVMBController(string deviceId, LoginParams lp)
        {
            string modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
            DeviceConnection dc = DeviceConnection.Instance;
            ConnectionInfo connectionInfo = dc.GetPrimaryConnection(deviceId);

            // Without explicit login parameters, the primary connection's parameters are used, and
            // their user login and password become the VMB controller's credentials.
            if (null == lp)
                lp = connectionInfo.getLoginParams();

            String[] loginCredentials = { lp.UserAccessLogin, lp.UserAccessPassword };
            DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(modelName);
            TcpParams tcpParams = connectionInfo.getTcpParams();
            SnmpParams snmpParams = connectionInfo.getSnmpParams();

            // add vmb availability check
            if ((0 != (generation & DeviceGeneration.WC3)) && VMBController.CheckSupportedModel(modelName))
            {
                // A controller is returned only for WC3-generation models that VMBController
                // accepts; any other model throws a plain Exception carrying the localized
                // unsupported-device text.
                return VMBController.GetController(snmpParams, tcpParams, modelName, loginCredentials);
            }
            else
            {
                throw new Exception(string.Format(ResourceService.GetString("vmbc_unsupported_device"), modelName));
            }
        }

        /// <summary>
        /// Factory method to create controller for the specified device.
        /// </summary>
        /// <param name="deviceId">Device identifier</param>
        /// <param name="updateParams">Information that is relevant during copying</param>
        /// <returns></returns>
        internal static IVMBController CreateControllerByDeviceId(String deviceId, UpdateProgressParams updateParams)
        {
            // This method never returns null: it either returns a connected controller or throws
            // SourceCommunicationException after setting the progress result.
            IProgressSender progress = updateParams.ProgresssSender;
            String error = null;

            try
            {
                /// WORKAROUND to fix wrong current thread ui <summary>
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                try
                {
                    return VMBService.GetVMBController(deviceId, null);
                }
                catch (Exception e)
                {
                    error = e.Message;
                }

                // A connection error is not rethrown directly; it sets the error header and the
                // result, then falls through to the final throw.
                if (null != error)
                {
                    if (updateParams.UpdateProgressSenderHeader)
                    {
                        progress.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    }
                    updateParams.ProgresssSender.Result = new SourceCommunicationException();
                }
            }
            catch (Exception e)
            {
                // This catch handles failures outside the connection attempt, such as setting the
                // culture or updating the progress sender, and reports the message; errors raised
                // while reporting are swallowed so the final throw still happens.
                try
                {
                    progress.SendMessage(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), e.Message), ProgressSenderIconList.error);
                    if (updateParams.UpdateProgressSenderHeader)
                    {
                        progress.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    }
                    progress.Result = new SourceCommunicationException();
                }
                catch
                {
                }
            }
            throw new SourceCommunicationException();
        }
    }
}
