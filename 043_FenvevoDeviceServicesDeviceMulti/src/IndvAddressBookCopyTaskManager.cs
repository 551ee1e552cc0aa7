/*
 * Runs one IndvAddressBookCopyTask per destination in parallel on the thread pool and collects
 * their outcomes. Copy gives every task a fresh finish event, queues each task's Run with this
 * manager as state, then blocks until every event is set. Each task reports through
 * ThreadFinished, which posts a result line and, under a lock, counts down activeTasksCount so
 * that the last task to finish can update the header.
 */
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using  Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    class IndvAddressBookCopyTaskManager
    {
        public readonly IProgressSender progSender;
        object syncObject = new object();
        private IndvAddressBookService _copier;
        private int activeTasksCount;
        private List<IndvAddressBookCopyTask> tasks;
        private UpdateProgressParams updateParams;

        public IndvAddressBookCopyTaskManager(IEnumerable<IndvAddressBookCopyTask> tasks, IndvAddressBookService copier, UpdateProgressParams updateParams)
        {
            this._copier = copier;
            this.tasks = new List<IndvAddressBookCopyTask>(tasks);
            // Counted down under syncObject in ThreadFinished; the header is set when it reaches
            // zero.
            this.activeTasksCount = this.tasks.Count;
            this.updateParams = updateParams;
            progSender = updateParams.ProgresssSender;
        }

        public void Copy()
        {
            // With no tasks, nothing is queued and Copy returns at once.
            if (activeTasksCount != 0)
            {
                List<ManualResetEvent> eventsList = new List<ManualResetEvent>();
                foreach (IndvAddressBookCopyTask task in tasks)
                {
                    ManualResetEvent finishEvent = new ManualResetEvent(false);
                    eventsList.Add(finishEvent);
                    task.FinishEvent = finishEvent;
                }
                for (int i = 0; i < tasks.Count; i++)
                {
                    ThreadPool.QueueUserWorkItem(tasks[i].Run, this);
                }

                //ждем, пока все таски выполнятся
                CoperUtilites.WaitAll(eventsList);
            }

        }

        internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
        {
            //add success report and decrement activetasks...
            string resultStr = success && !isCanceled ? "Success" : "Failed";
            string message = string.Empty;

            // Example: success with cancel reports msCanceled with the success icon, since the
            // icon follows success alone; any failure also opens details and sets Result.
            if ((isCanceled) && (success))
            {
                resultStr = "msCanceled";
                message = "msCanceledOnTheWay";
            }

            ProgressSenderIconList resultType = success ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;

            string serviceName = LocalizeManager.GetLocalized(_copier.Name);
            // File copies are reported against the origin file path instead of the device ID.
            if (isFile)
            {
                CoperUtilites.AddExtendedMessage(progSender, updateParams.OriginFilePath, serviceName, resultStr, message, resultType, isFile);
            }
            else
            {
                CoperUtilites.AddExtendedMessage(progSender, deviceId, serviceName, resultStr, message, resultType, isFile);
            }

            if (!success)
            {
                progSender.OpenDetails();
                progSender.Result = new CopySettingsException();
            }

            lock (syncObject)
            {
                activeTasksCount--;
                if ((0 == activeTasksCount) && updateParams.UpdateProgressSenderHeader)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("IndvAddressBookSentToAll"));
                }
            }
        }
    }
}
