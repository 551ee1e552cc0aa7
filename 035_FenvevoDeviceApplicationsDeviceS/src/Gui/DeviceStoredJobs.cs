/*
 * Shows the stored jobs held on a device in a filterable grid and lets the user print or delete
 * selected jobs, or delete or print whole job lists. Loading runs on a thread-pool thread that
 * resets the controller, reads jobs one by one under the shared SyncObject lock and marshals each
 * row onto the UI thread into the bound data set. Print and delete actions ask for confirmation,
 * then run a worker method inside a modal LoadingWindow built by CreateProgress. Each worker takes
 * the same lock, calls the controller followed by Submit, and the delete workers then reload the
 * list. While a load runs the tool strip is disabled, and RefreshList, PrintJobs and DeleteJobs
 * use that state to do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceStoredJobs.Resources;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceStoredJobs.Gui
{
	/// <summary>
	/// Grid rows come from the StoredJobs table of deviceStoredJobsDataSet through
	/// bindingSourceDeviceStoredJobs, so filtering and selection work on DataRowView items rather
	/// than on controller objects.
	/// </summary>
	public class DeviceStoredJobs : Form
    {
        #region Fields
        /// <summary>
        /// Shared with every worker thread here; its SyncObject serializes loading, printing and
        /// deleting against the controller, and its Controller performs the device operations.
        /// </summary>
        private UIController uiController = null;
        /// <summary>
        /// True only while ApplyFilter assigns the binding source filter.
        /// </summary>
        private bool filterSetting = false;
        /// <summary>
        /// Cleared by ReloadData before each load and set when the progress control raises
        /// Canceled.
        /// </summary>
        private bool dataLoadCanceled = false;
        /// <summary>
        /// Set false before the controller is reinitialized and true once the row loop has ended
        /// without an error.
        /// </summary>
        private bool dataLoaded = false;
        private string dialogKey;
        /// <summary>
        /// These must match the data set column names, because ApplyFilter puts them into the row
        /// filter expression.
        /// </summary>
        private static readonly string StoredJobsNameColumnName = "JobName";
        private static readonly string StoredjobsOwnerColumnName = "Owner";
        /// <summary>
        /// Signatures used with Invoke so that the matching methods can re-enter themselves on the
        /// UI thread when called from a worker.
        /// </summary>
        private delegate void ClearDataDelegate();
        private delegate void DelegateStoredJobsValue(StoredJobsValue value);
        private delegate void DelegateBool(bool value);
        private delegate void DelegateControlText(Control control, string text);
        #endregion

        #region Constructors
        /// <summary>
        /// Runs before any data is loaded: the grid is empty, so ShowSelected reports zero rows and
        /// UpdateButtonsState disables print and delete until rows are loaded and selected.
        /// </summary>
        public DeviceStoredJobs(UIController uicontroller, string key)
		{
            uiController = uicontroller;

			InitializeComponent();
			WindowManager.SetFormIcon(this);
			 
			ShowSelected();
			UpdateButtonsState();

            // The items are inserted at 0, 1 and 2 in the same order as the cases in ApplyFilter:
            // all fields, job name, owner.
            this.toolStripComboBoxFilter.Items.Clear();
			this.toolStripComboBoxFilter.Items.Insert(0, ICSharpCode.Core.ResourceService.GetString("stored_jobs_filter_all_fields"));
            this.toolStripComboBoxFilter.Items.Insert(1, ICSharpCode.Core.ResourceService.GetString("stored_jobs_job_name"));
            this.toolStripComboBoxFilter.Items.Insert(2, ICSharpCode.Core.ResourceService.GetString("stored_jobs_owner"));            
			this.toolStripComboBoxFilter.SelectedIndex = 0;

            // Kept so DeviceStoredJobs_FormClosed can unregister this dialog from the window
            // manager.
            dialogKey = key;
            
			// The apply-filter button clears the text, so it is enabled only when there is text to
			// clear.
			this.toolStripButtonApplyFilter.Enabled = (this.toolStripTextBoxFilterValue.Text.Length > 0);
        }
        #endregion Constructors

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private SimpleProgress progress;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Panel panelToolBox;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panelInfoLabel;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelGroupsSelected;
        private System.Windows.Forms.DataGridView dataGridViewStoredJobs;
        private System.Windows.Forms.BindingSource bindingSourceDeviceStoredJobs;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilter;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxFilterValue;
        private System.Windows.Forms.ToolStripButton toolStripButtonApplyFilter;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DeviceStoredJobsDataSet deviceStoredJobsDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passwordLockStrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberOfJobsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn usedSizeDataGridViewTextBoxColumn;
        private DeviceStoredJobsDataSet deviceStoredJobsDataSet1;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Owner;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberOfPages;
        private System.Windows.Forms.DataGridViewTextBoxColumn Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn Timestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton_Print;
        private System.Windows.Forms.ToolStripMenuItem printSelectedJobsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem printTemporaryJobListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPermanentJobListToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton_Delete;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedJobsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteAllTemporaryJobsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem deleteAllJobsToolStripMenuItem;

        /// <summary>
        /// Disposes the designer container, which owns the binding source and the context menu
        /// created with it.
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
        /// The grid does not generate columns; each column binds by DataPropertyName to a
        /// StoredJobs column, and the Size column receives the formatted size text. The grid is
        /// read-only with full-row selection, and the form's HelpRequested event and the context
        /// Help item both go to the same handler as the Help button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceStoredJobs));
            this.JobName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Owner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumberOfPages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceDeviceStoredJobs = new System.Windows.Forms.BindingSource(this.components);
            this.deviceStoredJobsDataSet = new DeviceStoredJobsDataSet();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.progress = new SimpleProgress();
            this.panelInfoLabel = new System.Windows.Forms.Panel();
            this.labelModelName = new System.Windows.Forms.Label();
            this.panelToolBox = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButton_Print = new System.Windows.Forms.ToolStripDropDownButton();
            this.printSelectedJobsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.printTemporaryJobListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPermanentJobListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_Delete = new System.Windows.Forms.ToolStripDropDownButton();
            this.deleteSelectedJobsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllTemporaryJobsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllJobsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxFilterValue = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelControl = new System.Windows.Forms.Panel();
            this.labelGroupsSelected = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.deviceStoredJobsDataSet1 = new DeviceStoredJobsDataSet();
            this.dataGridViewStoredJobs = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStoredJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDeviceStoredJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceStoredJobsDataSet)).BeginInit();
            this.panelInfo.SuspendLayout();
            this.panelInfoLabel.SuspendLayout();
            this.panelToolBox.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelData.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceStoredJobsDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewStoredJobs
            // 
            this.dataGridViewStoredJobs.AllowUserToAddRows = false;
            this.dataGridViewStoredJobs.AllowUserToDeleteRows = false;
            this.dataGridViewStoredJobs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewStoredJobs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewStoredJobs.AutoGenerateColumns = false;
            this.dataGridViewStoredJobs.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewStoredJobs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewStoredJobs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewStoredJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStoredJobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.JobName,
            this.Owner,
            this.NumberOfPages,
            this.Size,
            this.Timestamp,
            this.Status,
            this.iDDataGridViewTextBoxColumn});
            this.dataGridViewStoredJobs.DataSource = this.bindingSourceDeviceStoredJobs;
            resources.ApplyResources(this.dataGridViewStoredJobs, "dataGridViewStoredJobs");
            this.dataGridViewStoredJobs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewStoredJobs.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewStoredJobs.Name = "dataGridViewStoredJobs";
            this.dataGridViewStoredJobs.ReadOnly = true;
            this.dataGridViewStoredJobs.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            this.dataGridViewStoredJobs.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewStoredJobs.RowTemplate.Height = 21;
            this.dataGridViewStoredJobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStoredJobs.ShowCellErrors = false;
            this.dataGridViewStoredJobs.ShowEditingIcon = false;
            this.dataGridViewStoredJobs.ShowRowErrors = false;
            this.dataGridViewStoredJobs.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewStoredJobs_CellMouseClick);
            this.dataGridViewStoredJobs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewStoredJobs_MouseClick);
            this.dataGridViewStoredJobs.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewStoredJobs_RowsAdded);
            this.dataGridViewStoredJobs.SelectionChanged += new System.EventHandler(this.dataGridViewStoredJobs_SelectionChanged);
            // 
            // JobName
            // 
            this.JobName.DataPropertyName = "JobName";
            resources.ApplyResources(this.JobName, "JobName");
            this.JobName.Name = "JobName";
            this.JobName.ReadOnly = true;
            // 
            // Owner
            // 
            this.Owner.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Owner.DataPropertyName = "Owner";
            resources.ApplyResources(this.Owner, "Owner");
            this.Owner.Name = "Owner";
            this.Owner.ReadOnly = true;
            // 
            // NumberOfPages
            // 
            this.NumberOfPages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NumberOfPages.DataPropertyName = "NumberOfPages";
            resources.ApplyResources(this.NumberOfPages, "NumberOfPages");
            this.NumberOfPages.Name = "NumberOfPages";
            this.NumberOfPages.ReadOnly = true;
            // 
            // Size
            // 
            this.Size.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Size.DataPropertyName = "Size";
            resources.ApplyResources(this.Size, "Size");
            this.Size.Name = "Size";
            this.Size.ReadOnly = true;
            // 
            // Timestamp
            // 
            this.Timestamp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Timestamp.DataPropertyName = "Timestamp";
            resources.ApplyResources(this.Timestamp, "Timestamp");
            this.Timestamp.Name = "Timestamp";
            this.Timestamp.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Status.DataPropertyName = "Status";
            resources.ApplyResources(this.Status, "Status");
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourceDeviceStoredJobs
            // 
            this.bindingSourceDeviceStoredJobs.DataMember = "StoredJobs";
            this.bindingSourceDeviceStoredJobs.DataSource = this.deviceStoredJobsDataSet;
            // 
            // deviceStoredJobsDataSet
            // 
            this.deviceStoredJobsDataSet.DataSetName = "DeviceStoredJobsDataSet";
            this.deviceStoredJobsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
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
            resources.ApplyResources(this.panelInfoLabel, "panelInfoLabel");
            this.panelInfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.panelInfoLabel.Controls.Add(this.labelModelName);
            this.panelInfoLabel.Name = "panelInfoLabel";
            // 
            // labelModelName
            // 
            resources.ApplyResources(this.labelModelName, "labelModelName");
            this.labelModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelModelName.Name = "labelModelName";
            // 
            // panelToolBox
            // 
            resources.ApplyResources(this.panelToolBox, "panelToolBox");
            this.panelToolBox.Controls.Add(this.toolStrip1);
            this.panelToolBox.Name = "panelToolBox";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton_Print,
            this.toolStripButtonRefresh,
            this.toolStripSplitButton_Delete,
            this.toolStripSeparator3,
            this.toolStripButtonHelp,
            this.toolStripButtonApplyFilter,
            this.toolStripTextBoxFilterValue,
            this.toolStripComboBoxFilter});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripSplitButton_Print
            // 
            this.toolStripSplitButton_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Print.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printSelectedJobsToolStripMenuItem,
            this.toolStripSeparator7,
            this.printTemporaryJobListToolStripMenuItem,
            this.printPermanentJobListToolStripMenuItem});
            resources.ApplyResources(this.toolStripSplitButton_Print, "toolStripSplitButton_Print");
            this.toolStripSplitButton_Print.Name = "toolStripSplitButton_Print";
            // 
            // printSelectedJobsToolStripMenuItem
            // 
            resources.ApplyResources(this.printSelectedJobsToolStripMenuItem, "printSelectedJobsToolStripMenuItem");
            this.printSelectedJobsToolStripMenuItem.Name = "printSelectedJobsToolStripMenuItem";
            this.printSelectedJobsToolStripMenuItem.Click += new System.EventHandler(this.printSelectedJobsToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // printTemporaryJobListToolStripMenuItem
            // 
            this.printTemporaryJobListToolStripMenuItem.Name = "printTemporaryJobListToolStripMenuItem";
            resources.ApplyResources(this.printTemporaryJobListToolStripMenuItem, "printTemporaryJobListToolStripMenuItem");
            this.printTemporaryJobListToolStripMenuItem.Click += new System.EventHandler(this.printTemporaryJobListToolStripMenuItem_Click);
            // 
            // printPermanentJobListToolStripMenuItem
            // 
            this.printPermanentJobListToolStripMenuItem.Name = "printPermanentJobListToolStripMenuItem";
            resources.ApplyResources(this.printPermanentJobListToolStripMenuItem, "printPermanentJobListToolStripMenuItem");
            this.printPermanentJobListToolStripMenuItem.Click += new System.EventHandler(this.printPermanentJobListToolStripMenuItem_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSplitButton_Delete
            // 
            this.toolStripSplitButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Delete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelectedJobsToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteAllTemporaryJobsToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator4,
            this.deleteAllJobsToolStripMenuItem});
            resources.ApplyResources(this.toolStripSplitButton_Delete, "toolStripSplitButton_Delete");
            this.toolStripSplitButton_Delete.Name = "toolStripSplitButton_Delete";
            // 
            // deleteSelectedJobsToolStripMenuItem
            // 
            this.deleteSelectedJobsToolStripMenuItem.Name = "deleteSelectedJobsToolStripMenuItem";
            resources.ApplyResources(this.deleteSelectedJobsToolStripMenuItem, "deleteSelectedJobsToolStripMenuItem");
            this.deleteSelectedJobsToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedJobsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // deleteAllTemporaryJobsToolStripMenuItem
            // 
            this.deleteAllTemporaryJobsToolStripMenuItem.Name = "deleteAllTemporaryJobsToolStripMenuItem";
            resources.ApplyResources(this.deleteAllTemporaryJobsToolStripMenuItem, "deleteAllTemporaryJobsToolStripMenuItem");
            this.deleteAllTemporaryJobsToolStripMenuItem.Click += new System.EventHandler(this.deleteAllTemporaryJobsToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // deleteAllJobsToolStripMenuItem
            // 
            this.deleteAllJobsToolStripMenuItem.Name = "deleteAllJobsToolStripMenuItem";
            resources.ApplyResources(this.deleteAllJobsToolStripMenuItem, "deleteAllJobsToolStripMenuItem");
            this.deleteAllJobsToolStripMenuItem.Click += new System.EventHandler(this.deleteAllJobsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStripButtonApplyFilter
            // 
            this.toolStripButtonApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
            this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
            this.toolStripButtonApplyFilter.Click += new System.EventHandler(this.toolStripButtonApplyFilter_Click);
            // 
            // toolStripTextBoxFilterValue
            // 
            this.toolStripTextBoxFilterValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxFilterValue.Name = "toolStripTextBoxFilterValue";
            resources.ApplyResources(this.toolStripTextBoxFilterValue, "toolStripTextBoxFilterValue");
            this.toolStripTextBoxFilterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBoxFilterValue_KeyPress);
            this.toolStripTextBoxFilterValue.TextChanged += new System.EventHandler(this.toolStripTextBoxFilterValue_TextChanged);
            // 
            // toolStripComboBoxFilter
            // 
            this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
            resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dataGridViewStoredJobs);
            this.panelData.Name = "panelData";
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.labelGroupsSelected);
            this.panelControl.Controls.Add(this.buttonClose);
            this.panelControl.Name = "panelControl";
            // 
            // labelGroupsSelected
            // 
            resources.ApplyResources(this.labelGroupsSelected, "labelGroupsSelected");
            this.labelGroupsSelected.Name = "labelGroupsSelected";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPrint,
            this.toolStripSeparator5,
            this.toolStripMenuItemRemove,
            this.toolStripMenuItemHelp});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // toolStripMenuItemPrint
            // 
            this.toolStripMenuItemPrint.Name = "toolStripMenuItemPrint";
            resources.ApplyResources(this.toolStripMenuItemPrint, "toolStripMenuItemPrint");
            this.toolStripMenuItemPrint.Click += new System.EventHandler(this.toolStripMenuItemPrint_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripMenuItemRemove
            // 
            this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            resources.ApplyResources(this.toolStripMenuItemRemove, "toolStripMenuItemRemove");
            this.toolStripMenuItemRemove.Click += new System.EventHandler(this.toolStripMenuItemRemove_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            this.toolStripMenuItemHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // deviceStoredJobsDataSet1
            // 
            this.deviceStoredJobsDataSet1.DataSetName = "DeviceStoredJobsDataSet";
            this.deviceStoredJobsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DeviceStoredJobs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelToolBox);
            this.Controls.Add(this.panelData);
            this.Name = "DeviceStoredJobs";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.DeviceStoredJobs_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceStoredJobs_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.toolStripButtonHelp_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStoredJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDeviceStoredJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceStoredJobsDataSet)).EndInit();
            this.panelInfo.ResumeLayout(false);
            this.panelInfoLabel.ResumeLayout(false);
            this.panelToolBox.ResumeLayout(false);
            this.panelToolBox.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelData.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deviceStoredJobsDataSet1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Localized properties
        /// <summary>
        /// Write-only; the caller supplies the device description shown in the info label.
        /// </summary>
        public string DeviceInfo
		{
            set
            {
                labelModelName.Text = value;
            }
		}
		#endregion Localized properties
        #region Private methods
        /// <summary>
        /// Asks for confirmation, then sends the selected rows to the device for printing inside a
        /// modal progress window.
        /// </summary>
        private void PrintJobs()
        {
            // In right-to-left UI cultures the message box gets right alignment and RTL reading;
            // otherwise the plain overload is used.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
            {
                if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_print_jobs"), LocalizeManager.GetLocalized("title_popup_dialog"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading))
                    return;
            }
            else
            {
                if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_print_jobs"), LocalizeManager.GetLocalized("title_popup_dialog"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }

            // The tool strip is disabled while a load is running, so printing is skipped rather
            // than competing with the loader.
            if (toolStrip1.Enabled == false) 
				return;			

            List<DeviceStoredJobsDataSet.StoredJobsRow> selectedRows = GetSelectedRows();

            List<StoredJobsValue> printContent = new List<StoredJobsValue>();
            for (int i = 0; i < selectedRows.Count; ++i)
            {
                DeviceStoredJobsDataSet.StoredJobsRow row = selectedRows[i];
                StoredJobsValue.StatusType value;

                // The grid stores only the localized status text, so it is compared back against
                // the localized strings; any other text falls back to Temporary.
                if (row.Status == LocalizeManager.GetLocalized("stored_jobs_temporary"))
                    value = StoredJobsValue.StatusType.Temporary;
                else if (row.Status == LocalizeManager.GetLocalized("stored_jobs_permanent"))
                    value = StoredJobsValue.StatusType.Permanent;
                else
                    value = StoredJobsValue.StatusType.Temporary;

                // Size is passed as 0 because the row holds only the formatted size string, not a
                // byte count.
                StoredJobsValue printObj = new StoredJobsValue(row.JobName, row.Owner,
                    row.NumberOfPages, 0, row.Timestamp, value, row.ID);
                printContent.Add(printObj);
            }

            // Cancel closes the window and the cancel button stays enabled; the list becomes the
            // parameter the worker reads from prms[0].
            LoadingWindow loading = CreateProgress(LocalizeManager.GetLocalized("stored_jobs_to_device"), 
                true, false, new ProgressRoutineDelegateParams(PrintJobsThreadMethod), printContent);
			loading.ShowDialog();
		}

        /// <summary>
        /// Runs inside the LoadingWindow; the first header text stays visible while the thread
        /// waits for the controller lock.
        /// </summary>
        private void PrintJobsThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				// Copies this thread's formatting culture into its UI culture before any localized
				// header text is looked up.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("wait_stored_jobs_controller"));
				uiController.SyncObject.Enter();
				// The cast with as yields null for a missing or wrong-type parameter, and the
				// check below then skips the controller call.
				List<StoredJobsValue> printObject = prms[0] as List<StoredJobsValue>;

				progSender.SetHeaderText(LocalizeManager.GetLocalized("stored_jobs_to_device"));
				if ((printObject != null) && (printObject.Count > 0))
				{
					uiController.Controller.PrintStoredJobs(printObject);
					uiController.Controller.Submit();
				}
				// Success closes the progress window; on failure the exception text is sent to it
				// with an error icon and the thread is reported finished instead.
				progSender.CloseProgress();
			}
            catch (Exception e)
			{
				progSender.SendMessage(e.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				// Exit runs on every path, including after an exception, so later loads and
				// actions are not blocked.
				uiController.SyncObject.Exit();
			}
		}
		
		/// <summary>
		/// Prints the device's temporary job list; no parameter is needed because the controller
		/// selects the jobs itself.
		/// </summary>
		private void PrintTemporaryJobList()
		{
			LoadingWindow loading = CreateProgress(LocalizeManager.GetLocalized("stored_jobs_to_device"), true, false, 
                new ProgressRoutineDelegateParams(PrintTemporaryJobListThreadMethod), null);
			loading.ShowDialog();
		}

		private void PrintTemporaryJobListThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("wait_stored_jobs_controller"));
				uiController.SyncObject.Enter();

				progSender.SetHeaderText(LocalizeManager.GetLocalized("stored_jobs_to_device"));
				// Submit follows the controller call, as in every worker here.
				uiController.Controller.PrintTemporaryJobList();
				uiController.Controller.Submit();
				progSender.CloseProgress();
			}
            catch (Exception e)
			{
				progSender.SendMessage(e.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
		}

		/// <summary>
		/// Same pattern as PrintTemporaryJobList, for the permanent job list.
		/// </summary>
		private void PrintPermanentJobList()
		{
			LoadingWindow loading = CreateProgress(LocalizeManager.GetLocalized("stored_jobs_to_device"), true, false, 
                new ProgressRoutineDelegateParams(PrintPermanentJobListThreadMethod), null);
			loading.ShowDialog();
		}

		private void PrintPermanentJobListThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("wait_stored_jobs_controller"));
				uiController.SyncObject.Enter();

				progSender.SetHeaderText(LocalizeManager.GetLocalized("stored_jobs_to_device"));
				uiController.Controller.PrintPermanentJobList();
				uiController.Controller.Submit();
				progSender.CloseProgress();
			}
            catch (Exception e)
			{
				progSender.SendMessage(e.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
        }

        /// <summary>
        /// Deletes the selected jobs after confirmation; the progress window is created with its
        /// cancel button disabled, so the deletion cannot be cancelled from it.
        /// </summary>
        private void DeleteJobs()
        {
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
			{
                if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_delete_jobs"), 
                    LocalizeManager.GetLocalized("stored_jobs_delete_confirm_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading))
					return;
			}
			else
			{
                if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_delete_jobs"), 
                    LocalizeManager.GetLocalized("stored_jobs_delete_confirm_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return;
			}

			if (toolStrip1.Enabled == false) 
				return;

            // Rows whose data item cannot be read are dropped and deselected by GetSelectedRows,
            // so the list can be shorter than the visible selection.
            List<DeviceStoredJobsDataSet.StoredJobsRow> selectedRows = GetSelectedRows();

            List<StoredJobsValue> operationTargetFiles = new List<StoredJobsValue>();
            for (int i = 0; i < selectedRows.Count; ++i)
            {
                DeviceStoredJobsDataSet.StoredJobsRow row = selectedRows[i];
                StoredJobsValue.StatusType value;

                if (row.Status == LocalizeManager.GetLocalized("stored_jobs_temporary"))
                    value = StoredJobsValue.StatusType.Temporary;
                else if (row.Status == LocalizeManager.GetLocalized("stored_jobs_permanent"))
                    value = StoredJobsValue.StatusType.Permanent;
                else
                    value = StoredJobsValue.StatusType.Temporary;

                StoredJobsValue obj = new StoredJobsValue(row.JobName, row.Owner,
                    row.NumberOfPages, 0, row.Timestamp, value, row.ID);
                operationTargetFiles.Add(obj);
            }

            LoadingWindow loading = CreateProgress(LocalizeManager.GetLocalized("stored_jobs_to_device"), true, true, 
				new ProgressRoutineDelegateParams(DeleteJobsThreadMethod), operationTargetFiles);
			loading.ShowDialog();
        }

        /// <summary>
        /// Besides the usual lock and Submit, this worker waits three seconds before closing the
        /// progress window and then reloads the list.
        /// </summary>
        private void DeleteJobsThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("wait_stored_jobs_controller"));
				uiController.SyncObject.Enter();
                List<StoredJobsValue> operationTargetFiles = prms[0] as List<StoredJobsValue>;

				progSender.SetHeaderText(LocalizeManager.GetLocalized("stored_jobs_to_device"));
                if ((operationTargetFiles != null) && (operationTargetFiles.Count > 0))
				{
                     uiController.Controller.DeleteStoredJobs(operationTargetFiles);
					uiController.Controller.Submit();
				}
				// The progress window stays open for three seconds after Submit and before the
				// reload.
				Thread.Sleep(3000);
				progSender.CloseProgress();
			}
            catch (Exception e)
			{
				progSender.SendMessage(e.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
            // Runs after the lock is released, whether the deletion succeeded or failed, and
            // queues a fresh load through RefreshList.
            RefreshList();
		}

        /// <summary>
        /// Deletes every temporary job on the device without using the grid selection.
        /// </summary>
        private void DeleteAllTemporaryJobs()
		{
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
			{
				if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_delete_temporary_jobs"), 
                    LocalizeManager.GetLocalized("stored_jobs_delete_confirm_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading))
					return;
			}
			else
			{
				if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_delete_temporary_jobs"), 
                    LocalizeManager.GetLocalized("stored_jobs_delete_confirm_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return;
			}

            LoadingWindow loading = CreateProgress(LocalizeManager.GetLocalized("stored_jobs_to_device"), true, true, 
				new ProgressRoutineDelegateParams(DeleteAllTemporaryJobsThreadMethod), null);
			loading.ShowDialog();
		}

        /// <summary>
        /// Same sequence as DeleteJobsThreadMethod: lock, controller call, Submit, three-second
        /// wait, close, then reload after the lock is released.
        /// </summary>
        private void DeleteAllTemporaryJobsThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("wait_stored_jobs_controller"));
				uiController.SyncObject.Enter();

				progSender.SetHeaderText(LocalizeManager.GetLocalized("stored_jobs_to_device"));
				uiController.Controller.DeleteAllTemporaryJobs();
				uiController.Controller.Submit();
				Thread.Sleep(3000);
				progSender.CloseProgress();
			}
            catch (Exception e)
			{
				progSender.SendMessage(e.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
                uiController.SyncObject.Exit();
            }
			RefreshList();
		}

        /// <summary>
        /// Reached from the menu item named deleteToolStripMenuItem.
        /// </summary>
        private void DeleteAllPermanentJobs()
		{
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
			{
				if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_delete_permanent_jobs"), 
                    LocalizeManager.GetLocalized("stored_jobs_delete_confirm_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading))
					return;
			}
			else
			{
				if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_delete_permanent_jobs"), 
                    LocalizeManager.GetLocalized("stored_jobs_delete_confirm_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return;
			}

            LoadingWindow loading = CreateProgress(LocalizeManager.GetLocalized("stored_jobs_to_device"), true, true, 
				new ProgressRoutineDelegateParams(DeleteAllPermanentJobsThreadMethod), null);
			loading.ShowDialog();
		}

        private void DeleteAllPermanentJobsThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("wait_stored_jobs_controller"));
				uiController.SyncObject.Enter();

				progSender.SetHeaderText(LocalizeManager.GetLocalized("stored_jobs_to_device"));
				uiController.Controller.DeleteAllPermanentJobs();
				uiController.Controller.Submit();
				Thread.Sleep(3000);
				progSender.CloseProgress();
			}
            catch (Exception e)
			{
				progSender.SendMessage(e.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
            RefreshList();
		}

        /// <summary>
        /// Deletes every job on the device, temporary and permanent, after confirmation.
        /// </summary>
        private void DeleteAllJobs()
        {
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
			{
				if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_delete_all_jobs"), 
                    LocalizeManager.GetLocalized("stored_jobs_delete_confirm_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading))
					return;
			}
			else
			{
				if (DialogResult.Yes != MessageBox.Show
                    (LocalizeManager.GetLocalized("stored_jobs_delete_all_jobs"), 
                    LocalizeManager.GetLocalized("stored_jobs_delete_confirm_header"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return;
			}

            LoadingWindow loading = CreateProgress(LocalizeManager.GetLocalized("stored_jobs_to_device"), true, true, 
				new ProgressRoutineDelegateParams(DeleteAllJobsThreadMethod), null);
			loading.ShowDialog();
        }

        private void DeleteAllJobsThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				progSender.SetHeaderText(LocalizeManager.GetLocalized("wait_stored_jobs_controller"));
				uiController.SyncObject.Enter();

				progSender.SetHeaderText(LocalizeManager.GetLocalized("stored_jobs_to_device"));
				uiController.Controller.DeleteAllJobs();
				uiController.Controller.Submit();
				Thread.Sleep(3000);
				progSender.CloseProgress();
			}
            catch (Exception e)
			{
				progSender.SendMessage(e.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}
            RefreshList();
		}

		/// <summary>
		/// Rebuilds the row filter from the search text on every text change; the selection is
		/// cleared first so hidden rows do not stay selected.
		/// </summary>
		private void ApplyFilter()
		{
			foreach (DataGridViewRow row in this.dataGridViewStoredJobs.SelectedRows)
				row.Selected = false;

			string text = this.toolStripTextBoxFilterValue.Text;
            // The text is escaped for use inside a LIKE pattern before being placed between the %
            // wildcards.
            text = ConvertHelper.EscapeLikeValue(text);

			// Empty text after escaping removes the filter, so all rows show again.
			if (string.Empty.Equals(text))
			{
				bindingSourceDeviceStoredJobs.RemoveFilter();
			}
			else
			{
				string filter = string.Empty;
				switch (this.toolStripComboBoxFilter.SelectedIndex)
				{
					// For example, text abc gives "JobName like '%abc%' or Owner like '%abc%' ",
					// which matches abc anywhere in either column.
					case 0: // all fields
                        filter = StoredJobsNameColumnName + " like '%" + text + "%' "
                           + "or " + StoredjobsOwnerColumnName + " like '%" + text + "%' ";						
						break;

					case 1:
                        filter = StoredJobsNameColumnName + " like '%" + text + "%' ";
						break;

					case 2:
                        filter = StoredjobsOwnerColumnName + " like '%" + text + "%' ";
						break;
				}
				filterSetting = true;
				bindingSourceDeviceStoredJobs.Filter = filter;
				filterSetting = false;				
			}

			// After filtering, the selected and total counts, the button states and the search box
			// enablement are all recomputed from the visible rows.
			dataGridViewStoredJobs.Refresh();

			ShowSelected();
			UpdateButtonsState();
			this.UpdateQuickSearchTextBoxAbility();
		}

		/// <summary>
		/// Opens a fixed topic in the workbench's help file; reached from the Help button, the
		/// context menu and the form's help request.
		/// </summary>
		private void Help()
		{
			System.Windows.Forms.Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "61378.html");
		}

		/// <summary>
		/// Skips the reload while the tool strip is disabled, which is the case during a running
		/// load.
		/// </summary>
		internal void RefreshList()
		{
			if (toolStrip1.Enabled == false)
				return;
					
			ReloadData();
		}

		/// <summary>
		/// Clears the cancel flag and runs LoadData on a thread-pool thread, so the UI thread stays
		/// free during the device reads.
		/// </summary>
		private void ReloadData()
		{
			dataLoadCanceled = false;
			ThreadPool.QueueUserWorkItem(LoadData);
		}

		/// <summary>
		/// Worker-thread load: each call that touches controls goes through an Invoke wrapper, and
		/// the controller is used only between SyncObject.Enter and Exit.
		/// </summary>
		private void LoadData(object o)
		{
			try
			{
				try
				{
					// Controls are disabled and the table cleared before the lock is taken, so the
					// grid is empty and the tool strip disabled while waiting for the lock.
					SetEnableDisable(false);
					ClearData();
					progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);

					uiController.SyncObject.Enter();

					dataLoaded = false;
					uiController.Controller.Reinitialize();
					int count = uiController.Controller.GetStoredJobsCount();
					// The bar gets four extra steps: with 10 jobs the maximum is 14, it starts at
					// 1, and rows 0 to 9 move it to positions 4 to 13.
					progress.SetProgressMax(count + 4);
					progress.SetProgressPosition(1);

					progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);

					for (int i = 0; i < count; ++i)
					{
						// A cancel through the progress control makes NeedTerminate true and ends
						// the loop, leaving the rows read so far in the grid.
						if (uiController.SyncObject.NeedTerminate())
							break;

						try
						{
							StoredJobsValue obj = uiController.Controller.GetStoredJobsByIndex(i);
							if (obj != null)
								AddStoredJobsToGrid(obj);
						}
						catch (Exception exception)
						{
							// A failure on one job ends the whole load; the message is shown only
							// while the form is visible, and the finally block still runs.
							if (this.Visible)
								ShowMessage(string.Format(LocalizeManager.GetLocalized("stored_jobs_load_error"), exception.Message));
							return;
						}
						progress.SetProgressPosition(i + 4);
					}
					dataLoaded = true;
				}
				catch (Exception exception)
				{
					ShowMessage(string.Format(LocalizeManager.GetLocalized("stored_jobs_load_error"), exception.Message));
				}
			}
			finally
			{
				// Exit and re-enabling are wrapped so that any exception from them is swallowed;
				// if Exit throws, the controls are not re-enabled.
				progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
				try
				{
					uiController.SyncObject.Exit();
					SetEnableDisable(true);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Clears the StoredJobs table on the UI thread; Invoke blocks the loader until it is done.
		/// </summary>
		private void ClearData()
		{
			if (InvokeRequired)
				this.Invoke(new ClearDataDelegate(ClearData));
			else
			{
                // Clearing the table can leave no rows, so the search box enablement is
                // recomputed.
                deviceStoredJobsDataSet.Tables[0].Clear();
				UpdateQuickSearchTextBoxAbility();
			}
		}

		private void AddStoredJobsToGrid(StoredJobsValue value)	
		{
			if (InvokeRequired)
				this.Invoke(new DelegateStoredJobsValue(AddStoredJobsToGrid), value);
			else
			{
                string status;
                // Any status other than Permanent is shown as Temporary, the same fallback
                // PrintJobs and DeleteJobs use when they map the text back.
                if (value.Status == StoredJobsValue.StatusType.Temporary)
                    status = LocalizeManager.GetLocalized("stored_jobs_temporary");
                else if (value.Status == StoredJobsValue.StatusType.Permanent)
                    status = LocalizeManager.GetLocalized("stored_jobs_permanent");
                else
                    status = LocalizeManager.GetLocalized("stored_jobs_temporary");

                // Only the formatted size text reaches the table, which is why print and delete
                // send a size of 0.
                string fileSize = UIController.ConvertSizeToKbMbGb(value.Size);
                deviceStoredJobsDataSet.StoredJobs.AddStoredJobsRow(value.JobName, value.Owner,
                    value.NumberOfPages, fileSize, value.Timestamp, status, value.ID);
				UpdateQuickSearchTextBoxAbility();
			}
		}

		/// <summary>
		/// Locks or unlocks the grid, tool strip and context menu together; the disabled tool strip
		/// is the flag RefreshList, PrintJobs and DeleteJobs check.
		/// </summary>
		private void SetEnableDisable(bool value)
		{
			if (InvokeRequired)
				this.Invoke(new DelegateBool(SetEnableDisable), value);
			else
			{
				this.dataGridViewStoredJobs.Enabled = value;
				this.toolStripButtonRefresh.Enabled = value;
				this.toolStrip1.Enabled = value;
                this.contextMenuStrip.Enabled = value;
				this.dataGridViewStoredJobs.PerformLayout(); 
			}
		}

		/// <summary>
		/// Sets a control's text, marshalling to that control's thread when called from a worker.
		/// </summary>
		private void SetControlText(Control control, string text)
		{
			if (control.InvokeRequired)
				control.Invoke(new DelegateControlText(SetControlText), control, text);
			else
				control.Text = text;
		}

		/// <summary>
		/// Shows an information box titled with the localized device_groups text, using RTL options
		/// in right-to-left UI cultures.
		/// </summary>
		private void ShowMessage(string key)
		{
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
				MessageBox.Show(LocalizeManager.GetLocalized(key), LocalizeManager.GetLocalized("device_groups"),
					MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			else
				MessageBox.Show(LocalizeManager.GetLocalized(key), LocalizeManager.GetLocalized("device_groups"),
					MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Job names of all loaded rows in table order, including rows hidden by the filter,
		/// because it reads the table rather than the grid.
		/// </summary>
		internal List<string> GetAllExistingNames()
		{
			List<string> collection = new List<string>(deviceStoredJobsDataSet.StoredJobs.Count);

            foreach (DeviceStoredJobsDataSet.StoredJobsRow row in deviceStoredJobsDataSet.StoredJobs.Rows)
				collection.Add(row.JobName);

			return collection;
		}

        /// <summary>
        /// Same as GetAllExistingNames but returns the ID column.
        /// </summary>
        internal List<string> GetAllExistingIds()
        {
            List<string> collection = new List<string>(deviceStoredJobsDataSet.StoredJobs.Count);

            foreach (DeviceStoredJobsDataSet.StoredJobsRow row in deviceStoredJobsDataSet.StoredJobs.Rows)
                collection.Add(row.ID);

            return collection;
        }

        /// <summary>
        /// The search controls stay enabled when text is present even if the filter hides every
        /// row, so the user can still clear it; with no text and no rows they are disabled.
        /// </summary>
        internal void UpdateQuickSearchTextBoxAbility()
        {
            toolStripComboBoxFilter.Enabled = toolStripTextBoxFilterValue.Enabled =
                !String.IsNullOrEmpty(toolStripTextBoxFilterValue.Text) || dataGridViewStoredJobs.Rows.Count != 0;
        }
		
		/// <summary>
		/// Maps selected grid rows back to typed StoredJobs rows through DataBoundItem; an empty
		/// selection gives an empty list.
		/// </summary>
		private List<DeviceStoredJobsDataSet.StoredJobsRow> GetSelectedRows()
		{
            List<DeviceStoredJobsDataSet.StoredJobsRow> collection = new List<DeviceStoredJobsDataSet.StoredJobsRow>();
			
			DataGridViewSelectedRowCollection rows = this.dataGridViewStoredJobs.SelectedRows;
			foreach(DataGridViewRow row in rows)
			{
                // Some selected rows may no longer have an underlying item; such rows are deselected.
                try
                {
                    collection.Add((DeviceStoredJobsDataSet.StoredJobsRow)((DataRowView)row.DataBoundItem).Row);
                }
                catch (Exception)
                {
                    row.Selected = false;
                }
			}

            return collection;
		}

		private void ShowSelected()
		{
            List<DeviceStoredJobsDataSet.StoredJobsRow> selected = GetSelectedRows();
            // Counts use N0 with the UI culture, so 1234 visible rows show as 1,234 in an English
            // culture; the total counts grid rows, which are the filtered rows.
            this.labelGroupsSelected.Text = String.Format(StringResource.stored_jobs_device_selected,
                selected.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture), 
                this.dataGridViewStoredJobs.Rows.Count.ToString("N0", 
                Thread.CurrentThread.CurrentUICulture));
		}
		
		/// <summary>
		/// Print and delete for the selection, on the tool strip and in the context menu, are
		/// enabled only while at least one row is selected.
		/// </summary>
		private void UpdateButtonsState()
		{
			if (this.dataGridViewStoredJobs.SelectedRows.Count != 0)
			{
                this.toolStripSplitButton_Delete.Enabled = true;
                this.toolStripSplitButton_Print.Enabled = true;

                this.toolStripMenuItemPrint.Enabled = true;
                this.toolStripMenuItemRemove.Enabled = true;
            }
			else
			{
                this.toolStripSplitButton_Delete.Enabled = false;
                this.toolStripSplitButton_Print.Enabled = false;
                
                this.toolStripMenuItemRemove.Enabled = false;
                this.toolStripMenuItemPrint.Enabled = false;
			}
		}
        #endregion

        #region Internal and internal protected methods
        /// <summary>
        /// Builds but does not show the progress window; the caller calls ShowDialog, which runs
        /// threadMethod with the added parameter and blocks until the window closes.
        /// </summary>
        internal static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton,
			ProgressRoutineDelegateParams threadMethod, object parameter)
		{
            LoadingWindow progress = new LoadingWindow();
			progress.SetWindowCaption(caption);
			progress.IsCloseOnCancel(isCloseOnCancel);
			progress.DisableCancelButton = disableCancelButton;
			progress.ProcessParamsDelegate = threadMethod;
            progress.AddParameter(parameter);
			return progress;
		}
		#endregion
			
        #region Events handlers
        /// <summary>
        /// Removes this dialog from the window manager under the key given to the constructor; a
        /// null key skips it.
        /// </summary>
        private void DeviceStoredJobs_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (dialogKey != null)
            {
                IWindowManager winManager = WindowManager.Instance();
                winManager.RemoveDialogWindow(dialogKey);
            }
        }

		private void toolStripButtonRefresh_Click(object sender, EventArgs e)
		{
			RefreshList();
		}

		/// <summary>
		/// Also wired to the context Help item and the form's HelpRequested event.
		/// </summary>
		private void toolStripButtonHelp_Click(object sender, EventArgs e)
		{
			Help();
		}
														
		private void toolStripTextBoxFilterValue_KeyPress(object sender, KeyPressEventArgs e)
		{

		}

		/// <summary>
		/// Each keystroke reapplies the filter immediately.
		/// </summary>
		private void toolStripTextBoxFilterValue_TextChanged(object sender, EventArgs e)
		{
			this.toolStripButtonApplyFilter.Enabled = (this.toolStripTextBoxFilterValue.Text.Length > 0);
			ApplyFilter();
		}

		/// <summary>
		/// Clearing the text raises TextChanged, which calls ApplyFilter with empty text and so
		/// removes the filter.
		/// </summary>
		private void toolStripButtonApplyFilter_Click(object sender, EventArgs e)
		{
			this.toolStripTextBoxFilterValue.Text = string.Empty;
		}
												
		/// <summary>
		/// Keeps the count label and button states in step with the grid selection.
		/// </summary>
		private void dataGridViewStoredJobs_SelectionChanged(object sender, EventArgs e)
		{
			ShowSelected();
			UpdateButtonsState();
		}	
		
		/// <summary>
		/// A right click on an unselected row replaces the selection with that row; on a selected
		/// row the multi-row selection is kept; header clicks (row -1) are ignored.
		/// </summary>
		private void dataGridViewStoredJobs_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex == -1 || e.Button != MouseButtons.Right)
				return;

			foreach (DataGridViewRow row in this.dataGridViewStoredJobs.SelectedRows)
			{
				if (row.Index == e.RowIndex)
					return;
			}
			
			foreach (DataGridViewRow row in this.dataGridViewStoredJobs.SelectedRows)
				row.Selected = false;

			this.dataGridViewStoredJobs.Rows[e.RowIndex].Selected = true;
		}

		/// <summary>
		/// Shows the context menu at the click point in grid coordinates; the selection has already
		/// been adjusted by the cell click handler.
		/// </summary>
		private void dataGridViewStoredJobs_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
				return;
		
			contextMenuStrip.Show(this.dataGridViewStoredJobs, e.Location);
		}

		/// <summary>
		/// Updates the total in the count label as each row arrives during a load.
		/// </summary>
		private void dataGridViewStoredJobs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			ShowSelected();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The first load starts when the form is loaded, not in the constructor.
		/// </summary>
		private void DeviceStoredJobs_Load(object sender, EventArgs e)
		{
			RefreshList();
		}

		/// <summary>
		/// Asks the shared SyncObject to stop the current operation, which the load loop sees
		/// through NeedTerminate.
		/// </summary>
		private void progress_Canceled(object sender, EventArgs e)
		{
			dataLoadCanceled = true;
			uiController.SyncObject.TryStopOperation(false);
			ShowSelected();
		}

		/// <summary>
		/// The tool strip item and the context menu item both run the same confirmation and print
		/// path.
		/// </summary>
		private void printSelectedJobsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PrintJobs();
		}

		private void toolStripMenuItemPrint_Click(object sender, EventArgs e)
		{
			PrintJobs();
		}

		private void printTemporaryJobListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PrintTemporaryJobList();
		}

		private void printPermanentJobListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PrintPermanentJobList();
		}

		/// <summary>
		/// The tool strip item and the context menu Remove item both delete the selected jobs.
		/// </summary>
		private void deleteSelectedJobsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteJobs();
		}
		private void toolStripMenuItemRemove_Click(object sender, EventArgs e)
		{
			DeleteJobs();
		}

		private void deleteAllTemporaryJobsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteAllTemporaryJobs();
		}

		/// <summary>
		/// This menu item deletes all permanent jobs.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteAllPermanentJobs();
		}

		/// <summary>
		/// Deletes every job on the device after confirmation.
		/// </summary>
		private void deleteAllJobsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteAllJobs();
		}
		#endregion Events handlers
    }
}
