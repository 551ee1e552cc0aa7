/*
 * Wizard step where the user chooses whether profile data comes from a device or from a file. The
 * choice is kept in the shared WizardParams and decides which step comes next. The host must
 * assign WizardParams first: its setter restores the radio buttons from the saved Specify value
 * and updates the wizard's Next button. NextButtonClick writes the choice back to Specify, and the
 * NextStep getter reads Specify together with Action to route the wizard.
 */
namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles.WizardSteps
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.Main;
    using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.Shared;
    using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles;

	public class SourceDeviceStep : System.Windows.Forms.UserControl , IWizardStep
    {
        
        #region Private members
        /// <summary>
        /// State shared across wizard steps. It is null until the WizardParams setter runs, so
        /// NextStep, NextButtonClick and PopulateStep all need it assigned first.
        /// </summary>
        private WizardParams wizardParams;
        #endregion

        #region Wizard Steps

        #region IWizardStep Members

        public string Title
        {
            get
            {
                return LocalizeManager.GetLocalized("manage_profile_method_title");
            }
        }

        public string Subtitle
        {
            get
            {
                return LocalizeManager.GetLocalized("manage_profile_method_subtitle");
            }
        }

        /// <summary>
        /// Routes on the saved choice. FromDevice with Action BothProfile goes to
        /// ExportICCDataStep, FromDevice with any other action goes to SelectSourceDeviceStep, and
        /// any other Specify value goes to SelectSourceFileStep.
        /// </summary>
        public Type NextStep
        {
            get
            {
                if(wizardParams.Specify == SpecifyType.FromDevice)
                {
                    if (wizardParams.Action == ActionType.BothProfile)
                    {
                        // Reading this property has a side effect: each read on this path clears
                        // the shared ZipPassword to an empty string.
                        wizardParams.ZipPassword = String.Empty;
                        return typeof(ExportICCDataStep);
                    }
                    return typeof(SelectSourceDeviceStep);
                }
                else
                    return typeof(SelectSourceFileStep);
            }
        }

        public Type PrevStep
        {
            get
            {
                return typeof(SourceActionStep);
            }
        }

        public bool CustomButtonVisible
        {
            get { return false; }
        }

        public string CustomButtonTitle
        {
            get { return null; }
        }

        /// <summary>
        /// If the device button is not checked, Specify becomes FromFile, even when neither button
        /// is checked. The method always returns true, so this step never blocks moving on.
        /// </summary>
        public bool NextButtonClick()
        {
            if (rbnSourceDevice.Checked)
                wizardParams.Specify = SpecifyType.FromDevice;
            else
                wizardParams.Specify = SpecifyType.FromFile;

            return true;
        }

        public void PrevButtonClick()
        {
        }

        public void CancelButtonClick()
        {
        }

        public void ParentFormCustomButtonClick()
        {
        }

        #endregion

        #region IUserControl Members

        public WizardParams WizardParams
        {
            set
            {
                wizardParams = value;
                PopulateStep();

                // PopulateStep always checks one of the two buttons, so in practice this enables
                // Next.
                wizardParams.Wizard.NextButtonEnable = (rbnSourceDevice.Checked || rbnFromFile.Checked);
            }
            get { return wizardParams; }
        }

        #endregion

        #endregion
        #region Constructors


		public SourceDeviceStep() : base()
		{
			InitializeComponent();
		}
        #endregion

        #region Methods

        /// <summary>
        /// Any Specify value other than FromDevice selects the file button, so the file option is
        /// the default.
        /// </summary>
        private void PopulateStep()
        {
            if (wizardParams.Specify == SpecifyType.FromDevice)
                rbnSourceDevice.Checked = true;
            else
                rbnFromFile.Checked = true;
        }

        #endregion
        
        #region Methods
		/// <summary>
		/// Releases the designer container only on explicit disposal, not when called from a
		/// finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceDeviceStep));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.rbnFromFile = new System.Windows.Forms.RadioButton();
			this.rbnSourceDevice = new System.Windows.Forms.RadioButton();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Controls.Add(this.label1);
			this.pnlMain.Controls.Add(this.lblFilePath);
			this.pnlMain.Controls.Add(this.rbnFromFile);
			this.pnlMain.Controls.Add(this.rbnSourceDevice);
			this.pnlMain.Name = "pnlMain";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Name = "label1";
			// 
			// lblFilePath
			// 
			resources.ApplyResources(this.lblFilePath, "lblFilePath");
			this.lblFilePath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFilePath.Name = "lblFilePath";
			// 
			// rbnFromFile
			// 
			resources.ApplyResources(this.rbnFromFile, "rbnFromFile");
			this.rbnFromFile.Name = "rbnFromFile";
			this.rbnFromFile.UseVisualStyleBackColor = true;
			// 
			// rbnSourceDevice
			// 
			resources.ApplyResources(this.rbnSourceDevice, "rbnSourceDevice");
			this.rbnSourceDevice.Name = "rbnSourceDevice";
			this.rbnSourceDevice.UseVisualStyleBackColor = true;
			// 
			// SelectSourceTypeStep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlMain);
			this.Name = "SelectSourceTypeStep";
			resources.ApplyResources(this, "$this");
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.ResumeLayout(false);
		}
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.RadioButton rbnFromFile;
        private System.Windows.Forms.RadioButton rbnSourceDevice;
        private IContainer components;
		#endregion

    }
}
