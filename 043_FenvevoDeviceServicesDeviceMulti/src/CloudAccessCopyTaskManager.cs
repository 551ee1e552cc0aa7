/*
 * Runs a batch of CloudAccessCopyTask objects in parallel on the thread pool and blocks the caller
 * until each has signalled its finish event. StartCopy stores the UpdateProgressParams that every
 * task reads through UpdateParams, and it does so before any task is queued. Each task reports
 * back through ThreadFinished. That method posts a per-target message, records failures on the
 * shared sender, and counts down the active tasks under a lock so it can update the header when
 * the last one finishes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    class CloudAccessCopyTaskManager
    {
        #region Vars

        CloudAccessService _copier;
        /// <summary>
        /// Starts at the task count and is decremented on each ThreadFinished call; zero means the
        /// last task has reported.
        /// </summary>
        int activeTasksCount;
        List<CloudAccessCopyTask> tasks;
        UpdateProgressParams updateParams;

        #endregion

        #region Other Vars

        object syncObject = new object();

        #endregion

        #region Public functions
        public CloudAccessCopyTaskManager(IEnumerable<CloudAccessCopyTask> tasks, CloudAccessService copier)
        {
            _copier = copier;
            this.tasks = new List<CloudAccessCopyTask>(tasks);
            activeTasksCount = this.tasks.Count;
        }
        #endregion

        #region Properties

        public UpdateProgressParams UpdateParams
        {
            get { return updateParams; }
        }

        #endregion

        #region Public functions

        public void StartCopy(UpdateProgressParams updateParams)
        {
            this.updateParams = updateParams;
            List<ManualResetEvent> events = new List<ManualResetEvent>();

            //filling list of events
            foreach (CloudAccessCopyTask task in tasks)
            {

                ManualResetEvent e = new ManualResetEvent(false);
                // Replaces the event made in the task's constructor; Run sets it in its finally
                // block.
                task.FinishEvent = e;
                events.Add(e);
            }

            foreach (CloudAccessCopyTask task in tasks)
            {
                // The manager itself is the state object, which Run casts back to reach
                // UpdateParams and ThreadFinished.
                ThreadPool.QueueUserWorkItem(task.Run, this);
            }
            CoperUtilites.WaitAll(events);
        }

        #endregion

        #region Internal functions

        internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
        {
            // Example: success with no cancel gives Success; success with cancel gives msCanceled
            // plus msCanceledOnTheWay; a failure gives Failed whether cancelled or not. The icon
            // follows success alone.
            string result = (success && !isCanceled) ? "Success" : "Failed";
            string extText = String.Empty;
            if (isCanceled & success)
            {
                result = "msCanceled";
                extText = "msCanceledOnTheWay";
            }

            ProgressSenderIconList icon = success ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;
            string serviceName = LocalizeManager.GetLocalized(_copier.Name);
            // File targets are listed under the source file path from UpdateParams, and device
            // targets under their device id.
            if (isFile)
            {
                CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, updateParams.OriginFilePath,
                    serviceName, result, extText, icon, isFile);
            }
            else
            {
                CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, deviceId,
                    serviceName, result, extText, icon, isFile);
            }


            //update result (because watcher reads it and shows results
            if (!success)
            {
                updateParams.ProgresssSender.Result = new CopySettingsException();
                updateParams.ProgresssSender.OpenDetails();
            }

            // The decrement and the zero test share one lock, so only the task that brings the
            // count to zero sets the header.
            lock (syncObject)
            {
                activeTasksCount--;
                if (activeTasksCount == 0 && updateParams.UpdateProgressSenderHeader)
                {
                    updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("authSettingsSentToAll"));
                }
            }
        }

        #endregion
    }
}
