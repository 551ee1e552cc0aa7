/*
 * Copies the mailboxes held by one loaded source controller to a single destination, either a
 * device reached over the network or a file. The manager queues Run on the thread pool with itself
 * as state. Run reads the shared progress parameters from the manager and takes the destination
 * through connect, reinitialize, optional clear, size limit, a per-mailbox add with a retry pass
 * under alternative IDs, and submit, reporting each step to the progress sender. Run ends by
 * calling back into the manager and then setting FinishEvent, which the manager waits on.
 * GetProgressCount gives the step count used to size the progress bar beforehand.
 */
namespace Fenvevo.Device.Services.DeviceMultiSetService.Services.VMBService
{
    using System;
    using Fenvevo.Device.Services.MultiSetService.Exceptions;
    using System.Collections.Generic;
    using System.Threading;
    using Fenvevo.Device.Services.MultiSetService;
    using Fenvevo.Device.Services.MultiSetService.Services;
    using Fenvevo.Device.Controllers.DeviceVMBController;
    using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
    using ICSharpCode.Core;

    /// <summary>
    /// VMB copy task.
    /// </summary>
    class VMBCopyTask
    {
        /// <summary>
        /// Source controller.
        /// </summary>
        private MultiSetVMBController source;
        /// <summary>
        /// True when to clear the old destination first.
        /// </summary>
        private bool clear;
        /// <summary>
        /// Whether or not the destination is a file.
        /// </summary>
        public readonly bool isDeviceFile;
        /// <summary>
        /// Destination device id or path to the destination file.
        /// </summary>
        private string destinationDeviceId;

        public VMBCopyTask(string destinationDeviceId, MultiSetVMBController source, bool clear, bool isDeviceFile)
        {
            this.destinationDeviceId = destinationDeviceId;
            this.source = source;
            this.clear = clear;
            this.isDeviceFile = isDeviceFile;
            // This event is replaced by the manager through the FinishEvent setter before the task
            // is queued, so the event that gets awaited is the manager's.
            this.finishEvent = new ManualResetEvent(false);
        }

        /// <summary>
        /// Event which is set when the task finishes.
        /// </summary>
        private System.Threading.ManualResetEvent finishEvent;
        /// <summary>
        /// Run sets this event in its finally block, so a waiter is released whether Run completes,
        /// returns early after a refused login, or throws.
        /// </summary>
        public System.Threading.ManualResetEvent FinishEvent
        {
            get
            {
                return finishEvent;
            }
            set
            {
                this.finishEvent = value;
            }
        }

        /// <summary>
        /// The result depends only on the source's mailbox count, not on the clear flag or on
        /// whether the destination is a file; for a source holding 3 mailboxes it is 4 + 3 = 7.
        /// </summary>
        internal int GetProgressCount()
        {
            /// <Summary>
            /// ConnectingDevice
            /// Clear
            /// SetMaxVMBSize
            /// SubmitVMBs
            /// Every Add
            /// </Summary>
            return 4 + this.source.GetVMBCount();
        }

        /// <summary>
        /// The signature fits a thread-pool callback, and o must be the VMBCopyTaskManager that
        /// queued it, whose UpdateParams supply the progress sender, the header flag and the origin
        /// file path. success records that the destination was reached and failed records that some
        /// step went wrong; the closing report needs success set and failed clear.
        /// </summary>
        internal void Run(object o)
        {
            try
            {
                VMBCopyTaskManager manager = o as VMBCopyTaskManager;
                IProgressSender progressSender = manager.UpdateParams.ProgresssSender;
                bool updateProgressSender = manager.UpdateParams.UpdateProgressSenderHeader;
                string originalFilePath = manager.UpdateParams.OriginFilePath;
                bool success = false;
                bool failed = false;
                bool isCanceled = false;

                // A file destination is written in one call, with no login and no progress
                // increments; any exception from it only marks the copy failed.
                if (isDeviceFile)
                {
                    try
                    {
                        success = true;
                        this.source.SaveToFile(this.destinationDeviceId);
                    }
                    catch (Exception)
                    {
                        failed = true;
                    }
                }
                else
                {
                    try
                    {
                        // login with device standard controller
                        if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(progressSender, destinationDeviceId, GuiCheckLogin.LoginLevel.Admin, "VMB"))
                        {
                            // A refused login is reported here with success false and the method
                            // returns, so the closing report after the branches is skipped and
                            // this task is reported only once; the finally block still signals
                            // FinishEvent.
                            manager.ThreadFinished(this.destinationDeviceId, false, progressSender.IsCanceled, isDeviceFile);
                            progressSender.Result = new CopySettingsException();
                            return;
                        }

                        // Passing null login parameters makes GetVMBController use the device's
                        // primary connection credentials.
                        IVMBController result = VMBService.GetVMBController(destinationDeviceId, null);
                        if (updateProgressSender)
                        {
                            CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, "msConnectingDevice", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                        }
                        // From this point the destination counts as reached, and later failures
                        // only set failed.
                        success = true;
                        progressSender.IncrementProgress();

                        // Each step below checks for cancellation but still increments progress,
                        // so the bar advances by the same fixed steps whether a step ran, was
                        // skipped or failed. A failed reinitialize marks the copy failed but does
                        // not stop the following steps.
                        if (!progressSender.IsCanceled)
                        {
                            try
                            {
                                result.Reinitialize();
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, "msInitializeDestinationVMB", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception e)
                            {
                                // The user sees a controller exception's own message and
                                // UnknownError for anything else, while the log always gets the
                                // real exception message; the other steps below follow the same
                                // pattern.
                                string message = e is VMBControllerException ? e.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, "msInitializeDestinationVMB", "Failed", message, ProgressSenderIconList.error, false);
                                string logMessage = "Unable to initialize destination VMB, deviceID {0}, error{1}";
                                logMessage = String.Format(logMessage, this.destinationDeviceId, e.Message);
                                CoperUtilites.WriteLog(logMessage);
                                failed = true;
                                progressSender.Result = new CopySettingsException();
                            }
                        }
                        progressSender.IncrementProgress();

                        // Clearing runs only when the caller passed true for clear (the service
                        // passes its DeletePreviousSettings value) and the copy has not been
                        // canceled.
                        if (!progressSender.IsCanceled && clear)
                        {
                            try
                            {
                                result.Clear();
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, "msClearVMB", "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception e)
                            {
                                string message = e is VMBControllerException ? e.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, "msClearVMB", "Failed", message, ProgressSenderIconList.error, false);
                                string logMessage = "Unable to clear VMB, deviceID {0}, error{1}";
                                logMessage = String.Format(logMessage, this.destinationDeviceId, e.Message);
                                CoperUtilites.WriteLog(logMessage);
                                failed = true;
                            }
                        }
                        progressSender.IncrementProgress();

                        long maxSize;

                        try
                        {
                            maxSize = this.source.GetTotalSize();
                            // A negative total size from the source skips setting the destination
                            // limit without reporting anything, while a size of zero is still
                            // applied.
                            if (maxSize >= 0)
                            {
                                result.SetMaximumVMBSize(this.source.GetTotalSize());
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, LocalizeManager.GetLocalized("msVMBmaxSizeCopy"), "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                        }
                        catch (Exception e)
                        {
                            string message = e is VMBControllerException ? e.Message : "UnknownError";
                            CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, LocalizeManager.GetLocalized("msVMBmaxSizeCopy"), "Failed", message, ProgressSenderIconList.error, false);
                            string logMessage = "Unable to copy masimum VMB size, deviceID {0}, error{1}";
                            logMessage = String.Format(logMessage, this.destinationDeviceId, e.Message);
                            CoperUtilites.WriteLog(logMessage);
                            failed = true;
                        }
                        progressSender.IncrementProgress();

                        // The destination's maximum mailbox count bounds the alternative IDs that
                        // the retry pass accepts.
                        int maxCount = result.GetMaxVMBCount();
                        int sourceCount = this.source.GetVMBCount();
                        List<VMBValue> incorrectValues = new List<VMBValue>();
                        // The first pass adds every source mailbox under its own ID and stops at
                        // cancellation with isCanceled set. A mailbox that could not be read marks
                        // the copy failed, while one that was read but rejected is kept for the
                        // retry pass.
                        for (int i = 0; i < sourceCount; i++)
                        {
                            if (progressSender.IsCanceled)
                            {
                                isCanceled = true;
                                break;
                            }

                            // The localized text is a format string filled with the mailbox ID and
                            // name; if reading the mailbox fails, the unformatted text is what
                            // gets reported.
                            string message = LocalizeManager.GetLocalized("msVMBmailboxCopy");
                            VMBValue value = null;
                            try
                            {
                                value = this.source.GetVMBByIndex(i);
                                message = String.Format(message, value.ID, value.Name);
                                result.AddVMB(value);
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, message, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception e)
                            {
                                string exceptionMessage = e is VMBControllerException ? e.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, message, "Failed", exceptionMessage, ProgressSenderIconList.error, false);
                                string logMessage = "Unable to add VMB mailbox, deviceID {0}, group index {1}, error{2}";
                                logMessage = String.Format(logMessage, this.destinationDeviceId, i, e.Message);
                                CoperUtilites.WriteLog(logMessage);
                                // A mailbox that was read is retried under another ID below, which
                                // reports its own failure.
                                if (value != null)
                                {
                                    incorrectValues.Add(value);
                                }
                                else
                                {
                                    failed = true;
                                }
                            }
                            progressSender.IncrementProgress();
                        }
                        // In the retry pass each rejected mailbox is given an ID that the
                        // destination reports as unused, and its ID is overwritten before the
                        // message is formatted and the add is attempted. The check uses
                        // greater-than, so with a maximum count of 100 an alternative ID of 100 is
                        // added while 101 is rejected with the localized limit message.
                        foreach (VMBValue value in incorrectValues)
                        {
                            if (progressSender.IsCanceled)
                            {
                                isCanceled = true;
                                break;
                            }

                            string message = LocalizeManager.GetLocalized("msVMBmailboxCopy");
                            try
                            {
                                int AlternativeID = result.GetAlternativeUnusedID(value.ID);
                                value.ID = AlternativeID;
                                message = String.Format(message, value.ID, value.Name);
                                if (AlternativeID > maxCount)
                                    throw new VMBControllerException(String.Format(LocalizeManager.GetLocalized("vmb_maximum_number_of_vmbs_has_been_rea"), maxCount));
                                result.AddVMB(value);
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, message, "Success", string.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception e)
                            {
                                string exceptionMessage = e is VMBControllerException ? e.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, message, "Failed", exceptionMessage, ProgressSenderIconList.error, false);
                                string logMessage = "Unable to add VMB mailbox with alternative ID, deviceID {0}, new alternative ID {1}, error{2}";
                                logMessage = String.Format(logMessage, this.destinationDeviceId, value.ID, e.Message);
                                CoperUtilites.WriteLog(logMessage);
                                // Unlike in the first pass, a failure here marks the whole copy
                                // failed and sets the progress result.
                                failed = true;
                                progressSender.Result = new CopySettingsException();
                            }
                            // This increment is counted per retried mailbox, on top of the one the
                            // mailbox already got in the first pass.
                            progressSender.IncrementProgress();
                            
                        }
                        // Submit runs after both passes even when cancellation stopped them, so
                        // mailboxes that were already added still get submitted.
                        try
                        {
                            result.Submit();
                            CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, LocalizeManager.GetLocalized("msVMBCopySubmits"), "Success", string.Empty, ProgressSenderIconList.successfully, false);
                        }
                        catch (Exception e)
                        {
                            string message = e is VMBControllerException ? e.Message : "UnknownError";
                            CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, LocalizeManager.GetLocalized("msVMBCopySubmits"), "Failed", message, ProgressSenderIconList.error, false);
                            string logMessage = "Unable to submit VMB mailboxes, deviceID {0}, error{1}";
                            logMessage = String.Format(logMessage, this.destinationDeviceId, e.Message);
                            CoperUtilites.WriteLog(logMessage);
                            failed = true;
                            progressSender.Result = new CopySettingsException();
                        }
                        progressSender.IncrementProgress();
                    }
                    catch (Exception e)
                    {
                        string message = e is VMBControllerException ? e.Message : "UnknownError";
                        // Every error caught here is reported with the connection message,
                        // including errors raised after connecting, such as from GetMaxVMBCount or
                        // GetVMBCount.
                        CoperUtilites.AddExtendedMessage(progressSender, this.destinationDeviceId, "msConnectDestVMB", "Failed", message, ProgressSenderIconList.error, false);
                        string logMessage = "Unable to create VMB controller, deviceID {0}, error{1}";
                        logMessage = String.Format(logMessage, this.destinationDeviceId, e.Message);
                        CoperUtilites.WriteLog(logMessage);
                        failed = true;
                        progressSender.Result = new CopySettingsException();
                    }
                }
                // The task is reported as succeeded only when the destination was reached and no
                // step failed; cancellation is passed separately, and only the mailbox loops set
                // it.
                manager.ThreadFinished(this.destinationDeviceId, (success && !failed), isCanceled, isDeviceFile);
            }
            finally
            {
                // Setting the event in finally lets the manager's wait end even when Run returns
                // early or throws.
                this.finishEvent.Set();
            }
        }
    }
}
