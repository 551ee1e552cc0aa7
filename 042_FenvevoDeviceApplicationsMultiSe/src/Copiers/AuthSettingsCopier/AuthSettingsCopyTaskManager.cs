/*
 * Runs a batch of authentication-settings copy tasks in parallel behind one progress window and
 * collects their results. The constructor sizes the window from the tasks' step counts and shows
 * it; the window calls Main, which queues every task on the thread pool, and each task reports
 * back through ThreadFinished, which counts down the active tasks and finishes the window when the
 * last one ends.
 */
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;
using System.Threading;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AuthSettingsCopier
{
	class AuthSettingsCopyTaskManager
	{
		List<AuthSettingsCopyTask> tasks;
		int activeTasksCount;
		private object syncObject = new object();
		public readonly IProgressSender progSender;
		private AuthSettingsCopier _copier;

		public AuthSettingsCopyTaskManager(IEnumerable<AuthSettingsCopyTask> tasks, AuthSettingsCopier copier)
		{
			this._copier = copier;
			this.tasks = new List<AuthSettingsCopyTask>(tasks);
			activeTasksCount = this.tasks.Count;

			// With no tasks no window is created and progSender stays null.
			if (activeTasksCount > 0)
			{
				LoadingWindow lw = new LoadingWindow();
				progSender = lw;
				lw.SetHeaderText(LocalizeManager.GetLocalized("initializing"));

				// Caption and columns follow the first task only.
				if (this.tasks[0].isDeviceFile)
				{
					lw.SetWindowCaption(LocalizeManager.GetLocalized("settingDataToFile"));
					CoperUtilites.SetProgressFileColumns(lw);
				}
				else
				{
					lw.SetWindowCaption(LocalizeManager.GetLocalized("settingData"));
					CoperUtilites.SetProgressStandardColumns(lw);
				}

				int progressCount = 0;
				foreach (AuthSettingsCopyTask task in this.tasks)
				{
					progressCount += task.GetProgressCount();
				}
				lw.SetProgressType(ProgressBarStyle.Blocks);
				lw.SetProgressMaximum(progressCount);
				lw.ProcessDelegate = new ProgressRoutineDelegate(Main);
				lw.EnanleDetails = true;
				lw.ShowDialog();
			}
		}
		
		void Main(IProgressSender ps)
		{
			// Cancel closes the window only for a lone file task.
			ps.IsCloseOnCancel(tasks.Count == 1 && tasks[0].isDeviceFile);

			foreach (AuthSettingsCopyTask task in this.tasks)
			{
				System.Threading.ThreadPool.QueueUserWorkItem(task.Run, this);
			}
		}

		internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
		{
			// Success with cancel is shown as cancelled; a failure also opens the details pane.
			string mess = (success && !isCanceled) ? "Success" : "Failed";
			string details = string.Empty;
			if (isCanceled && success)
			{
				mess = "msCanceled";
				details = "msCanceledOnTheWay";
			}

			ProgressSenderIconList stateIcon = success ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;
			string action = isFile ? "CreateFile" : "msCopyAction";
			
			CoperUtilites.AddExtendedMessage(progSender, deviceId, action, mess, details, stateIcon, isFile);
			if (!success)
				progSender.OpenDetails();
			
			// Send close progress window command
			lock (syncObject)
			{
				// Tasks finish on different pool threads, so the countdown is locked; only the
				// last one finishes the window.
				activeTasksCount--;
				if (activeTasksCount == 0)
				{
					progSender.SetHeaderText(LocalizeManager.GetLocalized("authSettingsSentToAll"));
					progSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
					progSender.ThreadFinished();
				}

				// A single successful file save closes the window at once.
				if (tasks.Count == 1 && isFile && success)
					progSender.CloseProgress();
			}
		}
	}
}
