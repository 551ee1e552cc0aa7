/*
 * Runs one VMBCopyTask per destination in parallel on the thread pool and blocks the caller until
 * the tasks' finish events are signalled. Each task calls ThreadFinished, which posts that
 * destination's result to the shared progress sender and counts down the active tasks; the last
 * task to do so sets the final header.
 */
namespace Fenvevo.Device.Services.DeviceMultiSetService.Services.VMBService
{
    using System.Collections.Generic;
    using Fenvevo.Device.Services.MultiSetService.Exceptions;
    using Fenvevo.Device.Services.MultiSetService;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Services.MultiSetService.Services;
    using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
    using ICSharpCode.Core;
    /// <summary>
    /// VMB copy task manager.
    /// </summary>
    class VMBCopyTaskManager
    {
        private List<VMBCopyTask> tasks;
        /// <summary>
        /// The count starts at the number of tasks and is decremented under syncObject in
        /// ThreadFinished; the header is set when it reaches zero.
        /// </summary>
        private int activeTasksCount;
        private object syncObject = new object();
        private VMBService _service;
        private Fenvevo.Device.Applications.CommonDeviceProperties.UpdateProgressParams updateParams;

        /// <summary>
        /// Holds update progress paramaters for current taskmanager.
        /// </summary>
        public Fenvevo.Device.Applications.CommonDeviceProperties.UpdateProgressParams UpdateParams
        {
            get
            {
                return this.updateParams;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tasks">Tasks to be executed.</param>
        public VMBCopyTaskManager(IEnumerable<VMBCopyTask> tasks, VMBService service)
        {
            this.tasks = new List<VMBCopyTask>(tasks);
            this.activeTasksCount = this.tasks.Count;
            this._service = service;
        }

        /// <summary>
        /// Starts copying from source controller to the destination device.
        /// </summary>
        public void StartCopy(Fenvevo.Device.Applications.CommonDeviceProperties.UpdateProgressParams updateParams)
        {
            // updateParams is stored before any task is queued because each task reads it through
            // UpdateParams as soon as it starts.
            this.updateParams = updateParams;

            // Every task gets a fresh event before any task is queued, so the list being waited on
            // holds the same events the tasks will set.
            List<System.Threading.ManualResetEvent> events = new List<System.Threading.ManualResetEvent>();
            foreach (VMBCopyTask innerTask in this.tasks)
            {
                VMBCopyTask task = innerTask;
                System.Threading.ManualResetEvent evn = new System.Threading.ManualResetEvent(false);
                task.FinishEvent = evn;
                events.Add(evn);
            }
            foreach (VMBCopyTask innerTask in this.tasks)
            {
                VMBCopyTask task = innerTask;
                System.Threading.ThreadPool.QueueUserWorkItem(task.Run, this);
            }
            CoperUtilites.WaitAll(events);
        }

        internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
        {
            // A task that succeeded and was not canceled gets Success; one that succeeded but was
            // canceled gets msCanceled with a comment; any failure gets Failed whatever the cancel
            // flag. The icon follows success alone, so a canceled run shows the success icon.
            string status = (success && !isCanceled) ? @"Success" : @"Failed";
            string statusComment = string.Empty;
            if (isCanceled && success)
            {
                status = @"msCanceled";
                statusComment = @"msCanceledOnTheWay";
            }
            ProgressSenderIconList icon = success ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;
            string localizedName = LocalizeManager.GetLocalized(_service.Name);

            // A file destination is reported under the origin file path rather than the
            // destination path.
            if (isFile)
                CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, updateParams.OriginFilePath, localizedName, status, statusComment, icon, isFile);
            else
                CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, deviceId, localizedName, status, statusComment, icon, isFile);
            // Any failed destination sets the overall result to a copy error and opens the details
            // view.
            if (!success)
            {
                updateParams.ProgresssSender.Result = new CopySettingsException();
                updateParams.ProgresssSender.OpenDetails();
            }

            // Only the counter and the header update are locked; the reporting above can run in
            // several tasks at once.
            lock (this.syncObject)
            {
                this.activeTasksCount--;
                if (this.activeTasksCount == 0)
                {
                    if (updateParams.UpdateProgressSenderHeader)
                    {
                        updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("vmbSentToAll"));
                    }
                }
            }
        }
    }
}
