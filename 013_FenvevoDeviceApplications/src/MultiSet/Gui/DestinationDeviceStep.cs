/*
 * Builds the wizard step that lists the selected, usable devices, grouped by device file, and lets
 * the user tick which groups receive the settings. Setting Parameters drives the whole step.
 * GetSelectedGroups fills the group and device-ID dictionaries unless Parameters already carries
 * them, then LoadControls makes one check box per group, PlaceControls stacks them and
 * BindDataToControls restores earlier ticks. The i-th check box pairs with the i-th entry of both
 * dictionaries, which share keys added in the same order. ParentFormNextClick turns the ticks into
 * target device lists and, for the device destination, into a composite copier kept in the
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;

using ICSharpCode.Core;


namespace Fenvevo.Device.Applications.MultiSet.Gui
{
	public partial class DestinationDeviceStep : UserControl, IBaseStep
	{
		#region const
		
		/// <summary>
		/// Used as both the left margin and the top margin of the first check box inside pnlScreen.
		/// </summary>
		private const int xControlsOffset = 11;
		
		/// <summary>
		/// Devices whose DEVICE_STATUS, upper-cased, equals one of these three values are left out
		/// of every group.
		/// </summary>
		private const string STATUS_NOT_CONNECTED = "NOT CONNECTED";
		private const string STATUS_UPGRADING = "UPGRADING";
		private const string STATUS_CONFIGURING = "CONFIGURING";
		#endregion
		
		/// <summary>
		/// One check box per entry of selectedMogelGroups, in that dictionary's enumeration order.
		/// </summary>
		private List<ButtonBase> modelGroupButtons;
		private WizardParams parameters;
		
		#region IBaseStep implementations
		
		public string Title
		{
			get { return LocalizeManager.GetLocalized("wDestinationDeviceStep"); }
		}
		
		public string SubTitle
		{
			get { return LocalizeManager.GetLocalized("wDestinationDeviceStepSub"); }
		}
		
		public bool CustomButtonVisible {get{return true;}}
		public string CustumButtonTitle {get{return LocalizeManager.GetLocalized("saveToFile");}}
		
		public bool CustomButton1Visible {get{return false;}}
		public string CustumButton1Title {get{return null;}}
		
		public Type NextStep
		{
			get
			{
				// An empty list means no eligible device was found, so the wizard gets no next
				// step.
				if (modelGroupButtons == null || modelGroupButtons.Count == 0)
				{
					return null;
				}
				
				if (parameters.MultiSetModeType == MultiSetModeType.Quick)
				{
					return typeof(SelectSourceDeviceStep);
				}
				
				return typeof(SettingsStep);
			}
		}
		
		public Type PreviousStep
		{
			get
			{
				// Only the device destination can go back, and only when groups are shown.
				if (parameters.MultiSetDestinationType == MultiSetDestinationType.Device)
				{
					if (modelGroupButtons == null || modelGroupButtons.Count == 0)
					{
						return null;
					}
					
					
					return typeof(WizardSteps.MultiSetModeStep);
				}
				return null;
			}
		}
		
		/// <summary>
		/// Keyed by the model's DevFile: the distinct MODEL_NAME values in each group, joined to
		/// form the check box text.
		/// </summary>
		private Dictionary<string, List<string>>selectedMogelGroups;
		/// <summary>
		/// Same keys as selectedMogelGroups; each value is the list of device IDs in that group.
		/// </summary>
		private Dictionary<string, List<string>>selectedMogelDeviceIDs;
		
		public WizardParams Parameters
		{
			get{return parameters;}
			set
			{
				parameters = value;
				
				// Dictionaries already stored in the parameters are reused, so GetSelectedGroups
				// returns at once and the earlier grouping stays when the user comes back to this
				// step.
				selectedMogelDeviceIDs = parameters.SelectedMogelDeviceIDs;
				selectedMogelGroups = parameters.SelectedMogelGroups;
				
				if (parameters.GroupsTargetDeviceIDs == null)
				{
					parameters.GroupsTargetDeviceIDs = new Dictionary<string, List<string>>();
				}
				
				if (parameters.SelectedCopiers == null)
				{
					parameters.SelectedCopiers = new List<IMultiSetCopier>();
				}

				// Order matters: groups must exist before the check boxes are built, and the boxes
				// must exist before they are stacked and ticked.
				GetSelectedGroups();
				LoadControls();
				PlaceControls();
				BindDataToControls();
			}
		}
		
		public bool ParentFormNextClick()
		{
			if (parameters.MultiSetDestinationType == MultiSetDestinationType.Account)
			{
				// Only the first checked group is used, and its device list becomes the single
				// target list.
				for (int i = 0; i < modelGroupButtons.Count; i++)
				{
					if (IsButtonChecked(modelGroupButtons[i]))
					{
						int c = 0;
						
						foreach (KeyValuePair<string, List<string>> item in selectedMogelDeviceIDs)
						{
							if (c == i)
							{
								parameters.TargetDeviceIDs = item.Value;
								break;
							}
							c++;
						}
						break;
					}
				}
				// With no group checked (the settings go to the file alone), the file takes the
				// model of the first group: the settings step reads Model when there is no target.
				if (parameters.TargetDeviceIDs == null)
				{
					foreach (KeyValuePair<string, List<string>> item in selectedMogelDeviceIDs)
					{
						// BASE_MODEL_NAME is preferred over MODEL_NAME, the same choice
						// GetSelectedGroups makes when it groups devices.
						string modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(item.Value[0], "BASE_MODEL_NAME");
						if (string.IsNullOrEmpty(modelName))
							modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(item.Value[0], "MODEL_NAME");
						parameters.Model = ModelHandler.getModelHandler().getModel(modelName);
						break;
					}
				}
				parameters.SelectedMogelDeviceIDs = selectedMogelDeviceIDs;
				parameters.SelectedMogelGroups = selectedMogelGroups;
				return true;
			}
			
			if (parameters.MultiSetDestinationType == MultiSetDestinationType.Device)
			{
				// Returning false keeps the wizard on this step after the warning.
				if (!IsAnyChecked())
				{
					// Right-to-left cultures get the message box with RTL reading and right
					// alignment.
					if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					{
						MessageBox.Show(LocalizeManager.GetLocalized("msNoDestinationDevices"),
						                LocalizeManager.GetLocalized("wDestinationDeviceStep"),
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
						                MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					}
					else
					{
						MessageBox.Show(LocalizeManager.GetLocalized("msNoDestinationDevices"),
						                LocalizeManager.GetLocalized("wDestinationDeviceStep"),
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Warning);
					}
					
					return false;
				}
				
				// Rebuilt from scratch, so groups unticked since the last visit drop out.
				parameters.GroupsTargetDeviceIDs.Clear();
				for (int i = 0; i < modelGroupButtons.Count; i++)
				{
					if ((modelGroupButtons[i] as CheckBox).Checked)
					{
						int c = 0;
						foreach (KeyValuePair<string, List<string>> item in selectedMogelDeviceIDs)
						{
							if (c == i)
							{
								// Keyed by the first model name of the group and holding the same
								// list instance as selectedMogelDeviceIDs. BindDataToControls
								// relies on that reference match to re-tick the box.
								parameters.GroupsTargetDeviceIDs[selectedMogelGroups[item.Key][0]]		 = item.Value;
								break;
							}
							c++;
						}
					}
				}
				parameters.SelectedMogelDeviceIDs = selectedMogelDeviceIDs;
				parameters.SelectedMogelGroups = selectedMogelGroups;
				
				parameters.SourceType = SourceType.Device;
				
				// In Quick mode no copier is picked by hand, so every copier from the add-in path
				// is used.
				if (parameters.SelectedCopiers.Count == 0 && parameters.MultiSetModeType == MultiSetModeType.Quick)
				{
					parameters.SelectedCopiers = CreateCopiersList();
				}
				
				// The composite copier receives the group-to-devices map and the copier list. It
				// is then flagged to overwrite, export document data and delete previous settings.
				MultiSetCompositeCopier copier = new MultiSetCompositeCopier();
				copier.SetDevicesGroupsAndCopiers( parameters.GroupsTargetDeviceIDs, parameters.SelectedCopiers);
				
				parameters.Copier = copier;
				
				parameters.IsOverwriteSettings = true;
				parameters.ExportDocumentData = true;

				(parameters.Copier  as IAddableSettingsCopier).DeletePreviousSettings = true;

				return true;
			}
			return false;
		}
		
		public void ParentFormBackClick()
		{
			// Quick mode builds its copier list in ParentFormNextClick, so it is emptied here to
			// be rebuilt on the next pass.
			if (parameters.MultiSetModeType == MultiSetModeType.Quick)
			{
				parameters.SelectedCopiers.Clear();
			}
		}
		
		/// <summary>
		/// The file the settings are saved to besides the devices (the settings step hands it to the
		/// copiers as their destination file).
		/// </summary>
		public void ParentFormCustomButtonClick()
		{
			saveFileDialog.Filter = LocalizeManager.GetLocalized("MsXmlCsvFilefltr");
			// If the dialog is cancelled, IsSaveToFile and TargetFilePath keep their earlier
			// values.
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				parameters.IsSaveToFile = true;
				parameters.TargetFilePath = saveFileDialog.FileName;
			}
		}
		
		public void ParentFormCustomButton1Click()
		{
			
		}
		
		public void ParentFormClose()
		{
			selectedMogelGroups = null;
			selectedMogelDeviceIDs = null;
		}
		#endregion
		
		#region Private methods
		
		private List<IMultiSetCopier> CreateCopiersList()
		{
			List<IMultiSetCopier> result = new List<IMultiSetCopier>();
			// Each item built from parameters.CopiersPath is cast to IMultiSetCopier by the
			// foreach.
			foreach (IMultiSetCopier item in AddInTree.BuildItems(parameters.CopiersPath, this, false))
			{
				result.Add(item);
			}
			return result;
		}
		
		private bool IsAnyChecked()
		{
			foreach ( ButtonBase button in modelGroupButtons)
			{
				// The cast assumes every group button is a CheckBox, which CreateGroupButton
				// guarantees.
				if ((button as CheckBox).Checked)
					return true;
			}
			return false;
		}
		
		private bool IsButtonChecked(ButtonBase button)
		{
			// Every mode reads the same Checked state.
			switch ( parameters.MultiSetModeType)
			{
				case MultiSetModeType.Custom:
					return (button as CheckBox).Checked;
				case MultiSetModeType.Quick:
					return (button as CheckBox).Checked;
			}
			return (button as CheckBox).Checked;
		}
		
		private ButtonBase CreateGroupButton(string groupName)
		{
			
			ButtonBase gButton;
			// All modes get a check box with the box at the top left.
			switch (parameters.MultiSetModeType)
			{
				case MultiSetModeType.Custom:
					gButton = new CheckBox();
					(gButton as CheckBox).CheckAlign = ContentAlignment.TopLeft;
					break;
				case MultiSetModeType.Quick:
					gButton = new CheckBox();
					(gButton as CheckBox).CheckAlign = ContentAlignment.TopLeft;
					break;
				default:
					gButton = new CheckBox();
					(gButton as CheckBox).CheckAlign = ContentAlignment.TopLeft;
					break;
			}
			
			gButton.UseCompatibleTextRendering = false;
			// AutoSize lets Width and Height follow the text, and LoadControls and PlaceControls
			// use those sizes for stacking.
			gButton.AutoSize = true;
			gButton.Text = groupName;
			return gButton;
		}
		#region controls creation & layout
		
		void LoadControls()
		{
			modelGroupButtons = new List<ButtonBase>();
			foreach (KeyValuePair<string, List<string>> item  in selectedMogelGroups)
			{
				string groupName = string.Empty;
				int i = 0;
				// The group's model names are joined with ", ", so ["A","B"] becomes "A, B".
				foreach ( string dList in item.Value)
				{
					if (i != 0)
					{
						groupName += ", ";
					}
					groupName += dList;
					i++;
				}
				
				ButtonBase gButton = CreateGroupButton(groupName);

				pnlScreen.Controls.Add(gButton);
				
				Point loc;
				
				if (modelGroupButtons.Count != 0)
				{
					// Placed 7 pixels below the previous button. Example: a first button at Y 11
					// that is 17 high puts the next one at Y 35.
					loc = new Point(xControlsOffset, modelGroupButtons[modelGroupButtons.Count-1].Location.Y + modelGroupButtons[modelGroupButtons.Count-1].Size.Height + 7);
				}
				else
				{
					loc = new Point(xControlsOffset, xControlsOffset);
				}
				
				// Mirrored for right-to-left: a panel 400 wide and a button 80 wide give X = 400 -
				// 11 - 80 = 309.
				if (pnlScreen.RightToLeft == RightToLeft.Yes)
				{
					loc = new Point(pnlScreen.Width - loc.X - gButton.Width, loc.Y);
				}
				gButton.Location = loc;
				
				modelGroupButtons.Add(gButton);
			}
		}
		
		void BindDataToControls()
		{
			if (modelGroupButtons.Count == 0)
			{
				// With no groups the "no device" label is shown and nothing is ticked.
				lblNoDevice.Visible = true;
				return;
			}
			
			if (parameters.MultiSetDestinationType == MultiSetDestinationType.Device)
			{
				int c = 0;
				foreach ( KeyValuePair<string, List<string>> item in selectedMogelDeviceIDs)
				{
					foreach (KeyValuePair<string, List<string>> tgItem in parameters.GroupsTargetDeviceIDs)
					{
						// Reference comparison, which matches because GroupsTargetDeviceIDs holds
						// the very lists from selectedMogelDeviceIDs.
						if (item.Value == tgItem.Value)
						{
							(modelGroupButtons[c] as CheckBox).Checked = true;
						}
					}
					c++;
				}
			}
			else
			{
				int c = 0;
				foreach ( KeyValuePair<string, List<string>> item in selectedMogelDeviceIDs)
				{
					// For the account destination, only the one group whose list is the current
					// TargetDeviceIDs gets ticked.
					if (item.Value == parameters.TargetDeviceIDs)
					{
						(modelGroupButtons[c] as CheckBox).Checked = true;
						break;
					}
					c++;
				}
			}
		}

		void GetSelectedGroups()
		{
			// Groups already present (from the parameters) are kept, and the workbench selection
			// is not re-read.
			if (selectedMogelGroups != null)
				return;

			selectedMogelGroups = new Dictionary<string, List<string>>();
			selectedMogelDeviceIDs = new Dictionary<string, List<string>>();

			foreach ( string devid in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds )
			{
				string status = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devid, "DEVICE_STATUS");
				
				//DEVICE_STATUS
				if ( status.ToUpper() == STATUS_NOT_CONNECTED ||
				    status.ToUpper() == STATUS_UPGRADING ||
				    status.ToUpper() == STATUS_CONFIGURING )
					continue;


				// MODEL_NAME is replaced by BASE_MODEL_NAME when the latter is non-empty. That
				// name picks both the generation and the model handler entry.
				string modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devid, "MODEL_NAME");

				string baseModelNameStr = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devid, "BASE_MODEL_NAME");
				if (!string.IsNullOrEmpty(baseModelNameStr))
				{
					modelName = baseModelNameStr;
				}

				DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(modelName);

				// Only devices whose generation shares bits with this mask are grouped, and the
				// others are skipped.
				if (((int)deviceGeneration & 445) != 0)
				{
					if ((deviceGeneration & DeviceGeneration.WC2Falcon3)!= 0)
					{
						// For this generation the controller property must return a vector whose
						// first value is "Yes", or the device is skipped.
						RequestResult res = DeviceController.GetController(modelName).GetProperty(2104750) as RequestResult;
						if (res == null || res.VectorValue == null || res.VectorValue.Count <= 0 || !res.VectorValue[0].Equals("Yes"))
						{
							continue;
						}
					}
					
					string baseModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devid, "MODEL_NAME");
					ModelHandler.Model model = ModelHandler.getModelHandler().getModel(modelName);
					
					List<string> gr;
					List<string> dList;
					
					// A missing DevFile key starts a new group with empty lists.
					try
					{
						gr = selectedMogelGroups[model.DevFile];
						dList = selectedMogelDeviceIDs[model.DevFile];
					}
					catch (KeyNotFoundException)
					{
						gr = new List<string>();
						dList = new List<string>();
					}
					
					
					// Model names stay distinct in a group, while every device ID is added.
					if (!gr.Contains(baseModelName))
					{
						gr.Add(baseModelName);
					}
					
					dList.Add(devid);
					
					selectedMogelGroups[model.DevFile] = gr;
					selectedMogelDeviceIDs[model.DevFile] = dList;
				}
			}		
		}
		
		
		void PlaceControls()
		{
			// The X set by LoadControls is kept and only Y is recomputed: heights of 17 give 11,
			// 35, 59.
			if ( selectedMogelGroups.Count == 0 )
				return;

			int yTmp = xControlsOffset;
			foreach ( ButtonBase cb in modelGroupButtons)
			{
				cb.Location = new Point(cb.Location.X, yTmp);
				yTmp+= cb.Height + 7;
			}
		}
		#endregion
		
		#endregion
		#region UI Events
		
		void PanelScreenClick(object sender, EventArgs e)
		{
			// Clicking empty panel space moves focus off the check boxes.
			pnlScreen.Focus();
		}
		#endregion

		public DestinationDeviceStep()
		{
			InitializeComponent();
		}
	}
}
