namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    partial class SmimeCertificate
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmimeCertificate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonImportCertificate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteCertificate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonViewCertificate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panelToolbox = new System.Windows.Forms.Panel();
            this.dgvCert = new System.Windows.Forms.DataGridView();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
            this.lblModelName = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.panelToolbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCert)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonImportCertificate,
            this.toolStripButtonDeleteCertificate,
            this.toolStripButtonViewCertificate,
            this.toolStripButtonRefresh,
            this.toolStripSeparator1});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonImportCertificate
            // 
            this.toolStripButtonImportCertificate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonImportCertificate.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.ImportCertificate;
            resources.ApplyResources(this.toolStripButtonImportCertificate, "toolStripButtonImportCertificate");
            this.toolStripButtonImportCertificate.Name = "toolStripButtonImportCertificate";
            this.toolStripButtonImportCertificate.Click += new System.EventHandler(this.toolStripButtonImportCertificate_Click);
            // 
            // toolStripButtonDeleteCertificate
            // 
            this.toolStripButtonDeleteCertificate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeleteCertificate.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.DeleteCertificate;
            resources.ApplyResources(this.toolStripButtonDeleteCertificate, "toolStripButtonDeleteCertificate");
            this.toolStripButtonDeleteCertificate.Name = "toolStripButtonDeleteCertificate";
            this.toolStripButtonDeleteCertificate.Click += new System.EventHandler(this.toolStripButtonDeleteCertificate_Click);
            // 
            // toolStripButtonViewCertificate
            // 
            this.toolStripButtonViewCertificate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonViewCertificate, "toolStripButtonViewCertificate");
            this.toolStripButtonViewCertificate.Name = "toolStripButtonViewCertificate";
            this.toolStripButtonViewCertificate.Click += new System.EventHandler(this.toolStripButtonViewCertificate_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.RefreshAB;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // panelToolbox
            // 
            resources.ApplyResources(this.panelToolbox, "panelToolbox");
            this.panelToolbox.Controls.Add(this.toolStrip);
            this.panelToolbox.Name = "panelToolbox";
            // 
            // dgvCert
            // 
            this.dgvCert.AllowUserToAddRows = false;
            this.dgvCert.AllowUserToDeleteRows = false;
            this.dgvCert.AllowUserToOrderColumns = true;
            this.dgvCert.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dgvCert.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCert.BackgroundColor = System.Drawing.Color.White;
            this.dgvCert.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCert.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCert.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCert.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dgvCert, "dgvCert");
            this.dgvCert.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvCert.GridColor = System.Drawing.Color.LightGray;
            this.dgvCert.MultiSelect = false;
            this.dgvCert.Name = "dgvCert";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCert.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCert.RowHeadersVisible = false;
            this.dgvCert.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dgvCert.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCert.RowTemplate.Height = 23;
            this.dgvCert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCert.ShowCellErrors = false;
            this.dgvCert.ShowEditingIcon = false;
            this.dgvCert.ShowRowErrors = false;
            this.dgvCert.StandardTab = true;
            this.dgvCert.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCert_CellMouseClick);
            this.dgvCert.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvCert_MouseClick);
            // 
            // panelFooter
            // 
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Name = "panelFooter";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dgvCert);
            this.panelData.Name = "panelData";
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.lblModelName);
            this.panelInfo.Name = "panelInfo";
            // 
            // progress
            // 
            resources.ApplyResources(this.progress, "progress");
            this.progress.BackColor = System.Drawing.Color.Transparent;
            this.progress.Name = "progress";
            this.progress.Canceled += new System.EventHandler(this.progress_Canceled);
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.BackColor = System.Drawing.Color.Transparent;
            this.lblModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblModelName.Name = "lblModelName";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importCertificateToolStripMenuItem,
            this.deleteCertificateToolStripMenuItem,
            this.viewCertificateToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // importCertificateToolStripMenuItem
            // 
            this.importCertificateToolStripMenuItem.Name = "importCertificateToolStripMenuItem";
            resources.ApplyResources(this.importCertificateToolStripMenuItem, "importCertificateToolStripMenuItem");
            this.importCertificateToolStripMenuItem.Click += new System.EventHandler(this.importCertificateToolStripMenuItem_Click);
            // 
            // deleteCertificateToolStripMenuItem
            // 
            this.deleteCertificateToolStripMenuItem.Name = "deleteCertificateToolStripMenuItem";
            resources.ApplyResources(this.deleteCertificateToolStripMenuItem, "deleteCertificateToolStripMenuItem");
            this.deleteCertificateToolStripMenuItem.Click += new System.EventHandler(this.deleteCertificateToolStripMenuItem_Click);
            // 
            // viewCertificateToolStripMenuItem
            // 
            this.viewCertificateToolStripMenuItem.Name = "viewCertificateToolStripMenuItem";
            resources.ApplyResources(this.viewCertificateToolStripMenuItem, "viewCertificateToolStripMenuItem");
            this.viewCertificateToolStripMenuItem.Click += new System.EventHandler(this.viewCertificateToolStripMenuItem_Click);
            // 
            // SmimeCertificate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelToolbox);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelFooter);
            this.Name = "SmimeCertificate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.SmimeCertificate_Load);
            this.Shown += new System.EventHandler(this.SmimeCertificate_Shown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelToolbox.ResumeLayout(false);
            this.panelToolbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCert)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.Panel panelToolbox;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvCert;
        private System.Windows.Forms.ToolStripButton toolStripButtonImportCertificate;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteCertificate;
        private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label lblModelName;
        private System.Windows.Forms.ToolStripButton toolStripButtonViewCertificate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem importCertificateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewCertificateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteCertificateToolStripMenuItem;
    }
}
