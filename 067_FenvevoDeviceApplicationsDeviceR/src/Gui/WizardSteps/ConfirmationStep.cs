/*
 * Final wizard page, which shows a read-only summary of the target devices and the chosen restart
 * action and marks the run as confirmed. Assigning WizardParams rebuilds the summary text, so the
 * params must already carry DestDevices when they are assigned. Next has no following step, and
 * Back returns to SelectActionStep.
 */
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceRestart.Gui.WizardSteps
{
    public partial class ConfirmationStep : UserControl, IWizardStep
    {
        #region Fields
        private WizardParams wizardParams;
        #endregion

        #region Constructors
        public ConfirmationStep()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        public string Title
        {
            get { return LocalizeManager.GetLocalized("rstDev_confirmation_step_title"); }
        }

        public string Subtitle
        {
            get { return LocalizeManager.GetLocalized("rstDev_confirmation_step_subtitle"); }
        }

        public System.Type NextStep
        {
            get { return null; }
        }

        public System.Type PrevStep
        {
            get { return typeof(SelectActionStep); }
        }
        #endregion

        #region Methods
        public bool NextButtonClick()
        {
            // Only this flag records the user's agreement; the step always lets the wizard
            // proceed.
            wizardParams.IsConfirmed = true; 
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
                // The text is rebuilt on every assignment, so the summary reflects the latest
                // action and device list.
                PopulateStep();
            }
        }

        private void PopulateStep()
        {
            // 4096 is only an initial capacity; the builder grows for longer device lists.
            StringBuilder sbConfirmation = new StringBuilder(4096);

            sbConfirmation.AppendLine(LocalizeManager.GetLocalized("rstDev_confirm_info_target_devices"));
            foreach (var device in wizardParams.DestDevices)
            {
                // Each device becomes one indented line with its model followed by its IP address
                // in parentheses.
                sbConfirmation.AppendFormat("        {0} ({1})\n", device.Model, device.IpAddress);
            }

            sbConfirmation.AppendLine(LocalizeManager.GetLocalized("rstDev_restart_type"));
            // An Action outside the two known values leaves the space after the restart type label
            // empty.
            switch (wizardParams.Action)
            {
                case ActionType.RestartDevice:
                    sbConfirmation.AppendFormat("        {0}", LocalizeManager.GetLocalized("rstDev_restart_device"));
                    break;
                case ActionType.RestartNetwork:
                    sbConfirmation.AppendFormat("        {0}", LocalizeManager.GetLocalized("rstDev_restart_network"));
                    break;
            }

            tbConfirmation.Text = sbConfirmation.ToString();
        }
        #endregion
    }
}
