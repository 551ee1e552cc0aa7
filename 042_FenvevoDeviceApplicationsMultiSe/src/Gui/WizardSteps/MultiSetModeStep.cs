/*
 * Shows the first page of the wizard, where two radio buttons choose between the Custom and Quick
 * multi-set modes, and keeps that choice in the shared WizardParams. Assigning Parameters copies
 * the stored mode onto the buttons. Checking a button writes its mode back. The step hides both
 * custom buttons, never blocks Next and leads on to DestinationDeviceStep.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps
{
    public class MultiSetModeStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Wizard state shared with other steps; it stays null until the host assigns Parameters,
        /// and the radio handler writes into it.
        /// </summary>
        private WizardParams parameters;
        private Panel pnlModes;
        private Panel pnlScreen;
        private RadioButton rbCustomMode;
        private RadioButton rbQuickMode;
        private IContainer components = null;

        #region Implementation of IBaseStep

        public MultiSetModeStep()
        {
            // InitControls must run after InitializeComponent because it tags the buttons that
            // InitializeComponent creates.
            InitializeComponent();
            InitControls();
        }

        public System.Type PreviousStep
        {
            // Null marks this as the first step, with no Back target.
            get { return null; }
        }

        public System.Type NextStep
        {
            get { return typeof(DestinationDeviceStep); }
        }

        public string Title
        {
            get { return LocalizeManager.GetLocalized("wMultiSetModeStep"); }
        }

        public string SubTitle
        {
            get { return LocalizeManager.GetLocalized("wMultiSetModeStepSub"); }
        }

        public bool CustomButtonVisible
        {
            get { return false; }
        }

        public bool CustomButton1Visible
        {
            get { return false; }
        }

        public string CustumButtonTitle
        {
            get { return String.Empty; }
        }

        public string CustumButton1Title
        {
            get { return String.Empty; }
        }

        public WizardParams Parameters
        {
            get { return this.parameters; }
            set
            {
                this.parameters = value;
                // The stored mode shows on the buttons as soon as the parameters are assigned.
                this.BindDataToControls();
            }
        }

        public void ParentFormCustomButtonClick()
        {
        }

        public void ParentFormCustomButton1Click()
        {
        }

        public bool ParentFormNextClick()
        {
            // There is no validation, since the designer starts with one radio already checked.
            return true;
        }

        public void ParentFormBackClick()
        {
        }

        public void ParentFormClose()
        {
        }

        #endregion

        protected virtual void InitControls()
        {
            // The tag holds the mode that BindDataToControls compares against and the
            // CheckedChanged handler writes back.
            rbCustomMode.Tag = MultiSetModeType.Custom;
            rbQuickMode.Tag = MultiSetModeType.Quick;
        }

        protected void BindDataToControls()
        {
            // Looks only at pnlScreen's direct children, checks the first button whose tag matches
            // the stored mode, then stops; if none matches, the current selection stays.
            foreach (Control control in pnlScreen.Controls)
            {
                RadioButton rb = control as RadioButton;
                if (rb != null && rb.Tag != null && (MultiSetModeType)rb.Tag == this.parameters.MultiSetModeType)
                {
                    rb.Checked = true;
                    break;
                }
            }
        }

        private void rbMultiSetMode_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so the sender's Tag picks the mode stored in
            // the parameters.
            RadioButton rbCurrent = sender as RadioButton;
            if (rbCurrent != null)
                if (rbCurrent.Tag != null)
                    this.parameters.MultiSetModeType = (MultiSetModeType)rbCurrent.Tag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbCustomMode is checked before its handler is attached, so that default raises no
        /// CheckedChanged event here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MultiSetModeStep));
            this.pnlModes = new Panel();
            this.pnlScreen = new Panel();
            this.rbCustomMode = new RadioButton();
            this.rbQuickMode = new RadioButton();
            this.pnlModes.SuspendLayout();
            this.pnlScreen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlModes
            // 
            resources.ApplyResources(this.pnlModes, "pnlModes");
            this.pnlModes.Controls.Add(this.pnlScreen);
            this.pnlModes.Name = "pnlModes";
            // 
            // pnlScreen
            // 
            resources.ApplyResources(this.pnlScreen, "pnlScreen");
            this.pnlScreen.BackColor = Color.White;
            this.pnlScreen.BorderStyle = BorderStyle.FixedSingle;
            this.pnlScreen.Controls.Add(this.rbCustomMode);
            this.pnlScreen.Controls.Add(this.rbQuickMode);
            this.pnlScreen.Name = "pnlScreen";
            // 
            // rbCustomMode
            // 
            resources.ApplyResources(this.rbCustomMode, "rbCustomMode");
            this.rbCustomMode.Checked = true;
            this.rbCustomMode.Name = "rbCustomMode";
            this.rbCustomMode.TabStop = true;
            this.rbCustomMode.UseVisualStyleBackColor = true;
            this.rbCustomMode.CheckedChanged += new EventHandler(this.rbMultiSetMode_CheckedChanged);
            // 
            // rbQuickMode
            // 
            resources.ApplyResources(this.rbQuickMode, "rbQuickMode");
            this.rbQuickMode.Name = "rbQuickMode";
            this.rbQuickMode.UseVisualStyleBackColor = true;
            this.rbQuickMode.CheckedChanged += new EventHandler(this.rbMultiSetMode_CheckedChanged);
            // 
            // MultiSetModeStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlModes);
            this.Name = "MultiSetModeStep";
            this.pnlModes.ResumeLayout(false);
            this.pnlScreen.ResumeLayout(false);
            this.pnlScreen.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
