using System.ComponentModel;

namespace Fenvevo.Core.Workspace.ExtensionPoints
{
	/// <summary>Brings the data of a workspace saved by an older version up to date.</summary>
	public interface IWSMigration
	{
		string FeatureName { get; set; }
		void MigrateWSData(string oldWSVersion, BackgroundWorker bgwImport, int nStartProgress, int nEndProgress);
	}
}
