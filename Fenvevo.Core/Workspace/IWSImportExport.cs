using ICSharpCode.Core;

namespace Fenvevo.Core.Workspace
{
	/// <summary>
	/// A feature's part of a workspace export and import: the export writes its files into the
	/// folder and returns what the import needs to read them back.
	/// </summary>
	public interface IWSImportExport
	{
		Properties GetExportData(string exportDir);
		void ProcessImportData(Properties wsData, string importDir);
	}
}
