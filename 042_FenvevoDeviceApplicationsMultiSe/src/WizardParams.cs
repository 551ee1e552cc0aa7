/*
 * Holds the choices made across the wizard steps as plain get/set properties with no checks or
 * logic, so each value is simply whatever was last assigned. Only IsOverwriteSettings starts as
 * true; every other field starts at its type's default, so the references stay null until set.
 */
using System.Collections.Generic;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Applications.MultiSet
{
	/// <summary>
	/// This keeps track of all values which selects during the wizard steps
	/// </summary>
	public class WizardParams 
	{
		private bool isSaveToFile;
		/// <summary>
		/// Starts as true, so overwriting is the default unless a step sets it to false.
		/// </summary>
		private bool isOverwriteSettings = true;
		private string targetFilePath;
		/// <summary>
		/// The list is stored by reference, so later changes made by the caller show through
		/// TargetDeviceIDs.
		/// </summary>
		private List<string> targetDeviceIDs;
		private ModelHandler.Model model;

		/// <summary>
		/// Nothing here ties this value to sourceDeviceID or sourceFilePath; both can be set at
		/// once.
		/// </summary>
		private SourceType sourceType;
		private string sourceDeviceID;
		private string sourceFilePath;

		private IMultiSetCopier copier;

		/// <summary>
		/// Both dictionaries stay null until assigned.
		/// </summary>
		private Dictionary<string, List<string>> selectedMogelGroups;
		private Dictionary<string, List<string>> selectedMogelDeviceIDs;

		public bool IsSaveToFile
		{ get{ return isSaveToFile; } set { isSaveToFile = value; } }

		public bool IsOverwriteSettings
		{ get{ return isOverwriteSettings; } set { isOverwriteSettings = value; } }

		public string TargetFilePath
		{ get{ return targetFilePath; } set { targetFilePath = value; } }

		public List<string> TargetDeviceIDs
		{ get{ return targetDeviceIDs; } set { targetDeviceIDs = value; } }

		public ModelHandler.Model Model
		{ get{ return model; } set { model = value; } }

		public SourceType SourceType
		{ get{ return sourceType; } set { sourceType = value; } }

		public string SourceDeviceID
		{ get{ return sourceDeviceID; } set { sourceDeviceID = value; } }

		public string SourceFilePath
		{ get{ return sourceFilePath; } set { sourceFilePath = value; } }

		public IMultiSetCopier Copier
		{ get{ return copier; } set { copier = value; } }

		public Dictionary<string, List<string>> SelectedMogelGroups
		{ get{ return selectedMogelGroups; } set { selectedMogelGroups = value; } }

		public Dictionary<string, List<string>> SelectedMogelDeviceIDs
		{ get{ return selectedMogelDeviceIDs; } set { selectedMogelDeviceIDs = value; } }
	}
}
