/*
 * Holds the multi-set wizard's shared state as its steps pass it along. This covers the mode and
 * destination type, where results go (a file path, or target device IDs either flat or grouped),
 * the copy source, the copier or copiers that do the work, the step types to show, and mapping
 * data. Nearly all members are plain get/set pairs with no checks, so a step that reads a value no
 * earlier step has set gets null or the field's default. The export options are not stored here;
 * they pass through to the copier when it is a MultiSetCopierBase.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonMultiSet.Data;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
using Fenvevo.Device.Applications.CommonMultiSet.Gui.CompositeCopierView;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Applications.CommonMultiSet
{
	public class WizardParams
	{
		private MultiSetDestinationType multiSetDestinationType;
		
		private MultiSetModeType multiSetModeType;
		
		private IWizard wizard;

		public MultiSetModeType MultiSetModeType
		{
			get { return multiSetModeType; }
			set { multiSetModeType = value; }
		}

		public MultiSetDestinationType MultiSetDestinationType
		{
			get { return multiSetDestinationType; }
			set { multiSetDestinationType = value; }
		}
		
		// Parameters for saving
		
		private bool isSaveToFile;
		
		public bool IsSaveToFile
		{
			get { return isSaveToFile; }
			set { isSaveToFile = value; }
		}
		
		private string targetFilePath;
		
		public string TargetFilePath
		{
			get { return targetFilePath; }
			set { targetFilePath = value; }
		}
		
		private List<string> targetDeviceIDs; // Non Mogel & no copier
		
		public List<string> TargetDeviceIDs
		{
			get { return targetDeviceIDs; }
			set { targetDeviceIDs = value; }
		}
		
		private Dictionary<string, List<string>> groupsTargetDeviceIDs; // Mogel or Mogel & some copiers
		
		public Dictionary<string, List<string>> GroupsTargetDeviceIDs
		{
			get { return groupsTargetDeviceIDs; }
			set { groupsTargetDeviceIDs = value; }
		}
		
		/// <summary>
		/// Starts true, so settings are overwritten unless a step sets this to false.
		/// </summary>
		private bool isOverwriteSettings = true; // false - Save To Old
		
		public bool IsOverwriteSettings
		{
			get { return isOverwriteSettings; }
			set { isOverwriteSettings = value; }
		}
		
		/// <summary>
		/// The destination model when no destination device is chosen (042's settings step reads it).
		/// </summary>
		private ModelHandler.Model model;

		public ModelHandler.Model Model
		{
			get { return model; }
			set { model = value; }
		}
		
		// Parameters for copy
		
		private SourceType sourceType;
		
		public SourceType SourceType
		{
			get { return sourceType; }
			set { sourceType = value; }
		}
		
		private string sourceDeviceID;
		
		public string SourceDeviceID
		{
			get { return sourceDeviceID; }
			set { sourceDeviceID = value; }
		}
		
		private string sourceFilePath;
		
		public string SourceFilePath
		{
			get { return sourceFilePath; }
			set { sourceFilePath = value; }
		}
		
		private IMultiSetCopier copier; // Non Mogel & no copier
		
		public IMultiSetCopier Copier
		{
			get { return copier; }
			set { copier = value; }
		}
		
		private List<IMultiSetCopier> selectedCopiers; // Mogel or Mogel & some copiers
		
		public List<IMultiSetCopier> SelectedCopiers
		{
			get { return selectedCopiers; }
			set { selectedCopiers = value; }
		}

		/// <summary>
		/// The export choices are kept by the copier, which copies with them.
		/// </summary>
		private MultiSetCopierBase CopierBase
		{
			// The as cast yields null when copier is unset or is some other IMultiSetCopier type,
			// and the export members below then fall back to their defaults.
			get { return copier as MultiSetCopierBase; }
		}

		public bool ExportDocumentData
		{
			// Reads false when there is no base copier, so to callers a missing copier looks the
			// same as a cleared option.
			get { return CopierBase != null && CopierBase.ExportDocumentData; }
			// Writes are silently dropped when there is no base copier, so Copier must be set
			// before any export option or the choice is lost.
			set { if (CopierBase != null) CopierBase.ExportDocumentData = value; }
		}

		public bool ExportSystemData
		{
			get { return CopierBase != null && CopierBase.ExportSystemData; }
			set { if (CopierBase != null) CopierBase.ExportSystemData = value; }
		}

		public string ZipPassword
		{
			// Returns null when there is no base copier, which looks the same as an unset
			// password.
			get { return CopierBase != null ? CopierBase.DocDataZipPassword : null; }
			set { if (CopierBase != null) CopierBase.DocDataZipPassword = value; }
		}

		public bool IsSourceSystemSupported
		{
			// Read-only here; it is false when copier is not a MultiSetCopierBase.
			get { return CopierBase != null && CopierBase.IsSourceSystemSupported; }
		}
		
		private Type firstWizardStep;
		
		/// <summary>
		/// Stored as a Type, not an instance, so nothing here creates the step.
		/// </summary>
		public Type FirstWizardStep
		{
			get { return firstWizardStep; }
			set { firstWizardStep = value; }
		}
		
		private Type mappingWizardStep;
		
		public Type MappingWizardStep
		{
			get { return mappingWizardStep; }
			set { mappingWizardStep = value; }
		}
		
		private Type destinationDeviceStep;
		
		public Type DestinationDeviceStep
		{
			get { return destinationDeviceStep; }
			set { destinationDeviceStep = value; }
		}
		
		// which copiers to load (sublist of the extension)
		
		private string copiersPath;
		
		public string CopiersPath
		{
			get { return copiersPath; }
			set { copiersPath = value; }
		}
		
		// values to copy to
		
		private Dictionary<string, List<string>> selectedMogelGroups; // all have the same value mappings
		
		public Dictionary<string, List<string>> SelectedMogelGroups
		{
			get { return selectedMogelGroups; }
			set { selectedMogelGroups = value; }
		}
		
		private Dictionary<string, List<string>> selectedMogelDeviceIDs; // all have the same value mappings
		
		public Dictionary<string, List<string>> SelectedMogelDeviceIDs
		{
			get { return selectedMogelDeviceIDs; }
			set { selectedMogelDeviceIDs = value; }
		}

		// Mapping values
		private object mappedData;

		/// <summary>
		/// Typed as object, so a reader must cast it back to the type that the storing step used.
		/// </summary>
		public object MappedData
		{
			get { return mappedData; }
			set { mappedData = value; }
		}

		private object wizardAttachedData;

		public object WizardAttachedData
		{
			get { return wizardAttachedData; }
			set { wizardAttachedData = value; }
		}

		private string helpTopic;

		public string HelpTopic
		{
			get { return helpTopic; }
			set { helpTopic = value; }
		}

		public IWizard Wizard
		{
			get { return wizard; }
			set { wizard = value; }
		}

		// Add BHeader. CaptionBandColorCopier need this.
		private bool bHeader=true;
		/// <summary>
		/// Starts true, unlike IsSaveToFile, which starts false.
		/// </summary>
		public bool BHeader
		{
			get { return bHeader; }
			set { bHeader = value; }
		}
	}
}
