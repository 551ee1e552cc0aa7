using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

using ICSharpCode.Core;
namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
	public class EditFileTemplateWorker : IEditFileTemplateWorker
	{
		#region IEditFileTemplateWorker Members

		/// <summary>
		/// Gets the correct IMultiSetCopier deppend on the file name
		/// </summary>
		/// <param name="fileName">Name of the file to be loaded</param>
		/// <returns>Correct IMultiSetCopier of null if there is not correct IMultiSetCopier</returns>
		public IMultiSetCopier GetTemplateType(string fileName)
		{
            // Copiers are rebuilt from the add-in tree on every call. The first one whose
            // IsCorrectFileType accepts the name wins, so add-in order decides when several match.
            System.Collections.ArrayList templateTypes = AddInTree.BuildItems("/Fenvevo/DeviceMultiSet/Copiers/ForMste", new object(), false);
            foreach (IMultiSetCopier editFileType in templateTypes)
				if (editFileType.IsCorrectFileType(fileName))
					return editFileType;

			// Null when no registered copier accepts the file name.
			return null;
		}

		/// <summary>
		/// Gets the IMultiSetCopier with the given name
		/// </summary>
		/// <param name="templateName"></param>
		/// <returns>IMultiSetCopier with the given name or null if nont found</returns>
		public IMultiSetCopier GetTemplateTypeByName(string templateName)
		{
            // Name is compared with ==, which is an exact, case-sensitive match.
            System.Collections.ArrayList templateTypes = AddInTree.BuildItems("/Fenvevo/DeviceMultiSet/Copiers/ForMste", new object(), false);
            foreach (IMultiSetCopier editFileType in templateTypes)
				if (editFileType.Name == templateName)
					return editFileType;

			return null;
		}

		#endregion
	}
}
