/*
 * Hosts the HyPAS wizard steps in one panel and swaps them as the user moves. ShowStep creates
 * each step from its Type, gives it the shared WizardParams (whose Wizard points back here so a
 * step can toggle Next), and reads its titles and neighbours. The Next, Back and Cancel handlers
 * first let the current step react, then move by its NextStep or PrevStep.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.HyPAS.Gui
{
    /// <summary>
    /// The HyPAS wizard: shows WizardParams.FirstWizardStepType and then each step's NextStep (Back:
    /// its PrevStep) until a step has none; Finish there confirms (WizardParams.IsConfirmed) and
    /// closes, and StartHyPASWizardCommand runs the progress dialog.
    /// </summary>
    public class HyPASWizardDlg : Form, IWizard
    {
        private readonly WizardParams wizardParams;
        private IWizardStep currentStep;
        private readonly Label lblTitle = new Label();
        private readonly Label lblSubTitle = new Label();
        private readonly Panel pnlWizardBody = new Panel();
        private readonly Button btnBack = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnCancel = new Button();

        public HyPASWizardDlg(WizardParams pWizardParams)
        {
            InitializeComponent();
            WindowManager.SetFormIcon(this);
            wizardParams = pWizardParams;
            // Set before the first step is shown, because a step's WizardParams setter may call
            // Wizard.NextButtonEnable.
            wizardParams.Wizard = this;
            ShowStep(wizardParams.FirstWizardStepType);
        }

        public bool NextButtonEnable
        {
            set { btnNext.Enabled = value; }
        }

        private void ShowStep(Type stepType)
        {
            if (currentStep != null)
            {
                // The old step is removed from the panel and disposed before its replacement is
                // built, so only one step control lives at a time.
                pnlWizardBody.Controls.Clear();
                ((UserControl)currentStep).Dispose();
            }
            // Every step type needs a public parameterless constructor and must be a UserControl
            // implementing IWizardStep, or the casts throw.
            currentStep = (IWizardStep)Activator.CreateInstance(stepType);
            pnlWizardBody.Controls.Add((UserControl)currentStep);
            currentStep.WizardParams = wizardParams;
            lblTitle.Text = currentStep.Title;
            lblSubTitle.Text = currentStep.Subtitle;
            btnBack.Enabled = currentStep.PrevStep != null;
            btnNext.Text = LocalizeManager.GetLocalized(currentStep.NextStep == null ? "wizard_button_caption_Finish" : "wizard_button_caption_Next");
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            if (!currentStep.NextButtonClick())
                return;
            // NextStep is read after the step took its input, so a step can pick its successor
            // from what was just chosen.
            if (currentStep.NextStep == null)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            ShowStep(currentStep.NextStep);
        }

        private void BtnBackClick(object sender, EventArgs e)
        {
            currentStep.PrevButtonClick();
            if (currentStep.PrevStep != null)
                ShowStep(currentStep.PrevStep);
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            currentStep.CancelButtonClick();
        }

        private void InitializeComponent()
        {
            Text = "HyPAS Wizard";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 420);
            lblTitle.SetBounds(12, 10, 536, 20);
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            lblSubTitle.SetBounds(24, 32, 524, 30);
            pnlWizardBody.SetBounds(12, 66, 536, 304);
            btnBack.SetBounds(288, 382, 80, 26);
            btnBack.Text = "< Back";
            btnBack.Click += BtnBackClick;
            btnNext.SetBounds(378, 382, 80, 26);
            btnNext.Click += BtnNextClick;
            btnCancel.SetBounds(468, 382, 80, 26);
            btnCancel.Text = LocalizeManager.GetLocalized("cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Click += BtnCancelClick;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblTitle, lblSubTitle, pnlWizardBody, btnBack, btnNext, btnCancel });
        }
    }
}
