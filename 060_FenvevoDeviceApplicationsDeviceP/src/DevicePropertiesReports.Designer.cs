namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    partial class DevicePropertiesReports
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevicePropertiesReports));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tLPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlData = new System.Windows.Forms.Panel();
            this.dGVCounterReports = new System.Windows.Forms.DataGridView();
            this.tBCId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCReportName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tBCView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tBCSchedule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlManagement = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.btSettings = new System.Windows.Forms.Button();
            this.cMSCounterReports = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMISettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tSSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIResetCounters = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRemoveReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tLPanel.SuspendLayout();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVCounterReports)).BeginInit();
            this.pnlManagement.SuspendLayout();
            this.cMSCounterReports.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLPanel
            // 
            resources.ApplyResources(this.tLPanel, "tLPanel");
            this.tLPanel.Controls.Add(this.pnlData, 0, 0);
            this.tLPanel.Controls.Add(this.pnlManagement, 0, 1);
            this.tLPanel.Name = "tLPanel";
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.dGVCounterReports);
            resources.ApplyResources(this.pnlData, "pnlData");
            this.pnlData.Name = "pnlData";
            // 
            // dGVCounterReports
            // 
            this.dGVCounterReports.AllowUserToAddRows = false;
            this.dGVCounterReports.AllowUserToDeleteRows = false;
            this.dGVCounterReports.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            this.dGVCounterReports.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dGVCounterReports.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dGVCounterReports.BackgroundColor = System.Drawing.Color.White;
            this.dGVCounterReports.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVCounterReports.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dGVCounterReports.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVCounterReports.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tBCId,
            this.tbCReportName,
            this.tBCView,
            this.tBCSchedule});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVCounterReports.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dGVCounterReports, "dGVCounterReports");
            this.dGVCounterReports.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGVCounterReports.GridColor = System.Drawing.Color.LightGray;
            this.dGVCounterReports.Name = "dGVCounterReports";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVCounterReports.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dGVCounterReports.RowHeadersVisible = false;
            this.dGVCounterReports.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
            this.dGVCounterReports.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dGVCounterReports.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVCounterReports.ShowCellErrors = false;
            this.dGVCounterReports.ShowEditingIcon = false;
            this.dGVCounterReports.ShowRowErrors = false;
            this.dGVCounterReports.StandardTab = true;
            this.dGVCounterReports.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGVCounterReports_CellMouseClick);
            this.dGVCounterReports.SelectionChanged += new System.EventHandler(this.dGVCounterReports_SelectionChanged);
            this.dGVCounterReports.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dGVCounterReports_MouseClick);
            // 
            // tBCId
            // 
            this.tBCId.FillWeight = 25.38071F;
            resources.ApplyResources(this.tBCId, "tBCId");
            this.tBCId.Name = "tBCId";
            this.tBCId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tBCId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tbCReportName
            // 
            this.tbCReportName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tbCReportName.FillWeight = 118.6548F;
            resources.ApplyResources(this.tbCReportName, "tbCReportName");
            this.tbCReportName.Name = "tbCReportName";
            this.tbCReportName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tBCView
            // 
            this.tBCView.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tBCView.FillWeight = 118.6548F;
            resources.ApplyResources(this.tBCView, "tBCView");
            this.tBCView.Name = "tBCView";
            this.tBCView.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tBCSchedule
            // 
            this.tBCSchedule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tBCSchedule.FillWeight = 118.6548F;
            resources.ApplyResources(this.tBCSchedule, "tBCSchedule");
            this.tBCSchedule.Name = "tBCSchedule";
            this.tBCSchedule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // pnlManagement
            // 
            this.pnlManagement.Controls.Add(this.lblCount);
            this.pnlManagement.Controls.Add(this.btClose);
            this.pnlManagement.Controls.Add(this.btRemove);
            this.pnlManagement.Controls.Add(this.btSettings);
            resources.ApplyResources(this.pnlManagement, "pnlManagement");
            this.pnlManagement.Name = "pnlManagement";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // btClose
            // 
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Name = "btClose";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btRemove
            // 
            resources.ApplyResources(this.btRemove, "btRemove");
            this.btRemove.Name = "btRemove";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btSettings
            // 
            resources.ApplyResources(this.btSettings, "btSettings");
            this.btSettings.Name = "btSettings";
            this.btSettings.UseVisualStyleBackColor = true;
            this.btSettings.Click += new System.EventHandler(this.btSettings_Click);
            // 
            // cMSCounterReports
            // 
            this.cMSCounterReports.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMISettings,
            this.tSSeparator,
            this.tSMIResetCounters,
            this.tSMIRemoveReport});
            this.cMSCounterReports.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cMSCounterReports, "cMSCounterReports");
            // 
            // tSMISettings
            // 
            this.tSMISettings.Name = "tSMISettings";
            resources.ApplyResources(this.tSMISettings, "tSMISettings");
            this.tSMISettings.Click += new System.EventHandler(this.tSMISettings_Click);
            // 
            // tSSeparator
            // 
            this.tSSeparator.Name = "tSSeparator";
            resources.ApplyResources(this.tSSeparator, "tSSeparator");
            // 
            // tSMIResetCounters
            // 
            this.tSMIResetCounters.Name = "tSMIResetCounters";
            resources.ApplyResources(this.tSMIResetCounters, "tSMIResetCounters");
            // 
            // tSMIRemoveReport
            // 
            this.tSMIRemoveReport.Name = "tSMIRemoveReport";
            resources.ApplyResources(this.tSMIRemoveReport, "tSMIRemoveReport");
            this.tSMIRemoveReport.Click += new System.EventHandler(this.tSMIRemoveReport_Click);
            // 
            // DevicePropertiesReports
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btClose;
            this.Controls.Add(this.tLPanel);
            this.MaximizeBox = false;
            this.Name = "DevicePropertiesReports";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CounterReports_HelpRequested);
            this.tLPanel.ResumeLayout(false);
            this.pnlData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVCounterReports)).EndInit();
            this.pnlManagement.ResumeLayout(false);
            this.pnlManagement.PerformLayout();
            this.cMSCounterReports.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tLPanel;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.DataGridView dGVCounterReports;
        private System.Windows.Forms.Panel pnlManagement;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Button btSettings;
        private System.Windows.Forms.ContextMenuStrip cMSCounterReports;
        private System.Windows.Forms.ToolStripMenuItem tSMISettings;
        private System.Windows.Forms.ToolStripSeparator tSSeparator;
        private System.Windows.Forms.ToolStripMenuItem tSMIResetCounters;
        private System.Windows.Forms.ToolStripMenuItem tSMIRemoveReport;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn tBCId;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCReportName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tBCView;
        private System.Windows.Forms.DataGridViewTextBoxColumn tBCSchedule;
    }
}
