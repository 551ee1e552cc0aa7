/*
 * Wizard step for SCEP: the user picks one of four installation areas in a combo box, and Next
 * then opens SCEPDlg for the destination devices and that area. On OK, the dialog's SCEP and CSR
 * settings are copied into WizardParams with InstallationArea set to the chosen area, and NextStep
 * leads to ConfirmationStep. If the dialog is closed another way, the cancel flag routes back to
 * SelectActionStep. Next stays disabled until an area is selected.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using CSR_SETTING = Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement.CSR_SETTING;
using DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement.DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    public partial class SetScepStep : UserControl, IWizardStep
    {
        private WizardParams wizardParams;
        /// <summary>
        /// Set only by PopulateStep when SCEPDlg does not return OK, and read by NextStep.
        /// </summary>
        private bool cancel;

        public SetScepStep()
        {
            InitializeComponent();
        }

        #region IWizardStep Members

        public string Title
        {
            get
            {
                return LocalizeManager.GetLocalized("cert_title_select_a_device_certificate");
            }
        }

        public string Subtitle
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Assign returns to SelectActionStep. SetScep depends on whether the SCEP dialog was
        /// accepted, and any other action gives null.
        /// </summary>
        public Type NextStep
        {
            get
            {
                switch (this.wizardParams.Action)
                {
                    case ActionType.Assign:
                        return typeof(SelectActionStep);
                    case ActionType.SetScep:
                        if(cancel)
                        {
                            return typeof(SelectActionStep);
                        }
                        return typeof(ConfirmationStep);
                    default:
                        return null;
                }
            }
        }
     
        public Type PrevStep
        {
            get
            {

                return typeof(SelectActionStep); 
            }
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
                PrepareControls();
            }
        }

        #endregion

        /// <summary>
        /// PopulateStep shows the modal dialog first, so cancel and the SCEP and CSR values are set
        /// before NextStep is read. After that, the currently active form is closed.
        /// </summary>
        public bool NextButtonClick()
        {
            PopulateStep();
            Form.ActiveForm.Close();
            return true;
        }

        public void PrevButtonClick()
        {
        }

        public void CancelButtonClick()
        {
        }

        /// <summary>
        /// The items are added in the order that getDevType expects: index 0 through 3.
        /// </summary>
        private void PrepareControls()
        {
            cbDevCert.Items.Add(LocalizeManager.GetLocalized("device_2"));
            cbDevCert.Items.Add(LocalizeManager.GetLocalized("device_3"));
            cbDevCert.Items.Add(LocalizeManager.GetLocalized("device_4"));
            cbDevCert.Items.Add(LocalizeManager.GetLocalized("device_5"));

            // A fresh combo box has SelectedIndex -1, so Next starts disabled.
            this.wizardParams.Wizard.NextButtonEnable = !(cbDevCert.SelectedIndex == -1);
            cbDevCert.SelectedValueChanged += CbDevCert_SelectedValueChanged;
        }

        /// <summary>
        /// Any real selection enables Next, and losing the selection (index -1) disables it again.
        /// </summary>
        private void CbDevCert_SelectedValueChanged(Object sender, EventArgs e)
        {
            wizardParams.Wizard.NextButtonEnable = true;
            if (cbDevCert.SelectedIndex== -1)
            {
                wizardParams.Wizard.NextButtonEnable = false;
            }          
        }

        private void PopulateStep()
        {
            // The dialog receives the destination devices and the installation area mapped from
            // the selected index.
            SCEPDlg scd = new SCEPDlg(true, wizardParams.DestDevices, this.getDevType(cbDevCert.SelectedIndex));

            if (scd.ShowDialog() == DialogResult.OK)
            {
                this.wizardParams.ScepValue = scd.ScepValue;
                this.wizardParams.CsrValue = scd.CsrValue;
                // Both results are overwritten with the selected area. For example, index 2 gives
                // PROXY_CLIENT for both SCEP and CSR.
                this.wizardParams.ScepValue.InstallationArea = getDevType(cbDevCert.SelectedIndex);
                this.wizardParams.CsrValue.InstallationArea = getDevType(cbDevCert.SelectedIndex);
            }
            else
            {
                cancel = true;
            }

        }

        /// <summary>
        /// Maps the combo box index to an installation area. An index of -1, or any index above 3,
        /// falls back to TLS_WLAN.
        /// </summary>
        private DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE getDevType (int index)
        {
            DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE result = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.TLS_WLAN;

            switch (index)
            {
                case 0:
                    result = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.TLS_WLAN;
                    break;
                case 1:
                    result = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.IEEE802_1x;
                    break;
                case 2:
                    result = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.PROXY_CLIENT;
                    break;
                case 3:
                    result = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.VSS;
                    break;
                    
            }
            return result;
        }

       
    }
}
