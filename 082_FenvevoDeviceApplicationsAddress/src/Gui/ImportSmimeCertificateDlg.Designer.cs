namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	partial class ImportSmimeCertificateDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlOkCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblInstallArea;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ComboBox cmbInstallationArea;
		private System.Windows.Forms.TextBox tbPath;
		private System.Windows.Forms.Button btnSpecify;
		private System.Windows.Forms.Panel pnlCertificate;
		private System.Windows.Forms.Panel pnlArea;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportSmimeCertificateDlg));
            this.pnlOkCancel = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblInstallArea = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cmbInstallationArea = new System.Windows.Forms.ComboBox();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.btnSpecify = new System.Windows.Forms.Button();
            this.pnlCertificate = new System.Windows.Forms.Panel();
            this.pnlArea = new System.Windows.Forms.Panel();
            this.pnlOkCancel.SuspendLayout();
            this.pnlCertificate.SuspendLayout();
            this.pnlArea.SuspendLayout();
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
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // cmbInstallationArea
            // 
            this.cmbInstallationArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstallationArea.FormattingEnabled = true;
            this.cmbInstallationArea.Items.AddRange(new object[] {
            resources.GetString("cmbInstallationArea.Items"),
            resources.GetString("cmbInstallationArea.Items1"),
            resources.GetString("cmbInstallationArea.Items2"),
            resources.GetString("cmbInstallationArea.Items3"),
            resources.GetString("cmbInstallationArea.Items4")});
            resources.ApplyResources(this.cmbInstallationArea, "cmbInstallationArea");
            this.cmbInstallationArea.Name = "cmbInstallationArea";
            this.cmbInstallationArea.SelectedIndexChanged += new System.EventHandler(this.cmbInstallationArea_SelectedIndexChanged);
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
            this.btnSpecify.Click += new System.EventHandler(this.btnSpecify_Click);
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
            // ImportSmimeCertificateDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlArea);
            this.Controls.Add(this.pnlCertificate);
            this.Controls.Add(this.pnlOkCancel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportSmimeCertificateDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportCertificateDlg_FormClosing);
            this.Load += new System.EventHandler(this.ImportCertificateDlg_Load);
            this.pnlOkCancel.ResumeLayout(false);
            this.pnlCertificate.ResumeLayout(false);
            this.pnlCertificate.PerformLayout();
            this.pnlArea.ResumeLayout(false);
            this.pnlArea.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
