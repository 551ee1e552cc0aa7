using Fenvevo.Core.Services.Configuration;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using MSTE.MultisetTemplateEditor;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MSTE.MultisetTemplateEditorUtilites
{
	public static class Utilites
	{
		internal static void ModifyTemplateFile(string sourceFilePath, string targetFilePath, string modelName)
		{
			// A null copier means the source is not a template type the copier layer recognises,
			// so the user gets an error box and no later step runs.
			IMultiSetCopier copier = CoperUtilites.GetTemplateType(sourceFilePath);
			if (copier == null)
			{
				MessageBox.Show(LocalizeManager.GetLocalized("xmlFileIsInvalid"), "Multi-Set Template Editor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The copier is driven in a fixed order: destination model, source file, interactive
			// edit, destination file, clearing of destination devices, then the copy.
			copier.SetDestinationType(modelName);
			try
			{
				copier.SetSourceFile(sourceFilePath);
			}
			catch (SourceCommunicationException)
			{
				MessageBox.Show("Cannot read from source");
			}
			copier.ViewAndEdit();
			copier.SetDestinationFile(targetFilePath);
			copier.ClearDestinationDevices();
			copier.Copy();
		}

		public static string HelpFilePath
		{
			get
			{
				// The startup folder and the localized relative path are joined with no separator
				// added, so the localized value has to begin with one.
				return Application.StartupPath + LocalizeManager.GetLocalized("mste_help_path");
			}
		}

		public static bool IsOem => Configuration.Oem;

		/// <summary>
		/// These properties keep no state of their own; reads, and the setter of
		/// IsAddJalrovikModelInOem, go straight to MultisetTemplateEditor.Utilites.
		/// </summary>
		public static bool IsUseAllOemBrands => MultisetTemplateEditor.Utilites.IsUseAllOemBrands;

		public static List<string> GetOemBrand => MultisetTemplateEditor.Utilites.GetOemBrand;

		public static bool IsAddJalrovikModelInOem
		{
			get
			{
				return MultisetTemplateEditor.Utilites.IsAddJalrovikModelInOem;
			}
			set
			{
				MultisetTemplateEditor.Utilites.IsAddJalrovikModelInOem = value;
			}
		}

		public static string version => MultisetTemplateEditor.Utilites.version;

		public static string copyright => MultisetTemplateEditor.Utilites.copyright;

		/// <summary>
		/// Members carry explicit numbers, so RemoteSettings is 10 and comes after Unknown; a new
		/// member needs its own distinct value.
		/// </summary>
		internal enum MultiSetTemplateType
		{
			Users = 0,
			AddressBook = 1,
			DefaultSettings = 2,
			SystemSettings = 3,
			NetworkSettings = 4,
			DocumentBox = 5,
			PAC = 6,
			NetworkGroups = 7,
			VMB = 8,
			Unknown = 9,
			RemoteSettings = 10
		}
	}
}
