/*
 * A three-step modal wizard. It takes the user from a danger confirmation, through picking a
 * firmware file, to an information step that reads the file and lists the devices it supports. The
 * currentStep field holds the one step control shown at a time. Next and Back swap it for a new
 * control and re-wire that control's event to a handler that turns buttonNext on or off. Pressing
 * Next on the information step returns OK and exposes Firmware and Devices to the caller. Cancel
 * and closing the form both call Cancel on an information step if one is shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.FirmwareUpgrade.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.FirmwareController;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;
using Fenvevo.Device.Services.DeviceConnection;
using log4net;
namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
	/// <summary>
	/// Description of FirmwareUpgradeWizardDlg.
	/// </summary>
	
	class FirmwareUpgradeWizardDlg : Form
	{
		
		static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Its runtime type alone picks the branch taken by Next, Back and Cancel. It is always a
		/// WarningStepControl, SelectFirmwareStepControl or InformationStepControl.
		/// </summary>
		BaseFirmwareUpgradeWizardControl currentStep;
		/// <summary>
		/// Kept so that going Back to a new warning step restores the tick box.
		/// </summary>
		bool isAgreed;
		Firmware firmware;
		List<AccessHandle> devices;
		System.ComponentModel.IContainer components;
		Button buttonCancel;
		Button buttonNext;
		Button buttonBack;
		GroupBox groupBox1;
		/// <summary>
		/// Refreshed from the select step on every change and on Next. For a .fwp package Next
		/// rewrites it to the extracted file's path, and Back hands that value to the new select
		/// step.
		/// </summary>
		string fileName = string.Empty;
		
		public FirmwareUpgradeWizardDlg()
		{
			// The warning step is wired before InitializeComponent and added to Controls only
			// after the designer controls exist.
			currentStep = new WarningStepControl();
			((WarningStepControl)currentStep).ConfirmationChanged += new EventHandler<BoolEventArgs>(FirmwareUpgradeWizardDlg_ConfirmationChanged);
			InitializeComponent();
			WindowManager.SetFormIcon(this);
			Controls.Add(currentStep);
		}
		
		public Firmware Firmware {
			get {
				return firmware;
			}
		}
		
		public List<AccessHandle> Devices {
			get {
				return devices;
			}
		}
		
		void ButtonNextClick(object sender, EventArgs e)
		{
			// Without the tick the warning is shown and the wizard stays on this step.
			if (currentStep is WarningStepControl) {
				//Check if user has checked the confirm check box & display error message if not
				isAgreed = ((WarningStepControl)currentStep).IsConfirmed;
				if (isAgreed == false) {
					
					// Handled RTL Issue
					string str = StringResource.DANGER_WARNING;
					// Right-to-left cultures need the RightAlign and RtlReading options, which
					// only the overload with an explicit default button accepts.
					if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) {
						MessageBox.Show(this, str, StringResource.fw_upgrade_wizard_caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
						return;
					}
					else {
						MessageBox.Show(this, str, StringResource.fw_upgrade_wizard_caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
				currentStep.Dispose();
				this.Controls.Remove(currentStep);
				currentStep = new SelectFirmwareStepControl();
				((SelectFirmwareStepControl)currentStep).FileNameChanged += new EventHandler<BoolEventArgs>(FirmwareUpgradeWizardDlg_FileNameChanged);
				this.Controls.Add(currentStep);
				buttonBack.Enabled = true;
				buttonNext.Text = StringResource.NEXT;
				// Run once by hand so that Next stays disabled until the select step holds an
				// existing file. The event argument is ignored.
				FirmwareUpgradeWizardDlg_FileNameChanged(this, new BoolEventArgs(false));
			} else if (currentStep is SelectFirmwareStepControl) {
				fileName = ((SelectFirmwareStepControl)currentStep).FileName;
				// If FileInfo throws, for example on an invalid path, exists stays false and the
				// path is treated as missing.
				bool exists = false;
				try {
					FileInfo fileInfo = new FileInfo(fileName);
					exists = fileInfo.Exists;
				}
				catch (Exception) {}
				if (fileName == null || fileName.Length <= 0 || !exists) {
					
					// Handled RTL Issue
					string strDoesNotExists = StringResource.FILE_DOES_NOT_EXIST;
					if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) {
						MessageBox.Show(this,strDoesNotExists, StringResource.fw_upgrade_wizard_caption, MessageBoxButtons.OK, MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
						return;
					}
					else {
						MessageBox.Show(this, strDoesNotExists, StringResource.fw_upgrade_wizard_caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
				//Elatec readers NWL file handling
				if(Path.GetExtension(fileName).Equals(".bix")) 
				{
					new ElatecFirmwareController();
					currentStep.Dispose();
				    this.Controls.Remove(currentStep);
				    currentStep = new InformationStepControl();
				    this.Controls.Add(currentStep);
				    buttonBack.Enabled = true;
				    buttonNext.Text = StringResource.UPGRADE;
				    // Upgrade stays disabled until the information step raises ReadingCompleted.
				    buttonNext.Enabled = false;
				    ((InformationStepControl)currentStep).ReadInformationForElatec(fileName);
				    ((InformationStepControl)currentStep).ReadingCompleted += new EventHandler<EventArgs>(FirmwareUpgradeWizardDlg_ReadingCompleted);
				    return;
				}
				bool isEncryptedFirmware = false;			
				// Takes the first item selected in the workbench manager view, so at least one
				// item must be selected here.
				string deviceID = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
				// A package is extracted and fileName is pointed into an NWDL folder beside it.
				// For example, C:\fw\pkg.fwp with an extraction result of a.nwdl becomes
				// C:\fw\NWDL\a.nwdl. Every later step reads that file.
				if(fileName.EndsWith(".fwp"))
				{
					isEncryptedFirmware = true;
					EncryptedFirmwareFile encryptedFile = new EncryptedFirmwareFile(fileName);
					Boolean isEMD = ModelHandler.Instance.isDeviceSupportsEmd(DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "BASE_MODEL_NAME"));
					string fileExtractionResult = encryptedFile.ExtractZipAndGetNwdl(fileName,isEMD);
					String folderLocation=Path.GetDirectoryName(fileName);
   					fileName = folderLocation +"\\NWDL\\"+fileExtractionResult;
				}
				CertificateValidationProgressBarDlg progressBarDlg = new CertificateValidationProgressBarDlg();
				// Verification runs only when the model reports the string "True". Otherwise the
				// decision below rests on the flags the dialog held without verifying.
				if(ModelHandler.Instance.IsSupportCertificateValidation(DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "BASE_MODEL_NAME")).Equals("True"))
				{
					progressBarDlg.VerifySignature(fileName);	
				}
				log.Info("FirmwareUpgradeWizardDlg()->ButtonNextClick()-> progressBarDlg.digitalSignatureValidationResult: "+progressBarDlg.digitalSignatureValidationResult);
				log.Info("FirmwareUpgradeWizardDlg()->ButtonNextClick()-> progressBarDlg.isRootInstalled: "+progressBarDlg.isRootInstalled);
				
				// The wizard advances directly only with a valid signature, an installed root and
				// no memory shortage.
				if(progressBarDlg.digitalSignatureValidationResult && progressBarDlg.isRootInstalled && !progressBarDlg.insufficientMemory)
				{
					currentStep.Dispose();
					this.Controls.Remove(currentStep);
					currentStep = new InformationStepControl();
					this.Controls.Add(currentStep);
					buttonBack.Enabled = true;
					buttonNext.Text = StringResource.UPGRADE;
					buttonNext.Enabled = false;
					((InformationStepControl)currentStep).ReadInformation(fileName,isEncryptedFirmware);
					((InformationStepControl)currentStep).ReadingCompleted += new EventHandler<EventArgs>(FirmwareUpgradeWizardDlg_ReadingCompleted);
				}
				else
				{
					if(!progressBarDlg.digitalSignatureValidationResult)
					{
						log.Info("FirmwareUpgradeWizardDlg() -> ButtonNextClick() -> progressBarDlg.validationFileMissing: "+progressBarDlg.validationFileMissing);
						
						// A value of 1 selects the invalid-firmware message; any other value
						// selects the invalid-signature message. Either way the wizard stays on
						// the select step.
						if(progressBarDlg.validationFileMissing != 1)
						{
							MessageBox.Show(String.Format(StringResource.DIGITAL_SIGNATURE_IS_NOT_VALID), StringResource.DIGITAL_SIGNATURE_VALIDATION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							MessageBox.Show(String.Format(StringResource.FIRMWARE_FILE_IS_NOT_VALID),this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						return;
					}
					
					// If the signature is valid but the root is not installed and memory is
					// sufficient, no branch runs, so the click does nothing visible.
					if(progressBarDlg.insufficientMemory)
					{
						string message = StringResource.INSUFFICIENT_MEMORY;
						DialogResult result = DialogResult.None;
						
						if(System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
						{
							result = MessageBox.Show(this, message, StringResource.DIGITAL_SIGNATURE_VALIDATION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
						}
						else
						{
							result = MessageBox.Show(this, message, StringResource.DIGITAL_SIGNATURE_VALIDATION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						}
						
						// Yes continues to the information step despite the memory warning. No
						// leaves the select step in place.
						if(result == DialogResult.Yes)
						{
							currentStep.Dispose();
							this.Controls.Remove(currentStep);
							currentStep = new InformationStepControl();
							this.Controls.Add(currentStep);
							buttonBack.Enabled = true;
							buttonNext.Text = StringResource.UPGRADE;
							buttonNext.Enabled = false;
							((InformationStepControl)currentStep).ReadInformation(fileName,isEncryptedFirmware);
							((InformationStepControl)currentStep).ReadingCompleted += new EventHandler<EventArgs>(FirmwareUpgradeWizardDlg_ReadingCompleted);
						}
					}
				}
			}			
				else if (currentStep is InformationStepControl) {
					// DialogResult is set before the results are copied and the form closes, so
					// the caller sees OK together with Firmware and Devices.
					this.DialogResult = DialogResult.OK;
					firmware = ((InformationStepControl)currentStep).Firmware;
					devices = ((InformationStepControl)currentStep).SupportedDevices;
					Close();
				}
			}
		/// <summary>
		/// Re-reads the name from the select step rather than using the event argument. Next is
		/// enabled only for a non-empty path that exists on disk.
		/// </summary>
		void FirmwareUpgradeWizardDlg_FileNameChanged(object sender, BoolEventArgs e)
		{
			fileName = ((SelectFirmwareStepControl)currentStep).FileName;
			bool exists = false;
			try {
				FileInfo fileInfo = new FileInfo(fileName);
				exists = fileInfo.Exists;
			} catch (Exception) {
			}
			if (fileName == null || fileName.Length <= 0 || !exists)
			{
				buttonNext.Enabled = false;
				return;
			}
			buttonNext.Enabled = true;
		}
		
		void FirmwareUpgradeWizardDlg_ConfirmationChanged(object sender, BoolEventArgs e)
		{
			// Trigger carries the tick state, so unticking disables Next again.
			buttonNext.Enabled = e.Trigger;
		}
		
		void FirmwareUpgradeWizardDlg_ReadingCompleted(object sender, EventArgs e)
		{
			// The event carries no success flag, so any non-null arguments enable Upgrade.
			buttonNext.Enabled = (e != null);
		}
		
		void buttonBack_Click(object sender, EventArgs e)
		{
			if (currentStep is SelectFirmwareStepControl) {
				this.Controls.Remove(currentStep);
				currentStep = new WarningStepControl();
				((WarningStepControl)currentStep).IsConfirmed = isAgreed;
				((WarningStepControl)currentStep).ConfirmationChanged +=new EventHandler<BoolEventArgs>(FirmwareUpgradeWizardDlg_ConfirmationChanged);
				this.Controls.Add(currentStep);
				buttonBack.Enabled = false;
			} else if (currentStep is InformationStepControl) {
				this.Controls.Remove(currentStep);
				currentStep = new SelectFirmwareStepControl();
				((SelectFirmwareStepControl)currentStep).FileNameChanged += new EventHandler<BoolEventArgs>(FirmwareUpgradeWizardDlg_FileNameChanged);
				((SelectFirmwareStepControl)currentStep).FileName = fileName;
				this.Controls.Add(currentStep);
				buttonBack.Enabled = true;
			}
			buttonNext.Text = StringResource.NEXT;
			// Next is enabled after every Back without rechecking the restored step.
			buttonNext.Enabled = true;
		}
		
		void ButtonCancelClick(object sender, EventArgs e)
		{
			// The designer gives this button DialogResult.Cancel, so the form also closes and
			// FormClosed repeats this check.
			InformationStepControl test = currentStep as InformationStepControl;
			
			if (test != null) {
				test.Cancel();
			}
		}
		
		void FirmwareUpgradeWizardDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			InformationStepControl test = currentStep as InformationStepControl;
			
			if (test != null) {
				test.Cancel();
			}
		}
		
		void FirmwareUpgradeWizardDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (WorkbenchForm.Instance.IsHelpFileENorJA)
			{
				// The help topic is looked up by this form's type name. IsHelpFileENorJA chooses
				// between the new and old topic titles.
				Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
			}
			else
			{
				Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpgradeWizardDlg));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.ButtonNextClick);
			// 
			// buttonBack
			// 
			resources.ApplyResources(this.buttonBack, "buttonBack");
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// FirmwareUpgradeWizardDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FirmwareUpgradeWizardDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirmwareUpgradeWizardDlg_FormClosed);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FirmwareUpgradeWizardDlg_HelpRequested);
			this.ResumeLayout(false);
		}
	}
}
