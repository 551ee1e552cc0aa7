/*
 * Lets the user pick a certificate type, an installation area and a file, plus a password for
 * device certificates, and publishes the choices through static properties that outlive the
 * dialog. On Load, PrepareUIControls groups the available root and device certificates into the
 * type combo. Selecting a type runs cnbCertificateType_SelectedIndexChanged, which fills the area
 * combo with a default entry plus one entry per certificate and resets the path fields. The
 * Specify button opens a file dialog whose FileOk handler stores the full path. FormClosing
 * validates the path and the password before storing the chosen area, and keeps the dialog open
 * when input is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    /// <summary>
    /// Dialog to select a certificate file.
    /// </summary>
    public class ImportCertificateDlg : Form
    {
        /// <summary>
        /// Source list for both combos; it stays null with the parameterless constructor, in which
        /// case PrepareUIControls adds nothing.
        /// </summary>
        private readonly List<X509CertificateWrapper> _certificates;
        private IContainer components;
        private Panel pnlOkCancel;
        private Button btnOK;
        private Button btnCancel;
        private Label lblInstallArea;
        private Label lblPath;
        private OpenFileDialog openFileDialog;
        private ComboBox cmbInstallationArea;
        private TextBox tbPath;
        private Button btnSpecify;
        private Panel pnlPassword;
        private TextBox tbPassword;
        private Label lblPassword;
        private Panel pnlCertificate;
        private Panel pnlArea;
        private Panel pnlType;
        private ComboBox cnbCertificateType;
        private Label label1;

        public ImportCertificateDlg()
        {
            InitializeComponent();
        }

        public ImportCertificateDlg(List<X509CertificateWrapper> certificates) 
            : this()
        {
            _certificates = certificates;
            // Both combos display each BoundedObject's Name and return its Value as SelectedValue.
            cnbCertificateType.DisplayMember = 
                cmbInstallationArea.DisplayMember = "Name";
            cnbCertificateType.ValueMember = 
                cmbInstallationArea.ValueMember = "Value";
        }

        /// <summary>
        /// Type of the certificate
        /// </summary>
        public static CertificateType cType
        {
            // These properties are static, so they are shared by every instance, and each new
            // dialog starts with whatever the previous one left.
            get;
            set;
        }

        /// <summary>
        /// Root certificate Installation area
        /// </summary>
        public static ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE RootIArea
        {
            get;
            set;
        }

        /// <summary>
        /// Device Certificate Installation area
        /// </summary>
        public static DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE DeviceIArea
        {
            get;
            set;
        }

        /// <summary>
        /// File path of the certificate
        /// </summary>
        public static string cFilePath
        {
            // Holds the full path from FileOk; it is cleared whenever the certificate type
            // changes.
            get;
            set;
        }

        /// <summary>
        /// Password of the file
        /// </summary>
        public static string cFilePassword
        {
            // Only assigned when a device certificate passes validation in FormClosing.
            get;
            set;
        }

        /// <summary>
        /// Prepare the user interface controls
        /// </summary>
        private void PrepareUIControls()
        {
            if (_certificates != null)
            {
                // Only certificates with status AVAILABLE are offered; a type with none gets no
                // entry in the combo.
                var rootCertificates = _certificates.Where(cer => cer.Type == CertificateType.Root && cer.Status == CERTIFICATE_STATUS_TYPE.AVAILABLE).ToList();
                var deviceCertificates = _certificates.Where(cer => cer.Type == CertificateType.Device && cer.Status == CERTIFICATE_STATUS_TYPE.AVAILABLE).ToList();
                List<BoundedObject> lstObjects = new List<BoundedObject>();
                if (rootCertificates.Any())
                {
                    // The group's Value is the whole list, which
                    // cnbCertificateType_SelectedIndexChanged later indexes at [0].
                    lstObjects.Add(new BoundedObject("cert_root", rootCertificates));
                }
                if (deviceCertificates.Any())
                {
                    lstObjects.Add(new BoundedObject("cert_device", deviceCertificates));
                }

                // Binding the data source and selecting the first group is what leads the
                // selection handler to fill the area combo.
                this.cnbCertificateType.DataSource = lstObjects;
                if (lstObjects.Count > 0)
                {
                    this.cnbCertificateType.SelectedIndex = 0;
                }
            }
        }

        private void ImportCertificateDlg_Load(object sender, EventArgs e)
        {
            PrepareUIControls();
        }

        private void btnSpecify_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The box shows only the file name, while the full path was already stored by
                // openFileDialog_FileOk, which fires before ShowDialog returns OK.
                this.tbPath.Text = System.IO.Path.GetFileName(this.openFileDialog.FileName);
            }
        }

        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            cFilePath = (sender as OpenFileDialog).FileName;
        }

        private void cnbCertificateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<BoundedObject> lstObjects = new List<BoundedObject>();
            // Deferred queries, evaluated again on each Any and enumeration.
            var rootCertificates = _certificates.Where(cer => cer.Type == CertificateType.Root && cer.Status == CERTIFICATE_STATUS_TYPE.AVAILABLE);
            var deviceCertificates = _certificates.Where(cer => cer.Type == CertificateType.Device && cer.Status == CERTIFICATE_STATUS_TYPE.AVAILABLE);
            if (cnbCertificateType.SelectedValue != null)
            {
                // Each group holds at least one certificate because PrepareUIControls skipped
                // empty ones, and all its entries share one Type.
                var cert = (cnbCertificateType.SelectedValue as List<X509CertificateWrapper>)[0];
                cType = cert.Type;
                // Clearing the path keeps a file chosen for the other type from being accepted.
                cFilePath = string.Empty;
                switch (cert.Type)
                {
                    case CertificateType.Root:
                        if (rootCertificates.Any())
                        {
                            lstObjects = new List<BoundedObject>();
                            // The default entry binds the certificate whose area sorts lowest by
                            // enum value; the entries that follow are named by each area's enum
                            // name in lower case.
                            lstObjects.Add(new BoundedObject("cert_auto_default", rootCertificates.OrderBy((X509CertificateWrapper c) => c.RootInstallationArea).First()));

                            foreach (X509CertificateWrapper cerDefault in rootCertificates)
                            {
                                var RootInstallationArea = cerDefault.RootInstallationArea;
                                BoundedObject bounded = new BoundedObject(RootInstallationArea.ToString().ToLower(), cerDefault);
                                lstObjects.Add(bounded);
                            }
                            this.cmbInstallationArea.DataSource = lstObjects;
                            this.openFileDialog.Filter = LocalizeManager.GetLocalized("cert_root_filter");
                            // Root certificates need no password, so the box is cleared and
                            // disabled along with the file name and filter.
                            this.openFileDialog.FileName = this.tbPath.Text = this.tbPassword.Text = string.Empty;
                            this.tbPassword.Enabled = false;

                        }
                        break;
                    case CertificateType.Device:
                        if (deviceCertificates.Any())
                        {
                            lstObjects = new List<BoundedObject>();
                            lstObjects.Add(new BoundedObject("cert_auto_default", deviceCertificates.OrderBy((X509CertificateWrapper c) => c.DeviceInstallationArea).First()));

                            foreach (X509CertificateWrapper cerDefault in deviceCertificates)
                            {
                                BoundedObject bounded = new BoundedObject(
                                    cerDefault.DeviceInstallationArea.ToString().ToLower(), cerDefault);
                                lstObjects.Add(bounded);
                            }
                            this.cmbInstallationArea.DataSource = lstObjects;
                            this.openFileDialog.Filter = LocalizeManager.GetLocalized("cert_device_filter");
                            this.openFileDialog.FileName = this.tbPath.Text = string.Empty;
                            // Device certificates require a password, which FormClosing checks.
                            this.tbPassword.Enabled = true;
                        }
                        break;
                }
            }
        }

        private void ImportCertificateDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel skips all validation, and none of the static properties are updated.
            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // Every area entry, including the default one, binds a certificate, so its Type
            // decides which checks apply.
            CertificateType type = (cmbInstallationArea.SelectedValue as X509CertificateWrapper).Type;

            if (string.IsNullOrEmpty(cFilePath))
            {
                MessageBox.Show(LocalizeManager.GetLocalized("cert_path_error"), LocalizeManager.GetLocalized("cert_open_file_caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Setting Cancel keeps the dialog open so the user can fix the input.
                e.Cancel = true;
                return;
            }
            if (type == CertificateType.Device)
            {
                // The area is stored before the password check, so it is updated even when the
                // close is then cancelled.
                DeviceIArea = (cmbInstallationArea.SelectedValue as X509CertificateWrapper).DeviceInstallationArea;
                if (string.IsNullOrEmpty(this.tbPassword.Text))
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("cert_password_error"), LocalizeManager.GetLocalized("cert_open_file_caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                    return;
                }
                cFilePassword = this.tbPassword.Text;
            }
            else
            {
                // Root imports store only the area; cFilePassword keeps its previous value.
                RootIArea = (cmbInstallationArea.SelectedValue as X509CertificateWrapper).RootInstallationArea;
            }
        }

        /// <summary>
        /// Disposes the designer components when disposing, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportCertificateDlg));
            this.pnlOkCancel = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblInstallArea = new Label();
            this.lblPath = new Label();
            this.openFileDialog = new OpenFileDialog();
            this.cmbInstallationArea = new ComboBox();
            this.tbPath = new TextBox();
            this.btnSpecify = new Button();
            this.pnlPassword = new Panel();
            this.tbPassword = new TextBox();
            this.lblPassword = new Label();
            this.pnlCertificate = new Panel();
            this.pnlArea = new Panel();
            this.pnlType = new Panel();
            this.cnbCertificateType = new ComboBox();
            this.label1 = new Label();
            this.pnlOkCancel.SuspendLayout();
            this.pnlPassword.SuspendLayout();
            this.pnlCertificate.SuspendLayout();
            this.pnlArea.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOkCancel
            // 
            this.pnlOkCancel.Controls.Add(this.btnOK);
            this.pnlOkCancel.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlOkCancel, "pnlOkCancel");
            this.pnlOkCancel.Name = "pnlOkCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblInstallArea
            // 
            resources.ApplyResources(this.lblInstallArea, "lblInstallArea");
            this.lblInstallArea.Name = "lblInstallArea";
            // 
            // lblPath
            // 
            resources.ApplyResources(this.lblPath, "lblPath");
            this.lblPath.Name = "lblPath";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileOk += new CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // cmbInstallationArea
            // 
            this.cmbInstallationArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInstallationArea.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInstallationArea, "cmbInstallationArea");
            this.cmbInstallationArea.Name = "cmbInstallationArea";
            // 
            // tbPath
            // 
            resources.ApplyResources(this.tbPath, "tbPath");
            this.tbPath.Name = "tbPath";
            this.tbPath.ReadOnly = true;
            // 
            // btnSpecify
            // 
            resources.ApplyResources(this.btnSpecify, "btnSpecify");
            this.btnSpecify.Name = "btnSpecify";
            this.btnSpecify.UseVisualStyleBackColor = true;
            this.btnSpecify.Click += new EventHandler(this.btnSpecify_Click);
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.tbPassword);
            this.pnlPassword.Controls.Add(this.lblPassword);
            resources.ApplyResources(this.pnlPassword, "pnlPassword");
            this.pnlPassword.Name = "pnlPassword";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.Name = "tbPassword";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // pnlCertificate
            // 
            this.pnlCertificate.Controls.Add(this.lblPath);
            this.pnlCertificate.Controls.Add(this.tbPath);
            this.pnlCertificate.Controls.Add(this.btnSpecify);
            resources.ApplyResources(this.pnlCertificate, "pnlCertificate");
            this.pnlCertificate.Name = "pnlCertificate";
            // 
            // pnlArea
            // 
            this.pnlArea.Controls.Add(this.cmbInstallationArea);
            this.pnlArea.Controls.Add(this.lblInstallArea);
            resources.ApplyResources(this.pnlArea, "pnlArea");
            this.pnlArea.Name = "pnlArea";
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.cnbCertificateType);
            this.pnlType.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlType, "pnlType");
            this.pnlType.Name = "pnlType";
            // 
            // cnbCertificateType
            // 
            this.cnbCertificateType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cnbCertificateType.FormattingEnabled = true;
            resources.ApplyResources(this.cnbCertificateType, "cnbCertificateType");
            this.cnbCertificateType.Name = "cnbCertificateType";
            this.cnbCertificateType.SelectedIndexChanged += new EventHandler(this.cnbCertificateType_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ImportCertificateDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlType);
            this.Controls.Add(this.pnlArea);
            this.Controls.Add(this.pnlCertificate);
            this.Controls.Add(this.pnlPassword);
            this.Controls.Add(this.pnlOkCancel);
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportCertificateDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.ImportCertificateDlg_FormClosing);
            this.Load += new EventHandler(this.ImportCertificateDlg_Load);
            this.pnlOkCancel.ResumeLayout(false);
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.pnlCertificate.ResumeLayout(false);
            this.pnlCertificate.PerformLayout();
            this.pnlArea.ResumeLayout(false);
            this.pnlArea.PerformLayout();
            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
