/*
 * Wizard step choosing between a device certificate and a root certificate. Both NextButtonClick
 * and PrevButtonClick store the radio choice in WizardParams.Type, so the choice survives going
 * back. NextStep sends Import to ImportCertificateStep and Delete to DeleteCertificateStep.
 * Clicking either radio button clears the paths, subject, password and set-up items, so picks made
 * for one type do not carry over to the other.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    public partial class SelectCertificateType : UserControl, IWizardStep
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        private WizardParams wizardParams;

        public SelectCertificateType()
        {
            InitializeComponent();
        }

        #region IWizardStep Members

        public string Title
        {
            get
            {
                return LocalizeManager.GetLocalized("cert_title_select_an_certificate_type");
            }
        }

        public string Subtitle
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Returns null for any action other than Import or Delete. SelectActionStep routes only
        /// those two actions here.
        /// </summary>
        public Type NextStep
        {
            get
            {
                switch (this.wizardParams.Action)
                {
                    case ActionType.Import:
                        return typeof(ImportCertificateStep);
                    case ActionType.Delete:
                        return typeof(DeleteCertificateStep);
                    default:
                        return null;
                }
            }
        }

        public Type PrevStep
        {
            get { return typeof(SelectActionStep); }
        }

        public bool NextButtonClick()
        {
            // Anything other than Device being checked counts as Root, including neither button
            // being checked.
            wizardParams.Type = rbnDevice.Checked ? CertType.Device : CertType.Root;
            return true;
        }

        public void PrevButtonClick()
        {
            wizardParams.Type = rbnDevice.Checked ? CertType.Device : CertType.Root;
        }

        public void CancelButtonClick()
        {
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
                // Next starts enabled only when PopulateStep restored a type.
                wizardParams.Wizard.NextButtonEnable = rbnDevice.Checked || rbnRoot.Checked;
            }
        }

        #endregion IWizardStep Members

        /// <summary>
        /// A type that matches neither case leaves both radio buttons as they were.
        /// </summary>
        private void PopulateStep()
        {
            switch (wizardParams.Type)
            {
                case CertType.Device:
                    rbnDevice.Checked = true;
                    break;
                case CertType.Root:
                    rbnRoot.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Shared by both radio buttons. Type itself is not set here; it is read from the radio
        /// buttons when Next or Prev is pressed.
        /// </summary>
        private void rbnDevice_MouseClick(object sender, MouseEventArgs e)
        {
            wizardParams.DeletionType = DeletionType.Subject;
            wizardParams.CertificateFilePath = string.Empty;
            wizardParams.CertificateSubject = string.Empty;
            wizardParams.CertificatePassword = string.Empty;
            this.wizardParams.CsvFilePath = string.Empty;
            this.wizardParams.ZipFilePath = string.Empty;
            this.wizardParams.AssignCertAfterImport = false;
            wizardParams.SetUpItems = new List<SetUpItem>();
        }
    }
}
