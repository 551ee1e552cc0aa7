/*
 * Copies PAC settings from a source controller to one destination, either by saving the source to
 * a file or by pushing groups to a device, and reports each step through the manager's shared
 * progress sender. PACCopyTaskManager queues Run on the thread pool and passes itself as the state
 * object. The manager sums GetProgressCount over all tasks to set the progress bar maximum, so the
 * device path makes exactly that many IncrementProgress calls when it is not cancelled. Every path
 * through Run calls manager.ThreadFinished exactly once to report the outcome.
 */
using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using SourceAlias = Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;



namespace Fenvevo.Device.Applications.MultiSet.Copiers.PACCopier
{
    internal class PACCopyTask
    {
        /// <summary>
        /// Used as the target file path when isDeviceFile is true, and as the device id otherwise.
        /// </summary>
        string destinationDeviceId;
        MultiSetPACController source;
        /// <summary>
        /// Public because the manager reads it from the first task to pick the progress window's
        /// columns and caption.
        /// </summary>
        public readonly bool isDeviceFile;
        /// <summary>
        /// When true, the destination is cleared before copying, and groups flagged IsOther are
        /// edited instead of added.
        /// </summary>
        bool clear;

        public PACCopyTask(string destinationDeviceId, MultiSetPACController source, bool clear, bool isDeviceFile)
        {
            this.destinationDeviceId = destinationDeviceId;
            this.source = source;
            this.clear = clear;
            this.isDeviceFile = isDeviceFile;
        }
        /// <summary>
        /// Five fixed steps (connect, initialize, clear, group authorization, submit) plus one per
        /// group; for example, 3 source groups give 8. The file path makes no increments at all.
        /// </summary>
        internal int GetProgressCount()
        {
            return 5 + source.GetGroupsCount();
        }
        internal void Run(object o)
        {
            // The state object must be the PACCopyTaskManager; any other value leaves manager null
            // and the next line throws.
            PACCopyTaskManager manager = o as PACCopyTaskManager;
            IProgressSender progSender = manager.progSender;
            // The result sent at the end is deviceConnect && !error, so a step failure marks the
            // whole device failed even when later steps succeed.
            bool deviceConnect = false, error = false, isCanceled = false;
            if (isDeviceFile)
            {
                try
                {
                    // Set before saving so that the file result depends only on whether SaveToFile
                    // throws.
                    deviceConnect = true;
                    source.SaveToFile(destinationDeviceId);
                }
                catch (Exception)
                {
                    error = true;
                }
            }
            else
            {
                {
                    IPACController dstController;
                    string msgKey, msg;
                    try
                    {
                        // Requires admin login on the destination. On failure the task reports
                        // itself finished with success false and returns, so the final
                        // ThreadFinished call is skipped and not doubled.
                        if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(progSender, destinationDeviceId,
                            GuiCheckLogin.LoginLevel.Admin))
                        {
                            manager.ThreadFinished(destinationDeviceId, false, progSender.IsCanceled, isDeviceFile);
                            return;
                        }
                        // If this throws, deviceConnect stays false and control jumps to the outer
                        // catch, which reports a connect failure.
                        dstController = PACCopier.GetPACController(destinationDeviceId, null);
                        CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                            "msConnectingDevice", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                        deviceConnect = true;
                        // Each step increments progress whether it ran or was skipped by cancel or
                        // by clear being false, so the count matches GetProgressCount.
                        progSender.IncrementProgress();
                        if (!progSender.IsCanceled)
                        {
                            try
                            {
                                dstController.UnlockSecurity();
                                // Ignore-lock stays on for the whole copy and is only turned off
                                // again in the final lock-restore block.
                                dstController.SetIgnoreLock(true);
                                dstController.Reinitialize();
                                dstController.LockSecurity();
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                                    "msInitializeDestinationPAC", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {
                                // A PACControllerException's message is shown to the user; any
                                // other exception shows "UnknownError", while the full message
                                // still goes to the log.
                                msg = (ex is PACControllerException) ? ex.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                                    "msInitializeDestinationPAC", "Failed", msg, ProgressSenderIconList.error, false);
                                string s = "Unable to initialize destination PAC, deviceID {0}, error{1}";
                                s = string.Format(s, destinationDeviceId, ex.Message);
                                CoperUtilites.WriteLog(s);
                                error = true;
                            }
                        }
                        progSender.IncrementProgress();
                        if (!progSender.IsCanceled && clear)
                        {
                            try
                            {
                                dstController.Clear();
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                                  "msClearPAC", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {
                                msg = (ex is PACControllerException) ? ex.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                                  "msClearPAC", "Failed", msg, ProgressSenderIconList.error, false);
                                string s = "Unable to clear PAC, deviceID {0}, error{1}";
                                s = string.Format(s, destinationDeviceId, ex.Message);
                                CoperUtilites.WriteLog(s);
                                error = true;
                            }
                        }
                        progSender.IncrementProgress();
                        string msgAction = LocalizeManager.GetLocalized("msPACGroupAuthorizationCopy");
                        if (!progSender.IsCanceled)
                        {
                            try
                            {
                                bool srcOnOff = source.GetGroupAuthorizationOnOff();
                                dstController.SetGroupAuthorizationOnOff(srcOnOff);
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                                  msgAction, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {
                                msg = (ex is PACControllerException) ? ex.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                                  msgAction, "Failed", msg, ProgressSenderIconList.error, false);
                                string s = "Unable to copy PAC Group Authorization, deviceID {0}, error{1}";
                                s = string.Format(s, destinationDeviceId, ex.Message);
                                CoperUtilites.WriteLog(s);
                                error = true;
                            }
                        }
                        progSender.IncrementProgress();
                        // The group count is read once and drives the loop, matching the per-group
                        // share of GetProgressCount.
                        int gCount = source.GetGroupsCount();
                        int i;
                        for (i = 0; i < gCount; ++i)
                        {
                            // isCanceled is set only here, so a cancel noticed during the earlier
                            // steps skips those steps but does not mark the result as cancelled.
                            // Breaking here also skips the remaining per-group increments.
                            if (progSender.IsCanceled)
                            {
                                isCanceled = true;
                                break;
                            }
                            // Re-read on each pass because the line below overwrites msgAction
                            // with the formatted text for the current group.
                            msgAction = LocalizeManager.GetLocalized("msPACGroupCopy");
                            try
                            {
                                GroupValue group;
                                group = source.GetGroupByIndex(i, false);
                                msgAction = string.Format(msgAction, group.IDstr, group.Name);
                                // With clear set, IsOther groups are updated via EditGroup; every
                                // other group, and all groups when clear is false, go through
                                // AddNewGroup.
                                if (group.IsOther && clear)
                                    dstController.EditGroup(group);
                                else
                                    dstController.AddNewGroup(group);

                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                                  msgAction, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {
                                msg = (ex is PACControllerException) ? ex.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                                  msgAction, "Failed", msg, ProgressSenderIconList.error, false);
                                string s = "Unable to add PAC group, deviceID {0}, group index {1}, error{2}";
                                // The log uses the loop index because the group itself may not
                                // have been read when the exception occurred.
                                s = string.Format(s, destinationDeviceId, i, ex.Message);
                                CoperUtilites.WriteLog(s);
                                error = true;
                            }
                            progSender.IncrementProgress();
                        }
                        try
                        {
                            // Submit runs even after a cancel or earlier errors, committing
                            // whatever groups were already applied.
                            dstController.Submit();
                            CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                              LocalizeManager.GetLocalized("msPACCopySubmit"), "Success", string.Empty, ProgressSenderIconList.successfully, false);
                        }
                        catch (Exception ex)
                        {
                            msg = (ex is PACControllerException) ? ex.Message : "UnknownError";
                            CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                              LocalizeManager.GetLocalized("msPACCopySubmit"), "Failed", msg, ProgressSenderIconList.error, false);
                            string s = "Unable to submit PAC groups, deviceID {0}, error{1}";
                            s = string.Format(s, destinationDeviceId, ex.Message);
                            CoperUtilites.WriteLog(s);
                            error = true;
                        }
                        progSender.IncrementProgress();
                        try
                        {
                            // Restores normal locking. Failures here are only logged and do not
                            // set error, so they cannot turn a successful copy into a failure.
                            dstController.SetIgnoreLock(false);
                            dstController.LockSecurity();
                        }
                        catch (Exception ex)
                        {
                            string s = "PACCopyTask - > Run   Lock   Exception catch: {0}";
                            s = string.Format(s, ex.Message);
                            CoperUtilites.WriteLog(s);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached when the login check, controller creation or message reporting
                        // throws. error is not set here, so the result is failed only if the throw
                        // came before deviceConnect was set.
                        msg = (ex is PACControllerException) ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedMessage(progSender, destinationDeviceId,
                          "msConnectDestPAC", "Failed", msg, ProgressSenderIconList.error, false);
                        string s = "Unable to create PAC controller, deviceID {0}, error{1}";
                        s = string.Format(s, destinationDeviceId, ex.Message);
                        CoperUtilites.WriteLog(s);
                    }

                }
            }
            // Single completion report for every path except the early login-failure return.
            manager.ThreadFinished(destinationDeviceId, deviceConnect && !error, isCanceled, isDeviceFile);
        }
    }
}
