using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// The add-device wizard's dialog: shows one step (BaseDiscoveryControl) at a time, hands it the
    /// parameters so far and moves to the step it names on Next or Back. Next on the last step
    /// closes the dialog with OK. It starts at the welcome page, or at the schedule page when it
    /// edits a scheduled discovery.
    /// </summary>
    internal class BaseDiscoverDlg : Form
    {
        private readonly Panel panelStep = new Panel();
        private readonly Button buttonBack = new Button();
        private readonly Button buttonNext = new Button();
        private readonly Button buttonCancel = new Button();
        private readonly Button buttonCustom = new Button();
        private DiscoveryParameters parameters;
        private BaseDiscoveryControl step;

        public BaseDiscoverDlg(DiscoveryParameters parameters)
        {
            this.parameters = parameters;
            Text = StringResource.ADD_DEVICE_WIZARD_TOOL;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttonCancel.Text = "Cancel";
            buttonNext.Text = "Next >";
            buttonBack.Text = "< Back";
            buttonCustom.AutoSize = true;
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonNext, buttonBack, buttonCustom });
            panelStep.Dock = DockStyle.Fill;
            Controls.Add(panelStep);
            Controls.Add(buttons);
            CancelButton = buttonCancel;
            buttonCancel.DialogResult = DialogResult.Cancel;

            buttonNext.Click += (s, e) => Next();
            buttonBack.Click += (s, e) => Back();
            buttonCustom.Click += (s, e) => { if (step != null) step.buttonCustom_Click(s, e); };

            ShowStep(parameters.IsSchedulerMode ? typeof(ScheduleDiscoveryControl) : typeof(WelcomeControl));
        }

        /// <summary>The parameters as the steps left them.</summary>
        public DiscoveryParameters Parameters
        {
            get { return parameters; }
        }

        /// <summary>The step on show.</summary>
        internal BaseDiscoveryControl Step
        {
            get { return step; }
        }

        internal void ShowStep(Type type)
        {
            if (step != null)
            {
                panelStep.Controls.Remove(step);
                step.Dispose();
            }
            step = (BaseDiscoveryControl)System.Activator.CreateInstance(type);
            step.Dock = DockStyle.Fill;
            step.EnableNext += (s, e) => buttonNext.Enabled = e.Trigger;
            step.EnableBack += (s, e) => buttonBack.Enabled = e.Trigger;
            step.NextQuery += (s, e) => GoTo(step.NextStepType);
            buttonNext.Enabled = true;
            buttonBack.Enabled = true;
            // The page reads the parameters when it loads, which adding it to the dialog does.
            parameters = step.ShowStep(parameters) ?? parameters;
            panelStep.Controls.Add(step);
            buttonBack.Enabled = step.PreviousStepType != null;
            buttonBack.Visible = buttonNext.Visible = step.NavigationButtonsVisible;
            buttonNext.Text = step.IsFinishDialog ? "Finish" : "Next >";
            buttonCustom.Visible = step.CustomButtonVisible;
            buttonCustom.Text = step.CustomButtonText;
        }

        /// <summary>Next: the step may keep the dialog on its page; after the last step the dialog closes with OK.</summary>
        internal void Next()
        {
            NextClickEventArgs args = new NextClickEventArgs();
            step.buttonNext_Click(buttonNext, args);
            if (!args.AllowProceed)
                return;
            parameters = step.Parameters ?? parameters;
            if (step.IsFinishDialog || step.NextStepType == null)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            ShowStep(step.NextStepType);
        }

        internal void Back()
        {
            step.buttonBack_Click(buttonBack, EventArgs.Empty);
            parameters = step.Parameters ?? parameters;
            parameters.IsBackClicked = true;
            Type previous = step.PreviousStepType;
            if (previous != null)
                ShowStep(previous);
        }

        private void GoTo(Type type)
        {
            parameters = step.Parameters ?? parameters;
            if (type == null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ShowStep(type);
            }
        }
    }
}
