using System;

namespace Fenvevo.Core.Workspace.ExtensionPoints
{
	/// <summary>Refreshes the data of a feature in the background.</summary>
	public interface IWSRefresh
	{
		string FeatureName { get; set; }
		void RefreshWSData(RefreshBackgroundWorker bgwRefresh, int nStartProgress, int nEndProgress);
		void OnSuspendRefresh(object sender, EventArgs e);
		void OnResumeRefresh(object sender, EventArgs e);
	}
}
