/*
 * Lets the user give each destination device an activation key, either typed in or imported from a
 * comma-separated file. The devices in the shared WizardParams are copied into a bound list shown
 * in the grid. Selecting a row loads that device's key into the radio buttons and text box.
 * Leaving the row writes the editor state back to the device held in previusRow, and a key that
 * fails validation blocks the move by selecting the old row again. Keys given without hyphens are
 * regrouped into five hyphen-joined blocks of four, and the Next button follows ValidateControls
 * after each edit or import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
	public partial class EditActivationKeysStep : System.Windows.Forms.UserControl, IWizardStep
	{
		/// <summary>
		/// Set just before the previous row is selected again in code, so that the SelectionChanged
		/// this causes is skipped once and the save is not retried.
		/// </summary>
		bool isManualChange = false;

		public EditActivationKeysStep()
		{
			InitializeComponent();
			previusRow = null;
			
			// The designer starts with rdbWhithout checked, so this leaves the key box disabled
			// until a row with a key is selected.
			UpdateContols();
			
			checkerEmpty = new EmptyStringEditBoxChecker(true);
			checkerEmpty.RegisterTextBox(txbKey, null);
			checkerActivationKey = new ActivationKeyChecker();
			checkerActivationKey.RegisterTextBox(txbKey, null);
		}
		
		#region IWizardStep Members
		public string Title
		{
			get { return LocalizeManager.GetLocalized("hypas_title_enter_activation_keys"); }
		}
		
		public string Subtitle
		{
			get { return "";}
		}
		
		public Type NextStep
		{
			get {
				return typeof(ConfirmationStep);
			}
		}
		
		/// <summary>
		/// Install goes back to the package step. Activate goes back to the application list when
		/// the devices came from the device list, and to the package step otherwise. Any other
		/// action goes back to action selection.
		/// </summary>
		public Type PrevStep
		{
			get {
				if (wizardParams.Action == ActionType.Install)
					return typeof(SelectSourcePackageFileStep);
				if (wizardParams.Action == ActionType.Activate)
				{
					if (wizardParams.IsFromDeviceList())
						return typeof(SelectApplicationStep);
					return typeof(SelectSourcePackageFileStep);
				}
				return typeof(SelectActionStep);
			}
		}
		
		public bool NextButtonClick()
		{
			// Commits the edit for the currently selected row first, so that ValidateControls
			// counts its key.
			if (!SavePreviusKey())
				return false;
			
			if (!ValidateControls(true))
				return false;
			
			return true;
		}
		
		public void PrevButtonClick()
		{
		}
		
		public void CancelButtonClick()
		{
		}
		
		public WizardParams WizardParams
		{
			set {
				wizardParams = value;
				// PopulateStep must run first because ValidateControls reads the grid rows it
				// binds.
				PopulateStep();
				wizardParams.Wizard.NextButtonEnable = ValidateControls(false);
			}
			
			get {
				return wizardParams;
			}
		}
		#endregion

		void PopulateStep()
		{
			// A fresh list is built on every WizardParams assignment, so keys are written to the
			// same InnerDevice objects that the wizard holds.
			devices = new SortableBindingList<InnerDevice>();
			foreach (InnerDevice device in wizardParams.DestDevices)
				devices.Add(device);
			
			if (wizardParams.IsFromDeviceList())
			    lblNameValue.Text = wizardParams.SelectedApplication.Name;
			else lblNameValue.Text = wizardParams.PackageInfo.ApplicationName;
			
			// Turning auto-generation off limits the grid to the five designer columns; the key
			// column binds to ActivationKeyView.
			grdDevices.AutoGenerateColumns = false;
			grdDevices.DataSource = devices;
			UpdateButtonStates();
		}

		/// <summary>
		/// Checks only when "use key" is chosen. The flag starts true and is ANDed with each
		/// checker, and the key-format checker is consulted only if the empty check passed.
		/// </summary>
		bool ValidateKey(bool showMessage)
		{
			if (rdbUse.Checked)
			{
				bool error = true;
				if (checkerEmpty != null)
					error &= checkerEmpty.CheckAllAndAlarm(false);
				if (error && checkerActivationKey != null)
					error &= checkerActivationKey.CheckAllAndAlarm(false);
				if (!error)
				{
					if (showMessage)
						MessageBox.Show(LocalizeManager.GetLocalized("SomeFieldsIncorrect"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		bool ValidateControls(bool showMessage)
		{
			if (!ValidateKey(showMessage))
				return false;
			
			// A row counts as blank when its key cell is empty or fails CheckValueS. Blanks only
			// trigger a warning, except when the devices did not come from the device list and
			// every row is blank. For example, with 3 rows and 3 blanks that case returns false;
			// with zero rows, 0 equals 0 and it also returns false.
			int blankCount = 0;
			// Считаем количество пустых строк
			string str;
			foreach(DataGridViewRow row in grdDevices.Rows)
			{
				str = row.Cells[activationKeyColumn.Index].Value as string;
				if (!ActivationKeyChecker.CheckValueS(str) || string.IsNullOrEmpty(str))
					blankCount++;
			}
			if (showMessage && blankCount > 0 )
				MessageBox.Show(LocalizeManager.GetLocalized("hypas_mes_missing_activation_keys"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			
			if (!wizardParams.IsFromDeviceList() && blankCount == grdDevices.RowCount)
				return false;
			return true;
		}

		void ParseLicenseKeysFile(IEnumerable<string> lines)
		{
			Dictionary<string, string> mapKeys = new Dictionary<string, string>();

			bool isUnique = false;
			string[] values;
			string serialNumber;
			string key;
			foreach (string line in lines)
			{
				if (string.IsNullOrEmpty(line))
					continue;
				
				// A line needs 2 or 3 fields. The serial number is the first field and the key the
				// last, so a middle field is ignored. Any bad line aborts the whole import before
				// any device is changed.
				values = line.Split(',');
				// Bad format
				if (values.Length != 2 && values.Length != 3)
				{
					MessageBox.Show(LocalizeManager.GetLocalized("hypas_mes_csv_file_has_incorrect_format"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
				serialNumber = values[0].Trim();
				key = values[values.Length -1].Trim();
				// A 20-character key such as ABCDEFGHIJKLMNOPQRST becomes
				// ABCD-EFGH-IJKL-MNOP-QRST.
				if (!string.IsNullOrEmpty(key) && ActivationKeyChecker.CheckValueWhithoutHyphensS(key))
					key = key.Substring(0, 4) + "-" + key.Substring(4, 4) + "-" + key.Substring(8, 4) + "-" + key.Substring(12, 4) + "-" + key.Substring(16, 4);
				
				if (string.IsNullOrEmpty(serialNumber) || string.IsNullOrEmpty(key) || !ActivationKeyChecker.CheckValueS(key))
				{
					MessageBox.Show(LocalizeManager.GetLocalized("hypas_mes_csv_file_has_incorrect_format"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
				// The first key for a serial number is kept. Any repeat sets the flag, and the
				// flag makes the import apply nothing at all.
				if (mapKeys.ContainsKey(serialNumber))
					isUnique = true;
				else mapKeys.Add(serialNumber, key);
			}
			
			if (isUnique)
				MessageBox.Show(LocalizeManager.GetLocalized("hypas_mes_multiple_rows_with_same_serial_number"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
			{
				bool someKeysNotImport = false;
				// Devices whose serial number is not in the file keep their current key and
				// trigger one warning. Serial numbers that match no device are ignored.
				foreach (InnerDevice device in devices)
				{
					if (mapKeys.TryGetValue(device.SerialNumber, out key))
					    device.ActivationKey = key;
					else someKeysNotImport = true;
				}
				if (someKeysNotImport)
				{
					MessageBox.Show(LocalizeManager.GetLocalized("hypas_mes_some_license_keys_not_imported"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		void UpdateButtonStates()
		{
			// With MultiSelect off, the count is 0 or 1, so the options are disabled while nothing
			// is selected.
			rdbUse.Enabled = grdDevices.SelectedRows.Count == 1;
			rdbWhithout.Enabled = grdDevices.SelectedRows.Count == 1;
		}

		void EditCurrentDeviceLicenseKey()
		{
			if (grdDevices.SelectedRows.Count != 1) return;
			InnerDevice device = grdDevices.SelectedRows[0].DataBoundItem as InnerDevice;
			if (device == null) return;
		
			// A null key means "without key". Any other value, even an empty one, selects "use
			// key" and is shown in the box.
			if (device.ActivationKey == null) rdbWhithout.Checked = true;
			else
			{
				rdbUse.Checked = true;
				txbKey.Text = device.ActivationKey;
			}
			UpdateContols();
		}
		
		/// <summary>
		/// Wired only to rdbWhithout; because the two radio buttons share a container, it also runs
		/// when rdbUse is chosen.
		/// </summary>
		void rdbOption_Changed(object sender, EventArgs e)
		{
			UpdateContols();
		}
		
		void UpdateContols()
		{
			txbKey.Enabled = rdbUse.Checked;
		}
		
		void btnImportKeys_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string[] lines = null;
				try
				{
					lines = File.ReadAllLines(openFileDialog.FileName);
				}
				catch (Exception ex)
				{
					lines = null;
					UIController.Log.Debug("EditActivationKeysStep->btnImportKeys_Click Exception while file reading: ", ex);
					MessageBox.Show(LocalizeManager.GetLocalized("hypas_mes_read_file_error"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
				// Even after a read error, the editor and the Next state are refreshed below.
				if (lines != null)
					ParseLicenseKeysFile(lines);
				
				// Reloads the selected row so the editor shows any key that was just imported for
				// it.
				EditCurrentDeviceLicenseKey();
				wizardParams.Wizard.NextButtonEnable = ValidateControls(false);
			}
		}
		
		void grdDevices_SelectionChanged(object sender, EventArgs e)
		{
			OnSelectRowChange();
		}
		
		WizardParams wizardParams;
		/// <summary>
		/// The row whose key the editor is showing; its device gets the editor state when the
		/// selection moves or Next is pressed.
		/// </summary>
		System.Windows.Forms.DataGridViewRow previusRow;
		SortableBindingList<InnerDevice> devices;
		private EmptyStringEditBoxChecker checkerEmpty;
		private ActivationKeyChecker checkerActivationKey;

		/// <summary>
		/// Stores null for "without key", or the validated text as typed, untrimmed. Returns false
		/// and stores nothing if the key is invalid or the row is not bound to an InnerDevice.
		/// </summary>
		bool SavePreviusKey()
		{
			if (previusRow == null)
				return true;
			InnerDevice device = previusRow.DataBoundItem as InnerDevice;
			if (device == null)
				return false;
			if (rdbWhithout.Checked)
				device.ActivationKey = null;
			else
			{
				if (!ValidateKey(true))
					return false;
				device.ActivationKey = txbKey.Text;
			}
			return true;
		}

		void ActivatePreviusRowInKeyList()
		{
			if (previusRow != null)
			{
				isManualChange = true;
				previusRow.Selected = true;
			}
		}
		
		void OnSelectRowChange()
		{
			if (isManualChange)
			{
				isManualChange = false;
				return;
			}
			
			// A row whose Index is -1 is no longer in the grid, so there is nothing to save for
			// it.
			if (previusRow != null && previusRow.Index == -1)
				previusRow = null;
			
			if (!SavePreviusKey())
			{
				ActivatePreviusRowInKeyList();
				return;
			}
			if (grdDevices.SelectedRows.Count > 0)
			{
				previusRow = grdDevices.SelectedRows[0];
			}
			EditCurrentDeviceLicenseKey();
			UpdateButtonStates();
		}
		
		void grdDevices_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			
		}
		
		/// <summary>
		/// Runs on every keystroke. A complete, valid key is written straight into the selected
		/// device, and the Next state is then recomputed.
		/// </summary>
		void TextBoxKeyTextChanged(object sender, EventArgs e)
		{
			ValidateTextBoxKey();
			wizardParams.Wizard.NextButtonEnable = ValidateControls(false);
		}
		
		bool ValidateTextBoxKey()
		{
			string key = txbKey.Text.Trim();
			// Shorter than 20 characters after trimming cannot be a full key, so the device is
			// left unchanged.
			if (key.Length < 20)
				return false;
			
			if (!string.IsNullOrEmpty(key) && ActivationKeyChecker.CheckValueWhithoutHyphensS(key))
				key = key.Substring(0, 4) + "-" + key.Substring(4, 4) + "-" + key.Substring(8, 4) + "-" + key.Substring(12, 4) + "-" + key.Substring(16, 4);

			if (!ActivationKeyChecker.CheckValueS(key))
				return false;
			
			if( grdDevices.SelectedRows.Count > 0 ){
				
				foreach (DataGridViewRow itemRow in grdDevices.SelectedRows) {
					InnerDevice device = itemRow.DataBoundItem as InnerDevice;
					if (device != null){
						device.ActivationKey = key;
					}
				}
			}
			
			// Reloads the editor so the box shows the key as stored, in its hyphenated form.
			EditCurrentDeviceLicenseKey();
			return true;
		}
	}
}
