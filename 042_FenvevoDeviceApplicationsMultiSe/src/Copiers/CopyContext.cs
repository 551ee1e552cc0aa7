/*
 * Tracks the progress of copying properties to several devices and reports it through an
 * IProgressSender. The constructor sets the progress maximum, and IncrementCount advances it under
 * a lock after each finished step while rewriting the header with copied and error counts.
 * CopyFinished is called once per device, and the call that brings the device count to zero ends
 * the progress thread. AddExtendedError sets IsError, which keeps the progress window open at the
 * end of a file-only copy.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
	class CopyContext
	{
		public readonly IProgressSender progressSender;
		private int devCount;
		private readonly object syncObject = new object();
		private int totalCount;
		private int progressCount;
		private int copiedCount;
		private int errorsCount;
		private bool isError;
		private bool fileOnly;
		private RebootTypeEnum rebootType;

		public CopyContext(IProgressSender progressSender, int devCount, int propCount, bool fileOnly, RebootTypeEnum rebootType)
		{
			isError = false;
			this.progressSender = progressSender;
			this.rebootType = rebootType;
			// One step per device and property, plus one per device when a reboot follows; for
			// example, 3 devices, 4 properties and a reboot give 3*4 + 3 = 15 steps.
			totalCount = devCount * propCount;
			if (rebootType != RebootTypeEnum.No)
				totalCount += devCount;
			this.devCount = devCount;
			this.progressSender.SetProgressMaximum(totalCount);
			this.fileOnly = fileOnly;
		}

		public bool IsError
		{
			get { return this.isError; }
		}

		public void AddExtendedError(string device, string action, string message, string reason, bool isFile)
		{
			// The flag is never cleared, so one error keeps CopyFinished from closing the progress
			// window.
			isError = true;
			if (isFile)
				CoperUtilites.AddExtendedFileMessage(progressSender, device, action, message, reason, ProgressSenderIconList.error);
			else
				CoperUtilites.AddExtendedMessage(progressSender, device, action, message, reason,
					ProgressSenderIconList.error, isFile);
		}

		public void AddExtendedMessage(string device, string action, string message, bool isFile)
		{
			// Delegates with an empty reason.
			AddExtendedMessage(device, action, message, string.Empty, isFile);
		}

		public void AddExtendedMessage(string device, string action, string message, string reason, bool isFile)
		{
			if (isFile)
				CoperUtilites.AddExtendedFileMessage(progressSender, device, action, message, reason, ProgressSenderIconList.noIcon);
			else
				CoperUtilites.AddExtendedMessage(progressSender, device, action, message, reason,
					ProgressSenderIconList.noIcon, isFile);
		}

		public void IncrementCount(bool wasSaved, bool error)
		{
			string s;
			// Several copy threads may report at once; the lock keeps the counters, header text
			// and progress value consistent with each other.
			lock (syncObject)
			{
				progressCount++;
				// An error outranks wasSaved, and a step that was neither saved nor failed only
				// advances the bar.
				if (error)
					errorsCount++;
				else if (wasSaved)
					copiedCount++;
				s = errorsCount > 0 ? "MsSnmpCopyDoneWithErrors" : "MsSnmpCopyDone";
				s = LocalizeManager.GetLocalized(s);
				s = string.Format(s, copiedCount, errorsCount, totalCount);
				progressSender.SetHeaderText(s);
				progressSender.SendProgress(progressCount);
			}
		}

		public void CopyFinished()
		{
			int remaining;
			lock (syncObject)
			{
				// Only the call that takes the count to zero runs the finishing steps below,
				// outside the lock.
				devCount--;
				remaining = devCount;
			}
			if (remaining == 0)
			{
				progressSender.ThreadFinished(false);
				progressSender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
				if (fileOnly && !IsError)
					progressSender.CloseProgress();
			}
		}
	}
}
