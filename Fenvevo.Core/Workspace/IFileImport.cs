using System.ComponentModel;

namespace Fenvevo.Core.Workspace
{
	/// <summary>Imports a file of another program into the workspace.</summary>
	public interface IFileImport
	{
		string FileType { get; }
		bool IsImportFileValid(string sFullPath);
		void Import(string filename, string folderName, BackgroundWorker bgwImport, int nStart, int nEnd);
	}
}
