/*
 * Wizard step where the user picks an installation package file through a file dialog. The file is
 * validated, and its package info and path are stored in the shared WizardParams, with its name
 * and version shown. Next is enabled only once package info is set. The next step depends on the
 * action and on whether the package needs activation.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.HyPASController;

namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
	public partial class SelectSourcePackageFileStep : System.Windows.Forms.UserControl, IWizardStep
	{
		WizardParams wizardParams;

		public SelectSourcePackageFileStep()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		
		#region IWizardStep Members
		public string Title
		{
			get { return LocalizeManager.GetLocalized("hypas_title_select_an_installation_package"); }
		}
		
		public string Subtitle
		{
			get { return "";}
		}
		
		public Type NextStep
		{
			get {
				// Install goes to key entry only if activation after installation was requested
				// and the package needs it. Activate always goes to key entry for devices from the
				// device list, and otherwise only when the package needs activation. Every other
				// case goes to confirmation.
				if (wizardParams.Action == ActionType.Install)
				{
					if (wizardParams.ActivateAfterInstallation && wizardParams.PackageInfo != null && wizardParams.PackageInfo.IsActivationRequired)
						return typeof(EditActivationKeysStep);
					return typeof(ConfirmationStep);
				}
				else if (wizardParams.Action == ActionType.Activate)
				{
					if (wizardParams.IsFromDeviceList() || (!wizardParams.IsFromDeviceList() && wizardParams.PackageInfo != null && wizardParams.PackageInfo.IsActivationRequired))
						return typeof(EditActivationKeysStep);
					return typeof(ConfirmationStep);
				}
				return typeof(ConfirmationStep);
			}
		}
		
		public Type PrevStep
		{
			get {
				if (wizardParams.Action == ActionType.Install)
					return typeof(SelectActionStep);
				return typeof(SelectSourceTypeStep);
			}
		}
		
		public bool NextButtonClick()
		{
			// Checks the stored file name, not the package info; both are set together by
			// ValidatePackageFile.
			if (string.IsNullOrEmpty(wizardParams.PackageFileName))
			{
				MessageBox.Show(LocalizeManager.GetLocalized("hypas_file_path_field_is_empty"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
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
				PopulateStep();
				// Re-entering the step keeps Next enabled if a package was already chosen earlier.
				wizardParams.Wizard.NextButtonEnable = wizardParams.PackageInfo != null;
			}
			
			get {
				return wizardParams;
			}
		}
		#endregion
		
		void PopulateStep()
		{
			txbFile.Text = wizardParams.PackageFileName;
			if (wizardParams.PackageInfo != null)
			{
				lblNameValue.Text = wizardParams.PackageInfo.ApplicationName;
				lblVersionValue.Text = wizardParams.PackageInfo.ApplicationVersion;
			}
			else
			{
				lblNameValue.Text = "";
				lblVersionValue.Text = "";
			}
		}
		
		void ValidatePackageFile(string fileName)
		{
			// On an invalid package, only a message is shown. The previously chosen package, file
			// name and labels stay as they were.
			if (CommonHyPasController.IsPackageValid(fileName))
			{
				PkgInfo packageInfo = UIController.GetLocalizedPackageInfo(fileName);
				wizardParams.PackageInfo = packageInfo;
				txbFile.Text = wizardParams.PackageFileName = openFileDialog.FileName;
				lblNameValue.Text = packageInfo.ApplicationName;
				lblVersionValue.Text = packageInfo.ApplicationVersion;
				wizardParams.Wizard.NextButtonEnable = wizardParams.PackageInfo != null;
			}
			else
			{
				MessageBox.Show(LocalizeManager.GetLocalized("hypas_invalid_package_file"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		void ButtonBrowseClick(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
				ValidatePackageFile(openFileDialog.FileName);
		}
	}
}
