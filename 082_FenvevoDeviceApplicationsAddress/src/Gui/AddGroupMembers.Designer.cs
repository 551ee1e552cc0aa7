namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	partial class AddGroupMembers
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddGroupMembers));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.addressBookBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.addressBookDataSet = new Fenvevo.Device.Applications.AddressBookIndividual.AddressBookIndividualDataSet();
			this.panelInfo = new System.Windows.Forms.Panel();
			this.panelNameSubname = new System.Windows.Forms.Panel();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.lblName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSubnameValue = new System.Windows.Forms.Label();
			this.lblSubname = new System.Windows.Forms.Label();
			this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
			this.panelToolbox = new System.Windows.Forms.Panel();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.gridMembers = new System.Windows.Forms.DataGridView();
			this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.subnameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fTPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sMBDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fAXNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.internetFAXNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.isGroupDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonApplyFilter = new System.Windows.Forms.ToolStripButton();
			this.toolStripTextBoxFilter = new Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA();
			this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.addressBookDataSet)).BeginInit();
			this.panelInfo.SuspendLayout();
			this.panelNameSubname.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.panelToolbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMembers)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// addressBookBindingSource
			// 
			this.addressBookBindingSource.DataMember = "AddressBookTable";
			this.addressBookBindingSource.DataSource = this.addressBookDataSet;
			// 
			// addressBookDataSet
			// 
			this.addressBookDataSet.DataSetName = "AddressBookDataSet";
			this.addressBookDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panelInfo
			// 
			this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.panelInfo.BackgroundImage = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Banner;
			this.panelInfo.Controls.Add(this.panelNameSubname);
			this.panelInfo.Controls.Add(this.progress);
			resources.ApplyResources(this.panelInfo, "panelInfo");
			this.panelInfo.Name = "panelInfo";
			// 
			// panelNameSubname
			// 
			this.panelNameSubname.BackColor = System.Drawing.Color.Transparent;
			this.panelNameSubname.Controls.Add(this.splitContainer);
			resources.ApplyResources(this.panelNameSubname, "panelNameSubname");
			this.panelNameSubname.Name = "panelNameSubname";
			this.panelNameSubname.Resize += new System.EventHandler(this.panelNameSubname_Resize);
			// 
			// splitContainer
			// 
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.lblName);
			this.splitContainer.Panel1.Controls.Add(this.label1);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer.Panel2.Controls.Add(this.lblSubnameValue);
			this.splitContainer.Panel2.Controls.Add(this.lblSubname);
			this.splitContainer.TabStop = false;
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.AutoEllipsis = true;
			this.lblName.Name = "lblName";
			this.lblName.UseMnemonic = false;
			this.lblName.MouseEnter += new System.EventHandler(this.lblName_MouseEnter);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// lblSubnameValue
			// 
			this.lblSubnameValue.AutoEllipsis = true;
			resources.ApplyResources(this.lblSubnameValue, "lblSubnameValue");
			this.lblSubnameValue.Name = "lblSubnameValue";
			this.lblSubnameValue.UseMnemonic = false;
			this.lblSubnameValue.MouseEnter += new System.EventHandler(this.lblSubnameValue_MouseEnter);
			// 
			// lblSubname
			// 
			resources.ApplyResources(this.lblSubname, "lblSubname");
			this.lblSubname.Name = "lblSubname";
			// 
			// progress
			// 
			this.progress.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.progress, "progress");
			this.progress.Name = "progress";
			// 
			// panelToolbox
			// 
			this.panelToolbox.Controls.Add(this.cmbType);
			this.panelToolbox.Controls.Add(this.label2);
			this.panelToolbox.Controls.Add(this.label3);
			this.panelToolbox.Controls.Add(this.gridMembers);
			this.panelToolbox.Controls.Add(this.toolStrip);
			resources.ApplyResources(this.panelToolbox, "panelToolbox");
			this.panelToolbox.Name = "panelToolbox";
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Items.AddRange(new object[] {
			resources.GetString("cmbType.Items"),
			resources.GetString("cmbType.Items1"),
			resources.GetString("cmbType.Items2"),
			resources.GetString("cmbType.Items3"),
			resources.GetString("cmbType.Items4")});
			resources.ApplyResources(this.cmbType, "cmbType");
			this.cmbType.Name = "cmbType";
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// gridMembers
			// 
			this.gridMembers.AllowUserToAddRows = false;
			this.gridMembers.AllowUserToOrderColumns = true;
			this.gridMembers.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
			this.gridMembers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.gridMembers, "gridMembers");
			this.gridMembers.AutoGenerateColumns = false;
			this.gridMembers.BackgroundColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridMembers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.gridMembers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridMembers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.numberDataGridViewTextBoxColumn,
			this.nameDataGridViewTextBoxColumn,
			this.subnameDataGridViewTextBoxColumn,
			this.emailDataGridViewTextBoxColumn,
			this.fTPDataGridViewTextBoxColumn,
			this.sMBDataGridViewTextBoxColumn,
			this.fAXNumberDataGridViewTextBoxColumn,
			this.internetFAXNumberDataGridViewTextBoxColumn,
			this.isGroupDataGridViewCheckBoxColumn});
			this.gridMembers.DataSource = this.addressBookBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridMembers.DefaultCellStyle = dataGridViewCellStyle3;
			this.gridMembers.Name = "gridMembers";
			this.gridMembers.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridMembers.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.gridMembers.RowHeadersVisible = false;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
			this.gridMembers.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.gridMembers.RowTemplate.Height = 23;
			this.gridMembers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridMembers.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gridMembers_RowStateChanged);
			// 
			// numberDataGridViewTextBoxColumn
			// 
			this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
			resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
			this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
			this.numberDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// subnameDataGridViewTextBoxColumn
			// 
			this.subnameDataGridViewTextBoxColumn.DataPropertyName = "Subname";
			resources.ApplyResources(this.subnameDataGridViewTextBoxColumn, "subnameDataGridViewTextBoxColumn");
			this.subnameDataGridViewTextBoxColumn.Name = "subnameDataGridViewTextBoxColumn";
			this.subnameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// emailDataGridViewTextBoxColumn
			// 
			this.emailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
			resources.ApplyResources(this.emailDataGridViewTextBoxColumn, "emailDataGridViewTextBoxColumn");
			this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
			this.emailDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// fTPDataGridViewTextBoxColumn
			// 
			this.fTPDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.fTPDataGridViewTextBoxColumn.DataPropertyName = "FTP";
			resources.ApplyResources(this.fTPDataGridViewTextBoxColumn, "fTPDataGridViewTextBoxColumn");
			this.fTPDataGridViewTextBoxColumn.Name = "fTPDataGridViewTextBoxColumn";
			this.fTPDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// sMBDataGridViewTextBoxColumn
			// 
			this.sMBDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.sMBDataGridViewTextBoxColumn.DataPropertyName = "SMB";
			resources.ApplyResources(this.sMBDataGridViewTextBoxColumn, "sMBDataGridViewTextBoxColumn");
			this.sMBDataGridViewTextBoxColumn.Name = "sMBDataGridViewTextBoxColumn";
			this.sMBDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// fAXNumberDataGridViewTextBoxColumn
			// 
			this.fAXNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.fAXNumberDataGridViewTextBoxColumn.DataPropertyName = "FAX Number";
			resources.ApplyResources(this.fAXNumberDataGridViewTextBoxColumn, "fAXNumberDataGridViewTextBoxColumn");
			this.fAXNumberDataGridViewTextBoxColumn.Name = "fAXNumberDataGridViewTextBoxColumn";
			this.fAXNumberDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// internetFAXNumberDataGridViewTextBoxColumn
			// 
			this.internetFAXNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.internetFAXNumberDataGridViewTextBoxColumn.DataPropertyName = "Internet FAX Number";
			resources.ApplyResources(this.internetFAXNumberDataGridViewTextBoxColumn, "internetFAXNumberDataGridViewTextBoxColumn");
			this.internetFAXNumberDataGridViewTextBoxColumn.Name = "internetFAXNumberDataGridViewTextBoxColumn";
			this.internetFAXNumberDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// isGroupDataGridViewCheckBoxColumn
			// 
			this.isGroupDataGridViewCheckBoxColumn.DataPropertyName = "IsGroup";
			resources.ApplyResources(this.isGroupDataGridViewCheckBoxColumn, "isGroupDataGridViewCheckBoxColumn");
			this.isGroupDataGridViewCheckBoxColumn.Name = "isGroupDataGridViewCheckBoxColumn";
			this.isGroupDataGridViewCheckBoxColumn.ReadOnly = true;
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonApplyFilter,
			this.toolStripTextBoxFilter,
			this.toolStripComboBoxFilter});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.TabStop = true;
			// 
			// toolStripButtonApplyFilter
			// 
			this.toolStripButtonApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonApplyFilter.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Clear_Quick_Search;
			resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
			this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
			// 
			// toolStripTextBoxFilter
			// 
			this.toolStripTextBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.toolStripTextBoxFilter, "toolStripTextBoxFilter");
			this.toolStripTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
			// 
			// toolStripComboBoxFilter
			// 
			this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
			resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.btnAdd);
			this.panelFooter.Controls.Add(this.btnOk);
			this.panelFooter.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.panelFooter, "panelFooter");
			this.panelFooter.Name = "panelFooter";
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// AddGroupMembers
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.panelToolbox);
			this.Controls.Add(this.panelInfo);
			this.MinimizeBox = false;
			this.Name = "AddGroupMembers";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AddGroupMembers_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddGroupMembers_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.addressBookDataSet)).EndInit();
			this.panelInfo.ResumeLayout(false);
			this.panelNameSubname.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.panelToolbox.ResumeLayout(false);
			this.panelToolbox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMembers)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.panelFooter.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.BindingSource addressBookBindingSource;
		private Fenvevo.Device.Applications.AddressBookIndividual.AddressBookIndividualDataSet addressBookDataSet;
		private System.Windows.Forms.Panel panelInfo;
		private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
		private System.Windows.Forms.Panel panelToolbox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView gridMembers;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStripButtonApplyFilter;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ToolStripTextBoxCtrlA toolStripTextBoxFilter;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilter;
		private System.Windows.Forms.Panel panelFooter;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelNameSubname;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblSubnameValue;
		private System.Windows.Forms.Label lblSubname;
		private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn subnameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fTPDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sMBDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fAXNumberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn internetFAXNumberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isGroupDataGridViewCheckBoxColumn;
	}
}
