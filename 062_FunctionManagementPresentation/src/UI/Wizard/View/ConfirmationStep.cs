/*
 * Shows the wizard's summary as read-only, vertically scrolling text filling the step; each
 * ShowInformation call replaces the whole text.
 */
using System.Drawing;
using System.Windows.Forms;
using FunctionManagement.Presentation.Resources.Strings;

namespace FunctionManagement.Presentation.UI.Wizard.View
{
    /// <summary>
    /// The wizard's confirmation step: the devices, the action, the mode and the optional function
    /// as text, before the activation starts.
    /// </summary>
    public class ConfirmationStep : UserControl, IWizardStep
    {
        private readonly TextBox _textBoxInformation = new TextBox();

        public string Title { get; private set; }

        public string Subtitle { get; private set; }

        public ConfirmationStep()
        {
            Title = StringResource.WIZARD_STEP_CONFIRMATION_TITLE;
            Subtitle = StringResource.WIZARD_STEP_CONFIRMATION_SUBTITLE;
            _textBoxInformation.Multiline = true;
            _textBoxInformation.ReadOnly = true;
            _textBoxInformation.ScrollBars = ScrollBars.Vertical;
            // A read-only TextBox otherwise takes the control colour, so the window colour keeps
            // the summary looking like ordinary text.
            _textBoxInformation.BackColor = SystemColors.Window;
            _textBoxInformation.Dock = DockStyle.Fill;
            Controls.Add(_textBoxInformation);
        }

        public void ShowInformation(string information)
        {
            _textBoxInformation.Text = information;
        }
    }
}
