/*
 * Runs a set of PACCopyTasks in parallel on the thread pool behind one LoadingWindow and gathers
 * their completion reports. The constructor builds the window, chooses columns from the first
 * task's mode, sums the tasks' progress counts into the bar maximum and hands Main to the window
 * as its process delegate. Main queues every task with the manager as state, and each task calls
 * ThreadFinished once. A lock-guarded counter finds the last finisher and finalizes the window.
 * With no tasks, no window is created and progSender stays null.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.PACCopier
{
    internal class PACCopyTaskManager
    {
        List<PACCopyTask> tasks;
        /// <summary>
        /// Tasks not yet finished; it starts at the task count and is decremented only inside the
        /// lock in ThreadFinished.
        /// </summary>
        int activeTasksCount;
        private object syncObject = new object();
        public readonly IProgressSender progSender;
        public PACCopyTaskManager(IEnumerable<PACCopyTask> tasks, IMultiSetCopier copier)
        {
            this.tasks = new List<PACCopyTask>(tasks);
            activeTasksCount = this.tasks.Count;
            if (activeTasksCount > 0)
            {
                LoadingWindow dlg = new LoadingWindow();
                progSender = dlg;

                dlg.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
                // Only the first task decides between file and device columns and caption.
                if (this.tasks[0].isDeviceFile)
                {
                    dlg.SetWindowCaption(LocalizeManager.GetLocalized("settingDataToFile"));
                    CoperUtilites.SetProgressFileColumns(dlg);
                }
                else
                {
                    dlg.SetWindowCaption(LocalizeManager.GetLocalized("settingData"));
                    CoperUtilites.SetProgressStandardColumns(dlg);
                }

                int totalProgressCount = 0;
                foreach (PACCopyTask task in this.tasks)
                    totalProgressCount += task.GetProgressCount();
                dlg.SetProgressType(ProgressBarStyle.Blocks);
                dlg.SetProgressMaximum(totalProgressCount);

                dlg.ProcessDelegate = Main;
                dlg.EnanleDetails = true;
                dlg.ShowDialog();
            }
        }
        void Main(IProgressSender ps)
        {
            // Cancelling closes the window only when the run is a single file save.
            ps.IsCloseOnCancel(tasks.Count == 1 && tasks[0].isDeviceFile);
            foreach (PACCopyTask task in tasks)
                ThreadPool.QueueUserWorkItem(new WaitCallback(task.Run), this);
        }
        internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
        {
            // success with cancel gives "msCanceled"; cancel with failure gives "Failed". The icon
            // follows success alone, so a cancelled run with no errors still shows the success
            // icon.
            string result = (success && !isCanceled) ? "Success" : "Failed";
            string messageExtended = String.Empty;
            if ((isCanceled) && (success))
            {
                result = "msCanceled";
                messageExtended = "msCanceledOnTheWay";
            }
            ProgressSenderIconList resultIcon = success ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;

            string msgKey = isFile ? "CreateFile" : "msCopyAction";
            CoperUtilites.AddExtendedMessage(progSender, deviceId, msgKey, result, messageExtended, resultIcon, isFile);

            // Opens the details pane on any failure so the per-step messages are visible.
            if (!success)
                progSender.OpenDetails();
            // ThreadFinished is called concurrently from pool threads, so the decrement and the
            // zero check must happen together under the lock.
            lock (syncObject)
            {
                activeTasksCount--;
                if (activeTasksCount == 0)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("pACSentToAll"));
                    progSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
                    progSender.ThreadFinished();
                }
                // A single successful file save closes the progress window automatically.
                if (tasks.Count == 1 && isFile && success)
                    progSender.CloseProgress();
            }
        }
    }
}
