/*
 * Copies authentication settings from a loaded source controller to one destination, either a
 * device or a file, and reports progress and outcome to a shared progress sender. The task runs on
 * a thread-pool thread and receives its AuthSettingsCopyTaskManager as the work-item state, which
 * supplies the progress parameters. For a device, the steps are: check admin login, build a
 * controller, reinitialize it, then write the source values. Cancellation is checked between these
 * steps. On every path the task sets its finish event, and the manager's StartCopy waits on that
 * event.
 */
using System;
using System.Threading;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// One copy job per destination; the manager creates several and runs them in parallel against
    /// the same source controller.
    /// </summary>
    class AuthSettingsCopyTask
    {
        /// <summary>
        /// When true, destinationDeviceId holds a file path rather than a device id, and Run saves
        /// to that file instead of contacting a device.
        /// </summary>
        public readonly bool isDeviceFile;
        private string destinationDeviceId;
        private MultiSetAuthSettingsController source;
        private bool clear;
        /// <summary>
        /// The constructor creates this event, but StartCopy assigns a new one before the task is
        /// queued, so the manager's event is the one that gets signalled.
        /// </summary>
        private ManualResetEvent finishEvent;
        public AuthSettingsCopyTask(string destinationDeviceId, MultiSetAuthSettingsController source, bool clear,
                                    bool isDeviceFile)
        {
            this.destinationDeviceId = destinationDeviceId;
            this.source = source;
            this.clear = clear;
            this.isDeviceFile = isDeviceFile;
            finishEvent = new ManualResetEvent(false);
        }

        public ManualResetEvent FinishEvent
        {
            get
            {
                return finishEvent;
            }
            set
            {
                finishEvent = value;
            }
        }

        /// <summary>
        /// Matches the three IncrementProgress calls on the device path: after connecting, after
        /// reinitializing and after copying. GetRequiredCopyProgress sums this per task, so three
        /// devices need 9 steps.
        /// </summary>
        public int GetProgressCount()
        {
            return 3;
        }

        /// <summary>
        /// The state object must be the AuthSettingsCopyTaskManager whose StartCopy queued this
        /// task, because UpdateParams is only set there.
        /// </summary>
        internal void Run(object o)
        {
            try
            {
                AuthSettingsCopyTaskManager taskManager = o as AuthSettingsCopyTaskManager;
                IProgressSender progress = taskManager.UpdateParams.ProgresssSender;
                bool showStages = taskManager.UpdateParams.UpdateProgressSenderHeader;
                string OriginFilePath = taskManager.UpdateParams.OriginFilePath;
                // success records that the destination was reached, failed records a later step
                // error, and canceled records a skipped step. The outcome sent to the manager is
                // success && !failed.
                bool success = false;
                bool failed = false;
                bool canceled = false;
                if (isDeviceFile)
                {
                    try
                    {
                        // success is set before the save, so a throwing SaveToFile is reported as
                        // failed only through the failed flag.
                        success = true;
                        source.SaveToFile(destinationDeviceId);
                        progress.IncrementProgress();
                    }
                    catch (Exception)
                    {
                        progress.Result = new SourceCommunicationException();
                        failed = true;
                    }
                }
                else
                {
                    IAuthSettingsController controller;

                    try
                    {
                        
                        // A login that is not admin-level ends the task early. The manager is
                        // still told about a failure, so its active-task count drops, and the
                        // finally block still signals the event.
                        if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(progress, destinationDeviceId, LoginLevel.Admin, "DeviceAuthenticationSettings"))
                        {
                            taskManager.ThreadFinished(destinationDeviceId, false, progress.IsCanceled, isDeviceFile);
                            progress.Result = new SourceCommunicationException();
                            return;
                        }

                        // Passing null login parameters makes GetControllerAuth take them from the
                        // device's primary connection.
                        controller = AuthSettingsService.GetControllerAuth(destinationDeviceId, null);

                        if (showStages)
                        {
                            
                            CoperUtilites.AddExtendedMessage(progress, destinationDeviceId, "msConnectingDevice", "Success", string.Empty,
                                    ProgressSenderIconList.successfully, false);
                        }

                        success = true;
                        progress.IncrementProgress();
                        // Each step is skipped once the user has cancelled, but the progress
                        // increment after it still runs, so the bar still advances by three.
                        if (!progress.IsCanceled)
                        {
                            try
                            {
                                controller.Reinitialize();
                                CoperUtilites.AddExtendedMessage(progress, destinationDeviceId, "msInitializeDestinationAuthSett", "Success", string.Empty,
                                        ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {
                                // Only PACControllerException messages reach the user; any other
                                // error shows as "UnknownError" while its full message goes to the
                                // log.
                                string description = ex is PACControllerException ? ex.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progress, destinationDeviceId, "msInitializeDestinationAuthSett", "Failed", description,
                                        ProgressSenderIconList.error, false);
                                string logText = "Unable to initialize destination Authentication Settings, deviceID {0}, error{1}";
                                logText = string.Format(logText, destinationDeviceId, ex.Message);
                                CoperUtilites.WriteLog(logText);
                                failed = true;
                                progress.Result = new CopySettingsException();
                            }
                        }
                        else
                        {
                            canceled = true;
                        }
                        // Counted whether reinitialization succeeded, failed or was skipped, so
                        // the copy step is still tried after a failed reinitialize.
                        progress.IncrementProgress();
                        if (!progress.IsCanceled)
                        {
                            string copyMess = LocalizeManager.GetLocalized("MsSnmpPropCopy");
                            try
                            {
                                // An empty domain name list is sent as null. For example, { "",
                                // null } becomes null, while { "", "corp" } is sent unchanged,
                                // empty entry included.
                                SecurityValue svalue = source.GetSettingsValue();
                                bool existsDomainNames = false;
                                if (svalue.DomainNamesList != null)
                                {
                                    foreach (string name in svalue.DomainNamesList)
                                        if (!string.IsNullOrEmpty(name))
                                        {
                                            existsDomainNames = true;
                                            break;
                                        }
                                }
                                if (!existsDomainNames)
                                    svalue.DomainNamesList = null;

                                controller.SetSettingsValue(svalue);
                                CoperUtilites.AddExtendedMessage(progress, destinationDeviceId, copyMess, "Success", string.Empty,
                                        ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {

                                string description = ex is PACControllerException ? ex.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progress, destinationDeviceId, copyMess, "Failed", description, ProgressSenderIconList.error, false);
                                string logText = "Unable to copy Authentication Settings, deviceID {0}, error{1}";
                                logText = string.Format(logText, destinationDeviceId, ex.Message);
                                CoperUtilites.WriteLog(logText);
                                failed = true;
                                progress.Result = new CopySettingsException();

                            }
                        }
                        else
                        {
                            canceled = true;
                        }
                        progress.IncrementProgress();
                    }
                    catch (Exception ex)
                    {
                        // Reached when the login check, controller creation or a progress call
                        // throws. The outcome passed on below comes from the flags as they stand
                        // at that point.
                        string description = ex is PACControllerException ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedMessage(progress, destinationDeviceId, "msConnectDestAuthSett", "Failed", description,
                                ProgressSenderIconList.error, false);
                        string logText = "Unable to create Authentication Settings controller, deviceID {0}, error{1}";
                        logText = string.Format(logText, destinationDeviceId, ex.Message);
                        CoperUtilites.WriteLog(logText);
                        progress.Result = new CopySettingsException();
                    }
                }
                // Reports this destination to the manager, which shows the final per-destination
                // line and counts down the active tasks.
                taskManager.ThreadFinished(destinationDeviceId, success && !failed, canceled, isDeviceFile);
            }
            finally
            {
                // Always signalled, including after the early return, so that StartCopy's wait can
                // finish.
                finishEvent.Set();
            }
        }
    }
}
