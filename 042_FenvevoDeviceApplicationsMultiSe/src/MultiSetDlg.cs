/*
 * Hosts the multi-set wizard. One IBaseStep at a time fills the body panel, and that step supplies
 * the header title and subtitle, the Next/Finish caption, Back and two optional custom buttons.
 * Steps share one WizardParams object, which holds this dialog as Wizard, the chosen copier and
 * the help topic. Navigation always goes through InitCurrentStep, which disposes the old step
 * before building the new one. The button handlers let the step act first and then ask it where to
 * go, and StartFromSourceStep shows the same dialog again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;

namespace Fenvevo.Device.Applications.MultiSet
{
    /// <summary>
    /// The multi-set wizard: shows one IBaseStep at a time, starting with
    /// WizardParams.FirstWizardStep, and moves to the step's NextStep or PreviousStep. Leaving the
    /// last step (no NextStep) closes it with OK; its opener then runs WizardParams.Copier.
    /// </summary>
    public class MultiSetDlg : Form, IWizard
    {
        /// <summary>
        /// Shared with every step; null only when the designer constructor is used, which the help
        /// handler allows for.
        /// </summary>
        private WizardParams parameters;
        /// <summary>
        /// Null before the first step, and again between disposing a step and creating the next or
        /// when the wizard is finishing.
        /// </summary>
        private IBaseStep currentStep;

        private IContainer components = null;
        private Panel pnlHeader;
        private Label lblTitle;
        private Label lblSubTitle;
        private GroupBox groupBox2;
        private Panel pnlWizardBody;
        private Button btnCustom;
        private Button btnCustom1;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;

        /// <summary>
        /// For the designer; the wizard shows no step until it gets its parameters.
        /// </summary>
        public MultiSetDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameters are shared by every step and keep this wizard as their Wizard, so a
        /// step can turn the Next button on or off.
        /// </summary>
        public MultiSetDlg(WizardParams pParameters)
        {
            InitializeComponent();
            WindowManager.SetFormIcon(this);
            this.Text = LocalizeManager.GetLocalized("tool_multiset_prop");
            this.parameters = pParameters;
            this.parameters.Wizard = this;
            InitCurrentStep(this.parameters.FirstWizardStep);
        }

        public WizardParams Parameters
        {
            get { return parameters; }
        }

        #region IWizard

        public bool NextButtonEnable
        {
            set { this.btnNext.Enabled = value; }
        }

        #endregion

        /// <summary>
        /// Shows the wizard again from the step where the source is chosen, after the copy could
        /// not read the source (the quick mode chooses the source device at once).
        /// </summary>
        public DialogResult StartFromSourceStep()
        {
            // The dialog is reused: a new step replaces whatever step was shown when it last
            // closed, and ShowDialog returns how this run ends.
            InitCurrentStep(parameters.MultiSetModeType == MultiSetModeType.Quick ? typeof(SelectSourceDeviceStep) : typeof(SourceDeviceStep));
            return this.ShowDialog();
        }

        /// <summary>
        /// Replaces the shown step by a new one of the given type (a UserControl with a
        /// parameterless constructor). Null closes the wizard with OK. A step without a next step
        /// finishes the wizard, which is offered only once a copier is chosen.
        /// </summary>
        protected void InitCurrentStep(Type currentStepType)
        {
            if (this.currentStep != null)
            {
                this.pnlWizardBody.Controls.Clear();
                ((UserControl)this.currentStep).Dispose();
                // Cleared right away so the FormClosed handler does not call ParentFormClose on a
                // disposed step when a null type closes the wizard.
                this.currentStep = null;
            }

            if (currentStepType == null)
            {
                Cursor.Current = Cursors.Default;
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            this.currentStep = (IBaseStep)System.Activator.CreateInstance(currentStepType);
            // The parameters come first: a step reads them when it loads, on being added.
            this.currentStep.Parameters = this.parameters;
            UserControl stepControl = (UserControl)this.currentStep;
            stepControl.Dock = DockStyle.Fill;
            this.pnlWizardBody.Controls.Add(stepControl);

            this.lblTitle.Text = this.currentStep.Title;
            this.lblSubTitle.Text = this.currentStep.SubTitle;
            this.btnNext.Text = LocalizeManager.GetLocalized(this.currentStep.NextStep == null
                                                             ? "wizard_button_caption_Finish"
                                                             : "wizard_button_caption_Next");
            // On the last step Finish stays disabled until parameters.Copier is set. For example,
            // a final step with no copier chosen shows a greyed Finish, while any step with a
            // NextStep starts with Next enabled, which the step may still turn off through
            // NextButtonEnable.
            this.btnNext.Enabled = this.currentStep.NextStep != null || this.parameters.Copier != null;
            this.btnBack.Enabled = this.currentStep.PreviousStep != null;
            this.btnCustom.Visible = this.currentStep.CustomButtonVisible;
            this.btnCustom.Text = this.currentStep.CustumButtonTitle;
            this.btnCustom1.Visible = this.currentStep.CustomButton1Visible;
            this.btnCustom1.Text = this.currentStep.CustumButton1Title;
            if (this.btnNext.Enabled)
            {
                // Gives the Next button the keyboard focus when it can be used.
                this.btnNext.Select();
            }
        }

        #region UI Events

        /// <summary>
        /// A step that returns false keeps the wizard where it is. The next step is asked for
        /// after the step took its input, since it may follow from it.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the step's own work and the build of the next step; every
            // exit path resets it.
            Cursor.Current = Cursors.WaitCursor;
            if (!this.currentStep.ParentFormNextClick())
            {
                Cursor.Current = Cursors.Default;
                return;
            }
            InitCurrentStep(this.currentStep.NextStep);
            Cursor.Current = Cursors.Default;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Back never checks a result: the step is told, then replaced by PreviousStep. Back is
            // enabled only when PreviousStep is non-null, since a null type would close the wizard
            // with OK.
            this.currentStep.ParentFormBackClick();
            InitCurrentStep(this.currentStep.PreviousStep);
            Cursor.Current = Cursors.Default;
        }

        private void btnCustom_Click(object sender, EventArgs e)
        {
            this.currentStep.ParentFormCustomButtonClick();
        }

        private void btnCustom1_Click(object sender, EventArgs e)
        {
            this.currentStep.ParentFormCustomButton1Click();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without any step check, and FormClosed still gives the current step
            // its ParentFormClose.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void MultiSetDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs for every way of closing, so the step shown last is told about the closing; it
            // is skipped when the wizard finished through a null step type.
            if (this.currentStep != null)
            {
                this.currentStep.ParentFormClose();
            }
        }

        private void MultiSetDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is shown only when the shared parameters name a topic.
            if (parameters != null && !string.IsNullOrEmpty(parameters.HelpTopic))
            {
                CommonOperations.ShowHelp(this, parameters.HelpTopic);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiSetDlg));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlWizardBody = new System.Windows.Forms.Panel();
            this.btnCustom = new System.Windows.Forms.Button();
            this.btnCustom1 = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblSubTitle);
            this.pnlHeader.Controls.Add(this.lblTitle);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblSubTitle
            // 
            resources.ApplyResources(this.lblSubTitle, "lblSubTitle");
            this.lblSubTitle.Name = "lblSubTitle";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pnlWizardBody
            // 
            resources.ApplyResources(this.pnlWizardBody, "pnlWizardBody");
            this.pnlWizardBody.Name = "pnlWizardBody";
            // 
            // btnCustom
            // 
            resources.ApplyResources(this.btnCustom, "btnCustom");
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.UseVisualStyleBackColor = true;
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // btnCustom1
            // 
            resources.ApplyResources(this.btnCustom1, "btnCustom1");
            this.btnCustom1.Name = "btnCustom1";
            this.btnCustom1.UseVisualStyleBackColor = true;
            this.btnCustom1.Click += new System.EventHandler(this.btnCustom1_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MultiSetDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCustom);
            this.Controls.Add(this.btnCustom1);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pnlWizardBody);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiSetDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MultiSetDlg_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MultiSetDlg_HelpRequested);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
