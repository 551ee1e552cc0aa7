/*
 * Shows the distribution history in a read-only grid and offers three actions: clear all history,
 * back up the history file, and open help. On load, each record from m_distributionHistoryData is
 * turned into display strings and added as a row of distributionHistoryDataSet.DataTable1, which
 * the grid shows through dataTable1BindingSource. Delete asks for confirmation, clears the stored
 * history and the table, then runs the load handler again. Backup copies the file at sFileName to
 * a path the user picks. The toolbar holding Delete and Backup is turned on only while the table
 * has rows.
 */
namespace SELLELOR.Applications.DistributionHistory.GUI
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using SELLELOR.Data.DistributionHistoryData;
    using SELLELOR.Data.DistributionHistoryData.ValueObject;

    public class DistributionHistoryDlg : Form
    {
        /// <summary>
        /// Data access object shared by the load and delete handlers. The grid only ever shows what
        /// GetDistributionHistoryList returns from it.
        /// </summary>
        Data.DistributionHistoryData.DistributionHistoryData m_distributionHistoryData = new Data.DistributionHistoryData.DistributionHistoryData();

         /// <summary>
         /// Source file for the backup copy. It is built from the application base directory, so it
         /// does not depend on the process's current directory.
         /// </summary>
         string sFileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data\\DistributionHistoryData.xml");

        // Logger
        internal static ILog logger = LogManager.GetLogger("SELLELOR.log");

        // Resource manager
        public static ResourceManager resmgr = new ResourceManager(
            "SELLELOR.Applications.DistributionHistory.Resources.StringResources",
            Assembly.GetExecutingAssembly());

        /// <summary>
        /// InitializeComponent also hooks up the Load, KeyDown and Click handlers, so nothing below
        /// runs until the form has been built here.
        /// </summary>
        public DistributionHistoryDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends one row per history record to DataTable1 and never clears the table first, so
        /// callers must clear it before calling again. On any exception, rows already added stay,
        /// the error is logged, and a generic message is shown.
        /// </summary>
        void DistributionHistoryDlg_Load(object sender, EventArgs e)
        {
            try
            {
                logger.Debug("DistributionHistoryDlg : DistributionHistoryDlg_Load() was called...");

                List<DistributionHistoryDataValue> distributionHistoryDataValue = new List<DistributionHistoryDataValue>();

                // A null result skips the loop. The toolbar check below then disables the toolbar
                // if the table is empty.
                distributionHistoryDataValue = m_distributionHistoryData.GetDistributionHistoryList();
                string sResult = null;
                string sreason = null;
                string sInformationFile = null;
                string monitoringFolderId = null;

                // The strings declared above are shared across iterations. A Result outside the
                // four handled cases leaves sResult as set for the previous record, or null for
                // the first record.
                if (distributionHistoryDataValue != null)
                {
                    foreach (DistributionHistoryDataValue item in distributionHistoryDataValue)
                    {
                        // Formatting

                        switch (item.Result)
                        {
                            // Delete and RecycleBin share one localized label. Success and Fail
                            // each have their own.
                            case DistributionHistoryDataValue.SendingResult.Success:
                                sResult = resmgr.GetString("IDS_REASON_SUCCESS");
                                break;

                            case DistributionHistoryDataValue.SendingResult.Fail:
                                sResult = resmgr.GetString("IDS_REASON_FAILED");
                                break;

                            case DistributionHistoryDataValue.SendingResult.Delete:
                            case DistributionHistoryDataValue.SendingResult.RecycleBin:
                                sResult = resmgr.GetString("IDS_REASON_DELETED");
                                break;
                        }

                        // An information file is shown only for successful sends: its name if one
                        // exists, otherwise the localized "none" text. Every other result gets an
                        // empty cell.
                        if (item.Result == DistributionHistoryDataValue.SendingResult.Success)
                        {
                            if (item.InformationFile)
                            {
                                sInformationFile = item.InformationFileName;
                            }
                            else
                            {
                                sInformationFile = resmgr.GetString("IDS_NONE");
                            }
                        }
                        else
                        {
                            sInformationFile = string.Empty;
                        }
                        // This value is passed as the ninth row argument. Delete or RecycleBin
                        // gives the deleted-folder text, Fail gives an empty string, and Success
                        // gives item.Destination.
                        if (item.Result == DistributionHistoryDataValue.SendingResult.Delete || item.Result == DistributionHistoryDataValue.SendingResult.RecycleBin)
                        {
                            sreason = resmgr.GetString("IDS_DELETED_FOLDER");
                        }
                        else if (item.Result == DistributionHistoryDataValue.SendingResult.Fail)
                        {
                            sreason = string.Empty;
                        }
                        else
                        {
                            sreason = item.Destination;
                        }

                        // Only positive IDs are shown. For example, 3 becomes "3", while 0 or a
                        // negative value becomes an empty cell.
                        if (item.DistributionConditionID > 0)
                        {
                            monitoringFolderId = item.DistributionConditionID.ToString();
                        }
                        else
                        {
                            monitoringFolderId = string.Empty;
                        }

                        // Show DistributionHistory
                        distributionHistoryDataSet.DataTable1.AddDataTable1Row(
                            sResult,
                            item.Reason,
                            item.MonitoringFolderID,
                            item.DistributionDate.ToString(),
                            item.FileName,
                            item.UserName,
                            item.SourceMFP,
                            monitoringFolderId,
                            sreason,
                            sInformationFile);
                    }
                }

                // Disabling the toolbar when the table is empty stops Delete and Backup from being
                // used on an empty history.
                if (distributionHistoryDataSet.DataTable1.Count <= 0)
                {
                    toolStrip1.Enabled = false;
                }
                else
                {
                    toolStrip1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("DistributionHistoryDlg : DistributionHistoryDlg_Load(): ex = " + ex.Message);

                // Message was shown.
                MessageBox.Show(
                        this,
                        resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                        this.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only a Cancel answer aborts; closing the OKCancel box also returns Cancel. If deletion
        /// fails, the table is left as it was and an error is shown. If it succeeds, the table is
        /// cleared before the load handler runs, because that handler appends rows and would
        /// otherwise duplicate them.
        /// </summary>
        void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                logger.Debug("DistributionHistoryDlg : toolStripButton_Delete_Click() was called...");

                // Confirm removal of all history.
                if (MessageBox.Show(resmgr.GetString("IDS_REMOVE_ALL"), this.Text,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    return;
                }

                // A false return from the data object counts as failure. In that case, no rows are
                // removed from the display.
                if (!m_distributionHistoryData.DeleteAllDistributionHistoryData())
                {
                    logger.Error("DistributionHistoryDlg : toolStripButton_Delete_Click(): Failed to remove history data.");

                    // Message was shown.
                    MessageBox.Show(
                            this,
                            resmgr.GetString("exc_failed_historydata"),
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                }
                else
                {
                    // Remove all rows.
                    this.distributionHistoryDataSet.DataTable1.Clear();

                    //Reload
                    DistributionHistoryDlg_Load(sender, e);
                }

                // This repeats the toolbar rule after either outcome, so the toolbar stays off
                // when the table ends up empty.
                if (distributionHistoryDataSet.DataTable1.Count <= 0)
                {
                    toolStrip1.Enabled = false;
                }
                else
                {
                    toolStrip1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("DistributionHistoryDlg : toolStripButton_Delete_Click(): ex = " + ex.Message);

                // Message was shown.
                MessageBox.Show(
                        this,
                        resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                        this.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The save dialog starts in the user's Personal folder and asks before overwriting an
        /// existing file. Only errors raised by the copy are caught; cancelling the dialog does
        /// nothing.
        /// </summary>
        void toolStripButton_BackUp_Click(object sender, EventArgs e)
        {
            SaveFileDialog objSaveFileDailog = new System.Windows.Forms.SaveFileDialog();
            objSaveFileDailog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The file-type filter string comes from the string resources. It must use the
            // SaveFileDialog filter syntax, or setting Filter throws.
            objSaveFileDailog.Filter = resmgr.GetString("XML_FILTER");
            objSaveFileDailog.RestoreDirectory = true;
            objSaveFileDailog.OverwritePrompt = true;
            objSaveFileDailog.CheckPathExists = true;
            objSaveFileDailog.AddExtension = true;

            if (objSaveFileDailog.ShowDialog() == DialogResult.OK )
            {
                logger.Debug("DistributionHistoryDlg : toolStripButton_BackUp_Click(): CurrentPath = " +System.IO.Directory.GetCurrentDirectory());

                try
                {
                    // Overwrite is passed as true because the dialog has already confirmed any
                    // replacement. Without it, choosing an existing file would throw.
                    System.IO.File.Copy(sFileName, objSaveFileDailog.FileName ,true);
                }
                catch (Exception ex)
                {
                    logger.Error("DistributionHistoryDlg : toolStripButton_BackUp_Click(): ex = " + ex.Message);

                    // Message was shown.
                    MessageBox.Show(
                            this,
                            resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"),
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                }
            }
        }

        void button_Help_Click(object sender, EventArgs e)
        {
            this.showHELP();
        }

        /// <summary>
        /// This fires even when a child control has focus, because KeyPreview is set to true in
        /// InitializeComponent.
        /// </summary>
        private void DistributionHistoryDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.showHELP();
            }
        }

        /// <summary>
        /// The help file path is the base directory with the resource value appended by plain
        /// concatenation. It always opens one fixed topic. Failures are only logged, and the user
        /// sees no message.
        /// </summary>
        private void showHELP()
        {
            try
            {
                string pathfile = AppDomain.CurrentDomain.BaseDirectory + DistributionHistoryDlg.resmgr.GetString("help_path");

                Help.ShowHelp(this, pathfile, HelpNavigator.Topic, "72155.html");
            }
            catch (Exception ex)
            {
                logger.Error("MainList: button_Help_Click : ex = " + ex.Message);
            }
        }

        /// <summary>
        /// The components container owns dataTable1BindingSource, so disposing it here releases
        /// that binding source too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is a local variable, not a field, so the code above reaches rows only through
        /// the DataSet. AutoGenerateColumns is false, so only the ten listed columns appear, each
        /// bound by DataPropertyName to a DataTable1 column. EditProgrammatically keeps users from
        /// editing cells. button_Close, acting as CancelButton with DialogResult Cancel, lets Esc
        /// close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributionHistoryDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.resultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monitoringFolderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.distributionConditionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.destinationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.informationFileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataTable1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.distributionHistoryDataSet = new SELLELOR.Applications.DistributionHistory.GUI.DistributionHistoryDataSet();
            this.button_Close = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_BackUp = new System.Windows.Forms.ToolStripButton();
            this.button_Help = new System.Windows.Forms.Button();
            System.Windows.Forms.DataGridView dataGridView_DistributionHistory;
            dataGridView_DistributionHistory = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(dataGridView_DistributionHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distributionHistoryDataSet)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // dataGridView_DistributionHistory
            dataGridView_DistributionHistory.AllowUserToAddRows = false;
            dataGridView_DistributionHistory.AllowUserToDeleteRows = false;
            dataGridView_DistributionHistory.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridView_DistributionHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(dataGridView_DistributionHistory, "dataGridView_DistributionHistory");
            dataGridView_DistributionHistory.AutoGenerateColumns = false;
            dataGridView_DistributionHistory.BackgroundColor = System.Drawing.Color.White;
            dataGridView_DistributionHistory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView_DistributionHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView_DistributionHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView_DistributionHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.resultDataGridViewTextBoxColumn,
            this.Reason,
            this.monitoringFolderDataGridViewTextBoxColumn,
            this.dateDataGridViewTextBoxColumn,
            this.fileNameDataGridViewTextBoxColumn,
            this.userIDDataGridViewTextBoxColumn,
            this.deviceNameDataGridViewTextBoxColumn,
            this.distributionConditionDataGridViewTextBoxColumn,
            this.destinationDataGridViewTextBoxColumn,
            this.informationFileDataGridViewTextBoxColumn});
            dataGridView_DistributionHistory.DataSource = this.dataTable1BindingSource;
            dataGridView_DistributionHistory.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dataGridView_DistributionHistory.GridColor = System.Drawing.Color.LightGray;
            dataGridView_DistributionHistory.Name = "dataGridView_DistributionHistory";
            dataGridView_DistributionHistory.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            dataGridView_DistributionHistory.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dataGridView_DistributionHistory.RowTemplate.Height = 21;
            dataGridView_DistributionHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView_DistributionHistory.ShowCellErrors = false;
            dataGridView_DistributionHistory.ShowEditingIcon = false;
            dataGridView_DistributionHistory.ShowRowErrors = false;
            // 
            // resultDataGridViewTextBoxColumn
            // 
            this.resultDataGridViewTextBoxColumn.DataPropertyName = "Result";
            resources.ApplyResources(this.resultDataGridViewTextBoxColumn, "resultDataGridViewTextBoxColumn");
            this.resultDataGridViewTextBoxColumn.Name = "resultDataGridViewTextBoxColumn";
            // 
            // Reason
            // 
            this.Reason.DataPropertyName = "Reason";
            resources.ApplyResources(this.Reason, "Reason");
            this.Reason.Name = "Reason";
            // 
            // monitoringFolderDataGridViewTextBoxColumn
            // 
            this.monitoringFolderDataGridViewTextBoxColumn.DataPropertyName = "MonitoringFolder";
            resources.ApplyResources(this.monitoringFolderDataGridViewTextBoxColumn, "monitoringFolderDataGridViewTextBoxColumn");
            this.monitoringFolderDataGridViewTextBoxColumn.Name = "monitoringFolderDataGridViewTextBoxColumn";
            // 
            // dateDataGridViewTextBoxColumn
            // 
            this.dateDataGridViewTextBoxColumn.DataPropertyName = "Date";
            resources.ApplyResources(this.dateDataGridViewTextBoxColumn, "dateDataGridViewTextBoxColumn");
            this.dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            resources.ApplyResources(this.fileNameDataGridViewTextBoxColumn, "fileNameDataGridViewTextBoxColumn");
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            // 
            // userIDDataGridViewTextBoxColumn
            // 
            this.userIDDataGridViewTextBoxColumn.DataPropertyName = "UserID";
            resources.ApplyResources(this.userIDDataGridViewTextBoxColumn, "userIDDataGridViewTextBoxColumn");
            this.userIDDataGridViewTextBoxColumn.Name = "userIDDataGridViewTextBoxColumn";
            // 
            // deviceNameDataGridViewTextBoxColumn
            // 
            this.deviceNameDataGridViewTextBoxColumn.DataPropertyName = "DeviceName";
            resources.ApplyResources(this.deviceNameDataGridViewTextBoxColumn, "deviceNameDataGridViewTextBoxColumn");
            this.deviceNameDataGridViewTextBoxColumn.Name = "deviceNameDataGridViewTextBoxColumn";
            // 
            // distributionConditionDataGridViewTextBoxColumn
            // 
            this.distributionConditionDataGridViewTextBoxColumn.DataPropertyName = "DistributionCondition";
            resources.ApplyResources(this.distributionConditionDataGridViewTextBoxColumn, "distributionConditionDataGridViewTextBoxColumn");
            this.distributionConditionDataGridViewTextBoxColumn.Name = "distributionConditionDataGridViewTextBoxColumn";
            // 
            // destinationDataGridViewTextBoxColumn
            // 
            this.destinationDataGridViewTextBoxColumn.DataPropertyName = "Destination";
            resources.ApplyResources(this.destinationDataGridViewTextBoxColumn, "destinationDataGridViewTextBoxColumn");
            this.destinationDataGridViewTextBoxColumn.Name = "destinationDataGridViewTextBoxColumn";
            // 
            // informationFileDataGridViewTextBoxColumn
            // 
            this.informationFileDataGridViewTextBoxColumn.DataPropertyName = "InformationFile";
            resources.ApplyResources(this.informationFileDataGridViewTextBoxColumn, "informationFileDataGridViewTextBoxColumn");
            this.informationFileDataGridViewTextBoxColumn.Name = "informationFileDataGridViewTextBoxColumn";
            // 
            // dataTable1BindingSource
            // 
            this.dataTable1BindingSource.DataMember = "DataTable1";
            this.dataTable1BindingSource.DataSource = this.distributionHistoryDataSet;
            // 
            // distributionHistoryDataSet
            // 
            this.distributionHistoryDataSet.DataSetName = "DistributionHistoryDataSet";
            this.distributionHistoryDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Delete,
            this.toolStripButton_BackUp});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_Delete, "toolStripButton_Delete");
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // toolStripButton_BackUp
            // 
            this.toolStripButton_BackUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_BackUp, "toolStripButton_BackUp");
            this.toolStripButton_BackUp.Name = "toolStripButton_BackUp";
            this.toolStripButton_BackUp.Click += new System.EventHandler(this.toolStripButton_BackUp_Click);
            // 
            // button_Help
            // 
            this.button_Help.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_Help, "button_Help");
            this.button_Help.Name = "button_Help";
            this.button_Help.UseVisualStyleBackColor = false;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // DistributionHistoryDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.button_Close;
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(dataGridView_DistributionHistory);
            this.KeyPreview = true;
            this.Name = "DistributionHistoryDlg";
            this.Load += new System.EventHandler(this.DistributionHistoryDlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DistributionHistoryDlg_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(dataGridView_DistributionHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distributionHistoryDataSet)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource dataTable1BindingSource;
        /// <summary>
        /// Typed DataSet whose DataTable1 is filled by the load handler and cleared by the delete
        /// handler. The grid binds to it through dataTable1BindingSource.
        /// </summary>
        private DistributionHistoryDataSet distributionHistoryDataSet;
        private System.Windows.Forms.Button button_Close;
        /// <summary>
        /// Holds the Delete and Backup buttons. Its Enabled state follows whether DataTable1 has
        /// any rows.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripButton toolStripButton_BackUp;
        private System.Windows.Forms.Button button_Help;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Reason;
        private System.Windows.Forms.DataGridViewTextBoxColumn monitoringFolderDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn distributionConditionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn destinationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn informationFileDataGridViewTextBoxColumn;
    }
}
