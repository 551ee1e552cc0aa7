namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles.WizardSteps
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    using Fenvevo.Device.Applications.CommonDeviceProperties;

    // ReSharper disable once UnusedMember.Global
    /// <summary>
    /// Description of SourceActionStep.
    /// </summary>
    public class SourceActionStep : UserControl, IWizardStep
    {
        /// <summary>
        /// Local WizardParams
        /// </summary>
        private WizardParams wizardParams;

        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        #pragma warning disable SA1303, SA1008
        private IContainer components;
        #pragma warning restore SA1303, SA1008
        private Panel pnlMain;
        private CheckBox checkBoxSizeProfiles;
        private CheckBox checkBoxMediaProfiles;

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceActionStep"/> class.
        /// </summary>
        public SourceActionStep()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            #pragma warning disable S1699
            this.InitializeComponent();
            #pragma warning restore S1699
        }

        /// <summary>
        /// Gets the Title
        /// </summary>
        public string Title
        {
            get
            {
                #pragma warning disable SA1312
                string title = string.Empty;
                #pragma warning restore SA1312

                return LocalizeManager.GetLocalized("manage_profile");
            }
        }

        /// <summary>
        /// Gets the Subtitle
        /// </summary>
        public string Subtitle
        {
            get
            {
                #pragma warning disable SA1312
                string subTitle = string.Empty;
                #pragma warning restore SA1312

                return LocalizeManager.GetLocalized("manage_profile_select");
            }
        }

        /// <summary>
        /// Gets the next step
        /// </summary>
        public Type NextStep
        {
            get
            {
                // The device step follows. A null PrevStep below marks this as the wizard's first
                // step.
                return typeof(SourceDeviceStep);
            }
        }

        /// <summary>
        /// Gets the Previous Step
        /// </summary>
        public Type PrevStep
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the CustomButtonVisible
        /// </summary>
        public bool CustomButtonVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the CustomButtonTitle
        /// </summary>
        public string CustomButtonTitle
        {
            get { return null; }
        }

        /// <summary>
        /// Next Button Click
        /// </summary>
        /// <returns>
        /// Next button click value
        /// </returns>
        public bool NextButtonClick()
        {
            // At least one profile kind must be ticked, otherwise the step stays put. The message
            // box has no caption.
            if (!this.checkBoxMediaProfiles.Checked && !this.checkBoxSizeProfiles.Checked)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("manage_profile_select_warning"), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("manage_profile_select_warning"), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return false;
            }
            else
            {
                // Both boxes ticked map to BothProfile. With one box, media takes precedence, and
                // the remaining case can only be size.
                if (this.checkBoxMediaProfiles.Checked && this.checkBoxSizeProfiles.Checked)
                {
                    this.wizardParams.Action = ActionType.BothProfile;
                }
                else if (this.checkBoxMediaProfiles.Checked)
                {
                    this.wizardParams.Action = ActionType.MediaProfile;
                }
                else
                {
                    this.wizardParams.Action = ActionType.SizeProfile;
                }
            }

            // Records that this step was completed, so PopulateStep can restore the choice when
            // the user comes back.
            this.wizardParams.IsClicked = true;

            return true;
        }

        /// <summary>
        /// Previous Button Click
        /// </summary>
        public void PrevButtonClick()
        {
        }

        /// <summary>
        /// Cancel Button Click
        /// </summary>
        public void CancelButtonClick()
        {
        }

        /// <summary>
        /// Parent Form Custom Button Click
        /// </summary>
        public void ParentFormCustomButtonClick()
        {
        }

        /// <summary>
        /// Gets or sets the WizardParams
        /// </summary>
        public WizardParams WizardParams
        {
            get
            {
                return this.wizardParams;
            }

            set
            {
                this.wizardParams = value;
                this.PopulateStep();
            }
        }

        /// <summary>
        /// Filling the Step Page with previous input data
        /// </summary>
        private void PopulateStep()
        {
            // Restores the choice only after Next was pressed once. Boxes are only ever ticked
            // here, never cleared.
            if (this.wizardParams.IsClicked)
            {
                if (this.wizardParams.Action == ActionType.MediaProfile)
                {
                    this.checkBoxMediaProfiles.Checked = true;
                }
                else if (this.wizardParams.Action == ActionType.SizeProfile)
                {
                    this.checkBoxSizeProfiles.Checked = true;
                }
                else if (this.wizardParams.Action == ActionType.BothProfile)
                {
                    this.checkBoxMediaProfiles.Checked = this.checkBoxSizeProfiles.Checked = true;
                }
            }
        }

        #region WindowsFormDesigner

        /// <summary>
        /// Dispose Pattern
        /// </summary>
        /// <param name="disposing">
        /// Dispose Boolean Property.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support. Do not change the method 
        /// contents inside the source code editor. The Forms designer might not be able to load 
        /// this method if it was changed manually.
        /// </summary>
        // ReSharper disable once MemberCanBeMadeStatic.Local
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceActionStep));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.checkBoxSizeProfiles = new System.Windows.Forms.CheckBox();
            this.checkBoxMediaProfiles = new System.Windows.Forms.CheckBox();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.checkBoxSizeProfiles);
            this.pnlMain.Controls.Add(this.checkBoxMediaProfiles);
            this.pnlMain.Name = "pnlMain";
            // 
            // checkBoxSizeProfiles
            // 
            resources.ApplyResources(this.checkBoxSizeProfiles, "checkBoxSizeProfiles");
            this.checkBoxSizeProfiles.Name = "checkBoxSizeProfiles";
            this.checkBoxSizeProfiles.UseVisualStyleBackColor = true;
            // 
            // checkBoxMediaProfiles
            // 
            resources.ApplyResources(this.checkBoxMediaProfiles, "checkBoxMediaProfiles");
            this.checkBoxMediaProfiles.Name = "checkBoxMediaProfiles";
            this.checkBoxMediaProfiles.UseVisualStyleBackColor = true;
            // 
            // SourceActionStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlMain);
            this.Name = "SourceActionStep";
            resources.ApplyResources(this, "$this");
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #pragma warning restore SA1305
        #endregion
    }
}
