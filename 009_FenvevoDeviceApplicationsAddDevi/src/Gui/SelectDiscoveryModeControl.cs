/*
 * Shows three radio buttons stacked in the base control's center panel. ShowStep checks the one
 * that matches the incoming parameters' mode, and Next writes the chosen mode back into the shared
 * parameters. NextStepType reads the same selection, so the page that follows always matches the
 * stored mode. Local network is the fallback whenever neither of the other two buttons is checked.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// Wizard step choosing where to look for devices: the local network, given addresses or
    /// given address ranges; the next step is that mode's page.
    /// </summary>
    internal class SelectDiscoveryModeControl : BaseDiscoveryControl
    {
        private readonly RadioButton radioLocal = new RadioButton();
        private readonly RadioButton radioAddress = new RadioButton();
        private readonly RadioButton radioRange = new RadioButton();

        public SelectDiscoveryModeControl()
        {
            labelTopCaption.Text = StringResource.SELECT_MODE_CAPTION;
            labelTopDescription.Text = StringResource.SELECT_MODE_DESCRIPTION;
            radioLocal.Text = StringResource.LOCAL_NETWORK_DISCOVERY;
            radioAddress.Text = StringResource.SPECIFIED_ADDRESS_DISCOVERY;
            radioRange.Text = StringResource.SPECIFIED_RANGE_DISCOVERY;
            // The buttons are placed 32 pixels apart starting at 20, so their tops are 20, 52 and
            // 84.
            int top = 20;
            foreach (RadioButton radio in new[] { radioLocal, radioAddress, radioRange })
            {
                radio.AutoSize = true;
                radio.Left = 30;
                radio.Top = top;
                top += 32;
                panelCenter.Controls.Add(radio);
            }
            // This runs when Next is clicked and stores the mode that the later steps read.
            NextClick += delegate { parameters.Mode = SelectedMode; };
        }

        private DiscoveryMode SelectedMode
        {
            // Address is tested first, then range. Anything else, including no selection, counts
            // as LocalNetwork.
            get { return radioAddress.Checked ? DiscoveryMode.ByAddress : radioRange.Checked ? DiscoveryMode.ByRange : DiscoveryMode.LocalNetwork; }
        }

        public override DiscoveryParameters ShowStep(DiscoveryParameters discoveryParameters)
        {
            // The checks below read the parameters field, not the argument, after the base step
            // has run.
            base.ShowStep(discoveryParameters);
            radioAddress.Checked = parameters.Mode == DiscoveryMode.ByAddress;
            radioRange.Checked = parameters.Mode == DiscoveryMode.ByRange;
            // Any mode other than the two explicit ones shows as local network, so exactly one
            // button ends up checked.
            radioLocal.Checked = !radioAddress.Checked && !radioRange.Checked;
            return parameters;
        }

        /// <summary>
        /// The next page is chosen from the radio state at the moment of the call, through the same
        /// SelectedMode the Next handler stores.
        /// </summary>
        public override Type NextStepType
        {
            get
            {
                switch (SelectedMode)
                {
                    case DiscoveryMode.ByAddress: return typeof(AddressDiscoveryControl);
                    case DiscoveryMode.ByRange: return typeof(RangeDiscoveryControl);
                    default: return typeof(LocalNetworkDiscoveryControl);
                }
            }
        }

        public override Type PreviousStepType
        {
            // Back always returns to WelcomeControl, whatever mode is selected.
            get { return typeof(WelcomeControl); }
        }
    }
}
