/*
 * Copies the cloud access list held by one MultiSetCloudAccessController to a single target, which
 * is either an XML file or a destination device. CloudAccessCopyTaskManager queues Run on the
 * thread pool with itself as the state object. Run reads the shared progress sender and header
 * flag from the manager's UpdateParams, posts a message for each step, and reports the outcome
 * through the manager's ThreadFinished. FinishEvent is set in a finally block so the manager's
 * wait ends however Run exits.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CloudAccessController;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    class CloudAccessCopyTask
    {
        /// <summary>
        /// True when the target string is a file path; Run then saves the source list to that file
        /// instead of logging in to a device.
        /// </summary>
        public readonly bool isDeviceFile;
        /// <summary>
        /// When true, the destination device's existing cloud access entries are cleared before
        /// copying, unless the sender was already cancelled.
        /// </summary>
        bool clear;
        string destinationDeviceId;
        /// <summary>
        /// Created unset here; StartCopy replaces it with the event it waits on before the task is
        /// queued.
        /// </summary>
        ManualResetEvent finishEvent;

        MultiSetCloudAccessController source;

        public CloudAccessCopyTask(string destinationDeviceId, MultiSetCloudAccessController source, bool clear, bool isDeviceFile)
        {
            this.destinationDeviceId = destinationDeviceId;
            this.source = source;
            this.clear = clear;
            this.isDeviceFile = isDeviceFile;
            finishEvent = new ManualResetEvent(false);
        }

        public ManualResetEvent FinishEvent
        {
            get { return finishEvent; }
            set { finishEvent = value; }
        }

        /// <summary>
        /// Fixed at three to match the three IncrementProgress calls on the device path.
        /// CloudAccessService.GetRequiredCopyProgress sums this value for each target, so a change
        /// to the number of steps has to be made in both places.
        /// </summary>
        public int GetProgressCount()
        {
            return 3;
        }

        #region Internal functions

        internal void Run(Object o)
        {
            try
            {
                // The state object must be the manager that queued this task, since its
                // UpdateParams supply the sender and header flag.
                CloudAccessCopyTaskManager tp = o as CloudAccessCopyTaskManager;
                IProgressSender sender = tp.UpdateParams.ProgresssSender;
                bool addHeader = tp.UpdateParams.UpdateProgressSenderHeader;
                string filePath = tp.UpdateParams.OriginFilePath;

                // The three flags are folded at the end into ThreadFinished(success && !failed,
                // canceled).
                bool success = false;
                bool failed = false;
                bool canceled = false;

                if (isDeviceFile)
                {
                    try
                    {
                        // success is set before the save; if the save throws, failed is set, so
                        // the reported result success && !failed is false.
                        success = true;
                        source.SaveToFile(destinationDeviceId);
                        sender.IncrementProgress();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Both catch clauses store a SourceCommunicationException on the sender;
                        // the file path posts no per-step message.
                        sender.Result = new SourceCommunicationException();
                        failed = true;
                    }
                    catch (Exception)
                    {
                        sender.Result = new SourceCommunicationException();
                        failed = true;
                    }
                }
                else
                {
                    try
                    {
                        // On a failed login the task reports itself finished as failed, passing
                        // the sender's cancel state, and returns early; the finally block still
                        // signals FinishEvent.
                        if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(sender, 
                            destinationDeviceId,
                            GuiCheckLogin.LoginLevel.User, 
                            "DeviceCloudAccess"))
                        {
                            // ThreadFinished with a failure stores a CopySettingsException on the
                            // shared sender, so the next line leaves SourceCommunicationException
                            // as the final value.
                            tp.ThreadFinished(destinationDeviceId, false, sender.IsCanceled, isDeviceFile);
                            sender.Result = new SourceCommunicationException();
                            return;
                        }

                        sender.IncrementProgress();

                        // Passing null login parameters makes the controller use the login stored
                        // on the device's primary connection.
                        ICloudAccessController dest = CloudAccessService.GetControllerCloudAccess(destinationDeviceId, null);

                        if (addHeader)
                        {
                            CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, 
                                "msConnectingDevice", "Success",
                                String.Empty, ProgressSenderIconList.successfully, false);
                        }
                        success = true;

                        sender.IncrementProgress();

                        if (!sender.IsCanceled && clear)
                        {
                            try
                            {
                                dest.Clear();
                                CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, 
                                    "msClearCloud", "Success",
                                    String.Empty, ProgressSenderIconList.successfully, false);
                            }
                            catch (Exception ex)
                            {
                                // Only a DeviceControllerException message is shown to the user;
                                // any other exception is shown as UnknownError, and its real
                                // message goes to the log.
                                string errMessage = ex is DeviceControllerException ? ex.Message : "UnknownError";
                                CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, 
                                    "msClearCloud", "Failed",
                                    errMessage, ProgressSenderIconList.error, false);
                                CoperUtilites.WriteLog(String.Format("Unable to clear cloud access, deviceID {0}, error{1}",
                                    destinationDeviceId, ex.Message));
                                // A clear failure is reported and logged but only sets failed; the
                                // copy loop below still runs.
                                failed = true;
                            }
                        }
                        if (!sender.IsCanceled)
                        {
                            // Entries are added one at a time, so a failing entry is reported and
                            // logged without stopping the rest; any single failure makes the whole
                            // task report Failed.
                            List<CloudAccessObj> listCloudAccessConnectionObj = source.GetCloudAccessList();
                            for (int i = 0, l = listCloudAccessConnectionObj.Count; i < l; i++)
                            {
                                // The template is fetched before the try so the catch can still
                                // label the failed entry; if formatting throws, the unformatted
                                // template is shown.
                                string msg = LocalizeManager.GetLocalized("msCloudCopy");
                                try
                                {
                                    // The cloud name is passed as both format arguments.
                                    msg = String.Format(msg, listCloudAccessConnectionObj[i].CloudName, listCloudAccessConnectionObj[i].CloudName);
                                    dest.AddCloudAccessConnection(new List<CloudAccessObj>{listCloudAccessConnectionObj[i]});
                                    CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, msg,
                                        "Success", String.Empty,
                                        ProgressSenderIconList.successfully, false);
                                }
                                catch (Exception ex)
                                {
                                    string errMessage = ex is DeviceControllerException ? ex.Message : "UnknownError";
                                    CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, msg, 
                                        "Failed", errMessage, ProgressSenderIconList.error, false);
                                    CoperUtilites.WriteLog(String.Format("Unable to add cloud access, deviceID {0}, cloud name {1}, error{2}",
                                        destinationDeviceId, listCloudAccessConnectionObj[i].CloudName, ex.Message));
                                    failed = true;
                                }
                            }
                        }
                        else
                        {
                            canceled = true;
                        }
                        // Third progress step, reached on both the copied and the cancelled paths.
                        sender.IncrementProgress();
                    }
                    catch (Exception ex)
                    {
                        // Covers failures outside the per-step catches, such as controller
                        // creation or the login check throwing.
                        string errMessage = ex is DeviceControllerException ? ex.Message : "UnknownError";
                        CoperUtilites.AddExtendedMessage(sender, destinationDeviceId, 
                            "msConnectDestRemoteSett", "Failed", 
                            errMessage, ProgressSenderIconList.error, false);
                        CoperUtilites.WriteLog(String.Format("Unable to create cloud access controller, deviceID {0}, error{1}", 
                            destinationDeviceId, ex.Message));
                        // A connection, controller or later step failure sets the result, and
                        // ThreadFinished still runs below with the device reported as failed.
                        sender.Result = new CopySettingsException();
                        failed = true;
                    }
                }

                // A cancel before the copy step marks the task cancelled.
                tp.ThreadFinished(destinationDeviceId, success && !failed, canceled, isDeviceFile);
            }
            finally
            {
                // Signalled in finally so StartCopy's wait ends even when Run throws past its
                // catches.
                finishEvent.Set();
            }
        }

        #endregion
    }
}
