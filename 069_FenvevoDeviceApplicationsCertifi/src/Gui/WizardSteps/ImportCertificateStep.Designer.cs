namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    partial class ImportCertificateStep
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCertificateStep));
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.lblRootCerticicate = new System.Windows.Forms.Label();
            this.btnCertificate = new System.Windows.Forms.Button();
            this.tbCertificate = new System.Windows.Forms.TextBox();
            this.pnlDevice = new System.Windows.Forms.Panel();
            this.pnlZip = new System.Windows.Forms.Panel();
            this.btnZipBrowse = new System.Windows.Forms.Button();
            this.tbZipPath = new System.Windows.Forms.TextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.cbProtocols = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCsvBrowse = new System.Windows.Forms.Button();
            this.tbCsvPath = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlRoot.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            this.pnlZip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.Controls.Add(this.lblRootCerticicate);
            this.pnlRoot.Controls.Add(this.btnCertificate);
            this.pnlRoot.Controls.Add(this.tbCertificate);
            resources.ApplyResources(this.pnlRoot, "pnlRoot");
            this.pnlRoot.Name = "pnlRoot";
            // 
            // lblRootCerticicate
            // 
            resources.ApplyResources(this.lblRootCerticicate, "lblRootCerticicate");
            this.lblRootCerticicate.Name = "lblRootCerticicate";
            // 
            // btnCertificate
            // 
            resources.ApplyResources(this.btnCertificate, "btnCertificate");
            this.btnCertificate.Name = "btnCertificate";
            this.btnCertificate.UseVisualStyleBackColor = true;
            this.btnCertificate.Click += new System.EventHandler(this.btnCertificate_Click);
            // 
            // tbCertificate
            // 
            resources.ApplyResources(this.tbCertificate, "tbCertificate");
            this.tbCertificate.Name = "tbCertificate";
            this.tbCertificate.ReadOnly = true;
            // 
            // pnlDevice
            // 
            this.pnlDevice.Controls.Add(this.pnlZip);
            this.pnlDevice.Controls.Add(this.cbProtocols);
            this.pnlDevice.Controls.Add(this.label2);
            this.pnlDevice.Controls.Add(this.btnCsvBrowse);
            this.pnlDevice.Controls.Add(this.tbCsvPath);
            resources.ApplyResources(this.pnlDevice, "pnlDevice");
            this.pnlDevice.Name = "pnlDevice";
            // 
            // pnlZip
            // 
            this.pnlZip.Controls.Add(this.btnZipBrowse);
            this.pnlZip.Controls.Add(this.tbZipPath);
            this.pnlZip.Controls.Add(this.lblZip);
            resources.ApplyResources(this.pnlZip, "pnlZip");
            this.pnlZip.Name = "pnlZip";
            // 
            // btnZipBrowse
            // 
            resources.ApplyResources(this.btnZipBrowse, "btnZipBrowse");
            this.btnZipBrowse.Name = "btnZipBrowse";
            this.btnZipBrowse.UseVisualStyleBackColor = true;
            this.btnZipBrowse.Click += new System.EventHandler(this.btnZipBrowse_Click);
            // 
            // tbZipPath
            // 
            resources.ApplyResources(this.tbZipPath, "tbZipPath");
            this.tbZipPath.Name = "tbZipPath";
            this.tbZipPath.ReadOnly = true;
            // 
            // lblZip
            // 
            resources.ApplyResources(this.lblZip, "lblZip");
            this.lblZip.Name = "lblZip";
            // 
            // cbProtocols
            // 
            resources.ApplyResources(this.cbProtocols, "cbProtocols");
            this.cbProtocols.Name = "cbProtocols";
            this.cbProtocols.UseVisualStyleBackColor = true;
            this.cbProtocols.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbProtocols_MouseUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnCsvBrowse
            // 
            resources.ApplyResources(this.btnCsvBrowse, "btnCsvBrowse");
            this.btnCsvBrowse.Name = "btnCsvBrowse";
            this.btnCsvBrowse.UseVisualStyleBackColor = true;
            this.btnCsvBrowse.Click += new System.EventHandler(this.btnCsvBrowse_Click);
            // 
            // tbCsvPath
            // 
            resources.ApplyResources(this.tbCsvPath, "tbCsvPath");
            this.tbCsvPath.Name = "tbCsvPath";
            this.tbCsvPath.ReadOnly = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // ImportCertificateStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDevice);
            this.Controls.Add(this.pnlRoot);
            this.Name = "ImportCertificateStep";
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.pnlDevice.ResumeLayout(false);
            this.pnlDevice.PerformLayout();
            this.pnlZip.ResumeLayout(false);
            this.pnlZip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlRoot;
        private System.Windows.Forms.Label lblRootCerticicate;
        private System.Windows.Forms.Button btnCertificate;
        private System.Windows.Forms.TextBox tbCertificate;
        private System.Windows.Forms.Panel pnlDevice;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.Button btnZipBrowse;
        private System.Windows.Forms.TextBox tbZipPath;
        private System.Windows.Forms.CheckBox cbProtocols;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCsvBrowse;
        private System.Windows.Forms.TextBox tbCsvPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel pnlZip;
    }
}
