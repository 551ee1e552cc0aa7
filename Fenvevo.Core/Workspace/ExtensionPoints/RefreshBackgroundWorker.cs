using System;
using System.ComponentModel;

namespace Fenvevo.Core.Workspace.ExtensionPoints
{
	/// <summary>The worker a workspace refresh runs on; the refresh can be suspended and resumed.</summary>
	public class RefreshBackgroundWorker : BackgroundWorker
	{
		public event EventHandler RefreshSuspended;
		public event EventHandler RefreshResumed;

		public RefreshBackgroundWorker()
		{
			WorkerReportsProgress = true;
			WorkerSupportsCancellation = true;
		}

		public void SuspendRefresh()
		{
			EventHandler handler = RefreshSuspended;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		public void ResumeRefresh()
		{
			EventHandler handler = RefreshResumed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
