/*
 * Copies remote services settings from one source controller to one destination. It either saves
 * the source to a file, or it connects to the destination device, reinitializes it, and writes the
 * remote services, proxy, diagnostic, protocol and remote operation values.
 * RemoteSettingsCopyTaskManager queues Run on the thread pool with itself as the state. Run reads
 * the shared progress sender from it, records failures on the sender's Result, and reports its
 * outcome through ThreadFinished. The finally block sets FinishEvent on every exit, so the
 * manager's wait can end.
 */
using System;
using System.Threading;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceMultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;
using Fenvevo.Device.Services.MultiSetService;


namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Helps to copy RemoteSettings to a single device.
    /// </summary>
    internal class RemoteSettingsCopyTask
    {
        #region Private members

        private string destinationDeviceId;
        private MultiSetRemoteSettingsController source;
        private bool clear;
        private bool EXPIRATION_TIME_SETTING;
        private bool REMOTE_SERVICES_ENABLE;
        private string MANAGE = "Manage";
        private int EXPIRATION_TIME = 24;
        /// <summary>
        /// Selects the file branch in Run, where destinationDeviceId is passed to SaveToFile and
        /// the manager reports the result against OriginFilePath.
        /// </summary>
        public readonly bool isDeviceFile;
        /// <summary>
        /// Created unsignalled here, but StartCopy replaces it before queuing, and Run sets
        /// whichever event is current when it exits.
        /// </summary>
        private ManualResetEvent finishEvent;

        #endregion

        #region Constructors

        ///<summary>
        ///Constructor. Specifies source of copy and destination device
        ///</summary>
        ///<param name="destinationDeviceId">Destination deviceId</param>
        ///<param name="source">Source of copy</param>
        ///<param name="clear">Determines if old data in destination device will be clear</param>
        ///<param name="isDeviceFile">File copy</param>
        public RemoteSettingsCopyTask(string destinationDeviceId, MultiSetRemoteSettingsController source, bool clear, bool isDeviceFile)
        {
            this.destinationDeviceId = destinationDeviceId;
            this.source = source;
            this.clear = clear;
            this.isDeviceFile = isDeviceFile;
            this.finishEvent = new ManualResetEvent(false);
        }

        #endregion

        #region Public methods

        public ManualResetEvent FinishEvent { get => finishEvent; set => finishEvent = value; }

        /// <summary>
        /// Matches the three IncrementProgress calls of a device run: after connecting, after
        /// initializing and after copying. These three calls happen even when a step is cancelled
        /// or fails. The file branch advances once, and only if the save succeeds.
        /// </summary>
        public int GetProgressCount()
        {
            return 3;
        }

        #endregion

        #region Run logic

        internal void Run(Object o)
        {
            try
            {
            // The manager passes itself as the thread-pool state object, so this cast yields the
            // owning manager.
            RemoteSettingsCopyTaskManager taskManager = o as RemoteSettingsCopyTaskManager;

            IProgressSender sender = taskManager.UpdateParams.ProgresssSender;
            bool updateHeader = taskManager.UpdateParams.UpdateProgressSenderHeader;
            String originFilePath = taskManager.UpdateParams.OriginFilePath;

            // The manager receives success && !error. canceled is set whenever the initialize or
            // copy step is skipped because of a cancel.
            bool success = false;
            bool error = false;
            bool canceled = false;

            if (isDeviceFile)
            {
                try
                {
                    // success is set before saving, so only the error flag decides the result, and
                    // any throw from SaveToFile is reported as failure.
                    success = true;
                    source.SaveToFile(destinationDeviceId);                   
                    sender.IncrementProgress();  
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    sender.Result = new SourceCommunicationException();
                    error = true;
                }
                catch (Exception ex)
                {
                    sender.Result = new SourceCommunicationException();
                    error = true;
                }
                taskManager.ThreadFinished(destinationDeviceId, success && !error, canceled, isDeviceFile);
                return;
            }

            try
            {
                    // Login is checked at Admin level before any controller is created. On refusal
                    // the task reports failure and returns without advancing progress.
                    if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(sender, destinationDeviceId, GuiCheckLogin.LoginLevel.Admin, "RemoteServicesSettings"))
                    {
                        taskManager.ThreadFinished(destinationDeviceId, false, sender.IsCanceled, isDeviceFile);
                        // This runs after ThreadFinished has set CopySettingsException for the
                        // failure, so the sender ends with SourceCommunicationException.
                        sender.Result = new SourceCommunicationException();
                        return;
                    }

                // If getting the controller throws, the outer catch reports a connection failure
                // and success stays false.
                var controller = RemoteSettingsService.GetControllerRemoteSettings(destinationDeviceId, null);
                if (updateHeader)
                {
                    CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msConnectingDevice", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                }
                success = true;
                
                sender.IncrementProgress();
                
                // Here a cancel before initializing marks the task cancelled. A cancel before the
                // copy step marks it cancelled too.
                if (!sender.IsCanceled)
                {
                    try
                    {
                        controller.Reinitialize();
                        CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msInitializeDestinationRemoteServices", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                    }
                    catch (Exception ex)
                    {
                        string message = ex is Controllers.RemoteSettingsController.Exceptions.RemoteSettingsControllerException ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msInitializeDestinationRemoteServices", "Failed", message, ProgressSenderIconList.error, false);
                        CoperUtilites.WriteLog(string.Format("Unable to initialize destination Remote Services Settings, deviceID {0}, error{1}", destinationDeviceId, ex.Message));
                        error = true;
                        // A failed step writes the sender's Result here, in addition to the
                        // failure that ThreadFinished records later.
                        sender.Result = new CopySettingsException();
                    }
                }
                else
                {
                    canceled = true;
                }
                sender.IncrementProgress();
                
                // A failed initialize sets error but does not skip this copy step.
                if (!sender.IsCanceled)
                {
                    string logMessage = LocalizeManager.GetLocalized("MsSnmpPropCopy");
                    // All setters share one try block, so the first one that throws skips the
                    // rest, and the whole copy is reported as one failed line.
                    try
                    {
                        Controllers.RemoteSettingsController.RemoteServicesObj remoteService = source.GetSettingsValue();
                        // When the source has no RemoteServicesEnable value, the destination is
                        // reinitialized instead of receiving the object.
                        if (!remoteService.RemoteServicesEnable.HasValue)
                        {
                            controller.Reinitialize();
                        }
                        else
                        {
                            controller.SetSettingsValue(remoteService);
                        }
                        
                        // Proxy, diagnostic and protocol settings are written unconditionally, in
                        // this order.
                        Controllers.RemoteSettingsController.ProxySettingsObj proxyService = source.GetProxySettingsValue();
                        controller.SetProxySettingsValue(proxyService);

                        Controllers.RemoteSettingsController.AIDiagnosticServicesObj aiService = source.GetAIDiagnosticServiceValue();
                        controller.SetAIDiagnosticServiceValue(aiService);

                        Controllers.RemoteSettingsController.KFSCommunicationProtocolServicesObj protocolService = source.GetKFSCommunicationProtocolServiceValue();
                        controller.SetKFSCommunicationProtocolServiceValue(protocolService);
                        
                        Controllers.RemoteSettingsController.RemoteOperationObj operationService = source.GetSettingsRemoteOperationValue();
                        // The same rule applies here: a source without a RemoteOperation value
                        // leads to a reinitialize instead of a write.
                        if (!operationService.RemoteOperation.HasValue)
                        {
                            controller.Reinitialize();
                        }
                        else
                        {
                            controller.SetSettingsRemoteOperationValue(operationService);
                        }
                       
                        CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, logMessage, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                    }
                    catch (Exception ex)
                    {
                        string message = ex is Controllers.RemoteSettingsController.Exceptions.RemoteSettingsControllerException ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, logMessage, "Failed", message, ProgressSenderIconList.error, false);
                        CoperUtilites.WriteLog(string.Format("Unable to copy Remote Services Settings, deviceID {0}, error{1}", destinationDeviceId, ex.Message));
                        error = true;
                        sender.Result = new CopySettingsException();
                    }
                }
                else
                {
                    canceled = true;
                }
                sender.IncrementProgress();
                
            }
            catch (Exception ex)
            {
                // Reached when the login check, controller creation or the connect message throws.
                // success is still false if the throw came before it was set.
                string message = ex is Controllers.RemoteSettingsController.Exceptions.RemoteSettingsControllerException ? ex.Message : "UnknownError";
                CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msConnectDestRemoteSett", "Failed", message, ProgressSenderIconList.error, false);
                CoperUtilites.WriteLog(string.Format("Unable to create Remote Services Settings controller, deviceID {0}, error{1}", destinationDeviceId, ex.Message));
                sender.Result = new CopySettingsException();
            }            

            // The single report for a device copy that got past the login check.
            taskManager.ThreadFinished(destinationDeviceId, success && !error, canceled, isDeviceFile);
            }
            finally
            {
                // Signals the manager's WaitAll even when Run throws before reporting.
                finishEvent.Set();
            }
               
        }

        #endregion
    }

}
