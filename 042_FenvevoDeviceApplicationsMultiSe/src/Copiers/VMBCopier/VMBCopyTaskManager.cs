/*
 * Runs a batch of VMBCopyTask objects behind a modal LoadingWindow. The constructor sizes the
 * progress bar from the tasks' GetProgressCount, hands Main to the window and blocks in
 * ShowDialog. Main queues every task on the thread pool, passing the manager as state. Each task
 * calls ThreadFinished, which adds a result row and counts down under a lock; the last task to
 * finish marks the window done. With no tasks, no window is created and progSender stays null.
 */
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using ICSharpCode.Core;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.VMBCopier
{
	class VMBCopyTaskManager
	{
		private List<VMBCopyTask> tasks;
		private object syncObject = new object();
		/// <summary>
		/// Tasks still running; it changes only under syncObject, because tasks finish on
		/// thread-pool threads.
		/// </summary>
		private int activeTasksCount;
		public readonly IProgressSender progSender = null;
		public VMBCopyTaskManager(IEnumerable<VMBCopyTask> tasks)
		{
			this.tasks = new List<VMBCopyTask>(tasks);
			activeTasksCount = this.tasks.Count;
			if (activeTasksCount == 0)
				return;

			LoadingWindow loadingWindow = new LoadingWindow();
			progSender = loadingWindow;
			loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));

			//Check for "copy vmb to file" -- used different captions and columns simce they are more then 1
			if (this.tasks[0].isDeviceFile)
			{
				loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("settingDataToFile"));
				CoperUtilites.SetProgressFileColumns(loadingWindow);
			}
			else
			{
				loadingWindow.SetWindowCaption(LocalizeManager.GetLocalized("settingData"));
				CoperUtilites.SetProgressStandardColumns(loadingWindow);
			}
			// Example: two device tasks with 3 and 5 mailboxes give 7 + 9 = 16 units.
			int progressCount = 0;
			foreach (VMBCopyTask t in this.tasks)
				progressCount += t.GetProgressCount();
			loadingWindow.SetProgressType(System.Windows.Forms.ProgressBarStyle.Blocks);
			loadingWindow.SetProgressMaximum(progressCount);

			loadingWindow.ProcessDelegate = new ProgressRoutineDelegate(Main);
			loadingWindow.EnanleDetails = true;
			loadingWindow.ShowDialog();
		}

		private void Main(IProgressSender ps)
		{
			// Canceling closes the window only when the batch is a single file task.
			ps.IsCloseOnCancel((this.tasks.Count == 1 && this.tasks[0].isDeviceFile));
			foreach (VMBCopyTask t in this.tasks)
				ThreadPool.QueueUserWorkItem(new WaitCallback(t.Run), this);
		}

		internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
		{
			// Success and no cancel gives "Success", success with a cancel gives "msCanceled", and
			// any failure gives "Failed". The icon follows success alone.
			string result = success && !isCanceled ? "Success" : "Failed";
			string resultDetails = string.Empty;
			if (isCanceled && success)
			{
				result = "msCanceled";
				resultDetails = "msCanceledOnTheWay";
			}

			ProgressSenderIconList iconIndex = success ?
				ProgressSenderIconList.successfully : ProgressSenderIconList.error;

			string resultTitle = isFile ?
				"CreateFile" : "msCopyAction";

			CoperUtilites.AddExtendedMessage(progSender, deviceId,
				resultTitle, result, resultDetails, iconIndex, isFile);

			// A failure opens the details panel so the failing row is visible.
			if (!success)
				progSender.OpenDetails();
			lock (syncObject)
			{
				activeTasksCount--;
				// Only the last finishing task updates the header and caption and ends the
				// window's progress.
				if (activeTasksCount == 0)
				{
					
					progSender.SetHeaderText(LocalizeManager.GetLocalized("vmbSentToAll"));
					progSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
					progSender.ThreadFinished();
				}
				// A single successful file task closes the progress window by itself.
				if (this.tasks.Count == 1 && isFile == true && success)
					progSender.CloseProgress();
			}
		}
	}

}
