/*
 * First wizard step: a column of four radio buttons, one per ActionType, plus a check box for
 * activating after an install. The WizardParams setter loads the choice from the shared parameters
 * and always enables Next. NextButtonClick writes the choice back. NextStep then branches on it:
 * the package-file step for an install, the source-type step otherwise.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
    /// <summary>The wizard's first step: install, activate, deactivate or uninstall (and for an
    /// install, whether to activate after it).</summary>
    public class SelectActionStep : UserControl, IWizardStep
    {
        private readonly RadioButton[] actions = new RadioButton[4];
        private readonly CheckBox activateAfter = new CheckBox();
        private WizardParams wizardParams;

        public SelectActionStep()
        {
            Dock = DockStyle.Fill;
            for (int i = 0; i < actions.Length; i++)
            {
                // Button i carries ActionType i in its Tag and uses the lowercased enum name in
                // its localization key, so the buttons follow the enum order.
                ActionType action = (ActionType)i;
                actions[i] = new RadioButton { Text = LocalizeManager.GetLocalized("hypas_process_type_" + action.ToString().ToLowerInvariant()), Tag = action };
                actions[i].SetBounds(12, 12 + 30 * i, 300, 24);
                actions[i].CheckedChanged += delegate { activateAfter.Enabled = actions[0].Checked; };
                Controls.Add(actions[i]);
            }
            activateAfter.Text = "Activate after installation";
            activateAfter.SetBounds(32, 36, 300, 22);
            // The loop placed the buttons at 12, 42, 72 and 102; moving the last three down to 66,
            // 96 and 126 leaves the row at 36 free for the check box under the first button.
            actions[1].Top = 66; actions[2].Top = 96; actions[3].Top = 126;
            Controls.Add(activateAfter);
        }

        public string Title
        {
            get { return "Select the action"; }
        }

        public string Subtitle
        {
            get { return string.Empty; }
        }

        public Type NextStep
        {
            get { return wizardParams.Action == ActionType.Install ? typeof(SelectSourcePackageFileStep) : typeof(SelectSourceTypeStep); }
        }

        public Type PrevStep
        {
            get { return null; }
        }

        public bool NextButtonClick()
        {
            foreach (RadioButton action in actions)
                if (action.Checked)
                    wizardParams.Action = (ActionType)action.Tag;
            // The flag is cleared for every action but Install, even if the disabled box is still
            // checked.
            wizardParams.ActivateAfterInstallation = wizardParams.Action == ActionType.Install && activateAfter.Checked;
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
            get { return wizardParams; }
            set
            {
                wizardParams = value;
                // The enum value is used as the button index, so exactly one button is checked
                // after this and NextButtonClick always finds a choice.
                actions[(int)wizardParams.Action].Checked = true;
                activateAfter.Checked = wizardParams.ActivateAfterInstallation;
                activateAfter.Enabled = wizardParams.Action == ActionType.Install;
                wizardParams.Wizard.NextButtonEnable = true;
            }
        }
    }
}
