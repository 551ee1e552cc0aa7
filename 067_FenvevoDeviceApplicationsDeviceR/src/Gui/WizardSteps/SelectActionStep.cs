/*
 * First wizard page, where the user picks a device restart or a network restart. Assigning
 * WizardParams checks the radio button that matches the current Action. NextButtonClick writes the
 * checked button back to Action before the wizard moves on to ConfirmationStep, which reads it.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceRestart.Gui.WizardSteps
{
    using CommonDeviceProperties;

    public partial class SelectActionStep : UserControl, IWizardStep
    {
        #region Fields
        private WizardParams _wizardParams;
        #endregion

        #region Constructors
        public SelectActionStep()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        public string Title
        {
            get { return LocalizeManager.GetLocalized("rstDev_select_action_step_title"); }
        }

        public string Subtitle
        {
            get { return LocalizeManager.GetLocalized("rstDev_select_action_step_subtitle"); }
        }

        public System.Type NextStep
        {
            get { return typeof(ConfirmationStep); }
        }

        public System.Type PrevStep
        {
            // Null marks this as the first step, so there is nothing to go back to.
            get { return null; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// WizardParams must have been set first; this method always allows moving forward.
        /// </summary>
        public bool NextButtonClick()
        {
            // set action
            if (rbNetworkRestart.Checked)
            {
                _wizardParams.Action = ActionType.RestartNetwork;
            }
            else if (rbDeviceRestart.Checked)
            {
                _wizardParams.Action = ActionType.RestartDevice;
            }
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
            get { return _wizardParams; }
            set 
            { 
                _wizardParams = value; 
                PopulateStep();
            }
        }

        private void PopulateStep()
        {
            // Other Action values leave the radio buttons as they are, with the device restart
            // button checked by default.
            switch (_wizardParams.Action)
            {
                case ActionType.RestartDevice:
                    rbDeviceRestart.Checked = true;
                    break;
                case ActionType.RestartNetwork:
                    rbNetworkRestart.Checked = true;
                    break;
            }
        }
        #endregion
    }
}
