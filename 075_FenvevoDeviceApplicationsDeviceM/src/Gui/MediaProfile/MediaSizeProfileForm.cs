/*
 * Shows the size profiles of one media group in a read-only grid. On Load the form optionally
 * centers on ToCenterWith, writes the model name and IP into the header, reads the size-profile
 * limit from the controller's model, then LoadValues scans the controller's full group list and
 * adds a row for each item whose group Id equals that of the group passed to the constructor.
 * Matching items are also kept in _mediaProfileList in the same order as the rows, so a grid row
 * index selects the object handed to the detail dialog. Properties opens from the toolbar (current
 * cell's row) or the right-click menu (last right-clicked row).
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using System.Globalization;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile
{
    /// <summary>
    /// Class providing GUI for showing MediaProfile groups
    /// </summary>
    public partial class MediaSizeProfileForm : Form
    {
        internal static ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Attribute storing the dialogkey of the dialog, which is used for properties storage.
        /// </summary>
        private readonly string dialogKey;
        private UIController uicontroller;
        private DataGridViewRow selectedRow;

        private bool _loadingCanceled;
        private bool _dataLoaded;
        private bool _isClosed;
        /// <summary>
        /// Count of the whole controller list, used as the progress maximum; loadedCount counts
        /// every scanned item, matching or not, so the bar reaches this value.
        /// </summary>
        private int _totalCount;
        private int loadedCount;

        public LoadingDelegate loadingDelegate;

        /// <summary>
        /// Assigned only by LoadModel during Load; it is passed to the detail dialog, so that
        /// dialog must not open before Load.
        /// </summary>
        MediaCatalogModel _mediaCatalogModel;
        /// <summary>
        /// Holds every group's items, not just this group's; the constructor replaces this empty
        /// list with the controller's list.
        /// </summary>
        private List<MediaGroupObj> mediaProfileList = new List<MediaGroupObj>();
        /// <summary>
        /// Replaced by the constructor argument; its GroupInformation.Id is the filter key for the
        /// grid.
        /// </summary>
        private MediaGroupObj mediaProfileObj = new MediaGroupObj();
        /// <summary>
        /// Limit read from the model in LoadModel and shown as the third value of the
        /// profiles-allowed label.
        /// </summary>
        private int _maxMediaAssignedSizeProfile;

        /// <summary>
        /// Filtered items in the order their rows were added, so index i here is the item shown in
        /// grid row i.
        /// </summary>
        private List<MediaGroupObj> _mediaProfileList = new List<MediaGroupObj>();
        SaveFileDialog _dialog;
        /// <summary>
        /// Entered and exited around each LoadValues run.
        /// </summary>
        private UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();
        /// <summary>
        /// Used by the designer code as both the resource key and the Name of the first grid
        /// column.
        /// </summary>
        private const string columnNameStr = "columnName";
        private const string columnWeightStr = "columnWeight";
        /// <summary>
        /// Row index of the last right-click, read by the context menu's Properties item.
        /// </summary>
        private int selectedIndex;

        private delegate void DEmpty();

        public delegate void LoadingDelegate();

        private Form toCenterWith;

        public Form ToCenterWith
        {
            get { return toCenterWith; }
            set { toCenterWith = value; }
        }


        /// <summary>
        /// Creates new instance
        /// </summary>
        /// <param name="controller">UI controller</param>
        /// <param name="mediaProfileObj">Media group whose size profiles are shown</param>
        public MediaSizeProfileForm(UIController controller, MediaGroupObj mediaProfileObj)
        {
            // Must run first so the grid and labels exist before any field or handler uses them.
            InitializeComponent();
            uicontroller = controller;
            this.mediaProfileObj = mediaProfileObj;
            // Only the reference is stored; each reload reads whatever this list holds at that
            // moment.
            mediaProfileList = uicontroller.MediaGroupListObject;
        }
        /// <summary>
        /// Refreshes the value in the main grid
        /// </summary>
        public void RefreshMediaProfileView()
        {
            LoadValues();
            PrepareUiControls();
        }
        /// <summary>
        /// Redisplay the ui values with the ones present in the profile report object
        /// </summary>
        public void LoadValues()
        {
            try
            {
                loaderSyncObject.Enter();
                _loadingCanceled = false;
                ClearDataGrid();
                this.progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);

                // Example: a list of 10 items, 3 in this group, moves the bar through 1 to 10
                // while the grid gets 3 rows.
                loadedCount = _totalCount = 0;
                //get the number of media profile items in the list
                _totalCount = mediaProfileList.Count();
                loadedCount = 0;
                this.progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                this.progress.SetProgressMax(_totalCount);
                // With an empty list the grid stays empty, but ShowSelected still runs and shows
                // zero rows.
                if (_totalCount > 0)
                {
                    FillMediaProfileList();
                }

                // Runs after filling so the label counts the rows just added.
                ShowSelected();
            }
            catch (Exception ex)
            {
                // Under a right-to-left UI culture the message box is right-aligned with RTL
                // reading order.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Exit sits in its own try so a failure there is only logged and the progress
                // indicator is still hidden.
                try
                {
                    loaderSyncObject.Exit();
                }
                catch (Exception e)
                {
                    log.Debug("SizeProfileForm.LoadValues 2 Catch exception ", e);
                }

                //Removing Controls from the thread, so that formclosing can proceed
                try
                {
                    // Just make visible the user see the loading indicator before hiding it
                    System.Threading.Thread.Sleep(100);
                    // Hiding the indicator ends the load; any exception from it is ignored.
                    progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                }
                catch (Exception)
                {
                }
            }

        }
        /// <summary>
        /// Clears the data grid
        /// </summary>
        public void ClearDataGrid()
        {
            // The binding is dropped first because Rows.Clear throws while a DataGridView has a
            // DataSource.
            dataGridViewMediaProfile.DataSource = null;
            dataGridViewMediaProfile.Rows.Clear();
            dataGridViewMediaProfile.Refresh();
        }
        /// <summary>
        /// Prepare ui controls
        /// </summary>
        private void PrepareUiControls()
        {
            toolStripMenu.Enabled = true;
        }

        private void LoadModel()
        {
            // Must run before LoadValues, because ShowSelected reads the limit taken from this
            // model.
            this._mediaCatalogModel = this.uicontroller._MediaCatalogModel;
            this._maxMediaAssignedSizeProfile = this._mediaCatalogModel.MaxAssignedSizeProfile;
        }
        /// <summary>
        /// Set the window title followed by the given device information
        /// </summary>
        public string DeviceInfo
        {
            set
            {
                // Takes the base title from MediaProfileForm's resources, not this form's, and
                // appends a space and the given text.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(MediaProfileForm));
                this.Text = resources.GetString("$this.Text") + " " + value;
            }
        }
        /// <summary>
        /// UI loaded: Fills media profile list.
        /// </summary>
        private void FillMediaProfileList()
        {
            // Reset here because the grid is cleared separately in ClearDataGrid; without it a
            // reload would append duplicates and shift indexes.
            _mediaProfileList.Clear();
            foreach (MediaGroupObj item in this.mediaProfileList)
            {
                // Incremented before the filter so progress counts scanned items, not added rows.
                loadedCount++;
                if (item.GroupInformation.Id.Equals(this.mediaProfileObj.GroupInformation.Id))
                {
                    // Values go in designer column order: name, Y, X, unit.
                    dataGridViewMediaProfile.Rows.Add(item.MediaAttribute.Name, item.SizeProfileAttribute.Dimension_y, item.SizeProfileAttribute.Dimension_x, item.SizeProfileAttribute.Dimension_unit);
                    _mediaProfileList.Add(item);
                }
                progress.SetProgressPosition(loadedCount);
            }
        }


        /// <summary>
        /// Button to refresh the ui values (media profile values)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            RefreshMediaProfileView();
        }

        private void MediaProfile_FormClosed(object sender, FormClosedEventArgs e)
        {
            _isClosed = true;
        }

        /// <summary>
        /// Button to view the details of the profile report object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the row stored by the last right-click rather than the current cell.
            ViewSelectedProfileProperties(selectedIndex);
        }

        /// <summary>
        /// ViewSelected Profile Properties
        /// </summary>
        /// <param name="index">DataGrid selected cell index</param>
        public void ViewSelectedProfileProperties(int index)
        {
            // index must be valid in _mediaProfileList; the dialog opens modally in View mode and
            // is disposed when it closes.
            using (var dialog = new MediaSizeProfileSettingsDetail(uicontroller, _mediaCatalogModel, _mediaProfileList[index], UIController.ProfileOperationType.View))
            {
                dialog.ShowDialog();
            }
        }
        /// <summary>
        /// // Button to view the details of the profile report object 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonProperties_Click(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no rows, so nothing opens.
            if (dataGridViewMediaProfile.CurrentCell != null)
            {
                ViewSelectedProfileProperties(dataGridViewMediaProfile.CurrentCell.RowIndex);
            }
        }
        /// <summary>
        /// To update the allowed profiles list
        /// </summary>
        private void ShowSelected()
        {
            // Arguments are selected rows, total rows, both N0-formatted in the UI culture (1234
            // shows as "1,234" in en-US), and the raw limit.
            this.lblProfilesAllowed.Text = string.Format(LocalizeManager.GetLocalized("profile_allowed"), this.dataGridViewMediaProfile.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture), this.dataGridViewMediaProfile.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture), _maxMediaAssignedSizeProfile);
        }
        /// <summary>
        /// Button to see the context menu strip on right click 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMediaProfile_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows count; a header click has RowIndex -1.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                selectedRow = dataGridViewMediaProfile.Rows[e.RowIndex];

                if (selectedRow != null)
                {
                    // The menu opens one pixel right of the cursor and flips left or up near the
                    // working-area edge; with width 1920, cursor X 1850 and menu width 120, 70 <=
                    // 120, so X becomes 1850 - 120 - 1 = 1729.
                    Point thisPoint = new Point(Cursor.Position.X + 1, Cursor.Position.Y);
                    Rectangle thisRect = Screen.GetWorkingArea(this);
                    if ((thisRect.Width - Cursor.Position.X) <= contextMenuStripMenu.Size.Width)
                    {
                        thisPoint = new Point(Cursor.Position.X - contextMenuStripMenu.Width - 1, thisPoint.Y);
                    }
                    if ((thisRect.Height - Cursor.Position.Y) <= contextMenuStripMenu.Size.Height)
                    {
                        thisPoint = new Point(thisPoint.X, Cursor.Position.Y - contextMenuStripMenu.Height - 1);
                    }
                    contextMenuStripMenu.Show(thisPoint);
                    // Properties in the menu is enabled only when exactly one row is selected.
                    if (this.dataGridViewMediaProfile.SelectedRows.Count == 1)
                    {
                        this.propertiesToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.propertiesToolStripMenuItem.Enabled = false;
                    }
                    this.selectedIndex = e.RowIndex;
                }
            }
            // The toolbar button follows the same one-row rule and is updated on every cell click,
            // any mouse button.
            if (this.dataGridViewMediaProfile.SelectedRows.Count == 1)
            {
                this.toolStripButtonProperties.Enabled = true;
            }
            else
            {
                this.toolStripButtonProperties.Enabled = false;
            }
        }

        private void dataGridViewMediaProfile_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Selection changes fire row state changes, so the selected count in the label stays
            // current.
            ShowSelected();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MediaSizeProfileForm_Load(object sender, EventArgs e)
        {
            if (this.toCenterWith != null)
            {
                WindowManager.Instance().CenterFormTo(this, toCenterWith);
            }
            // The trailing U+200E is the Unicode left-to-right mark, appended after the closing
            // parenthesis.
            this.labelModelInfo.Text = uicontroller.DisplayModelName + " (" + uicontroller.IpAddress + ")" + '\u200E';
            // The model is loaded before the values so the limit is set when the label is first
            // filled.
            LoadModel();
            LoadValues();
        }

        private void MediaSizeProfileForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Close();
        }
    }
}
