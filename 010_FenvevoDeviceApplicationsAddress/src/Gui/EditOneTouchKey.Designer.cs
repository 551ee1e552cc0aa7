using OneTouchKeyDataSet = Fenvevo.Device.Applications.AddressBookIndividual.OneTouchKeyDataSet;
namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    partial class EditOneTouchKey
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditOneTouchKey));
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.txtOneTouchKeyName = new System.Windows.Forms.TextBox();
            this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
            this.cmbOneTouchKeyNumberValue = new System.Windows.Forms.ComboBox();
            this.lblOneTouchKeyNameValue = new System.Windows.Forms.Label();
            this.lblOneTouchKeyName = new System.Windows.Forms.Label();
            this.lblOneTouchKeyNumber = new System.Windows.Forms.Label();
            this.panelToolBox = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBoxContactGroupFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
            this.panelData = new System.Windows.Forms.Panel();
            this.dataGridViewAddressContacts = new System.Windows.Forms.DataGridView();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isGroupDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.addressesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.oneTouchKeyDataSet = new OneTouchKeyDataSet();
            this.panelControl = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panelInfo.SuspendLayout();
            this.panelToolBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddressContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyDataSet)).BeginInit();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = Fenvevo.Device.Applications.AddressBook.Properties.Resources.Banner;
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.Controls.Add(this.txtOneTouchKeyName);
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.cmbOneTouchKeyNumberValue);
            this.panelInfo.Controls.Add(this.lblOneTouchKeyNameValue);
            this.panelInfo.Controls.Add(this.lblOneTouchKeyName);
            this.panelInfo.Controls.Add(this.lblOneTouchKeyNumber);
            this.panelInfo.Name = "panelInfo";
            // 
            // txtOneTouchKeyName
            // 
            resources.ApplyResources(this.txtOneTouchKeyName, "txtOneTouchKeyName");
            this.txtOneTouchKeyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOneTouchKeyName.Name = "txtOneTouchKeyName";
            // 
            // progress
            // 
            this.progress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progress, "progress");
            this.progress.Name = "progress";
            // 
            // cmbOneTouchKeyNumberValue
            // 
            resources.ApplyResources(this.cmbOneTouchKeyNumberValue, "cmbOneTouchKeyNumberValue");
            this.cmbOneTouchKeyNumberValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOneTouchKeyNumberValue.FormattingEnabled = true;
            this.cmbOneTouchKeyNumberValue.Name = "cmbOneTouchKeyNumberValue";
            // 
            // lblOneTouchKeyNameValue
            // 
            resources.ApplyResources(this.lblOneTouchKeyNameValue, "lblOneTouchKeyNameValue");
            this.lblOneTouchKeyNameValue.BackColor = System.Drawing.Color.Transparent;
            this.lblOneTouchKeyNameValue.Name = "lblOneTouchKeyNameValue";
            // 
            // lblOneTouchKeyName
            // 
            resources.ApplyResources(this.lblOneTouchKeyName, "lblOneTouchKeyName");
            this.lblOneTouchKeyName.BackColor = System.Drawing.Color.Transparent;
            this.lblOneTouchKeyName.Name = "lblOneTouchKeyName";
            // 
            // lblOneTouchKeyNumber
            // 
            resources.ApplyResources(this.lblOneTouchKeyNumber, "lblOneTouchKeyNumber");
            this.lblOneTouchKeyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblOneTouchKeyNumber.Name = "lblOneTouchKeyNumber";
            // 
            // panelToolBox
            // 
            resources.ApplyResources(this.panelToolBox, "panelToolBox");
            this.panelToolBox.Controls.Add(this.toolStrip);
            this.panelToolBox.Name = "panelToolBox";
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxContactGroupFilter,
            this.toolStripButtonApplyFilter,
            this.toolStripTextBoxFilter,
            this.toolStripComboBoxFilter});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripComboBoxContactGroupFilter
            // 
            this.toolStripComboBoxContactGroupFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxContactGroupFilter.DropDownWidth = 120;
            this.toolStripComboBoxContactGroupFilter.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxContactGroupFilter.Items"),
            resources.GetString("toolStripComboBoxContactGroupFilter.Items1"),
            resources.GetString("toolStripComboBoxContactGroupFilter.Items2")});
            this.toolStripComboBoxContactGroupFilter.Name = "toolStripComboBoxContactGroupFilter";
            resources.ApplyResources(this.toolStripComboBoxContactGroupFilter, "toolStripComboBoxContactGroupFilter");
            this.toolStripComboBoxContactGroupFilter.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxContactGroupFilter_SelectedIndexChanged);
            // 
            // toolStripButtonApplyFilter
            // 
            this.toolStripButtonApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonApplyFilter.Image = Fenvevo.Device.Applications.AddressBook.Properties.Resources.Clear_Quick_Search;
            resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
            this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
            // 
            // toolStripTextBoxFilter
            // 
            this.toolStripTextBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
            resources.ApplyResources(this.toolStripTextBoxFilter, "toolStripTextBoxFilter");
            // 
            // toolStripComboBoxFilter
            // 
            this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilter.DropDownWidth = 100;
            this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
            resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dataGridViewAddressContacts);
            this.panelData.Name = "panelData";
            // 
            // dataGridViewAddressContacts
            // 
            this.dataGridViewAddressContacts.AllowUserToAddRows = false;
            this.dataGridViewAddressContacts.AllowUserToDeleteRows = false;
            this.dataGridViewAddressContacts.AllowUserToOrderColumns = true;
            this.dataGridViewAddressContacts.AllowUserToResizeRows = false;
            alternatingRowsCellStyle.BackColor = System.Drawing.Color.White;
            alternatingRowsCellStyle.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dataGridViewAddressContacts.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            this.dataGridViewAddressContacts.AutoGenerateColumns = false;
            this.dataGridViewAddressContacts.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewAddressContacts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAddressContacts.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.dataGridViewAddressContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAddressContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numberDataGridViewTextBoxColumn,
            this.addressTypeDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.detailsDataGridViewTextBoxColumn,
            this.isGroupDataGridViewCheckBoxColumn});
            this.dataGridViewAddressContacts.DataSource = this.addressesBindingSource;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAddressContacts.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.dataGridViewAddressContacts, "dataGridViewAddressContacts");
            this.dataGridViewAddressContacts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewAddressContacts.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewAddressContacts.MinimumSize = new System.Drawing.Size(160, 18);
            this.dataGridViewAddressContacts.MultiSelect = false;
            this.dataGridViewAddressContacts.Name = "dataGridViewAddressContacts";
            rowHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            rowHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            rowHeadersCellStyle.ForeColor = System.Drawing.Color.Black;
            rowHeadersCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            rowHeadersCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            rowHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAddressContacts.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dataGridViewAddressContacts.RowHeadersVisible = false;
            this.dataGridViewAddressContacts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            rowsCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            rowsCellStyle.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dataGridViewAddressContacts.RowsDefaultCellStyle = rowsCellStyle;
            // 23 as the key list's rows: under Mono a 9-point cell text with this padding is not drawn in 21
            this.dataGridViewAddressContacts.RowTemplate.Height = 23;
            this.dataGridViewAddressContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAddressContacts.ShowCellErrors = false;
            this.dataGridViewAddressContacts.ShowEditingIcon = false;
            this.dataGridViewAddressContacts.ShowRowErrors = false;
            this.dataGridViewAddressContacts.StandardTab = true;
            this.dataGridViewAddressContacts.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewAddressContacts_RowsAdded);
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            // 
            // addressTypeDataGridViewTextBoxColumn
            // 
            this.addressTypeDataGridViewTextBoxColumn.DataPropertyName = "AddressType";
            resources.ApplyResources(this.addressTypeDataGridViewTextBoxColumn, "addressTypeDataGridViewTextBoxColumn");
            this.addressTypeDataGridViewTextBoxColumn.Name = "addressTypeDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // detailsDataGridViewTextBoxColumn
            // 
            this.detailsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.detailsDataGridViewTextBoxColumn.DataPropertyName = "Details";
            resources.ApplyResources(this.detailsDataGridViewTextBoxColumn, "detailsDataGridViewTextBoxColumn");
            this.detailsDataGridViewTextBoxColumn.Name = "detailsDataGridViewTextBoxColumn";
            // 
            // isGroupDataGridViewCheckBoxColumn
            // 
            this.isGroupDataGridViewCheckBoxColumn.DataPropertyName = "IsGroup";
            resources.ApplyResources(this.isGroupDataGridViewCheckBoxColumn, "isGroupDataGridViewCheckBoxColumn");
            this.isGroupDataGridViewCheckBoxColumn.Name = "isGroupDataGridViewCheckBoxColumn";
            // 
            // addressesBindingSource
            // 
            this.addressesBindingSource.DataMember = "Addresses";
            this.addressesBindingSource.DataSource = this.oneTouchKeyDataSet;
            // 
            // oneTouchKeyDataSet
            // 
            this.oneTouchKeyDataSet.DataSetName = "OneTouchKeyDataSet";
            this.oneTouchKeyDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.btnCancel);
            this.panelControl.Controls.Add(this.btnOk);
            this.panelControl.Name = "panelControl";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // EditOneTouchKey
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelToolBox);
            this.Controls.Add(this.panelInfo);
            this.Name = "EditOneTouchKey";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EditOneTouchKey_Load);
            this.Shown += new System.EventHandler(this.EditOneTouchKey_Shown);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelToolBox.ResumeLayout(false);
            this.panelToolBox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddressContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneTouchKeyDataSet)).EndInit();
            // sorted once initialized: Mono checks the sort column against the list, bound only at EndInit
            this.addressesBindingSource.Sort = "Number ASC";
            this.panelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Panel panelToolBox;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxContactGroupFilter;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilter;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxFilter;
        private System.Windows.Forms.ToolStripButton toolStripButtonApplyFilter;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.DataGridView dataGridViewAddressContacts;
        private System.Windows.Forms.BindingSource addressesBindingSource;
        private OneTouchKeyDataSet oneTouchKeyDataSet;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblOneTouchKeyNumber;
        private System.Windows.Forms.Label lblOneTouchKeyName;
        private System.Windows.Forms.Label lblOneTouchKeyNameValue;
        private System.Windows.Forms.ComboBox cmbOneTouchKeyNumberValue;
        private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
        private System.Windows.Forms.TextBox txtOneTouchKeyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isGroupDataGridViewCheckBoxColumn;
    }
}
