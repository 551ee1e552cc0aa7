/*
 * Shows a device's cloud access connections in a grid and lets the user add, edit, delete and
 * refresh them through a UIController. Load and each successful add, edit or delete queue
 * RefreshView on the thread pool, and RefreshView moves itself back onto the UI thread. On the UI
 * thread it runs LoadValues, which sorts the controller's list by CloudId and fills the grid, then
 * PrepareUiControls, which sets toolbar state, then ShowSelected, which updates the count label.
 * Grid row positions index straight into cloudAccessListObj, so the list and the grid must stay in
 * the same order. selectedIndex carries the row to edit from the click handlers to Edit.
 */
using Fenvevo.Device.Controllers.CloudAccessController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceCloudAccess;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DeviceCloudAccess.Gui.CloudAccess.EditDialogs;

namespace Fenvevo.Device.Applications.DeviceCloudAccess.Gui
{
    public class CloudAccessForm : Form
    {
        /// <summary>
        /// Shared logger; exceptions caught in this form are written at Debug level instead of
        /// being rethrown.
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Copy of the controller's list, sorted by CloudId. Row i of the grid shows element i,
        /// because rows are added in list order and the columns are made unsortable. Edit and
        /// Delete look up entries by grid row index.
        /// </summary>
        private List<CloudAccessObj> cloudAccessListObj;
        private DataGridViewRow selectedRow;
        /// <summary>
        /// Key the form is registered under with WindowManager. When it is null, FormClosed skips
        /// removing the dialog window.
        /// </summary>
        private readonly string dialogKey;
        private readonly List<string> _profileListName = new List<string>();
        /// <summary>
        /// Bracketed around each LoadValues run: Enter comes before the grid is cleared and Exit
        /// runs in the finally block.
        /// </summary>
        private UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();
        private bool _loadingCanceled;

        private bool _dataLoaded;
        private bool _isClosed;
        /// <summary>
        /// Number of entries in the last load. A value above 0 enables Delete and Properties, and a
        /// value below 30 enables Add.
        /// </summary>
        private int _totalCount;
        /// <summary>
        /// Advanced as each row is added and used as the progress position.
        /// </summary>
        private int loadedCount;
        public LoadingDelegate loadingDelegate;
        private CloudAccessModel _cloudAccessModel;
        /// <summary>
        /// Limit taken from the model's MaxCloudAccess and shown in the count label. It stays 0
        /// when GetModel returns null.
        /// </summary>
        private int _maxConnections;
        private SaveFileDialog _dialog;
        private const string sourceFileFilter = "MsXmlCsvFilefltr";
        private readonly UIController uicontroller;
        #region Construction
        /// <summary>
        /// Builds the controls only; the icon, controller and dialog key are not set.
        /// </summary>
        public CloudAccessForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes a null key, so closing the form removes nothing from WindowManager.
        /// </summary>
        public CloudAccessForm(UIController uiController)
            : this(uiController, null)
        {
        }

        public CloudAccessForm(UIController controller, string key)
        {
            InitializeComponent();

            WindowManager.SetFormIcon(this);
            uicontroller = controller;
            dialogKey = key;
        }
        #endregion

        /// <summary>
        /// Set appropriate text in label - above list - with description of device for which
        /// list has been loaded.
        /// </summary>
        public string DeviceInfo
        {
            set
            {
                // The appended U+200E left-to-right mark keeps trailing neutral characters, such
                // as a closing parenthesis, at the end of the text when the label is laid out
                // right to left.
                labelModelInfo.Text = value + "\u200E";
            }
        }

        /// <summary>
        /// Must run before the first refresh so ShowSelected can show the limit. The Load handler
        /// calls it before queuing RefreshView.
        /// </summary>
        public void LoadModel()
        {

            _cloudAccessModel = uicontroller.CloudAccessController.GetModel();
            if (_cloudAccessModel != null)
            {
                _maxConnections = _cloudAccessModel.MaxCloudAccess;
            }
        }

        public void RefreshView(object o)
        {
            // The parameter is an object so the method matches WaitCallback and can be queued on
            // the thread pool. Off the UI thread it posts itself with BeginInvoke and returns.
            // BeginInvoke throws InvalidOperationException when the form has no window handle, and
            // that case is logged and dropped.
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new WaitCallback(RefreshView), o);
                }
                catch (InvalidOperationException ex)
                {
                    log.Debug("CloudAccessForm.RefreshView  Catch exception ", ex);
                }
                return;
            }
            // The form may close between queuing and running; stopping here avoids touching
            // disposed controls.
            if (_isClosed || IsDisposed)
                return;
            try
            {
                // The order matters: LoadValues sets _totalCount and the rows, PrepareUiControls
                // reads _totalCount, and ShowSelected reads the grid's row counts.
                LoadValues();
                PrepareUiControls();
                ShowSelected();
            }
            catch (Exception ex)
            {
                log.Debug("CloudAccessForm.RefreshView  Catch exception ", ex);
            }
        }

        public void LoadValues()
        {
            try
            {
                //Prevent the UI from displaying wrong data.
                loaderSyncObject.Enter();
                _loadingCanceled = false;
                // The toolbar stays disabled while rows are rebuilt; PrepareUiControls turns it
                // back on after this method returns.
                toolStripMenu.Enabled = false;
                ClearDataGrid();
                progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);

                loadedCount = _totalCount = 0;
                // The controller reloads its list first; the sorted copy below is what the grid
                // and all later index lookups use.
                uicontroller.LoadValues();
                cloudAccessListObj = uicontroller._CloudAccessListObj.OrderBy(o=>o.CloudId).ToList();
                _totalCount = cloudAccessListObj.Count;
                progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                progress.SetProgressMax(_totalCount);
                if (_totalCount > 0)
                {
                    FillCloudAccessConnectionsDataGridView();
                }
                // The Add limit here is a fixed 30 entries, not _maxConnections. For example, 29
                // entries leave Add enabled and 30 disable it.
                if (_totalCount < 30)
                {
                    toolStripButtonAdd.Enabled = true;
                }
                else
                {
                    toolStripButtonAdd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // An exception whose message is exactly "auth_fail" shows localized text; any
                // other shows its raw message. Right-to-left cultures get right-aligned RTL
                // reading options.
                if ((ex.Message).ToString().Equals("auth_fail"))
                {
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(this, LocalizeManager.GetLocalized("auth_fail"), null, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                              MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(this, LocalizeManager.GetLocalized("auth_fail"), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                          MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // After a failed load the action buttons are disabled, but Refresh stays
                // available.
                toolStripButtonAdd.Enabled = false;
                toolStripButtonDelete.Enabled = false;
                toolStripButtonProperties.Enabled = false;
            }
            finally
            {
                try
                {
                    // Exit runs in its own try so that a failure there cannot stop the progress
                    // indicator from being reset.
                    loaderSyncObject.Exit();
                }
                catch (Exception ex)
                {
                    log.Debug("CloudAccessForm.LoadValues 2 Catch exception ", ex);
                }
                try
                {
                    // Blocks the UI thread for 100 ms before hiding the progress indicator, so the
                    // indicator stays up at least that long after the rows are filled.
                    Thread.Sleep(100);
                    progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                }
                catch (Exception e)
                {
                }
            }
        }

        public void ClearDataGrid()
        {
            // The data source is cleared first because Rows.Clear throws on a data-bound
            // DataGridView.
            dataGridViewCloudAccessConnections.DataSource = null;
            dataGridViewCloudAccessConnections.Rows.Clear();
            dataGridViewCloudAccessConnections.Refresh();
        }

        private void PrepareUiControls()
        {

            // With no entries there is nothing to edit or delete, so both buttons are turned off.
            if (_totalCount > 0)
            {
                toolStripButtonProperties.Enabled = true;
                toolStripButtonDelete.Enabled = true;
            }
            else
            {
                toolStripButtonProperties.Enabled = false;
                toolStripButtonDelete.Enabled = false;
            }
            contextMenuStripMenu.Visible = false;
            toolStripMenu.Enabled = true;

            // Making the columns unsortable keeps the row order equal to the list order, which
            // GetDeletedItems and ViewSelectedConnectionProperties rely on.
            foreach (DataGridViewColumn column in dataGridViewCloudAccessConnections.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            toolStripButtonHelp.Available = false;
            // When the controller works on multiple devices, both the Refresh menu item and the
            // Refresh button are hidden.
            if (uicontroller.IsMultiSet)
            {
                refreshToolStripMenuItem.Visible = false;
                toolStripButtonRefresh.Available = false;
            }
            // The subname column is shown only for Japanese, Chinese or Korean locales.
            if (!LocaleChecker.IsJapanChineseKorean)
                dataGridViewCloudAccessConnections.Columns["columnSubname"].Visible = false;
            Focus();
        }

        public Form ToCenterWith
        {
            get
            {
                return toCenterWith;
            }

            set
            {
                toCenterWith = value;
            }
        }

        /// <summary>
        /// Cell values go in the designer's column order: ID, Name, Subname. With 3 entries the
        /// progress position becomes 1, 2 and then 3 against a maximum of 3.
        /// </summary>
        private void FillCloudAccessConnectionsDataGridView()
        {
            foreach (CloudAccessObj obj in cloudAccessListObj)
            {
                loadedCount++;
                dataGridViewCloudAccessConnections.Rows.Add(new object[] {
                    obj.CloudId,
                    obj.CloudName,
                    obj.CloudSubName });

                progress.SetProgressPosition(loadedCount);
            }
        }

        public bool Read()
        {
            return true;
        }

        /// <summary>
        /// Queued on the thread pool; RefreshView moves itself back to the UI thread.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(RefreshView);
        }


        private void dataGridViewCloudAccessCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Remembers the clicked row as the edit target only when exactly one row is
                // selected and the click was not on the header row, which has RowIndex -1.
                if (dataGridViewCloudAccessConnections.SelectedRows.Count == 1 && e.RowIndex >= 0)
                {
                    selectedIndex = e.RowIndex;
                }
            }
            catch (Exception ex)
            {
                log.Debug("CloudAccessForm dataGridViewCloudAccessCellMouseClick exception: " + ex.ToString());
            }
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // A right-click on the header passes -1, so the indexer throws
                    // ArgumentOutOfRangeException; it is logged and no menu is shown.
                    selectedRow = dataGridViewCloudAccessConnections.Rows[e.RowIndex];
                    if (selectedRow != null)
                    {
                        Point loc = new Point(Cursor.Position.X + 1, Cursor.Position.Y);
                        Rectangle screen = Screen.GetWorkingArea(this);
                        // The menu flips to the left of the cursor when the space left is no wider
                        // than the menu. For example, with a 1920-wide working area, the cursor at
                        // x=1850 and a 150-wide menu, 70 ≤ 150 gives x = 1850 − 150 − 1 = 1699.
                        // The same test is applied to height below.
                        if ((screen.Width - Cursor.Position.X) <= contextMenuStripMenu.Size.Width)
                        {
                            loc = new Point(Cursor.Position.X - contextMenuStripMenu.Width - 1, loc.Y);
                        }
                        if ((screen.Height - Cursor.Position.Y) <= contextMenuStripMenu.Size.Height)
                        {
                            loc = new Point(loc.X, Cursor.Position.Y - contextMenuStripMenu.Height - 1);
                        }
                        contextMenuStripMenu.Show(loc);
                        if (dataGridViewCloudAccessConnections.SelectedRows.Count == 1)
                        {
                            toolStripButtonProperties.Enabled = propertiesToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            toolStripButtonProperties.Enabled = propertiesToolStripMenuItem.Enabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("CloudAccessForm dataGridViewCloudAccessCellMouseClick exception: " + ex.ToString());
                }
            }
            // After any click, Properties is enabled only for a single selection.
            if (dataGridViewCloudAccessConnections.SelectedRows.Count == 1)
            {
                toolStripButtonProperties.Enabled = true;
            }
            else
            {
                toolStripButtonProperties.Enabled = false;
            }
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Set to true by ViewSelectedConnectionProperties when the dialog returns OK, and reset at
        /// the start of each Edit.
        /// </summary>
        bool editOk = false;
        /// <summary>
        /// Index into cloudAccessListObj used by Edit. It defaults to 0 and is reset to 0 after a
        /// delete.
        /// </summary>
        int selectedIndex;
        private Form toCenterWith;
        private System.ComponentModel.IContainer components;
        private Panel panelInfo;
        private Applications.CommonDeviceProperties.SimpleProgress progress;
        private Label labelModelInfo;
        private Panel panelDetail;
        private DataGridView dataGridViewCloudAccessConnections;
        private ContextMenuStrip contextMenuStripMenu;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private Panel pnlBottom;
        private Button btnClose;
        private Label lblProfilesAllowed;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private DataGridViewTextBoxColumn columnID;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnSubname;
        private ToolStrip toolStripMenu;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripButton toolStripButtonProperties;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripButton toolStripButtonHelp;

        private void Edit()
        {
            editOk = false;
            try
            {
                // A refresh is queued only when the dialog closed with OK and the controller
                // reports that the edit succeeded. Any exception, such as an out-of-range index on
                // an empty list, disables the action buttons without a message.
                ViewSelectedConnectionProperties(selectedIndex);

                if (uicontroller.EditItemResult && editOk)
                    System.Threading.ThreadPool.QueueUserWorkItem(RefreshView);
            }
            catch (Exception ex)
            {
                DisableToolStripButtons();
            }
        }

        public void ViewSelectedConnectionProperties(int index)
        {
            // The dialog gets the list entry itself, in Edit mode. It is shown modally and
            // disposed when it closes.
            using (CloudAcccessSettingsDetails frm = new CloudAcccessSettingsDetails(this.uicontroller, cloudAccessListObj[index], UIController.OperationType.Edit))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    editOk = true;
                }
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            AddNew();
        }

        private void AddNew()
        {
            try
            {
                // The controller shows its own add dialog; a refresh follows only when it reports
                // success, and exceptions disable the action buttons.
                uicontroller.AddCloudAccessShow();
                if (uicontroller.AddItemResult)
                    System.Threading.ThreadPool.QueueUserWorkItem(RefreshView);
            }
            catch (Exception ex)
            {
                DisableToolStripButtons();
            }
        }

        private void DisableToolStripButtons()
        {
            toolStripButtonAdd.Enabled = false;
            toolStripButtonDelete.Enabled = false;
            toolStripButtonProperties.Enabled = false;
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(RefreshView);
        }

        private void toolStripButtonProperties_Click(object sender, EventArgs e)
        {
            // With one row selected, that row becomes the edit target. Otherwise the last
            // remembered selectedIndex is used.
            if (dataGridViewCloudAccessConnections.SelectedRows.Count == 1)
                selectedIndex = dataGridViewCloudAccessConnections.SelectedRows[0].Index;
            Edit();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dataGridViewSizeProfile_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Runs on each row state change, such as selection, so the selected and total counts
            // stay current.
            ShowSelected();
        }

        private void ShowSelected()
        {
            try
            {
                // The localized format receives the selected count, the total row count and the
                // limit. The two counts use N0 in the UI culture (1234 becomes "1,234" in en-US),
                // while the limit is passed as a plain int.
                lblProfilesAllowed.Text = string.Format(LocalizeManager.GetLocalized("connections_allowed"), dataGridViewCloudAccessConnections.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture), dataGridViewCloudAccessConnections.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture), _maxConnections);
                // Properties needs exactly one row, so selecting several rows turns it off.
                if (dataGridViewCloudAccessConnections.SelectedRows.Count > 1)
                {
                    toolStripButtonProperties.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                log.Debug("CloudAccessForm ShowSelected exception: " + ex.ToString());
            }
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        public void Export(string type)
        {
        }

        private void toolStripButtonImport_Click(object sender, EventArgs e)
        {
        }

        private void xMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export("xml");
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void Delete()
        {
            try
            {
                // Must run before DeleteCloudAccessShow, which works from the list handed to the
                // controller here. Error handling matches LoadValues.
                GetDeletedItems();
                uicontroller.DeleteCloudAccessShow();
                if (uicontroller.DeleteItemResult)
                    System.Threading.ThreadPool.QueueUserWorkItem(RefreshView);
            }
            catch (Exception ex)
            {
                if ((ex.Message).ToString().Equals("auth_fail"))
                {
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(this, LocalizeManager.GetLocalized("auth_fail"), null, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                              MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(this, LocalizeManager.GetLocalized("auth_fail"), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                          MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                DisableToolStripButtons();
            }
        }

        private void GetDeletedItems()
        {
            List<CloudAccessObj> items = new List<CloudAccessObj>();
            // Maps each selected grid row to its list entry by row index. When no row is selected,
            // an empty list is passed.
            for (int i = 0; i < dataGridViewCloudAccessConnections.SelectedRows.Count; i++)
            {
                int index = dataGridViewCloudAccessConnections.SelectedRows[i].Index;
                items.Add(cloudAccessListObj[index]);
            }
            uicontroller._DeletedCloudAccessListObj = items;
            // After a delete, Edit falls back to row 0 until a single row is selected.
            selectedIndex = 0;
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void toolStripDropDownButtonExport_Click(object sender, EventArgs e)
        {
        }

        #region Copy and Restore
        /// <summary>
        /// Init progressbar window for copy to device an restore to device
        /// </summary>
        /// <param name="loadingWindow">LoadingWindow</param>
        protected void InitCopyLoadingWindow(LoadingWindow loadingWindow)
        {
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);
        }
        #endregion

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
        }

        #region Form functions: Close and Show 
        private void CloudAccess_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Marks the form closed so a RefreshView still queued on the pool does nothing.
            _isClosed = true;
            if (dialogKey != null)
                WindowManager.Instance().RemoveDialogWindow(dialogKey);
        }

        private void CloudAccessForm_Load(object sender, EventArgs e)
        {
            if (toCenterWith != null)
                WindowManager.Instance().CenterFormTo(this, toCenterWith);
            // The model name and address are written here only for a single device.
            if (!uicontroller.IsMultiSet)
            {
                labelModelInfo.Text = uicontroller.DisplayModelName + " (" + uicontroller.IpAddress + ")";
            }
            if (toCenterWith != null)
                WindowManager.Instance().CenterFormTo(this, toCenterWith);
            // The model limit is read before the first refresh is queued, so the count label shows
            // it.
            LoadModel();
            ThreadPool.QueueUserWorkItem(RefreshView);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the context menu created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Builds the read-only, full-row-select grid and wires the click and row-state events.
        /// Resources supply the texts and layout, and the column order here fixes the order of the
        /// values in FillCloudAccessConnectionsDataGridView.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudAccessForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.dataGridViewCloudAccessConnections = new System.Windows.Forms.DataGridView();
            this.columnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSubname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblProfilesAllowed = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.progress = new Applications.CommonDeviceProperties.SimpleProgress();
            this.labelModelInfo = new System.Windows.Forms.Label();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.panelDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCloudAccessConnections)).BeginInit();
            this.contextMenuStripMenu.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDetail
            // 
            resources.ApplyResources(this.panelDetail, "panelDetail");
            this.panelDetail.Controls.Add(this.toolStripMenu);
            this.panelDetail.Controls.Add(this.dataGridViewCloudAccessConnections);
            this.panelDetail.Name = "panelDetail";
            // 
            // dataGridViewCloudAccessConnections
            // 
            this.dataGridViewCloudAccessConnections.AllowUserToAddRows = false;
            this.dataGridViewCloudAccessConnections.AllowUserToDeleteRows = false;
            this.dataGridViewCloudAccessConnections.AllowUserToResizeColumns = false;
            this.dataGridViewCloudAccessConnections.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridViewCloudAccessConnections.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridViewCloudAccessConnections, "dataGridViewCloudAccessConnections");
            this.dataGridViewCloudAccessConnections.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewCloudAccessConnections.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewCloudAccessConnections.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCloudAccessConnections.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCloudAccessConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCloudAccessConnections.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnID,
            this.columnName,
            this.columnSubname});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCloudAccessConnections.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCloudAccessConnections.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewCloudAccessConnections.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewCloudAccessConnections.Name = "dataGridViewCloudAccessConnections";
            this.dataGridViewCloudAccessConnections.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCloudAccessConnections.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewCloudAccessConnections.RowHeadersVisible = false;
            this.dataGridViewCloudAccessConnections.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            this.dataGridViewCloudAccessConnections.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewCloudAccessConnections.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCloudAccessConnections.ShowCellErrors = false;
            this.dataGridViewCloudAccessConnections.ShowEditingIcon = false;
            this.dataGridViewCloudAccessConnections.ShowRowErrors = false;
            this.dataGridViewCloudAccessConnections.StandardTab = true;
            this.dataGridViewCloudAccessConnections.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewCloudAccessCellMouseClick);
            this.dataGridViewCloudAccessConnections.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridViewSizeProfile_RowStateChanged);
            // 
            // columnID
            // 
            this.columnID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.columnID, "columnID");
            this.columnID.Name = "columnID";
            this.columnID.ReadOnly = true;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.MaxInputLength = 32;
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            // 
            // columnSubname
            // 
            this.columnSubname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnSubname, "columnSubname");
            this.columnSubname.Name = "columnSubname";
            this.columnSubname.ReadOnly = true;
            // 
            // contextMenuStripMenu
            // 
            this.contextMenuStripMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.contextMenuStripMenu.Name = "contextMenuStripMenu";
            resources.ApplyResources(this.contextMenuStripMenu, "contextMenuStripMenu");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.lblProfilesAllowed);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // lblProfilesAllowed
            // 
            resources.ApplyResources(this.lblProfilesAllowed, "lblProfilesAllowed");
            this.lblProfilesAllowed.Name = "lblProfilesAllowed";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.labelModelInfo);
            this.panelInfo.Name = "panelInfo";
            // 
            // progress
            // 
            this.progress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progress, "progress");
            this.progress.Name = "progress";
            // 
            // labelModelInfo
            // 
            this.labelModelInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelModelInfo, "labelModelInfo");
            this.labelModelInfo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelModelInfo.Name = "labelModelInfo";
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.BackColor = System.Drawing.Color.White;
            this.toolStripMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonDelete,
            this.toolStripButtonProperties,
            this.toolStripButtonRefresh,
            this.toolStripButtonHelp});
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = global::Fenvevo.Device.Applications.DeviceCloudAccess.Properties.Resources.add_box;
            resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = global::Fenvevo.Device.Applications.DeviceCloudAccess.Properties.Resources.del_box;
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonProperties
            // 
            this.toolStripButtonProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonProperties, "toolStripButtonProperties");
            this.toolStripButtonProperties.Name = "toolStripButtonProperties";
            this.toolStripButtonProperties.Click += new System.EventHandler(this.toolStripButtonProperties_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            // 
            // CloudAccessForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.panelDetail);
            this.Controls.Add(this.panelInfo);
            this.Name = "CloudAccessForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CloudAccess_FormClosed);
            this.Load += new System.EventHandler(this.CloudAccessForm_Load);
            this.panelDetail.ResumeLayout(false);
            this.panelDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCloudAccessConnections)).EndInit();
            this.contextMenuStripMenu.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Parameterless delegate type used by the public loadingDelegate field.
        /// </summary>
        public delegate void LoadingDelegate();
    }
}
