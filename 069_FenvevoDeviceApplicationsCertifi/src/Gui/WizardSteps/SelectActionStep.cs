/*
 * First wizard step: four radio buttons choose the action, which NextButtonClick writes into
 * WizardParams.Action and NextStep then routes on. Assigning WizardParams re-checks the radio
 * button for a stored action, enables Next only when one is checked, and hides the SCEP option
 * when SupportsAutoCert is false. All four radio buttons share one click handler, which resets the
 * certificate fields, so switching actions discards earlier picks.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    public partial class SelectActionStep : UserControl, IWizardStep
    {
        private WizardParams wizardParams;

        public SelectActionStep()
        {
            InitializeComponent();
        }

        #region IWizardStep Members

        public string Title
        {
            get
            {
                return LocalizeManager.GetLocalized("cert_title_select_an_action_to_perform");
            }
        }

        public string Subtitle
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Import and Delete both go through certificate type selection, Assign goes to
        /// DeleteCertificateStep, and SetScep goes to SetScepStep. Any other action gives null.
        /// </summary>
        public Type NextStep
        {
            get
            {
                switch (this.wizardParams.Action)
                {
                    case ActionType.Import:
                    case ActionType.Delete:
                        return typeof(SelectCertificateType);
                    case ActionType.Assign:
                        return typeof(DeleteCertificateStep);
                    case ActionType.SetScep:
                        return typeof(SetScepStep);
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// There is no previous step, because this step starts the wizard.
        /// </summary>
        public Type PrevStep
        {
            get { return null; }
        }

        public WizardParams WizardParams
        {
            get
            {
                return wizardParams;
            }
            set
            {
                wizardParams = value;
                PopulateStep();
                // This runs after PopulateStep, so a restored action enables Next straight away.
                // On first entry no radio button is checked, so Next starts disabled.
                wizardParams.Wizard.NextButtonEnable = rbnImport.Checked || rbnAssign.Checked || radioButtonDelete.Checked||rbScep.Checked;

                //Do not show SCEP radiobutton if the device doesnt support it
                this.rbScep.Visible = true;
                // Visibility is reset to true first, so a later WizardParams that supports auto
                // certificates shows the option again.
                if (!wizardParams.SupportsAutoCert)
                {
                    this.rbScep.Visible = false;
                }
            }
        }

        #endregion IWizardStep Members

        public bool NextButtonClick()
        {
            if (rbnImport.Checked)
            {   
                wizardParams.Action = ActionType.Import;               
            }
            else if (rbnAssign.Checked)
            {
                wizardParams.Action = ActionType.Assign;
                // Assign skips SelectCertificateType, the step that otherwise sets Type, so Device
                // is set here.
                wizardParams.Type = CertType.Device;
            }
            else if (radioButtonDelete.Checked)
            {
                
                wizardParams.Action = ActionType.Delete;
            }
            else if (rbScep.Checked)
            {

                wizardParams.Action = ActionType.SetScep;
            }
            return true;
        }

        public void PrevButtonClick()
        {
        }

        public void CancelButtonClick()
        {
        }

        /// <summary>
        /// Restores the radio button for the stored action, with Import_Assign shown as Import. An
        /// action that matches no case leaves every radio button as it was.
        /// </summary>
        private void PopulateStep()
        {
            switch (wizardParams.Action)
            {
                case ActionType.Import:
                    rbnImport.Checked = true;
                    break;
                case ActionType.Assign:
                    rbnAssign.Checked = true;
                    break;
                case ActionType.Import_Assign:
                    rbnImport.Checked = true;
                    break;
                case ActionType.Delete:
                    radioButtonDelete.Checked = true;
                    break;
                case ActionType.SetScep:
                    rbScep.Checked = true;
                    break;

                    
            }
        }

        /// <summary>
        /// Wired to all four radio buttons in the designer. It resets the state to a device
        /// certificate with subject-based deletion, empty paths, subject and password, empty
        /// protocol and set-up item lists, and no assignment after import.
        /// </summary>
        private void rbnImport_MouseClick(object sender, MouseEventArgs e)
        {
            wizardParams.Type = CertType.Device;
            wizardParams.DeletionType = DeletionType.Subject;
            wizardParams.CertificateFilePath = string.Empty;
            wizardParams.CertificateSubject = string.Empty;
            wizardParams.CertificatePassword = string.Empty;
            wizardParams.AssignedProtocols = new List<BoundedObject>();
            wizardParams.SetUpItems = new List<SetUpItem>();
            wizardParams.AssignCertAfterImport = false;
            wizardParams.CsvFilePath = string.Empty;
            wizardParams.ZipFilePath = string.Empty;
        }
    }
}
