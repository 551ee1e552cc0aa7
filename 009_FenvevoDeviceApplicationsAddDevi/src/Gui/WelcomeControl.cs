/*
 * Shows the first wizard page, which offers an express path and a custom path. Navigation buttons
 * are hidden, so each of its two buttons sets IsExpress and the next step type, then raises
 * nextQuery to advance.
 */
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    internal partial class WelcomeControl : BaseDiscoveryControl
    {
        public WelcomeControl()
        {
            InitializeComponent();
        }

        public override Type NextStepType
        {
            get { return nextStepType; }
        }

        public override bool CustomButtonVisible
        {
            get { return false; }
        }

        public override string CustomButtonText
        {
            get { return string.Empty; }
        }

        public override bool NavigationButtonsVisible
        {
            get { return false; }
        }

        private void buttonCustomMode_Click(object sender, EventArgs e)
        {
            parameters.IsExpress = false;
            // The custom path continues to discovery mode selection.
            nextStepType = typeof(SelectDiscoveryModeControl);
            if (nextQuery != null)
                nextQuery(sender, e);
        }

        private void buttonExpress_Click(object sender, EventArgs e)
        {
            parameters.IsExpress = true;
            // The express path jumps straight to confirmation, which then summarizes the default
            // settings.
            nextStepType = typeof(ConfirmDiscoveryControl);
            if (nextQuery != null)
                nextQuery(sender, e);
        }

        /// <summary>
        /// Starts as mode selection, so NextStepType has a value before either button is clicked.
        /// </summary>
        private Type nextStepType = typeof(SelectDiscoveryModeControl);
    }
}
