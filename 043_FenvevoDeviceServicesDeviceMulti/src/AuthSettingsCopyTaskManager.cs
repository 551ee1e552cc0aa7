/*
 * Runs a set of AuthSettingsCopyTask jobs in parallel on the thread pool and blocks the caller
 * until each one signals its finish event. Each task calls back into ThreadFinished, which turns
 * the task's flags into a result line and an icon on the shared progress sender. A locked counter
 * detects when the last task has finished so the header can be updated once.
 */
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    class AuthSettingsCopyTaskManager
    {
        private List<AuthSettingsCopyTask> tasks;
        object syncObject = new object();
        /// <summary>
        /// Starts at the number of tasks and is decremented once per ThreadFinished call under
        /// syncObject.
        /// </summary>
        int activeTasksCount;
        private AuthSettingsService _copier;
        private UpdateProgressParams updateParams;
        public UpdateProgressParams UpdateParams
        {
            get 
            { 
                return updateParams; 
            }
        }
        public AuthSettingsCopyTaskManager(IEnumerable<AuthSettingsCopyTask> tasks, AuthSettingsService copier)
        {
            _copier = copier;
            this.tasks = new List<AuthSettingsCopyTask>(tasks);
            activeTasksCount = this.tasks.Count;
        }

        /// <summary>
        /// Stores the parameters before queuing, because the tasks read UpdateParams from this
        /// manager as soon as they start.
        /// </summary>
        public void StartCopy(UpdateProgressParams updateParams)
        {
            this.updateParams = updateParams;
            List<ManualResetEvent> events = new List<ManualResetEvent>();
            AuthSettingsCopyTask task;
            ManualResetEvent einish;
            foreach(AuthSettingsCopyTask t in tasks)
            {
                task = t;
                // Gives each task a fresh unsignalled event, so each call waits only on events
                // created for this run.
                einish = new ManualResetEvent(false);
                task.FinishEvent = einish;
                events.Add(einish);
            }
            foreach (AuthSettingsCopyTask t in tasks)
            {
                task = t;
                ThreadPool.QueueUserWorkItem(new WaitCallback(task.Run), this);
            }

            // Blocks the calling thread until every task has set its event; progress messages
            // arrive meanwhile from the pool threads.
            CoperUtilites.WaitAll(events);
        }

        internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
        {
            // success=true with a cancellation gives "msCanceled"/"msCanceledOnTheWay" under a
            // success icon. success=false gives "Failed" under an error icon, whether or not the
            // task was cancelled.
            string result = success && !isCanceled ? "Success" : "Failed";
            string details = string.Empty;
            if (isCanceled && success)
            {
                result = "msCanceled";
                details = "msCanceledOnTheWay";
            }
            ProgressSenderIconList icon = success ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;
            // The service Name, "DeviceAuthenticationSettings", doubles as the localization key
            // for the label of this line.
            string copyName = LocalizeManager.GetLocalized(_copier.Name);
            // File destinations are labelled with the original file path instead of the task's id.
            if (isFile)
                CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, updateParams.OriginFilePath, copyName, result, details, icon, isFile);
            else
                CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, deviceId, copyName, result, details, icon, isFile);
            if (!success)
            {
                updateParams.ProgresssSender.Result = new CopySettingsException();
                updateParams.ProgresssSender.OpenDetails();
            }
            // Tasks finish on different threads, so the decrement and the zero test must happen
            // together under the lock to set the header exactly once.
            lock (syncObject)
            {
                activeTasksCount--;
                if (activeTasksCount == 0)
                {
                    if (updateParams.UpdateProgressSenderHeader)
                        updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("authSettingsSentToAll"));
                }
            }
        }


    }
}
