#pragma warning disable 1591

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	partial class OneTouchKey
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneTouchKey));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
            this.lblindvAddBookName = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddOneTouchKey = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteTouchKey = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditOneTouchKey = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
            this.panelToolbox = new System.Windows.Forms.Panel();
            this.gridOneTouchKeys = new System.Windows.Forms.DataGridView();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressEntryNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressTypeIntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oneTouchKeyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.oneTouchKeyDataSet = new Fenvevo.Device.Applications.AddressBookIndividual.OneTouchKeyDataSet();
            this.cmsOneTouchKey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteOneTouchKey = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.lblSelectedCounter = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelInfo.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelToolbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOneTouchKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyDataSet)).BeginInit();
            this.cmsOneTouchKey.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.panelData.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.lblindvAddBookName);
            this.panelInfo.Name = "panelInfo";
            // 
            // progress
            // 
            resources.ApplyResources(this.progress, "progress");
            this.progress.BackColor = System.Drawing.Color.Transparent;
            this.progress.Name = "progress";
            this.progress.Canceled += new System.EventHandler(this.progress_Canceled);
            // 
            // lblindvAddBookName
            // 
            resources.ApplyResources(this.lblindvAddBookName, "lblindvAddBookName");
            this.lblindvAddBookName.BackColor = System.Drawing.Color.Transparent;
            this.lblindvAddBookName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblindvAddBookName.Name = "lblindvAddBookName";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddOneTouchKey,
            this.toolStripButtonDeleteTouchKey,
            this.toolStripButtonEditOneTouchKey,
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonHelp,
            this.toolStripButtonApplyFilter,
            this.toolStripTextBoxFilter,
            this.toolStripComboBoxFilter});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonAddOneTouchKey
            // 
            this.toolStripButtonAddOneTouchKey.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddOneTouchKey.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Add;
            resources.ApplyResources(this.toolStripButtonAddOneTouchKey, "toolStripButtonAddOneTouchKey");
            this.toolStripButtonAddOneTouchKey.Name = "toolStripButtonAddOneTouchKey";
            this.toolStripButtonAddOneTouchKey.Click += new System.EventHandler(this.toolStripButtonAddOneTouchKey_Click);
            // 
            // toolStripButtonDeleteTouchKey
            // 
            this.toolStripButtonDeleteTouchKey.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeleteTouchKey.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.Delete_User_and_Group;
            resources.ApplyResources(this.toolStripButtonDeleteTouchKey, "toolStripButtonDeleteTouchKey");
            this.toolStripButtonDeleteTouchKey.Name = "toolStripButtonDeleteTouchKey";
            this.toolStripButtonDeleteTouchKey.Click += new System.EventHandler(this.toolStripButtonDeleteTouchKey_Click);
            // 
            // toolStripButtonEditOneTouchKey
            // 
            this.toolStripButtonEditOneTouchKey.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEditOneTouchKey.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.edit_address;
            resources.ApplyResources(this.toolStripButtonEditOneTouchKey, "toolStripButtonEditOneTouchKey");
            this.toolStripButtonEditOneTouchKey.Name = "toolStripButtonEditOneTouchKey";
            this.toolStripButtonEditOneTouchKey.Click += new System.EventHandler(this.toolStripButtonEditOneTouchKey_Click);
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
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources.help;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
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
            this.toolStripTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.toolStripTextBoxFilter, "toolStripTextBoxFilter");
            this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
            // 
            // toolStripComboBoxFilter
            // 
            this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
            resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
            // 
            // panelToolbox
            // 
            resources.ApplyResources(this.panelToolbox, "panelToolbox");
            this.panelToolbox.Controls.Add(this.toolStrip);
            this.panelToolbox.Name = "panelToolbox";
            // 
            // gridOneTouchKeys
            // 
            this.gridOneTouchKeys.AllowUserToAddRows = false;
            this.gridOneTouchKeys.AllowUserToDeleteRows = false;
            this.gridOneTouchKeys.AllowUserToOrderColumns = true;
            this.gridOneTouchKeys.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.gridOneTouchKeys.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridOneTouchKeys.AutoGenerateColumns = false;
            this.gridOneTouchKeys.BackgroundColor = System.Drawing.Color.White;
            this.gridOneTouchKeys.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOneTouchKeys.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridOneTouchKeys, "gridOneTouchKeys");
            this.gridOneTouchKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridOneTouchKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numberDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.addressEntryNumberDataGridViewTextBoxColumn,
            this.addressTypeDataGridViewTextBoxColumn,
            this.detailDataGridViewTextBoxColumn,
            this.addressTypeIntDataGridViewTextBoxColumn});
            this.gridOneTouchKeys.DataSource = this.oneTouchKeyBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOneTouchKeys.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridOneTouchKeys.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridOneTouchKeys.GridColor = System.Drawing.Color.LightGray;
            this.gridOneTouchKeys.Name = "gridOneTouchKeys";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOneTouchKeys.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridOneTouchKeys.RowHeadersVisible = false;
            this.gridOneTouchKeys.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.gridOneTouchKeys.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridOneTouchKeys.RowTemplate.Height = 23;
            this.gridOneTouchKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOneTouchKeys.ShowCellErrors = false;
            this.gridOneTouchKeys.ShowEditingIcon = false;
            this.gridOneTouchKeys.ShowRowErrors = false;
            this.gridOneTouchKeys.StandardTab = true;
            this.gridOneTouchKeys.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridOneTouchKeys_CellMouseDoubleClick);
            this.gridOneTouchKeys.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridOneTouchKeys_RowsAdded);
            this.gridOneTouchKeys.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gridOneTouchKeys_RowStateChanged);
            this.gridOneTouchKeys.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridOneTouchKeys_MouseUp);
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
            // addressEntryNumberDataGridViewTextBoxColumn
            // 
            this.addressEntryNumberDataGridViewTextBoxColumn.DataPropertyName = "AddressEntryNumber";
            resources.ApplyResources(this.addressEntryNumberDataGridViewTextBoxColumn, "addressEntryNumberDataGridViewTextBoxColumn");
            this.addressEntryNumberDataGridViewTextBoxColumn.Name = "addressEntryNumberDataGridViewTextBoxColumn";
            // 
            // addressTypeDataGridViewTextBoxColumn
            // 
            this.addressTypeDataGridViewTextBoxColumn.DataPropertyName = "AddressType";
            resources.ApplyResources(this.addressTypeDataGridViewTextBoxColumn, "addressTypeDataGridViewTextBoxColumn");
            this.addressTypeDataGridViewTextBoxColumn.Name = "addressTypeDataGridViewTextBoxColumn";
            // 
            // detailDataGridViewTextBoxColumn
            // 
            this.detailDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.detailDataGridViewTextBoxColumn.DataPropertyName = "Detail";
            resources.ApplyResources(this.detailDataGridViewTextBoxColumn, "detailDataGridViewTextBoxColumn");
            this.detailDataGridViewTextBoxColumn.Name = "detailDataGridViewTextBoxColumn";
            // 
            // addressTypeIntDataGridViewTextBoxColumn
            // 
            this.addressTypeIntDataGridViewTextBoxColumn.DataPropertyName = "AddressTypeInt";
            resources.ApplyResources(this.addressTypeIntDataGridViewTextBoxColumn, "addressTypeIntDataGridViewTextBoxColumn");
            this.addressTypeIntDataGridViewTextBoxColumn.Name = "addressTypeIntDataGridViewTextBoxColumn";
            // 
            // oneTouchKeyBindingSource
            // 
            this.oneTouchKeyBindingSource.DataMember = "OneTouchKey";
            this.oneTouchKeyBindingSource.DataSource = this.oneTouchKeyDataSet;
            // 
            // oneTouchKeyDataSet
            // 
            this.oneTouchKeyDataSet.DataSetName = "OneTouchKeyDataSet";
            this.oneTouchKeyDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmsOneTouchKey
            // 
            this.cmsOneTouchKey.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsOneTouchKey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteOneTouchKey,
            this.tsmiProperties});
            this.cmsOneTouchKey.Name = "cmsOneTouchKey";
            resources.ApplyResources(this.cmsOneTouchKey, "cmsOneTouchKey");
            // 
            // tsmiDeleteOneTouchKey
            // 
            this.tsmiDeleteOneTouchKey.Name = "tsmiDeleteOneTouchKey";
            resources.ApplyResources(this.tsmiDeleteOneTouchKey, "tsmiDeleteOneTouchKey");
            this.tsmiDeleteOneTouchKey.Click += new System.EventHandler(this.tsmiDeleteOneTouchKey_Click);
            // 
            // tsmiProperties
            // 
            this.tsmiProperties.Name = "tsmiProperties";
            resources.ApplyResources(this.tsmiProperties, "tsmiProperties");
            this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
            // 
            // panelFooter
            // 
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Controls.Add(this.lblSelectedCounter);
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Name = "panelFooter";
            // 
            // lblSelectedCounter
            // 
            resources.ApplyResources(this.lblSelectedCounter, "lblSelectedCounter");
            this.lblSelectedCounter.Name = "lblSelectedCounter";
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
            this.panelData.Controls.Add(this.gridOneTouchKeys);
            this.panelData.Name = "panelData";
            // 
            // OneTouchKey
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelToolbox);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelFooter);
            this.Name = "OneTouchKey";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Shown += new System.EventHandler(this.OneTouchKey_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OneTouchKey_HelpRequested);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelToolbox.ResumeLayout(false);
            this.panelToolbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOneTouchKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyBindingSource)).EndInit();
            // sorted once initialized: Mono checks the sort column against the list, bound only at EndInit
            this.oneTouchKeyBindingSource.Sort = "Number ASC";
            ((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyDataSet)).EndInit();
            this.cmsOneTouchKey.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.panelData.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.Panel panelToolbox;
		private System.Windows.Forms.Panel panelFooter;
		private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView gridOneTouchKeys;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddOneTouchKey;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteTouchKey;
        private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
        private System.Windows.Forms.BindingSource oneTouchKeyBindingSource;
        private Fenvevo.Device.Applications.AddressBookIndividual.OneTouchKeyDataSet oneTouchKeyDataSet;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;        
        private System.Windows.Forms.ToolStripButton toolStripButtonEditOneTouchKey;
        private System.Windows.Forms.ToolStripButton toolStripButtonApplyFilter;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxFilter;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilter;
        private System.Windows.Forms.ContextMenuStrip cmsOneTouchKey;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteOneTouchKey;
        private System.Windows.Forms.ToolStripMenuItem tsmiProperties;
        private System.Windows.Forms.Label lblindvAddBookName;

        private System.Windows.Forms.Label lblSelectedCounter;

        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressEntryNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressTypeIntDataGridViewTextBoxColumn;



    }
}

#pragma warning restore 1591
