namespace Fenvevo.Device.Applications.CertificateSetup.Gui {
	partial class CertificateSetupDlg {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificateSetupDlg));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tsbImport = new System.Windows.Forms.ToolStripButton();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.tsbView = new System.Windows.Forms.ToolStripButton();
			this.tsbAssignProtocol = new System.Windows.Forms.ToolStripButton();
			this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.panelControl = new System.Windows.Forms.Panel();
			this.lblCertSelected = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.dgvCert = new System.Windows.Forms.DataGridView();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsImportItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsViewItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsAssignItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsRefreshItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSCEPItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsAutoImportItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelInfo = new System.Windows.Forms.Panel();
			this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
			this.panelInfoLabel = new System.Windows.Forms.Panel();
			this.labelModelName = new System.Windows.Forms.Label();
			this.toolStrip.SuspendLayout();
			this.panelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvCert)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.panelInfo.SuspendLayout();
			this.panelInfoLabel.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.Color.White;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbImport,
			this.tsbDelete,
			this.tsbView,
			this.tsbAssignProtocol,
			this.tsbRefresh,
			this.toolStripSeparator7,
			this.tsbHelp});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// tsbImport
			// 
			this.tsbImport.BackColor = System.Drawing.Color.White;
			this.tsbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbImport, "tsbImport");
			this.tsbImport.Name = "tsbImport";
			this.tsbImport.Click += new System.EventHandler(this.tsbImport_Click);
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbDelete, "tsbDelete");
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
			// 
			// tsbView
			// 
			this.tsbView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbView, "tsbView");
			this.tsbView.Name = "tsbView";
			this.tsbView.Click += new System.EventHandler(this.tsbView_Click);
			// 
			// tsbAssignProtocol
			// 
			this.tsbAssignProtocol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbAssignProtocol, "tsbAssignProtocol");
			this.tsbAssignProtocol.Name = "tsbAssignProtocol";
			this.tsbAssignProtocol.Click += new System.EventHandler(this.tsbAssignProtocol_Click);
			// 
			// tsbRefresh
			// 
			this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbRefresh, "tsbRefresh");
			this.tsbRefresh.Name = "tsbRefresh";
			this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// tsbHelp
			// 
			this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// panelControl
			// 
			this.panelControl.Controls.Add(this.lblCertSelected);
			this.panelControl.Controls.Add(this.buttonClose);
			resources.ApplyResources(this.panelControl, "panelControl");
			this.panelControl.Name = "panelControl";
			// 
			// lblCertSelected
			// 
			resources.ApplyResources(this.lblCertSelected, "lblCertSelected");
			this.lblCertSelected.Name = "lblCertSelected";
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// dgvCert
			// 
			this.dgvCert.AllowUserToAddRows = false;
			this.dgvCert.AllowUserToDeleteRows = false;
			this.dgvCert.AllowUserToOrderColumns = true;
			this.dgvCert.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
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
			resources.ApplyResources(this.dgvCert, "dgvCert");
			this.dgvCert.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvCert.GridColor = System.Drawing.Color.LightGray;
			this.dgvCert.Name = "dgvCert";
			this.dgvCert.ReadOnly = true;
			this.dgvCert.RowHeadersVisible = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
			this.dgvCert.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvCert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCert.ShowCellErrors = false;
			this.dgvCert.ShowEditingIcon = false;
			this.dgvCert.ShowRowErrors = false;
			this.dgvCert.StandardTab = true;
			this.dgvCert.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCert_CellMouseClick);
			this.dgvCert.SelectionChanged += new System.EventHandler(this.dgvCert_SelectionChanged);
			this.dgvCert.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvCert_MouseClick);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsImportItem,
			this.tsDeleteItem,
			this.tsViewItem,
			this.tsAssignItem,
			this.tsSCEPItem,
			this.tsAutoImportItem,
			this.tsRefreshItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			// 
			// tsImportItem
			// 
			this.tsImportItem.Name = "tsImportItem";
			resources.ApplyResources(this.tsImportItem, "tsImportItem");
			this.tsImportItem.Click += new System.EventHandler(this.tsImportItem_Click);
			// 
			// tsDeleteItem
			// 
			this.tsDeleteItem.Name = "tsDeleteItem";
			resources.ApplyResources(this.tsDeleteItem, "tsDeleteItem");
			this.tsDeleteItem.Click += new System.EventHandler(this.tsDeleteItem_Click);
			// 
			// tsViewItem
			// 
			this.tsViewItem.Name = "tsViewItem";
			resources.ApplyResources(this.tsViewItem, "tsViewItem");
			this.tsViewItem.Click += new System.EventHandler(this.tsViewItem_Click);
			// 
			// tsAssignItem
			// 
			this.tsAssignItem.Name = "tsAssignItem";
			resources.ApplyResources(this.tsAssignItem, "tsAssignItem");
			this.tsAssignItem.Click += new System.EventHandler(this.tsAssignItem_Click);
			// 
			// tsRefreshItem
			// 
			this.tsRefreshItem.Name = "tsRefreshItem";
			resources.ApplyResources(this.tsRefreshItem, "tsRefreshItem");
			this.tsRefreshItem.Click += new System.EventHandler(this.tsRefreshItem_Click);
			// 
			// tsSCEPItem
			// 
			this.tsSCEPItem.Name = "tsSCEPItem";
			resources.ApplyResources(this.tsSCEPItem, "tsSCEPItem");
			this.tsSCEPItem.Click += new System.EventHandler(this.tsSCEPItem_Click);
			// 
			// tsAutoImportItem
			// 
			this.tsAutoImportItem.Name = "tsAutoImportItem";
			resources.ApplyResources(this.tsAutoImportItem, "tsAutoImportItem");
			this.tsAutoImportItem.Click += new System.EventHandler(this.tsAutoImportItem_Click);
			// 
			// panelInfo
			// 
			this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(this.panelInfo, "panelInfo");
			this.panelInfo.Controls.Add(this.progress);
			this.panelInfo.Controls.Add(this.panelInfoLabel);
			this.panelInfo.Name = "panelInfo";
			// 
			// progress
			// 
			resources.ApplyResources(this.progress, "progress");
			this.progress.BackColor = System.Drawing.Color.Transparent;
			this.progress.Name = "progress";
			this.progress.Canceled += new System.EventHandler(this.progress_Canceled);
			// 
			// panelInfoLabel
			// 
			this.panelInfoLabel.BackColor = System.Drawing.Color.Transparent;
			this.panelInfoLabel.Controls.Add(this.labelModelName);
			resources.ApplyResources(this.panelInfoLabel, "panelInfoLabel");
			this.panelInfoLabel.Name = "panelInfoLabel";
			// 
			// labelModelName
			// 
			resources.ApplyResources(this.labelModelName, "labelModelName");
			this.labelModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelModelName.Name = "labelModelName";
			// 
			// CertificateSetupDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.dgvCert);
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.panelInfo);
			this.Name = "CertificateSetupDlg";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CertificateSetupDlg_FormClosed);
			this.Load += new System.EventHandler(this.CertificateSetupDlg_Load);
			this.Shown += new System.EventHandler(this.CertificateSetupDlg_Shown);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CertificateSetupDlg_HelpRequested);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.panelControl.ResumeLayout(false);
			this.panelControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvCert)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.panelInfo.ResumeLayout(false);
			this.panelInfoLabel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.Panel panelInfoLabel;
		private System.Windows.Forms.Label labelModelName;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tsbImport;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripButton tsbAssignProtocol;
		private System.Windows.Forms.ToolStripButton tsbRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		private System.Windows.Forms.Panel panelControl;
		private System.Windows.Forms.Label lblCertSelected;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.DataGridView dgvCert;
		private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
		private System.Windows.Forms.ToolStripButton tsbView;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem tsImportItem;
		private System.Windows.Forms.ToolStripMenuItem tsDeleteItem;
		private System.Windows.Forms.ToolStripMenuItem tsViewItem;
		private System.Windows.Forms.ToolStripMenuItem tsAssignItem;
		private System.Windows.Forms.ToolStripMenuItem tsRefreshItem;
		private System.Windows.Forms.ToolStripMenuItem tsSCEPItem;
		private System.Windows.Forms.ToolStripMenuItem tsAutoImportItem;
	}
}
