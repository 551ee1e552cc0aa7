namespace FunctionManagement.Presentation.UI.Dialog
{
    partial class OptionalFunctionDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionalFunctionDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelHeader = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonActivateOfficial = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonActivateTrial = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOptionalFunctions = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licenseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remainingCountsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expirationDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceOptionalFunctions = new System.Windows.Forms.BindingSource(this.components);
            this.optionalFunctionDataSet = new FunctionManagement.Presentation.Utility.OptionalFunctionDataSet();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.activateOfficialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateTrialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.progress = new Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress();
            this.panelFooter.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOptionalFunctions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOptionalFunctions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionalFunctionDataSet)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.statusStrip);
            this.panelFooter.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Name = "panelFooter";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatusInfo});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabelStatusInfo
            // 
            this.toolStripStatusLabelStatusInfo.Name = "toolStripStatusLabelStatusInfo";
            resources.ApplyResources(this.toolStripStatusLabelStatusInfo, "toolStripStatusLabelStatusInfo");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.CloseClickHandler);
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.Name = "labelHeader";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.toolStrip, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.dataGridViewOptionalFunctions, 0, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonActivateOfficial,
            this.toolStripButtonActivateTrial,
            this.toolStripButtonRefresh,
            this.toolStripSeparator,
            this.toolStripButtonHelp});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonActivateOfficial
            // 
            this.toolStripButtonActivateOfficial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonActivateOfficial, "toolStripButtonActivateOfficial");
            this.toolStripButtonActivateOfficial.Name = "toolStripButtonActivateOfficial";
            this.toolStripButtonActivateOfficial.Click += new System.EventHandler(this.ActivateOfficialClickHandler);
            // 
            // toolStripButtonActivateTrial
            // 
            this.toolStripButtonActivateTrial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonActivateTrial, "toolStripButtonActivateTrial");
            this.toolStripButtonActivateTrial.Name = "toolStripButtonActivateTrial";
            this.toolStripButtonActivateTrial.Click += new System.EventHandler(this.ActivateTrialClickHandler);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.RefreshClickHandler);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.HelpClickHandler);
            // 
            // dataGridViewOptionalFunctions
            // 
            this.dataGridViewOptionalFunctions.AllowUserToAddRows = false;
            this.dataGridViewOptionalFunctions.AllowUserToDeleteRows = false;
            this.dataGridViewOptionalFunctions.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridViewOptionalFunctions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewOptionalFunctions.AutoGenerateColumns = false;
            this.dataGridViewOptionalFunctions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewOptionalFunctions.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewOptionalFunctions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewOptionalFunctions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewOptionalFunctions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOptionalFunctions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.licenseDataGridViewTextBoxColumn,
            this.remainingCountsDataGridViewTextBoxColumn,
            this.expirationDateDataGridViewTextBoxColumn});
            this.dataGridViewOptionalFunctions.DataSource = this.bindingSourceOptionalFunctions;
            resources.ApplyResources(this.dataGridViewOptionalFunctions, "dataGridViewOptionalFunctions");
            this.dataGridViewOptionalFunctions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewOptionalFunctions.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewOptionalFunctions.Name = "dataGridViewOptionalFunctions";
            this.dataGridViewOptionalFunctions.ReadOnly = true;
            this.dataGridViewOptionalFunctions.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            this.dataGridViewOptionalFunctions.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewOptionalFunctions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOptionalFunctions.ShowCellErrors = false;
            this.dataGridViewOptionalFunctions.ShowEditingIcon = false;
            this.dataGridViewOptionalFunctions.ShowRowErrors = false;
            this.dataGridViewOptionalFunctions.StandardTab = true;
            this.dataGridViewOptionalFunctions.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewOptionalFunctions_CellMouseClick);
            this.dataGridViewOptionalFunctions.SelectionChanged += new System.EventHandler(this.DataGridViewSelectionChangedHandler);
            this.dataGridViewOptionalFunctions.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewOptionalFunctions_MouseClick);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // licenseDataGridViewTextBoxColumn
            // 
            this.licenseDataGridViewTextBoxColumn.DataPropertyName = "License";
            resources.ApplyResources(this.licenseDataGridViewTextBoxColumn, "licenseDataGridViewTextBoxColumn");
            this.licenseDataGridViewTextBoxColumn.Name = "licenseDataGridViewTextBoxColumn";
            this.licenseDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // remainingCountsDataGridViewTextBoxColumn
            // 
            this.remainingCountsDataGridViewTextBoxColumn.DataPropertyName = "RemainingCounts";
            resources.ApplyResources(this.remainingCountsDataGridViewTextBoxColumn, "remainingCountsDataGridViewTextBoxColumn");
            this.remainingCountsDataGridViewTextBoxColumn.Name = "remainingCountsDataGridViewTextBoxColumn";
            this.remainingCountsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // expirationDateDataGridViewTextBoxColumn
            // 
            this.expirationDateDataGridViewTextBoxColumn.DataPropertyName = "ExpirationDate";
            resources.ApplyResources(this.expirationDateDataGridViewTextBoxColumn, "expirationDateDataGridViewTextBoxColumn");
            this.expirationDateDataGridViewTextBoxColumn.Name = "expirationDateDataGridViewTextBoxColumn";
            this.expirationDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourceOptionalFunctions
            // 
            this.bindingSourceOptionalFunctions.DataMember = "OptionalFunctions";
            this.bindingSourceOptionalFunctions.DataSource = this.optionalFunctionDataSet;
            // 
            // optionalFunctionDataSet
            // 
            this.optionalFunctionDataSet.DataSetName = "OptionalFunctionDataSet";
            this.optionalFunctionDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activateOfficialToolStripMenuItem,
            this.activateTrialToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // activateOfficialToolStripMenuItem
            // 
            this.activateOfficialToolStripMenuItem.Name = "activateOfficialToolStripMenuItem";
            resources.ApplyResources(this.activateOfficialToolStripMenuItem, "activateOfficialToolStripMenuItem");
            this.activateOfficialToolStripMenuItem.Click += new System.EventHandler(this.ActivateOfficialClickHandler);
            // 
            // activateTrialToolStripMenuItem
            // 
            this.activateTrialToolStripMenuItem.Name = "activateTrialToolStripMenuItem";
            resources.ApplyResources(this.activateTrialToolStripMenuItem, "activateTrialToolStripMenuItem");
            this.activateTrialToolStripMenuItem.Click += new System.EventHandler(this.ActivateTrialClickHandler);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.RefreshClickHandler);
            // 
            // panelHeader
            // 
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelHeader.Controls.Add(this.progress);
            this.panelHeader.Controls.Add(this.labelHeader);
            this.panelHeader.Name = "panelHeader";
            // 
            // progress
            // 
            resources.ApplyResources(this.progress, "progress");
            this.progress.BackColor = System.Drawing.Color.Transparent;
            this.progress.Name = "progress";
            this.progress.Canceled += new System.EventHandler(this.ProgressCanceled);
            // 
            // OptionalFunctionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.panelFooter);
            this.KeyPreview = true;
            this.Name = "OptionalFunctionDialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DialogClosedHandler);
            this.Load += new System.EventHandler(this.DialogLoadHandler);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HelpKeyDownHandler);
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOptionalFunctions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceOptionalFunctions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionalFunctionDataSet)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonActivateOfficial;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.DataGridView dataGridViewOptionalFunctions;
        private FunctionManagement.Presentation.Utility.OptionalFunctionDataSet optionalFunctionDataSet;
        private System.Windows.Forms.BindingSource bindingSourceOptionalFunctions;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem activateOfficialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatusInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn licenseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remainingCountsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn expirationDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripButton toolStripButtonActivateTrial;
        private System.Windows.Forms.ToolStripMenuItem activateTrialToolStripMenuItem;
        private Fenvevo.Device.Applications.CommonDeviceProperties.SimpleProgress progress;
        private System.Windows.Forms.Panel panelHeader;
    }
}
