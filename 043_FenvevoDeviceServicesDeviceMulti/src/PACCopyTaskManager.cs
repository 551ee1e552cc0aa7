/*
 * Runs a set of PAC copy tasks in parallel on the thread pool and gathers their results into one
 * progress sender. StartCopy stores the shared progress parameters, gives each task a fresh finish
 * event, queues every task's Run with the manager as state, and blocks until all events are set.
 * Each task that completes calls ThreadFinished once. ThreadFinished adds a per-device or per-file
 * result line, flags failure on the sender, and counts down the active tasks under a lock, so the
 * header is updated once when the last task reports.
 */
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    internal class PACCopyTaskManager
    {
        #region Private members and initialization
        /// <summary>
        /// Guards activeTasksCount, which ThreadFinished decrements from several pool threads.
        /// </summary>
        object syncObject = new object();
        private List<PACCopyTask> tasks;
        private int activeTasksCount;
        private UpdateProgressParams updateParams;
        private PACService _copier;
        #endregion

        #region Constructors

        public PACCopyTaskManager(IEnumerable<PACCopyTask> tasks, PACService copier)
        {
            this._copier = copier;
            this.tasks = new List<PACCopyTask>(tasks);
            // Starts at the number of tasks, so reaching zero in ThreadFinished means every task
            // has reported.
            activeTasksCount = this.tasks.Count;
        }

        #endregion

        #region Public methods

        public UpdateProgressParams UpdateParams
        {
            get
            {
                return updateParams;
            }
        }

        ///<summary>
        ///Launch copy process
        ///</summary>
        ///<param name="updateParams">Additional properties for copy process</param>
        public void StartCopy(UpdateProgressParams updateParams)
        {
            // Stored before any task is queued, because Run reads it through UpdateParams as soon
            // as it starts.
            this.updateParams = updateParams;

            List<ManualResetEvent> waitHandles = new List<ManualResetEvent>();
            foreach (PACCopyTask task in tasks)
            {
                // All events are assigned before the first task is queued, so a running task
                // always sets the event that is being waited on.
                ManualResetEvent mrEvent = new ManualResetEvent(false);
                task.FinishEvent = mrEvent;
                waitHandles.Add(mrEvent);
            }

            foreach (PACCopyTask task in tasks)
            {
                ThreadPool.QueueUserWorkItem(task.Run, this);
            }
            // Blocks the caller until every task's finally block has set its event.
            CoperUtilites.WaitAll(waitHandles);
        }

        internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
        {
            // success without cancel gives Success. success false gives Failed with the error
            // icon. success with cancel gives msCanceled, extended by msCanceledOnTheWay, with the
            // success icon.
            string resultable = success && !isCanceled ? "Success" : "Failed";
            string extended = string.Empty;

            if (isCanceled & success)
            {
                resultable = "msCanceled";
                extended = "msCanceledOnTheWay";
            }
            
            ProgressSenderIconList icon = success ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;
            string logMessage = LocalizeManager.GetLocalized(_copier.Name);
            

            // File copies are reported under the original file path instead of the device id.
            if (isFile)
            {
                CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender
                                             , updateParams.OriginFilePath, logMessage
                                             , resultable, extended, icon, isFile);
            }
            else
            {
                CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, deviceId, logMessage, resultable, extended, icon, isFile);
            }

            // Any single failed task sets the overall result and opens the details view.
            if (!success)
            {
                updateParams.ProgresssSender.Result = new CopySettingsException();
                updateParams.ProgresssSender.OpenDetails();
            }

            lock (syncObject)
            {
                activeTasksCount--;
                // With zero tasks this is never reached, so the header is left unchanged.
                if (activeTasksCount == 0 && updateParams.UpdateProgressSenderHeader)
                {
                    updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("pACSentToAll"));
                }
            }
        }

        #endregion


    }
}
