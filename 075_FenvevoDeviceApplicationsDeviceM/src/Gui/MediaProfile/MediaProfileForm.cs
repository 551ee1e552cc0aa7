/*
 * Shows a device's media profiles from the UI controller in a read-only grid, one row per distinct
 * group Id, and lets the user view a profile's properties, export selected profiles to CSV or XML,
 * import profiles and open help. On Load the header label is set, LoadValues pulls the list from
 * the controller and fills the grid with progress, PrepareUiControls sets toolbar enablement from
 * the loaded count, LoadModel reads the profile maximum, and ShowSelected refreshes the status
 * label. Two lists are shared: mediaProfileList holds every entry from the controller, and
 * mediaGroupList holds the first entry per group Id in the same order as the grid rows, so a grid
 * row index doubles as an index into mediaGroupList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Properties;
using Fenvevo.Device.Controllers.MediaCatalogController;
using WindowManager = Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile
{
    public partial class MediaProfileForm : Form
    {
        internal static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
        private readonly string dialogKey;
        /// <summary>
        /// Filled by ExportSelected and emptied at the end of Export once a file has been chosen.
        /// </summary>
        private List<MediaGroupObj> selected_mediaGroupList = new List<MediaGroupObj>();
        /// <summary>
        /// Every entry returned by the controller; several entries can share one group Id.
        /// </summary>
        private List<MediaGroupObj> mediaProfileList;        
        private DataGridViewRow selectedRow;
        private bool _loadingCanceled = false;
        private bool _dataLoaded;
        private bool _isClosed;
        /// <summary>
        /// Holds the raw entry count after the controller load, then FillMediaProfileList replaces
        /// it with the distinct group count; PrepareUiControls enables controls only when it is
        /// above zero.
        /// </summary>
        private int _totalCount;
        /// <summary>
        /// Current progress position, advanced once per grid row added.
        /// </summary>
        private int loadedCount;
        public LoadingDelegate loadingDelegate = null;
        private UIController uicontroller;
        /// <summary>
        /// Entered at the start of LoadValues and exited in its finally block.
        /// </summary>
        private UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();
        private MediaCatalogModel _mediaCatalogModel;
        private int _maxMediaProfile;
        private SaveFileDialog _dialog;
        /// <summary>
        /// Column names used as field names in the filter expressions built by ApplyFilter.
        /// </summary>
        private const string columnNameStr = "columnName";
        private const string columnWeightStr = "columnWeight";
        private List<string> idGroupList;
        /// <summary>
        /// First entry for each group Id, in list order; rows are added in this order, so row i
        /// shows mediaGroupList[i].
        /// </summary>
        private List<MediaGroupObj> mediaGroupList;
        /// <summary>
        /// Row index of the last right-click on a data row; used by the context menu's Properties
        /// item.
        /// </summary>
        private int selectedIndex = 0;
        private Form toCenterWith;

        /// <summary>
        /// The key is kept so MediaProfile_FormClosed can unregister this dialog from WindowManager
        /// under the same key.
        /// </summary>
        public MediaProfileForm(UIController controller, string key)
        {
            InitializeComponent();
            uicontroller = controller;
            dialogKey = key;
        }

        /// <summary>
        /// Must run before ViewSelectedProfileProperties, which passes _mediaCatalogModel to the
        /// details dialog.
        /// </summary>
        public void LoadModel()
        {
            _mediaCatalogModel = uicontroller._MediaCatalogModel;
            _maxMediaProfile = _mediaCatalogModel.MaxMediaProfile;
        }

        /// <summary>
        /// LoadValues disables the toolbar and only PrepareUiControls enables it again, so the two
        /// must be called as a pair.
        /// </summary>
        public void RefreshMediaProfileView()
        {
            LoadValues();
            PrepareUiControls();
        }

        private delegate void DEmpty();

        public delegate void LoadingDelegate();

        /// <summary>
        /// Reloads the controller's media groups into the grid while showing progress, and reports
        /// any exception in a message box instead of rethrowing it.
        /// </summary>
        public void LoadValues()
        {
            try
            {
                loaderSyncObject.Enter();
                _loadingCanceled = false;
                toolStripMenu.Enabled = false;
                ClearDataGrid();
                // Indeterminate progress while the controller load runs, since the count is not
                // known yet.
                progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                loadedCount = _totalCount = 0;
                uicontroller.LoadMediaValues();
                mediaProfileList = uicontroller.MediaGroupListObject;
                _totalCount = mediaProfileList.Count();
                loadedCount = 0;
                // The maximum comes from the raw entry count, while FillMediaProfileList advances
                // the position once per distinct group; for 5 entries in 3 groups the maximum is 5
                // and the position stops at 3.
                progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                progress.SetProgressMax(_totalCount);
                if (_totalCount > 0)
                {
                    FillMediaProfileList();
                }
                ShowSelected();
            }
            catch (Exception ex)
            {
                // Right-to-left UI cultures get right-aligned, RTL-reading message boxes; the same
                // branching is repeated for every message in this class.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Exit is wrapped separately so that a failure there is only logged and the
                // progress reset below still runs.
                try
                {
                    loaderSyncObject.Exit();
                }
                catch (Exception exc)
                {
                    log.Debug("SizeProfileForm.LoadValues 2 Catch exception ", exc);
                }
                try
                {
                    // Blocks the calling thread for 100 ms before the progress indicator is
                    // hidden.
                    Thread.Sleep(100);
                    progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                }
                catch (Exception)
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// The DataSource is detached first because Rows.Clear throws on a data-bound DataGridView.
        /// </summary>
        public void ClearDataGrid()
        {
            dataGridViewMediaProfile.DataSource = null;
            dataGridViewMediaProfile.Rows.Clear();
            dataGridViewMediaProfile.Refresh();
        }

        /// <summary>
        /// Filter controls are always hidden; Properties, the filter field and Export are enabled
        /// only when at least one group was loaded.
        /// </summary>
        private void PrepareUiControls()
        {
            toolStripButtonApplyFilter.Visible = false;
            toolStripTextBoxFilterValue.Visible = false; 

            toolStripComboBoxFilterField.Visible = false;

            if (_totalCount > 0)
            {
                toolStripButtonProperties.Enabled = toolStripComboBoxFilterField.Enabled = true;
            }
            else
            {
                toolStripButtonProperties.Enabled = toolStripComboBoxFilterField.Enabled = false;
            }
            // Hides the context menu in case it is open while the list is reloaded.
            contextMenuStripMenu.Visible = false;
            toolStripMenu.Enabled = true;
            if (_totalCount > 0)
            {
                toolStripDropDownButtonExport.Enabled = true;
            }
            else
            {
                toolStripDropDownButtonExport.Enabled = false;
            }
        }

        /// <summary>
        /// Read only in MediaProfileForm_Load, so it has to be set before the form is shown.
        /// </summary>
        public Form ToCenterWith
        {
            get { return toCenterWith; }
            set { toCenterWith = value; }
        }

        public string DeviceInfo
        {
            // The base title is read from the resources on every set, so repeated sets replace the
            // suffix instead of appending to it; the title becomes the resource title, a space,
            // then the value.
            set
            {
                var resources = new ComponentResourceManager(typeof(MediaProfileForm));
                this.Text = resources.GetString("$this.Text") + " " + value;
            }
        }

        /// <summary>
        /// Deduplicates mediaProfileList by GroupInformation.Id, keeping the first entry of each
        /// Id, then adds one grid row per kept entry. For Ids A, B, A, mediaGroupList becomes
        /// [first A, B] and _totalCount becomes 2. List.Contains scans linearly, so the work grows
        /// with the square of the entry count.
        /// </summary>
        private void FillMediaProfileList()
        {
            idGroupList = new List<string>();
            mediaGroupList = new List<MediaGroupObj>();
            foreach (MediaGroupObj prof in mediaProfileList)
            {
                if (!idGroupList.Contains(prof.GroupInformation.Id))
                {
                    mediaGroupList.Add(prof);
                    idGroupList.Add(prof.GroupInformation.Id);
                }
            }
            _totalCount = mediaGroupList.Count;

            foreach (MediaGroupObj profile in mediaGroupList)
            {
                loadedCount++;
                // A weight of zero or below is shown as an empty cell instead of a number.
                if(profile.GroupInformation.Weight > 0)
                { 
                    dataGridViewMediaProfile.Rows.Add(profile.GroupInformation.Name,profile.GroupInformation.Weight);
                }
                else
                {
                dataGridViewMediaProfile.Rows.Add(profile.GroupInformation.Name, "");
                }
                progress.SetProgressPosition(loadedCount);
                
            }
        }

        /// <summary>
        /// Returns true without reading anything.
        /// </summary>
        public bool Read()
        {
            return true;
        }
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            RefreshMediaProfileView();
        }

        /// <summary>
        /// Removes this dialog from WindowManager under the key given to the constructor.
        /// </summary>
        private void MediaProfile_FormClosed(object sender, FormClosedEventArgs e)
        {
            _isClosed = true;
            WindowManager.WindowManager.Instance().RemoveDialogWindow(dialogKey);
        }

        /// <summary>
        /// Uses the row recorded at the last right-click, not the grid's current cell.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewSelectedProfileProperties(selectedIndex);
        }

        /// <summary>
        /// Opens a modal view-mode details dialog for mediaGroupList[index]; the index must be a
        /// valid grid row, or the list indexer throws. The using block disposes the dialog once it
        /// closes.
        /// </summary>
        public void ViewSelectedProfileProperties(int index)
        {
            using (var profileDialog = new MediaProfileSettingsDetail(uicontroller, _mediaCatalogModel, mediaGroupList[index], UIController.ProfileOperationType.View))
            {                
                profileDialog.ShowDialog();
            }
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            uicontroller.AddMediaProfileShow();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshMediaProfileView();
        }

        /// <summary>
        /// Takes the row of the grid's current cell; the button is enabled only when rows were
        /// loaded or when exactly one row is selected.
        /// </summary>
        private void toolStripButtonProperties_Click(object sender, EventArgs e)
        {
            ViewSelectedProfileProperties(dataGridViewMediaProfile.CurrentCell.RowIndex);
        }

        /// <summary>
        /// Fills the localized "profile_allowed" pattern with the selected row count, the total row
        /// count and _maxMediaProfile; the counts use "N0", so 1234 is shown as "1,234" under an
        /// en-US UI culture.
        /// </summary>
        private void ShowSelected()
        {  
            lblProfilesAllowed.Text = string.Format(LocalizeManager.GetLocalized("profile_allowed"),
                       dataGridViewMediaProfile.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                       dataGridViewMediaProfile.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),_maxMediaProfile);
        }

        /// <summary>
        /// A right-click on a data row opens the context menu at the cursor; RowIndex -1 is the
        /// column header and is ignored. Any click then sets toolbar Properties enablement from the
        /// selection.
        /// </summary>
        private void dataGridViewMediaProfile_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                selectedRow = null;
                if (e.RowIndex != -1)
                {
                    selectedRow = dataGridViewMediaProfile.Rows[e.RowIndex];
                }
                if (selectedRow != null)
                {
                    Point pnt = new Point(Cursor.Position.X + 1, Cursor.Position.Y);
                    var screenRect = Screen.GetWorkingArea(this);
                    // Flips the menu to the left of the cursor when it would not fit; with a
                    // 1920-wide working area, the cursor at X 1850 and a menu 150 wide, 70 <= 150,
                    // so the menu is placed at X 1699.
                    if (screenRect.Width - Cursor.Position.X <= contextMenuStripMenu.Size.Width)
                    {
                        pnt = new Point(Cursor.Position.X - contextMenuStripMenu.Width - 1, pnt.Y);
                    }
                    // Same rule vertically: the menu opens above the cursor when the space below
                    // is no taller than the menu.
                    if (screenRect.Height - Cursor.Position.Y <= contextMenuStripMenu.Size.Height)
                    {
                        pnt = new Point(pnt.X, Cursor.Position.Y - contextMenuStripMenu.Height - 1);
                    }
                    contextMenuStripMenu.Show(pnt);
                    // Properties is enabled only when exactly one row is selected.
                    if (dataGridViewMediaProfile.SelectedRows.Count == 1)
                    {
                        propertiesToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        propertiesToolStripMenuItem.Enabled = false;
                    }
                    selectedIndex = e.RowIndex;
                }
            }

            if(dataGridViewMediaProfile.SelectedRows.Count == 1)
            {
                toolStripButtonProperties.Enabled = true;
            }
            else
            {
                toolStripButtonProperties.Enabled = false;
            }
        }

        /// <summary>
        /// Fires when a row's state changes, including its selection, so the status label tracks
        /// the selection.
        /// </summary>
        private void dataGridViewMediaProfile_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            ShowSelected();
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
           Export("csv");
        }

        private void xMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export("xml");
        }
        /// <summary>
        /// For each selected row, collects every entry in mediaProfileList sharing that row's group
        /// Id, so the export holds all raw entries rather than one per row; rows A (2 entries) and
        /// B (1 entry) give 3 items. The result is the shared field, which is appended to and not
        /// reset here.
        /// </summary>
        private List<MediaGroupObj> ExportSelected()
        {
            foreach (DataGridViewRow dgvr in dataGridViewMediaProfile.SelectedRows)
            {
                List<MediaGroupObj> _media = mediaProfileList.FindAll(_med => _med.GroupInformation.Id == mediaGroupList[dgvr.Index].GroupInformation.Id);
                selected_mediaGroupList.AddRange(_media);
            }
            return selected_mediaGroupList;
        }
        /// <summary>
        /// Asks for a target file and writes the selected groups through the controller as XML when
        /// type is "xml" and as CSV for any other value, then reports the outcome.
        /// </summary>
        public void Export(string type)
        {
            var profileDialog = new SaveFileDialog();
            profileDialog.RestoreDirectory = true;
            profileDialog.OverwritePrompt = true;
            profileDialog.CheckPathExists = true;
            profileDialog.AddExtension = true;
            if (type.Equals("xml"))
            {
                profileDialog.Filter = LocalizeManager.GetLocalized("source_file_filter_xml");
                profileDialog.Title = xMLToolStripMenuItem.Text;
            }
            else
            {
                profileDialog.Filter = LocalizeManager.GetLocalized("source_file_filter_csv");
                profileDialog.Title = cSVToolStripMenuItem.Text;
            }
            // ExportSelected is called only after the user confirms a file, so cancelling collects
            // nothing.
            if (profileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = profileDialog.FileName;
                bool result = true;
                try
                {
                    if (type.Equals("xml"))
                    {
                        result = uicontroller.StoreToXMLFile(fileName, ExportSelected());
                    }
                    else
                    {
                        result = uicontroller.StoreToCSVFile(fileName, ExportSelected());
                    }
                    if (result)
                    {
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(LocalizeManager.GetLocalized("profiles_exporting_to_file_success"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(LocalizeManager.GetLocalized("profiles_exporting_to_file_success"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(LocalizeManager.GetLocalized("exporting_to_file_failed"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(LocalizeManager.GetLocalized("exporting_to_file_failed"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (Exception)
                {
                    
                    // Any exception from writing is reported as an export failure with the
                    // file-access message appended.
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("exporting_to_file_failed") + " " + LocalizeManager.GetLocalized("file_access_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("exporting_to_file_failed") + " " + LocalizeManager.GetLocalized("file_access_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Needed because ExportSelected appends; without it the next export would also
                // contain this export's items.
                selected_mediaGroupList.Clear();
            }
        }

        /// <summary>
        /// Shows the import dialog for "mediaprofile"; after OK the outcome is read from the
        /// controller's ImportMediaProfilesResult, and only a successful import reloads the grid.
        /// Exceptions are swallowed.
        /// </summary>
        private void toolStripButtonImport_Click(object sender, EventArgs e)
        {
            try
            {   using (var formImport = new ImportProfiles(this.uicontroller, "mediaprofile"))
                {
                    if (formImport.ShowDialog() == DialogResult.OK)
                    {
                        if (this.uicontroller.ImportMediaProfilesResult)
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("profiles_importing_success"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("profiles_importing_success"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            this.RefreshMediaProfileView();
                        }
                        else
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("profiles_importing_failed"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("profiles_importing_failed"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        private void toolStripComboBoxFilterField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        /// <summary>
        /// Marshals itself to the UI thread through Invoke when called from another thread, and
        /// returns early once the form is disposed. The filter controls are enabled when the filter
        /// text is non-empty or the grid has rows.
        /// </summary>
        private void UpdateQuickSearchTextBoxAbility()
        {
            try
            {
                if (IsDisposed) return;
                if (InvokeRequired)
                {
                    DEmpty del = new DEmpty(UpdateQuickSearchTextBoxAbility);
                    Invoke(del);
                }
                else
                {
                    toolStripComboBoxFilterField.Enabled = toolStripTextBoxFilterValue.Enabled = (!string.IsNullOrEmpty(toolStripTextBoxFilterValue.Text) || dataGridViewMediaProfile.Rows.Count != 0);
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Clears the selection, escapes the filter text with ConvertHelper.EscapeLikeValue and
        /// builds a LIKE expression for profileBindingSource. Index 0 matches either column, 1 the
        /// name and 2 the weight; any other index leaves the filter empty. With "ab" and index 1
        /// the filter is "columnName like '%ab%' ".
        /// </summary>
        private void ApplyFilter()
        {
            foreach (DataGridViewRow row in dataGridViewMediaProfile.SelectedRows)
            {
                row.Selected = false;
            }
            string value = toolStripTextBoxFilterValue.Text;
            value = ConvertHelper.EscapeLikeValue(value);
            string filter = string.Empty;
            switch (toolStripComboBoxFilterField.SelectedIndex)
            {
                case 0:
                    filter = columnNameStr + " like '%" + value + "%' ";
                    filter += "or " + columnWeightStr + " like '%" + value + "%' ";
                    break;
                case 1:
                    filter = columnNameStr + " like '%" + value + "%' ";
                    break;
                case 2:
                    filter = columnWeightStr + " like '%" + value + "%' ";
                    break;
            }
            // reset bindingsource filter
            profileBindingSource.Filter = filter;           

            // An empty search value removes the filter set just above, so every row is shown
            // again.
            if (string.Empty.Equals(value))
            {
                profileBindingSource.RemoveFilter();
            }
            dataGridViewMediaProfile.Refresh();
            ShowSelected();
        }

        private void toolStripTextBoxFilterValue_TextChanged(object sender, EventArgs e)
        {
            toolStripButtonApplyFilter.Enabled = (toolStripTextBoxFilterValue.Text.Length > 0);
            ApplyFilter();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// LoadModel runs after LoadValues, whose ShowSelected call still sees a maximum of zero,
        /// so ShowSelected is called again to show the real maximum.
        /// </summary>
        private void MediaProfileForm_Load(object sender, EventArgs e)
        {
            if (toCenterWith != null)
            {
                WindowManager.WindowManager.Instance().CenterFormTo(this, toCenterWith);
            }
            // The trailing U+200E left-to-right mark keeps the closing parenthesis after the
            // address when the form is laid out right to left.
            labelModelInfo.Text = uicontroller.DisplayModelName + " (" + uicontroller.IpAddress + ")" + "\u200E";
            LoadValues();
            PrepareUiControls();
            LoadModel();
            ShowSelected();
        }

        /// <summary>
        /// The toolbar button and the form's HelpRequested event (F1) both open the same help page
        /// through HelpCommand.
        /// </summary>
        private void ToolStripButtonHelp_Click(object sender, EventArgs e)
        {
            HelpCommand();
        }

        private void MediaGroupHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpCommand();
        }

        private void HelpCommand()
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.WINDOW_MEDIA_PROFILE_17);
        }
    }
}
