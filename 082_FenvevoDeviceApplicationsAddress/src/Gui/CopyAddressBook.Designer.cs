namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    partial class CopyAddressBook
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyAddressBook));
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
            this.lblText = new System.Windows.Forms.Label();
            this.panelToolBox = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.tstbFilter = new System.Windows.Forms.ToolStripTextBox();
            this.tscbFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.panelData = new System.Windows.Forms.Panel();
            this.dataGridViewCopyAddressBook = new System.Windows.Forms.DataGridView();
            this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subnameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftpDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smbDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.faxnumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.internetfaxnumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isGroupDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bsCopyAddressBook = new System.Windows.Forms.BindingSource(this.components);
            this.copyAddressBookDataSet = new CopyAddressBookDataSet();
            this.panelControl = new System.Windows.Forms.Panel();
            this.labelSelectedCounter = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelInfo.SuspendLayout();
            this.panelToolBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCopyAddressBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCopyAddressBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyAddressBookDataSet)).BeginInit();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackgroundImage = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.lblText);
            this.panelInfo.Name = "panelInfo";
            // 
            // progress
            // 
            resources.ApplyResources(this.progress, "progress");
            this.progress.BackColor = System.Drawing.Color.Transparent;
            this.progress.Name = "progress";
            this.progress.Canceled += new System.EventHandler(this.ProgressCanceled);
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblText.Name = "lblText";
            // 
            // panelToolBox
            // 
            resources.ApplyResources(this.panelToolBox, "panelToolBox");
            this.panelToolBox.Controls.Add(this.toolStrip);
            this.panelToolBox.Name = "panelToolBox";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbApplyFilter,
            this.tstbFilter,
            this.tscbFilter,
            this.toolStripButtonHelp});
            this.toolStrip.Name = "toolStrip";
            // 
            // tsbApplyFilter
            // 
            this.tsbApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbApplyFilter.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Clear_Quick_Search;
            resources.ApplyResources(this.tsbApplyFilter, "tsbApplyFilter");
            this.tsbApplyFilter.Name = "tsbApplyFilter";
            // 
            // tstbFilter
            // 
            this.tstbFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstbFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tstbFilter, "tstbFilter");
            this.tstbFilter.Name = "tstbFilter";
            // 
            // tscbFilter
            // 
            this.tscbFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tscbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbFilter.Name = "tscbFilter";
            resources.ApplyResources(this.tscbFilter, "tscbFilter");
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.help;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dataGridViewCopyAddressBook);
            this.panelData.Name = "panelData";
            // 
            // dataGridViewCopyAddressBook
            // 
            this.dataGridViewCopyAddressBook.AllowUserToAddRows = false;
            this.dataGridViewCopyAddressBook.AllowUserToDeleteRows = false;
            this.dataGridViewCopyAddressBook.AllowUserToOrderColumns = true;
            this.dataGridViewCopyAddressBook.AllowUserToResizeRows = false;
            alternatingCellStyle.BackColor = System.Drawing.Color.White;
            alternatingCellStyle.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dataGridViewCopyAddressBook.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dataGridViewCopyAddressBook.AutoGenerateColumns = false;
            this.dataGridViewCopyAddressBook.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewCopyAddressBook.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCopyAddressBook.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            resources.ApplyResources(this.dataGridViewCopyAddressBook, "dataGridViewCopyAddressBook");
            this.dataGridViewCopyAddressBook.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewCopyAddressBook.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.typeDataGridViewTextBoxColumn,
            this.numberDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.subnameDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.ftpDataGridViewTextBoxColumn,
            this.smbDataGridViewTextBoxColumn,
            this.faxnumberDataGridViewTextBoxColumn,
            this.internetfaxnumberDataGridViewTextBoxColumn,
            this.isGroupDataGridViewCheckBoxColumn});
            this.dataGridViewCopyAddressBook.DataSource = this.bsCopyAddressBook;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCopyAddressBook.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewCopyAddressBook.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewCopyAddressBook.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewCopyAddressBook.Name = "dataGridViewCopyAddressBook";
            rowHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            rowHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            rowHeadersCellStyle.ForeColor = System.Drawing.Color.Black;
            rowHeadersCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            rowHeadersCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            rowHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCopyAddressBook.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dataGridViewCopyAddressBook.RowHeadersVisible = false;
            this.dataGridViewCopyAddressBook.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            rowsCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            rowsCellStyle.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dataGridViewCopyAddressBook.RowsDefaultCellStyle = rowsCellStyle;
            this.dataGridViewCopyAddressBook.RowTemplate.Height = 23;
            this.dataGridViewCopyAddressBook.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCopyAddressBook.ShowCellErrors = false;
            this.dataGridViewCopyAddressBook.ShowEditingIcon = false;
            this.dataGridViewCopyAddressBook.ShowRowErrors = false;
            this.dataGridViewCopyAddressBook.StandardTab = true;
            this.dataGridViewCopyAddressBook.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvCopyAddressBook_RowsAdded);
            this.dataGridViewCopyAddressBook.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.DataGridViewCopyAddressBookRowStateChanged);
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.typeDataGridViewTextBoxColumn.Frozen = true;
            resources.ApplyResources(this.typeDataGridViewTextBoxColumn, "typeDataGridViewTextBoxColumn");
            this.typeDataGridViewTextBoxColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // subnameDataGridViewTextBoxColumn
            // 
            this.subnameDataGridViewTextBoxColumn.DataPropertyName = "Subname";
            resources.ApplyResources(this.subnameDataGridViewTextBoxColumn, "subnameDataGridViewTextBoxColumn");
            this.subnameDataGridViewTextBoxColumn.Name = "subnameDataGridViewTextBoxColumn";
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
            resources.ApplyResources(this.emailDataGridViewTextBoxColumn, "emailDataGridViewTextBoxColumn");
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            // 
            // ftpDataGridViewTextBoxColumn
            // 
            this.ftpDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ftpDataGridViewTextBoxColumn.DataPropertyName = "FTP";
            resources.ApplyResources(this.ftpDataGridViewTextBoxColumn, "ftpDataGridViewTextBoxColumn");
            this.ftpDataGridViewTextBoxColumn.Name = "ftpDataGridViewTextBoxColumn";
            // 
            // smbDataGridViewTextBoxColumn
            // 
            this.smbDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.smbDataGridViewTextBoxColumn.DataPropertyName = "SMB";
            resources.ApplyResources(this.smbDataGridViewTextBoxColumn, "smbDataGridViewTextBoxColumn");
            this.smbDataGridViewTextBoxColumn.Name = "smbDataGridViewTextBoxColumn";
            // 
            // faxnumberDataGridViewTextBoxColumn
            // 
            this.faxnumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.faxnumberDataGridViewTextBoxColumn.DataPropertyName = "FAX Number";
            resources.ApplyResources(this.faxnumberDataGridViewTextBoxColumn, "faxnumberDataGridViewTextBoxColumn");
            this.faxnumberDataGridViewTextBoxColumn.Name = "faxnumberDataGridViewTextBoxColumn";
            // 
            // internetfaxnumberDataGridViewTextBoxColumn
            // 
            this.internetfaxnumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.internetfaxnumberDataGridViewTextBoxColumn.DataPropertyName = "Internet FAX Number";
            resources.ApplyResources(this.internetfaxnumberDataGridViewTextBoxColumn, "internetfaxnumberDataGridViewTextBoxColumn");
            this.internetfaxnumberDataGridViewTextBoxColumn.Name = "internetfaxnumberDataGridViewTextBoxColumn";
            // 
            // isGroupDataGridViewCheckBoxColumn
            // 
            this.isGroupDataGridViewCheckBoxColumn.DataPropertyName = "IsGroup";
            resources.ApplyResources(this.isGroupDataGridViewCheckBoxColumn, "isGroupDataGridViewCheckBoxColumn");
            this.isGroupDataGridViewCheckBoxColumn.Name = "isGroupDataGridViewCheckBoxColumn";
            this.isGroupDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isGroupDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // bsCopyAddressBook
            // 
            this.bsCopyAddressBook.AllowNew = true;
            this.bsCopyAddressBook.DataMember = "CopyAddressBookDataTable";
            this.bsCopyAddressBook.DataSource = this.copyAddressBookDataSet;
            // 
            // copyAddressBookDataSet
            // 
            this.copyAddressBookDataSet.DataSetName = "CopyAddressBookDataSet";
            this.copyAddressBookDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.labelSelectedCounter);
            this.panelControl.Controls.Add(this.btnCancel);
            this.panelControl.Controls.Add(this.btnOK);
            this.panelControl.Name = "panelControl";
            // 
            // labelSelectedCounter
            // 
            resources.ApplyResources(this.labelSelectedCounter, "labelSelectedCounter");
            this.labelSelectedCounter.Name = "labelSelectedCounter";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CopyAddressBook
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelToolBox);
            this.Controls.Add(this.panelInfo);
            this.Name = "CopyAddressBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CopyAddressBookFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CopyAddressBookFormClosed);
            this.Shown += new System.EventHandler(this.CopyAddressBook_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CopyAddressBook_HelpRequested);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelToolBox.ResumeLayout(false);
            this.panelToolBox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCopyAddressBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCopyAddressBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyAddressBookDataSet)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Panel panelToolBox;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.DataGridView dataGridViewCopyAddressBook;
        private System.Windows.Forms.ToolStripComboBox tscbFilter;
        private System.Windows.Forms.ToolStripTextBox tstbFilter;
        private System.Windows.Forms.ToolStripButton tsbApplyFilter;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.BindingSource bsCopyAddressBook;
        private CopyAddressBookDataSet copyAddressBookDataSet;
        private System.Windows.Forms.Label labelSelectedCounter;
        private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.DataGridViewImageColumn typeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn subnameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftpDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn smbDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn faxnumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn internetfaxnumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isGroupDataGridViewCheckBoxColumn;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
    }
}
