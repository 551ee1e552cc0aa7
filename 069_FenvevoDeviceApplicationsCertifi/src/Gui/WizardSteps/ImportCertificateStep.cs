/*
 * Lets the user pick a root certificate file, or, for a device certificate, a CSV configuration
 * followed by a ZIP package, and records the choices in the shared WizardParams. Assigning
 * WizardParams shows the panel for the current CertType and restores any saved paths. The three
 * browse buttons share one OpenFileDialog, whose FileOk handler checks the picked file by its
 * extension and stores the path and the validity result. The CSV has to come before the ZIP:
 * picking a CSV clears the ZIP path, and the ZIP is checked against the SetUpItems parsed from the
 * CSV. Next becomes enabled once the required paths are set.
 */
using Fenvevo.Device.Applications.CertificateSetup.Helpers;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    public partial class ImportCertificateStep : UserControl, IWizardStep
    {
        /// <summary>
        /// Used by ValidateAndSetConfiguration to record why a CSV failed to parse.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Shared wizard state. It must be assigned through the WizardParams property before any
        /// handler runs, because every handler dereferences it.
        /// </summary>
        private WizardParams wizardParams;

        public ImportCertificateStep()
        {
            InitializeComponent();
        }

        #region IWizardStep Members

        /// <summary>
        /// The title follows the type chosen in the previous step. Any type other than Device or
        /// Root gives an empty title.
        /// </summary>
        public string Title
        {
            get
            {
                switch (WizardParams.Type)
                {
                    case CertType.Device:
                        return LocalizeManager.GetLocalized("cert_title_select_an_device_certificate_pac");
                    case CertType.Root:
                        return LocalizeManager.GetLocalized("cert_title_select_a_root_certificate");
                    default:
                        return string.Empty;
                }
            }
        }

        public string Subtitle
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Only a device import with "assign after import" ticked goes on to protocol selection.
        /// Root imports, and device imports without the tick, go straight to confirmation.
        /// </summary>
        public Type NextStep
        {
            get
            {
                if (this.wizardParams.Type == CertType.Device && wizardParams.AssignCertAfterImport)
                {
                    return typeof(SelectProtocolsStep);
                }
                return typeof(ConfirmationStep);
            }
        }

        public Type PrevStep
        {
            get { return typeof(SelectCertificateType); }
        }

        /// <summary>
        /// Always returns true. Whether Next can be pressed at all is controlled through
        /// NextButtonEnable.
        /// </summary>
        public bool NextButtonClick()
        {
            return true;
        }

        public void PrevButtonClick()
        {
        }

        public void CancelButtonClick()
        {
        }

        /// <summary>
        /// The setter is the step's entry point. Each assignment repopulates the controls from the
        /// stored values, so returning to this step shows the earlier picks.
        /// </summary>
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
            }
        }

        #endregion IWizardStep Members

        /// <summary>
        /// Shows exactly one of the two panels and sets Next from the stored paths. For a type that
        /// is neither Device nor Root, both panels are hidden and the device rules below apply.
        /// </summary>
        private void PopulateStep()
        {
            pnlDevice.Visible = wizardParams.Type.Equals(CertType.Device);

            pnlRoot.Visible = wizardParams.Type.Equals(CertType.Root);

            if (wizardParams.Type == CertType.Root)
            {
                // A root import needs only the certificate path.
                wizardParams.Wizard.NextButtonEnable = !string.IsNullOrEmpty(wizardParams.CertificateFilePath);
            }
            else
            {
                // Because && binds tighter than ||, this reads as (at least one set-up item) or (a
                // ZIP already chosen). The ZIP stays unavailable until a CSV has produced items,
                // since the ZIP is validated against those items.
                pnlZip.Enabled = wizardParams.SetUpItems != null && wizardParams.SetUpItems.Count > 0
                    || !string.IsNullOrEmpty(wizardParams.ZipFilePath);

                // A device import needs both the CSV and the ZIP.
                wizardParams.Wizard.NextButtonEnable = !string.IsNullOrEmpty(wizardParams.CsvFilePath)
                    && !string.IsNullOrEmpty(wizardParams.ZipFilePath);
            }

            tbCertificate.Text = wizardParams.CertificateFilePath;
            cbProtocols.Checked = wizardParams.AssignCertAfterImport;
            tbCsvPath.Text = wizardParams.CsvFilePath;
            tbZipPath.Text = wizardParams.ZipFilePath;
        }

        private void btnCertificate_Click(object sender, EventArgs e)
        {
            this.OpenFileDialog("cert_root_filter", tbCertificate);
        }

        private void btnCsvBrowse_Click(object sender, EventArgs e)
        {
            this.OpenFileDialog("cert_csv_filter", tbCsvPath);
        }

        private void btnZipBrowse_Click(object sender, EventArgs e)
        {
            this.OpenFileDialog("cert_zip_filter", tbZipPath);
        }

        /// <summary>
        /// Picks a file into the given read-only text box, using a filter taken from a localized
        /// key. FileName is cleared so the previous pick is not preselected. The FileOk handler
        /// runs before ShowDialog returns. If that handler cancels, the dialog stays open and OK is
        /// not returned.
        /// </summary>
        private void OpenFileDialog(string dialogFileFiler, TextBox displayedUIControl)
        {
            openFileDialog.Filter = LocalizeManager.GetLocalized(dialogFileFiler);
            openFileDialog.FileName = string.Empty;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                displayedUIControl.Text = openFileDialog.FileName;
                // A new CSV invalidates any earlier ZIP, which was checked against the old items.
                // This runs after FileOk, so even if FileOk enabled Next, Next ends up disabled
                // until a ZIP is chosen again.
                if (displayedUIControl == this.tbCsvPath)
                {
                    this.wizardParams.ZipFilePath = tbZipPath.Text = string.Empty;
                    this.wizardParams.Wizard.NextButtonEnable = false;
                }
            }
        }

        /// <summary>
        /// Branches on the lower-cased extension, so ".CSV" and ".csv" are treated alike. Any other
        /// extension stores nothing, and the dialog closes normally.
        /// </summary>
        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            string PackPath = (sender as OpenFileDialog).FileName;
            switch (System.IO.Path.GetExtension(PackPath).ToLower())
            {
                case ".cer":
                    // IsValidData starts as true and is cleared if the file cannot be loaded or
                    // has an empty Subject. Either way the path is stored and Next is enabled, so
                    // validity is carried forward only in IsValidData.
                    wizardParams.IsValidData = true;
                    try
                    {
                        X509Certificate2 certificate = new X509Certificate2(PackPath);
                        if (string.IsNullOrEmpty(certificate.Subject))
                        {
                            throw new System.Security.Cryptography.CryptographicException("cert_load_error");
                        }
                    }
                    catch (Exception)
                    {
                        wizardParams.IsValidData = false;
                    }
                    wizardParams.CertificateFilePath = PackPath;
                    wizardParams.Wizard.NextButtonEnable = true;
                    break;

                case ".csv":
                    var csvFile = new FileInfo(PackPath);
                    // If the file cannot be opened exclusively, a message is shown and e.Cancel
                    // keeps the dialog open, so no path or validity is recorded.
                    if (IsFileLocked(csvFile))
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("FileAccessError"),
                                        LocalizeManager.GetLocalized("cert_setup_title"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                    // CsvFilePath still holds the previous CSV at this point. A failed parse, or a
                    // CSV with no items, is reported invalid whatever was chosen before.
                    wizardParams.IsValidData = ValidateAndSetConfiguration(PackPath);
                    pnlZip.Enabled = true;
                    wizardParams.CsvFilePath = PackPath;
                    // This depends on an earlier ZIP, but OpenFileDialog then clears ZipFilePath.
                    // The net result after a CSV pick is that Next is disabled.
                    wizardParams.Wizard.NextButtonEnable = !string.IsNullOrEmpty(wizardParams.ZipFilePath);
                    break;

                case ".zip":
                    var packFile = new FileInfo(PackPath);
                    if (IsFileLocked(packFile))
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("FileAccessError"),
                                        LocalizeManager.GetLocalized("cert_setup_title"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                    // The package is checked against the SetUpItems parsed from the CSV chosen
                    // before it.
                    wizardParams.IsValidData = ValidateAndExtractCertificates(PackPath);                    
                    wizardParams.ZipFilePath = PackPath;
                    wizardParams.Wizard.NextButtonEnable = !string.IsNullOrEmpty(wizardParams.CsvFilePath);
                    break;
            }
        }

        /// <summary>
        /// Parses the CSV through SetUpConfigurationHelper, passing the destination devices. On any
        /// exception it logs and returns false, leaving the previous SetUpItems in place. On
        /// success it replaces SetUpItems even when the list is empty, but reports valid only for
        /// one or more items.
        /// </summary>
        private bool ValidateAndSetConfiguration(string filePath)
        {
            List<SetUpItem> setUpItems = new List<SetUpItem>();
            try
            {
                SetUpConfigurationHelper helper = new SetUpConfigurationHelper(filePath);
                helper.ReadConfiguration(out setUpItems, wizardParams.DestDevices, false);
            }
            catch (Exception exc)
            {
                log.Error("ValidateAndSetConfiguration", exc);
                return false;
            }
            wizardParams.SetUpItems = setUpItems;
            return setUpItems.Count > 0;
        }

        /// <summary>
        /// Returns ZipPackHelper's verdict on the package, checked against the current SetUpItems.
        /// </summary>
        private bool ValidateAndExtractCertificates(string packPath)
        {
            List<X509CertificateWrapper> certWrappers = new List<X509CertificateWrapper>();
            ZipPackHelper helper = new ZipPackHelper(packPath);
            return helper.ExtractAndValidate(out certWrappers, this.wizardParams.SetUpItems);
        }

        /// <summary>
        /// Copies the tick into AssignCertAfterImport, which drives NextStep. It also replaces
        /// AssignedProtocols with an empty list, so protocol selection starts over.
        /// </summary>
        private void cbProtocols_MouseUp(object sender, MouseEventArgs e)
        {
            this.wizardParams.AssignCertAfterImport = cbProtocols.Checked;
            this.wizardParams.AssignedProtocols = new List<BoundedObject>();
        }

        /// <summary>
        /// Counts the file as locked when opening it for read with FileShare.None throws. That
        /// covers a file in use by another process and a file that no longer exists. Any stream
        /// that was opened is closed in finally. Because the method is virtual, derived classes can
        /// replace this check.
        /// </summary>
        protected virtual bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;
            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (Exception)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }
    }
}
