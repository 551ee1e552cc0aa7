/*
 * Shows a device's size profiles in a read-only grid and lets the user view, refresh, import and
 * export them. On load, LoadValues asks the controller to reload, takes its SizeProfileListObject
 * and adds one grid row per profile in list order. PrepareUiControls then re-enables the toolbar
 * and turns off column sorting. Because of this, a grid row index is also the index into
 * sizeProfileList, which the properties view and the export rely on. LoadModel supplies the
 * profile maximum shown by ShowSelected, and every load, import or refresh goes through the shared
 * UIController.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using log4net;
using Fenvevo.Device.Controllers.MediaCatalogController;
using System.ComponentModel;
using System.Globalization;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile
{
    /// <summary>
    /// Size profiles view
    /// </summary>
    public partial class SizeProfileForm : Form
    {
        /// <summary>
        /// Key under which the window manager tracks this dialog; it is passed to
        /// RemoveDialogWindow when the form closes and stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private readonly string dialogKey;
        private UIController uicontroller;
        /// <summary>
        /// Receives the Size_list name of every row added by FillSizeProfileList; nothing in this
        /// class clears it, so repeated refreshes keep appending to it.
        /// </summary>
        private List<string> _profileListName = new List<string>();
        public delegate void LoadingDelegate();
        /// <summary>
        /// Number of profiles in the last loaded list; PrepareUiControls enables Properties and
        /// Export only when it is above zero.
        /// </summary>
        int _totalCount;
        /// <summary>
        /// Rows added so far in the current fill, fed to the progress bar as its position.
        /// </summary>
        int loadedCount;
        /// <summary>
        /// Profiles from the controller, kept in the same order as the grid rows so a row index can
        /// be used directly as a list index.
        /// </summary>
        List<SizeProfileObj> sizeProfileList;
        /// <summary>
        /// Held between Enter and Exit for the whole of LoadValues; Exit runs in the finally block,
        /// so it is released even when loading throws.
        /// </summary>
        private UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();
        public LoadingDelegate loadingDelegate = null;
        private MediaCatalogModel _mediaCatalogModel;
        /// <summary>
        /// Stays 0 until LoadModel runs, so any ShowSelected call before that shows 0 as the
        /// allowed maximum.
        /// </summary>
        private int _maxSizeProfile;
        private DataGridViewRow selectedRow;
        /// <summary>
        /// Row index recorded on the last right-click on a data row; the context menu's Properties
        /// item opens this row rather than the current cell.
        /// </summary>
        private int selectedIndex;
        private Form toCenterWith;
        internal static ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Constructor
        /// </summary>
        public SizeProfileForm()
        {
            InitializeComponent();
        }
        /// <summary>
        ///  Constructor
        /// </summary>
        public SizeProfileForm(UIController controller, string key)
        {
            InitializeComponent();
            this.uicontroller = controller;
            this.dialogKey = key;
        }
        /// <summary>
        /// Loads model.
        /// </summary>
        public void LoadModel()
        {
            // Set Model menu values
            _mediaCatalogModel = uicontroller._MediaCatalogModel;
            // Must run before ShowSelected, which puts this value into the counter label.
            _maxSizeProfile = _mediaCatalogModel.MaxSizeProfile;
        }
        /// <summary>
        /// Refreshes size profile view.
        /// </summary>
        public void RefreshSizeProfileView()
        {
            // LoadValues leaves the toolbar disabled, so PrepareUiControls must follow it to
            // enable the toolbar again and set the button states from the new count.
            LoadValues();
            PrepareUiControls();
        }

        private bool _loadingCanceled = false;
        private bool _dataLoaded = false;
        private bool _isClosed = false;

        /// <summary>
        /// Loads size profile values.
        /// </summary>
        public void LoadValues()
        {
            try
            {
                // Entered before any state is reset, so the grid, counters and list are changed
                // only while the sync object is held.
                loaderSyncObject.Enter();
                _loadingCanceled = false;
                // Turned off while loading so no toolbar action can run against a half-filled
                // grid; only PrepareUiControls turns it back on.
                toolStripMenu.Enabled = false;
                ClearDataGrid();

                // Reset progress and totals
                progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                loadedCount = _totalCount = 0;
                // Asks the controller to reload; the list is read from SizeProfileListObject only
                // after this call returns.
                uicontroller.LoadValues();
                sizeProfileList = uicontroller.SizeProfileListObject;

                // An empty list leaves the progress maximum at 0 and skips the fill, so the grid
                // stays empty and PrepareUiControls later disables Properties and Export.
                _totalCount = sizeProfileList.Count();
                loadedCount = 0;
                progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                progress.SetProgressMax(_totalCount);

                if (_totalCount > 0)
                {
                    FillSizeProfileList();
                }

            }
            catch (Exception ex)
            {
                // Any failure from the controller or the fill is shown as a message box with the
                // exception text; right-to-left cultures get right-aligned RTL reading order.
                if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    DialogResult result = MessageBox.Show(this, ex.Message, null,
                          MessageBoxButtons.OK, MessageBoxIcon.Error,
                          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign |
                          MessageBoxOptions.RtlReading);
                }
                else
                {
                    DialogResult result = MessageBox.Show(this, ex.Message, null,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                try
                {
                    // Wrapped in its own try so a failing Exit is only logged and the progress
                    // reset below still runs.
                    loaderSyncObject.Exit();
                }
                catch (Exception ex2)
                {
                    log.Debug("SizeProfileForm.LoadValues 2 Catch exception ", ex2);
                }
                try
                {
                    // Waits 100 ms on the UI thread before hiding the progress bar, so a finished
                    // bar stays on screen for a moment; any error here is ignored.
                    System.Threading.Thread.Sleep(100);
                    progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Clears data from data grid.
        /// </summary>
        public void ClearDataGrid()
        {
            // The DataSource is cleared first because rows are added directly, and Rows.Clear
            // would not empty a bound grid.
            dataGridViewSizeProfile.DataSource = null;
            dataGridViewSizeProfile.Rows.Clear();
            dataGridViewSizeProfile.Refresh();
        }

        private void PrepareUiControls()
        {
            if (_totalCount > 0)
            {
                toolStripButtonProperties.Enabled = true;
            }
            else
            {
                toolStripButtonProperties.Enabled = false;
            }
            // Hides the context menu in case it was open when a refresh started.
            contextMenuStripMenu.Visible = false;
            toolStripMenu.Enabled = true;
            //Disable sorting for each column. 
            foreach (DataGridViewColumn dgvColumn in dataGridViewSizeProfile.Columns)
            {
                // Sorting is turned off so the grid order keeps matching sizeProfileList, which
                // ViewSelectedProfileProperties and ExportSelected index by row.
                dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            if (_totalCount > 0)
            {
                toolStripDropDownButtonExport.Enabled = true;
            }
            else
            {
                toolStripDropDownButtonExport.Enabled = false;
            }
            // Returns focus to the form after the toolbar was disabled and enabled again during
            // the load.
            this.Focus();
        }

        /// <summary>
        /// Get or sets to center with
        /// </summary>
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
        ///  Sets Deviceinfo
        /// </summary>
        public string DeviceInfo
        {
            set
            {
                // Builds the window title from the "$this.Text" resource of MediaProfileForm
                // followed by a space and the given value.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(MediaProfileForm));
                this.Text = resources.GetString("$this.Text") + " " + value;
            }
        }

        private void FillSizeProfileList()
        {
            foreach (var sizeProfile in sizeProfileList)
            {
                loadedCount++;
                // The first cell is the profile's Size_list value and the second its Dimension_x
                // value, matching columnName and columnCustomX in that order.
                dataGridViewSizeProfile.Rows.Add(sizeProfile.SizeProfileAttribute.Size_list,sizeProfile.SizeProfileAttribute.Dimension_x);
                _profileListName.Add(sizeProfile.SizeProfileAttribute.Size_list);
                // Moves the progress bar one step per row; with 5 profiles the maximum is 5 and
                // positions run 1 through 5.
                progress.SetProgressPosition(loadedCount);
            }
        }
        #region -- Event handling -----
        public bool Read()
        {
            return true;
        }
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            RefreshSizeProfileView();
        }

        private void dataGridViewSizeProfile_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right-clicks open the context menu; every click, of either button, then updates
            // the Properties button below.
            if (e.Button == MouseButtons.Right) // RightClick
            {
                selectedRow = null;
                // RowIndex is -1 on the column header, so a right-click there leaves selectedRow
                // null and shows no menu.
                if (e.RowIndex != (-1))
                {
                    selectedRow = dataGridViewSizeProfile.Rows[e.RowIndex];
                }

                if (selectedRow != null)
                {
                    
                    // The menu opens one pixel right of the cursor, in screen coordinates.
                    Point pp = new Point(Cursor.Position.X + 1, Cursor.Position.Y);
                    Rectangle workingArea = Screen.GetWorkingArea(this); 
            
                    // Check if dropdown exceeds screen width
                    if ((workingArea.Width - Cursor.Position.X) <= contextMenuStripMenu.Size.Width)
                    {
                        // Move left
                        pp = new Point(Cursor.Position.X - (contextMenuStripMenu.Width) - 1, pp.Y);
                    }
                    // Check if dropdown exceeds screen height
                    if ((workingArea.Height - Cursor.Position.Y) <= contextMenuStripMenu.Size.Height)
                    {
                        // Move up
                        pp = new Point(pp.X, Cursor.Position.Y - (contextMenuStripMenu.Height) - 1);
                    }
                    contextMenuStripMenu.Show(pp);
                    // Check if something is selected or not
                    if (dataGridViewSizeProfile.SelectedRows.Count == 1)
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
            // Keeps the toolbar Properties button in step with the selection after any click,
            // using the same exactly-one-row rule.
            if (dataGridViewSizeProfile.SelectedRows.Count == 1)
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
            ViewSelectedProfileProperties(selectedIndex);
        }

        /// <summary>
        /// Called to view size profile properties.
        /// </summary>
        public void ViewSelectedProfileProperties(int index)
        {
            // Opens a modal detail dialog in View mode for the profile at the given index, which
            // works only because grid rows and list entries share the same order.
            using (SizeProfileSettingsDetail sizeprofileDetail = new SizeProfileSettingsDetail(sizeProfileList[index], UIController.ProfileOperationType.View))
            {
                DialogResult ret = sizeprofileDetail.ShowDialog();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            uicontroller.AddSizeProfileShow();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshSizeProfileView();
        }

        private void toolStripButtonProperties_Click(object sender, EventArgs e)
        {
            // Uses the row of the grid's current cell, which can differ from the row last
            // right-clicked that propertiesToolStripMenuItem uses.
            ViewSelectedProfileProperties(dataGridViewSizeProfile.CurrentCell.RowIndex);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridViewSizeProfile_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Fires on every row state change, selection included, so the counter label follows
            // the selection live.
            ShowSelected();
        }
        private void ShowSelected()
        {
          // Show profile counters donated / allowed

            lblProfilesAllowed.Text = string.Format(LocalizeManager.GetLocalized("profile_allowed"), dataGridViewSizeProfile.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
              dataGridViewSizeProfile.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture), _maxSizeProfile);
        }

     

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export("csv");
        }

        /// <summary>
        /// Built up by ExportSelected and emptied at the end of Export, so each export starts from
        /// an empty list.
        /// </summary>
        private List<SizeProfileObj> selected_sizeprofileList = new List<SizeProfileObj>();
        /// <summary>
        /// Called to export selected profiles
        /// <returns> selected list of profiles </returns>
        /// </summary>
        private List<SizeProfileObj> ExportSelected()
        {
            foreach (DataGridViewRow dataRow in dataGridViewSizeProfile.SelectedRows)
            {
                // Maps each selected grid row back to its profile by index; with no rows selected
                // the exported list is empty.
                selected_sizeprofileList.Add(sizeProfileList[dataRow.Index]);
            }

            return selected_sizeprofileList;
        }
        /// <summary>
        /// Called to export profiles
        /// <param name="type"> To determine whether export type xml or csv</param>
        /// </summary>
        public void Export(string type)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.RestoreDirectory = true;
            saveFileDlg.OverwritePrompt = true;
            saveFileDlg.CheckPathExists = true;
            saveFileDlg.AddExtension = true;
            // Only the exact string "xml" selects XML; every other value, "csv" included, takes
            // the CSV filter, title and writer.
            if (type.Equals("xml"))
            {
                saveFileDlg.Filter = LocalizeManager.GetLocalized("source_file_filter_xml");
                saveFileDlg.Title = xMLToolStripMenuItem.Text;
            }
            else
            {
                saveFileDlg.Filter = LocalizeManager.GetLocalized("source_file_filter_csv");
                saveFileDlg.Title = cSVToolStripMenuItem.Text;
            }

            // Nothing is written unless the user confirms a file name; overwriting an existing
            // file is confirmed by the dialog's own prompt.
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDlg.FileName;
                bool status = true;
                try
                {
                    if (type.Equals("xml"))
                    {
                        // ExportSelected runs only here, after the file is chosen, so the
                        // selection is read at the moment of saving.
                        status = uicontroller.StoreToXMLFile(fileName, ExportSelected());
                    }
                    else
                    {
                        status = uicontroller.StoreToCSVFile(fileName, ExportSelected());
                    }
                    // A false result from the controller gives the plain failure message, while an
                    // exception below adds the file-access text to it.
                    if (status)
                    {
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("size_profiles_exporting_to_file_success"),
                                this.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("size_profiles_exporting_to_file_success"),
                                this.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("exporting_to_file_failed"),
                                this.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("exporting_to_file_failed"),
                            this.Text, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        }

                    }
                }
                catch (Exception)
                {
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("exporting_to_file_failed") + " " + LocalizeManager.GetLocalized("file_access_error"),
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("exporting_to_file_failed") + " " + LocalizeManager.GetLocalized("file_access_error"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }
            // Runs whether the dialog was confirmed or cancelled, and also after a failed store.
            selected_sizeprofileList.Clear();
        }

        private void toolStripButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The import dialog shares this form's controller, and "sizeprofile" is passed as
                // its second argument.
                using (ImportProfiles importProfiles = new ImportProfiles(uicontroller, "sizeprofile"))
                {
                    if (importProfiles.ShowDialog() == DialogResult.OK)
                    {
                        // A dialog result of OK is not enough: the controller's
                        // ImportSizeProfilesResult decides between the success and failure
                        // messages.
                        if (uicontroller.ImportSizeProfilesResult)
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("size_profiles_importing_success"),
                                    this.Text, MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("size_profiles_importing_success"),
                                    this.Text, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                            // Reloads the grid only after a successful import, so the new profiles
                            // and counts appear at once.
                            RefreshSizeProfileView();
                        }
                        else
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("profiles_importing_failed"),
                                    this.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("profiles_importing_failed"),
                                    this.Text, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }

            catch (Exception)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("profiles_importing_failed"), this.Text, MessageBoxButtons.OK,
                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    DialogResult result = MessageBox.Show(LocalizeManager.GetLocalized("profiles_importing_failed"), this.Text, MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                }

            }
        }

        private void xMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export("xml");
        }

        private void SizeProfile_FormClosed(object sender, FormClosedEventArgs e)
        {
            _isClosed = true;
            // Lets the window manager drop this dialog under the key given at construction.
            WindowManager.Instance().RemoveDialogWindow(this.dialogKey);
        }

        private void SizeProfileForm_Load(object sender, EventArgs e)
        {
            // Centres on another form only when ToCenterWith was set before the form was shown.
            if (this.toCenterWith != null)
            {
                WindowManager.Instance().CenterFormTo(this, this.toCenterWith);
            }
            // Set Model Name and Ip Address on Model menu
            labelModelInfo.Text = uicontroller.DisplayModelName + " (" + uicontroller.IpAddress + ")" + "\u200e";

            // Refresh Detail values
            LoadValues();
            // Update ui to match the state
            PrepareUiControls();
            // Called after the load so the model read from the controller is current; it must come
            // before ShowSelected, which shows its maximum.
            LoadModel();
            ShowSelected();
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            HelpCommand();
        }

        private void SizeListHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpCommand();
        }
        void HelpCommand()
        {
            // The F1 HelpRequested event and the toolbar button both open the same help topic.
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.SizeProfileList);
        }
        #endregion

    }
}
