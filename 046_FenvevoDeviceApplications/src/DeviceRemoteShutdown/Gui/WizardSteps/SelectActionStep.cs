/*
 * Wizard step control that lists the chosen devices in a read-only, scrollable text box and
 * records confirmation on Next. Setting WizardParams rebuilds the text, and NextButtonClick writes
 * IsConfirmed on that same object, so WizardParams must be assigned first.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DeviceRemoteShutdown.Resources;

namespace Fenvevo.Device.Applications.DeviceRemoteShutdown.Gui.WizardSteps
{
    /// <summary>
    /// The wizard's only step: the devices that will be shut down. Finish confirms it.
    /// </summary>
    public class SelectActionStep : UserControl, IWizardStep
    {
        private WizardParams _wizardParams;
        private TextBox tbConfirmation = new TextBox();

        public SelectActionStep()
        {
            Dock = DockStyle.Fill;
            tbConfirmation.Multiline = true;
            tbConfirmation.ReadOnly = true;
            tbConfirmation.ScrollBars = ScrollBars.Vertical;
            tbConfirmation.Dock = DockStyle.Fill;
            Controls.Add(tbConfirmation);
        }

        public string Title
        {
            get { return StringResource.shutdown_select_action_step_title; }
        }

        public string Subtitle
        {
            get { return StringResource.shutdown_select_action_step_subtitle; }
        }

        public Type NextStep
        {
            get { return null; }
        }

        public bool NextButtonClick()
        {
            // Dereferences _wizardParams, so this throws if WizardParams was never set.
            _wizardParams.IsConfirmed = true;
            return true;
        }

        public WizardParams WizardParams
        {
            get { return _wizardParams; }
            set
            {
                _wizardParams = value;
                // The text is rebuilt on every assignment, so it always reflects the latest
                // params.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(StringResource.shutdown_confirm_info_target_devices);
                foreach (InnerDevice device in _wizardParams.DestDevices)
                    sb.AppendFormat("        {0} ({1})\r\n", device.Model, device.IpAddress);
                tbConfirmation.Text = sb.ToString();
            }
        }
    }
}
