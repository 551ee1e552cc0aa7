/*
 * Copies personalization adjustment data from one source controller to one destination. It either
 * saves the source to a file, or it drives a destination controller through connect, reinitialize,
 * optional clear, group authorization copy, per-group copy, submit and lock restore.
 * PACCopyTaskManager queues Run on the thread pool with itself as the state, and Run reads the
 * shared progress sender from it and reports its outcome through ThreadFinished. Every device step
 * catches its own exceptions, reports its own result line and advances progress, so a failing step
 * marks the task failed without skipping later steps. The finally block sets FinishEvent on every
 * exit, so the manager's wait can end.
 */
using System;
using System.Threading;

using Fenvevo.Device.Services.DeviceMultiSetService;

using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;
using Fenvevo.Device.Services.MultiSetService.Settings;

using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Helps to copy Personalization Adjustment to a single device.
    /// </summary>
    internal class PACCopyTask
    {
        #region Private members

        private string destinationDeviceId;
        private MultiSetPACController source;
        /// <summary>
        /// When true, the destination is cleared before copying, and groups marked IsOther are
        /// edited in place instead of added.
        /// </summary>
        private bool clear;
        /// <summary>
        /// Selects the file branch in Run, where destinationDeviceId is passed to SaveToFile and
        /// the manager reports the result against OriginFilePath instead.
        /// </summary>
        public readonly bool isDeviceFile;
        /// <summary>
        /// Created unsignalled here, but StartCopy replaces it before the task is queued, and Run
        /// sets whichever event is current when it exits.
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
        public PACCopyTask(string destinationDeviceId, MultiSetPACController source, bool clear, bool isDeviceFile)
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
        /// Matches the IncrementProgress calls of a device run that reaches the end without
        /// cancelling. That is four fixed steps (connect, initialize, clear, group authorization),
        /// one per group and one after submit, so 3 source groups give 8. The file branch and a
        /// refused login advance nothing.
        /// </summary>
        internal int GetProgressCount()
        {
            return 5 + source.GetGroupsCount();
        }

        #endregion

        #region Run logic

        internal void Run(Object o)
        {
            try
            {
                // The manager passes itself as the thread-pool state object, so this cast yields
                // the owning manager.
                PACCopyTaskManager taskManager = o as PACCopyTaskManager;
                

                IProgressSender sender = taskManager.UpdateParams.ProgresssSender;
                bool updateHeader = taskManager.UpdateParams.UpdateProgressSenderHeader;
                String originFilePath = taskManager.UpdateParams.OriginFilePath;


                // success means the destination was reached, error collects any step failure, and
                // canceled is set only inside the group loop. The manager receives success &&
                // !error.
                bool success = false;
                bool error = false;
                bool canceled = false;

                if (isDeviceFile)
                {
                    try
                    {
                        // success is set before saving, so only the error flag decides the result,
                        // and any throw from SaveToFile is reported as failure.
                        success = true;
                        source.SaveToFile(destinationDeviceId);
                    }
                    catch (System.UnauthorizedAccessException ex)
                    {
                        sender.Result = new SourceCommunicationException();
                        error = true;
                    }

                    catch (Exception ex)
                    {
                        error = true;
                    }
                    taskManager.ThreadFinished(destinationDeviceId, success && !error, canceled, isDeviceFile);
                    return;
                }
                try
                {
                    // Login is checked at Admin level before any controller is created. On refusal
                    // the task reports failure with the sender's cancel state and returns without
                    // advancing progress.
                    if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(
                        sender, destinationDeviceId,
                        GuiCheckLogin.LoginLevel.Admin, "PAC"))
                    {
                        taskManager.ThreadFinished(destinationDeviceId, false, sender.IsCanceled, isDeviceFile);
                        sender.Result = new CopySettingsException();
                        return;
                    }

                    // If getting the controller throws, the outer catch reports a connection
                    // failure and success stays false.
                    var destinationController = PACService.GetPACController(destinationDeviceId, null);
                    if (updateHeader)
                    {
                        CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msConnectingDevice", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                    }
                    success = true;                 

                    sender.IncrementProgress();
                    
                    if (!sender.IsCanceled)
                    {
                        try
                        {

                            // Security is unlocked only around SetIgnoreLock and Reinitialize,
                            // then locked again. Ignore-lock stays on through the clear and copy
                            // steps until it is reset after submit.
                            destinationController.UnlockSecurity();

                            destinationController.SetIgnoreLock(true);
                            destinationController.Reinitialize();
                            destinationController.LockSecurity();
                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msInitializeDestinationPAC", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                        }
                        catch (Exception ex)
                        {
                            string message = ex is Controllers.DevicePACController.Exceptions.PACControllerException ? ex.Message : "UnknownError";
                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msInitializeDestinationPAC", "Failed", message, ProgressSenderIconList.error, false);
                            CoperUtilites.WriteLog(string.Format("Unable to initialize destination PAC, deviceID {0}, error{1}", destinationDeviceId, ex.Message));
                            error = true;
                        }
                    }
                    sender.IncrementProgress();
                    
                    // When clear is false or the run is cancelled, the step is skipped, but
                    // progress still advances so the total from GetProgressCount holds.
                    if (!sender.IsCanceled && clear)
                    {
                        try
                        {
                            destinationController.Clear();
                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msClearPAC", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                        }
                        catch (Exception ex)
                        {
                            string message = ex is Controllers.DevicePACController.Exceptions.PACControllerException ? ex.Message : "UnknownError";

                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msClearPAC", "Failed", message, ProgressSenderIconList.error, false);
                            CoperUtilites.WriteLog(string.Format("Unable to clear PAC, deviceID {0}, error{1}", destinationDeviceId, ex.Message));
                            error = true;
                        }
                    }
                    sender.IncrementProgress();
                    

                    string logMessage = LocalizeManager.GetLocalized("msPACGroupAuthorizationCopy");
                    if (!sender.IsCanceled)
                    {
                        try
                        {
                            // The source's group authorization on/off state is copied to the
                            // destination as a single flag before any groups are written.
                            bool onOff = source.GetGroupAuthorizationOnOff();
                            destinationController.SetGroupAuthorizationOnOff(onOff);

                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, logMessage, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                        }
                        catch (Exception ex)
                        {
                            string message = ex is Controllers.DevicePACController.Exceptions.PACControllerException ? ex.Message : "UnknownError";
                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, logMessage, "Failed", message, ProgressSenderIconList.error, false);
                            CoperUtilites.WriteLog(string.Format("Unable to copy PAC Group Authorization, deviceID {0}, error{1}", destinationDeviceId, ex.Message));
                            error = true;
                        }
                    }
                    sender.IncrementProgress();
                    

                    // Each source group is read by index and written to the destination in order.
                    // A failure on one group is reported and logged, and the loop moves on to the
                    // next.
                    int groupsNumber = source.GetGroupsCount();
                    for (int i = 0; i < groupsNumber; i++)
                    {
                        // Cancel is checked before each group, and this is the only place canceled
                        // is set. With zero groups, a cancel reaches the manager as not cancelled,
                        // and earlier steps skipped by cancel still count as success.
                        if (sender.IsCanceled)
                        {
                            canceled = true;
                            break;
                        }
                        // Reloaded each pass because the previous pass replaced it with formatted
                        // text. If GetGroupByIndex throws, the failure line shows the unformatted
                        // template.
                        logMessage = LocalizeManager.GetLocalized("msPACGroupCopy");
                        try
                        {
                            Controllers.DevicePACController.ValueObjects.GroupValue group = source.GetGroupByIndex(i, false);
                            logMessage = string.Format(logMessage, group.IDstr, group.Name);

                            // With clear set, IsOther groups are edited rather than added. For 3
                            // ordinary groups, indices 0 and 1 go to AddNewGroup and index 2 to
                            // AddNewGroupAndSendGet. If the last group is IsOther and clear is
                            // set, EditGroup is used and no send-get call happens.
                            if (group.IsOther && clear)
                            {
                                destinationController.EditGroup(group);
                            }
                            else
                            {
                                if (i == groupsNumber - 1)//If last one need to add new group and send get command to force re-adding all groups to PAC
                                {
                                    destinationController.AddNewGroupAndSendGet(group);
                                }
                                else
                                {
                                    destinationController.AddNewGroup(group);
                                }
                                
                            }
                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, logMessage, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                        }
                        catch (Exception ex)
                        {
                            string message = ex is Controllers.DevicePACController.Exceptions.PACControllerException ? ex.Message : "UnknownError";
                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, logMessage, "Failed", message, ProgressSenderIconList.error, false);
                            CoperUtilites.WriteLog(string.Format("Unable to add PAC group, deviceID {0}, group index {1}, error{2}", destinationDeviceId, i, ex.Message));
                            error = true;
                        }
                        // Progress advances for every attempted group, whether it succeeded or
                        // failed.
                        sender.IncrementProgress();
                    }
                    // Submit runs even after a cancel or earlier failures.
                    try
                    {
                        //Hack.
                        //Sometimes devices will not send back last message if there no other messages left in the queue.
                        destinationController.Submit();
                        //Hack ends here
                        CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, LocalizeManager.GetLocalized("msPACCopySubmit"), "Success", string.Empty, ProgressSenderIconList.successfully, false);
                    }
                    catch (Exception ex)
                    {
                        if (ex is Controllers.DevicePACController.Exceptions.PACControllerException)
                        {
                            string message = ex.Message;
                        }

                        // The failure line always carries UnknownError as its detail, while the
                        // exception text goes only to the log.
                        CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, LocalizeManager.GetLocalized("msPACCopySubmit"), "Failed", "UnknownError", ProgressSenderIconList.error, false);
                        CoperUtilites.WriteLog(string.Format("Unable to submit PAC groups, deviceID {0}, error{1}", destinationDeviceId, ex.Message));
                        error = true;
                    }
                    sender.IncrementProgress();
                    

                    //Must restore IgnoreLock, otherwise it will break the PAC
                    try
                    {
                        // Runs whether or not earlier steps failed or were cancelled. A failure
                        // here is only logged and does not mark the task failed.
                        destinationController.SetIgnoreLock(false);
                        destinationController.LockSecurity();
                    }
                    catch (Exception ex)
                    {
                        CoperUtilites.WriteLog(string.Format("PACCopyTask - > Run   Lock   Exception catch: {0}", ex.Message));
                    }
                }
                catch (Exception ex)
                {
                    // Reached when the login check, controller creation or a reporting call
                    // throws. The task then reports with whatever success value had been set
                    // before.
                    string message = ex is Controllers.DevicePACController.Exceptions.PACControllerException ? ex.Message : "UnknownError";
                    CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, "msConnectDestPAC", "Failed", message, ProgressSenderIconList.error, false);
                    CoperUtilites.WriteLog(string.Format("Unable to create PAC controller, deviceID {0}, error{1}", destinationDeviceId, ex.Message));
                }

                // The single report for a device copy that got past the login check.
                taskManager.ThreadFinished(destinationDeviceId, success && !error, canceled, isDeviceFile);
            }
            finally
            {
                // Signals the manager's WaitAll even when Run throws before reporting.
                this.finishEvent.Set();
            }
        }
        


        #endregion
    }
}
