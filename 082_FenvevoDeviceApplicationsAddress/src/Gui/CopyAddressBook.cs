/*
 * Lists the address-book records read from a device and lets the user pick some to copy into the
 * clipboard held by an IndvAddressValue. Once the form is shown, FillGrid queues LoadAllViaEvents
 * on the thread pool. That method reads the record counts and then calls
 * controller.LoadDataViaCallBack, which hands each record to OperationResultDelegate;
 * ModifyAddressItem moves each one to the UI thread with BeginInvoke and adds it as a row of the
 * typed table that the grid is bound to. OK passes the selected rows, sorted by Number, to
 * CopySelected inside a LoadingWindow, and a successful result is stored on _indv together with
 * the device id. Both loading and copying enter and exit loaderSyncObject, and closing the form
 * cancels loading through CancelLoading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddressBookIndividual.Properties;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    public partial class CopyAddressBook : Form
    {
        /// <summary>
        /// Logger shared by every instance; this class only writes Debug entries to it.
        /// </summary>
        internal static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Fetched once in the constructor; its GroupModel supplies the fax settings read here and
        /// in SetColumnsVisibility.
        /// </summary>
        private AddressBookModel _model;

        /// <summary>
        /// Entered and exited by LoadAllViaEvents and CopySelected; CancelLoading calls
        /// TryStopOperation on it.
        /// </summary>
        private readonly UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();
        private IDeviceIndvAddressBookController controller;

        /// <summary>
        /// Ten spaces appended to the banner label in left-to-right layouts, and only when the text
        /// does not already end with them.
        /// </summary>
        private readonly string Dummy_Space = "          ";
        /// <summary>
        /// Created in the constructor over the grid and the three filter items of the tool strip.
        /// </summary>
        private DataGridFilterHandler filterHandler;
        private Destination currentDestination;
        private int faxIndependent;
        private bool isFaxInstalled;
        private bool isMultiset = false;
        /// <summary>
        /// Set by both FormClosing and FormClosed; the loader checks it before it shows an error
        /// box.
        /// </summary>
        private bool _isClosed;
        private IndvAddressValue _indv;
        /// <summary>
        /// Display name of each row added during loading; ClearGrid empties it together with the
        /// table.
        /// </summary>
        private List<string> _allNames = new List<string>();
        private bool _loadingCanceled = false;
        /// <summary>
        /// Number values of the rows that were selected when FillGrid ran; ModifyAddressItem
        /// reselects the matching rows after each record is added.
        /// </summary>
        private List<int> _editedSelectionNumber = new List<int>();
        /// <summary>
        /// Index of the row that held the current cell when FillGrid ran; it stays -1 until a
        /// current cell is seen.
        /// </summary>
        private int _currentCellRowIndex = -1;
        private bool _isMultiSet;
        private int _usersCount;
        private int _groupsCount;
        private int _totalCount;
        private int loadedCount;
        private bool _loadFinished;

        /// <summary>
        /// Lets ModifyAddressItem queue itself on the UI thread with BeginInvoke when it is called
        /// from the loader thread.
        /// </summary>
        private delegate void ModifyAddressItemDelegate(Object item,
                            CopyAddressBookDataSet.CopyAddressBookDataTableRow row);
        
        /// <summary>
        /// Used by ClearGrid to call itself synchronously on the UI thread.
        /// </summary>
        private delegate void NoParsMethod();

        private string dialogKey;
        private string _deviceId;


        /// <summary>
        /// InitializeComponent has to run first because it creates every control used below.
        /// controller, _model and _isMultiSet are assigned before SetColumnsVisibility, which reads
        /// all three.
        /// </summary>
        public CopyAddressBook(IDeviceIndvAddressBookController controller, IndvAddressValue indv, string deviceID, bool isMultiset, bool isFaxInstalled)
        {
            InitializeComponent();

            this.controller = controller;
            _model = controller.GetModel();
            _indv = indv;
            _deviceId=deviceID;
            string addressName = indv.DisplayName;
            
            //Otherwise letters will be cropped at the end
            if ((lblText.RightToLeft == RightToLeft.No ) && (!lblText.Text.EndsWith(Dummy_Space)))
                lblText.Text = lblText.Text + Dummy_Space;

            // Fills the localized caption template with the display name of the target address.
            lblText.Text = string.Format(LocalizeManager.GetLocalized("copy_to_iabname"), addressName);

            // faxIndependent is set only when the controller returned a model.
            if (_model != null)
                faxIndependent = _model.GroupModel.FaxIndependent;

            this.isFaxInstalled = isFaxInstalled;

            _isMultiSet = isMultiset;
            SetColumnsVisibility();
            
            // The filter handler is handed the OK button after it is built.
            filterHandler = new DataGridFilterHandler(dataGridViewCopyAddressBook, tscbFilter, tstbFilter, tsbApplyFilter);
            filterHandler.OK_Button = btnOK;

            // Shows the selected and total counts while the grid is still empty.
            ShowSelected();
        }

        /// <summary>
        /// Loading starts only after the form is on screen, so the grid and the progress control
        /// exist before the worker thread begins calling back.
        /// </summary>
        private void CopyAddressBook_Shown(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Clears the exclusion list, rebuilds and applies the filter items, then adds an empty
        /// extra condition joined with And.
        /// </summary>
        private void tscbContactGroupFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tscbText = string.Empty;
            filterHandler.ListToExlude.Clear();
            filterHandler.RebuildFilterItems();
            filterHandler.ApplyFilter();
            filterHandler.SetAddCondition(tscbText, AdditionalConditionOperator.And);
        }

        /// <summary>
        /// Sets properties on row when it is added.
        /// </summary>
        private void dgvCopyAddressBook_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Walks only the range just added; for example RowIndex 5 and RowCount 3 visit rows 5,
            // 6 and 7.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                DataGridViewRow row = dataGridViewCopyAddressBook.Rows[i];
                if (row != null)
                {
                    // ModifyAddressItem always writes true or false into IsGroup, so the cast
                    // finds a bool for rows added through it.
                    bool isGroup = (bool)row.Cells[isGroupDataGridViewCheckBoxColumn.Index].Value;
                    DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                    // Group rows get a bold copy of the grid's default font and personal rows a
                    // regular one.
                    Font cellFont = new Font(dataGridViewCopyAddressBook.DefaultCellStyle.Font, isGroup ? FontStyle.Bold : FontStyle.Regular);
                    cellStyle.Font = cellFont;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        cell.Style.ApplyStyle(cellStyle);
                    }
                    // The type column has no DataPropertyName, so its icon has to be set here for
                    // every added row.
                    row.Cells[typeDataGridViewTextBoxColumn.Index].Value = isGroup
                        ? Properties.Resources.group_envelope_brown : Properties.Resources.user_envelope_brown;
                }
            }
            ShowSelected();
        }

        /// <summary>
        /// Runs on every row state change, selection included, and refreshes the counter
        /// afterwards.
        /// </summary>
        private void DataGridViewCopyAddressBookRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (GetSelectedRows().Count >= 0)
                btnOK.Enabled = true;
            else
                btnOK.Enabled = false;

            ShowSelected();
        }
       
        /// <summary>
        /// Both counts are formatted with "N0" in the current UI culture; for example 1234 becomes
        /// "1,234" under an English (US) culture.
        /// </summary>
        private void ShowSelected()
        {
            labelSelectedCounter.Text = String.Format(LocalizeManager.GetLocalized("copy_contacts_selected"),
                        dataGridViewCopyAddressBook.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                        dataGridViewCopyAddressBook.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture));
        }

        /// <summary>
        /// Nothing happens while _indv is null. With no rows selected, the dialog closes with OK
        /// and leaves the clipboard untouched.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_indv != null)
            {
                List<CopyAddressBookDataSet.CopyAddressBookDataTableRow> selectedRows = GetSelectedRows();

                if (selectedRows.Count > 0)
                {
                    // The LoadingWindow runs CopySelected and passes the list given to
                    // AddParameter as prms[0].
                    LoadingWindow loadForm = CreateProgress(LocalizeManager.GetLocalized("AbLoading"));
                    loadForm.IsCloseOnCancel(true);
                    loadForm.SetProgressType(ProgressBarStyle.Blocks);
                    loadForm.AddParameter(selectedRows);
                    loadForm.ProcessParamsDelegate = CopySelected;
                    if (loadForm.ShowDialog() == DialogResult.OK)
                    {
                        //loadForm.Result is the list of addresses that need to go in clipboard
                        _indv.ClipBoardLockObj = new object();
                        lock (_indv.ClipBoardLockObj)
                        {
                            // The cast gives null if Result is not a List<object>; CopySelected
                            // always stores one.
                            _indv.ClipBoardItems = loadForm.Result as List<Object>;
                            _indv.ClipBoardItemsDeviceID = _deviceId;

                        }
                    }
                }
                // The dialog result is OK even when the copy window did not return OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds column visibility from the device generation, the locale, fax and internet-fax
        /// support, and the multiset flag.
        /// </summary>
        private void SetColumnsVisibility()
        {
            dataGridViewCopyAddressBook.Columns["numberDataGridViewTextBoxColumn"].Visible = true;
            dataGridViewCopyAddressBook.Columns["nameDataGridViewTextBoxColumn"].Visible = true;

            // If reading the generation throws, Unknown is assumed. That hides the subname column and
            // keeps the email, FTP and SMB columns.
            Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling.AddressBookModel.DeviceGenerations deviceGen = AddressBookModel.DeviceGenerations.Unknown;
            try
            {
                deviceGen = controller.GetModel().DeviceGeneration;
            }
            catch
            {
                deviceGen = AddressBookModel.DeviceGenerations.Unknown;
            }

            // For Gen4, Gen5 or Gen7 the subname column is shown only under a Japanese, Chinese or
            // Korean locale; for every other generation it stays hidden.
            if (GenerationNames.Is(deviceGen, "Gen4", "Gen5", "Gen7"))
            {
                if (LocaleChecker.IsJapanChineseKorean)
                {
                    dataGridViewCopyAddressBook.Columns["subnameDataGridViewTextBoxColumn"].Visible = true;
                }
                else
                {
                    dataGridViewCopyAddressBook.Columns["subnameDataGridViewTextBoxColumn"].Visible = false;
                }
            }
            else
            {
                dataGridViewCopyAddressBook.Columns["subnameDataGridViewTextBoxColumn"].Visible = false;
            }

            // The IsGroup column is always hidden; bold text and the type icon mark groups
            // instead.
            dataGridViewCopyAddressBook.Columns["isGroupDataGridViewCheckBoxColumn"].Visible = false;

            // Gen6 and Gen7 hide the email, FTP and SMB columns and let the remaining columns fill
            // the grid width.
            if (GenerationNames.Is(deviceGen, "Gen6", "Gen7"))
            {
                dataGridViewCopyAddressBook.Columns["emailDataGridViewTextBoxColumn"].Visible = false;
                dataGridViewCopyAddressBook.Columns["ftpDataGridViewTextBoxColumn"].Visible = false;
                dataGridViewCopyAddressBook.Columns["smbDataGridViewTextBoxColumn"].Visible = false;
                dataGridViewCopyAddressBook.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            if (!controller.IsIFaxSupported())
                dataGridViewCopyAddressBook.Columns["internetfaxnumberDataGridViewTextBoxColumn"].Visible = false;
            if(!controller.IsFaxSupported())
                dataGridViewCopyAddressBook.Columns["faxnumberDataGridViewTextBoxColumn"].Visible = false;

            GroupModel groupModel = _model.GroupModel;

            // Built only to read the Multiset and IsFaxInstalled values derived from the
            // controller's capability flags.
            IndvAddressBookPropertyController prop = new IndvAddressBookPropertyController(_model, null,
                controller.IsIFaxSupported(),    controller.IsKeisyouSupported(),    controller.IsFaxSupported(), 
                controller.GetAvailableEncryptionKeys(),    controller.IsFaxEncriptionVisible(),    controller.IsFaxInstalled(), 
                _isMultiSet);

            // Hides the internet fax column as well when the group model reports FaxIndependent 1,
            // the controller is not in multiset mode and no fax is installed.
            if ((groupModel.FaxIndependent == 1) && !(prop.Multiset==true) && (prop != null) && (prop.IsFaxInstalled == false)) 
                dataGridViewCopyAddressBook.Columns["internetfaxnumberDataGridViewTextBoxColumn"].Visible = false;
        }

        /// <summary>
        /// A selected grid row whose bound item cannot be cast to a typed row is deselected and
        /// left out. The rest are ordered by Number with a selection sort; for example [7, 3, 5]
        /// becomes [3, 7, 5] after the first pass and [3, 5, 7] after the second.
        /// </summary>
        private List<CopyAddressBookDataSet.CopyAddressBookDataTableRow> GetSelectedRows()
        {
            List<CopyAddressBookDataSet.CopyAddressBookDataTableRow> result = new List<CopyAddressBookDataSet.CopyAddressBookDataTableRow>();
            foreach (DataGridViewRow row in dataGridViewCopyAddressBook.SelectedRows)
            {
                try
                {
                    result.Add((CopyAddressBookDataSet.CopyAddressBookDataTableRow) ((DataRowView) row.DataBoundItem).Row);
                }
                catch (Exception)
                {
                    row.Selected = false;
                }
            }

            for (int i = 0; i < (result.Count - 1); i++)
            {
                CopyAddressBookDataSet.CopyAddressBookDataTableRow lowestRow = result[i];
                int lowestIndex = i;

                for (int j = i+1; j < result.Count; j++)
                {
                    if (result[j].Number < lowestRow.Number)
                    {
                        lowestRow = result[j];
                        lowestIndex =j;
                    }
                }

                if (lowestIndex != i)
                {
                    result[lowestIndex] = result[i];
                    result[i] = lowestRow;
                }

            }

            return result;
        }
        
        /// <summary>
        /// Saves the current row index and the Numbers of the selected rows, then queues the load
        /// and returns at once.
        /// </summary>
        private void FillGrid()
        {           
            _editedSelectionNumber.Clear();
            if (dataGridViewCopyAddressBook.CurrentCell != null)
                _currentCellRowIndex = dataGridViewCopyAddressBook.CurrentCell.RowIndex;
            if (dataGridViewCopyAddressBook.SelectedRows.Count > 0)
                foreach (DataGridViewRow row in dataGridViewCopyAddressBook.SelectedRows)
                {
                    // Assumes every selected grid row is bound to a typed table row.
                    _editedSelectionNumber.Add(((CopyAddressBookDataSet.CopyAddressBookDataTableRow)((DataRowView)row.DataBoundItem).Row).Number);
                }
            ThreadPool.QueueUserWorkItem(LoadAllViaEvents);
        }

        private static LoadingWindow CreateProgress(string caption)
        {
            LoadingWindow loadForm = new LoadingWindow();
            loadForm.SetWindowCaption(caption);
            return loadForm;
        }

        /// <summary>
        /// Runs on a thread-pool thread, whose UI culture is set from its culture so that localized
        /// text matches.
        /// </summary>
        private void LoadAllViaEvents(Object obj)
        {
            log.Debug("CopyAddressBookForm->LoadAllViaEvents was invoked");
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                try
                {
                    loaderSyncObject.Enter();
                    _loadingCanceled = false;
                    // ClearGrid blocks until the UI thread has emptied the table, so no stale rows
                    // remain when records start to arrive.
                    ClearGrid();
                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                    _usersCount = _groupsCount = loadedCount = _totalCount = 0;

                    // The two device counts are added to give the progress maximum; for example
                    // 120 users and 8 groups give 128.
                    _usersCount = controller.GetPersonalRecordsCountFromDevice();
                    log.Debug("CopyAddressBookForm->LoadAllViaEvents usersCount = " + _usersCount.ToString());

                    _groupsCount = controller.GetGroupRecordsCountFromDevice();
                    log.Debug("CopyAddressBookForm->LoadAllViaEvents groupsCount = " + _groupsCount.ToString());

                    _totalCount = _usersCount + _groupsCount;
                    loadedCount = 0;
                    progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                    progress.SetProgressMax(_totalCount);
                    progress.SetProgressPosition(loadedCount);

                    // Resets the throttle so that the first record received causes a pause.
                    loadSleepCounter = doApplicationEventsCounterMax;

                    // The records come back through OperationResultDelegate.
                    controller.LoadDataViaCallBack(OperationResultDelegate);
                }
                catch (Exception loadError)
                {
                    log.Debug("CopyAddressBookForm.LoadAllViaEvents 1 Catch exception ", loadError);
                    // The error box appears only while the form is neither disposed nor closed,
                    // and uses right-to-left options when the UI culture reads right to left.
                    if (!IsDisposed)
                        if (!_isClosed)
                            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                System.Windows.Forms.MessageBox.Show(String.Format(LocalizeManager.GetLocalized("AbLoadingError"),
                                              loadError.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                              MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                            else
                                System.Windows.Forms.MessageBox.Show(String.Format(LocalizeManager.GetLocalized("AbLoadingError"),
                                              loadError.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // A failure when leaving the sync object is only logged.
                    try
                    {
                        loaderSyncObject.Exit();
                    }
                    catch (Exception loadError)
                    {
                        log.Debug("CopyAddressBookForm.LoadAllViaEvents 2 Catch exception ", loadError);
                    }
                }
                // Returns the progress control to its undefined style after loading or after a
                // failure.
                progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
            }
            catch (Exception loadError)
            {
                log.Debug("CopyAddressBookForm.LoadAllViaEvents 3 Catch exception ", loadError);
            }
        }

        /// <summary>
        /// Counts the calls to DoApplicationEvents made on the UI thread.
        /// </summary>
        int doApplicationEventsCounter;
        /// <summary>
        /// Limit shared by the sleep throttle on the callback thread and the message-pump throttle
        /// on the UI thread.
        /// </summary>
        private const int doApplicationEventsCounterMax = 100;

        /// <summary>
        /// обработчик события
        /// загрузка записи с устройства в список
        /// </summary>
        public void OperationResultDelegate(Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IDeviceIndvAddressBookController sender,
                    GroupOperationResultDescription result)
        {
            try
            {
                // Only loading results are handled, and inside them only personal and group
                // values; other parameters neither advance the progress nor add rows.
                if (OperationType.Loading == result.OperationType)
                {
                    foreach (Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.OperationResultDescription subResult in result.Results)
                    {
                        if (subResult.Param is IndvPersonalAddressValue ||
                            subResult.Param is IndvGroupAddressValue)
                        {
                            // Throttles the callback thread. loadSleepCounter starts at 100 (set before
                            // loading), so the first record triggers a 50 ms sleep and then every
                            // further 100th one does. That means records 1, 101, 201 and so on.
                            loadSleepCounter ++;
                            if (loadSleepCounter >= doApplicationEventsCounterMax)
                            {
                                loadSleepCounter = 0;
                                Thread.Sleep(50);
                            }

                            // The count goes up before the record is queued, and AddAddressItem
                            // returns without waiting when called from this thread.
                            loadedCount++;
                            AddAddressItem(subResult.Param);
                            progress.SetProgressPosition(loadedCount);
                        }
                    }
                }
            }
            catch (Exception loadError)
            {
                log.Debug("CopyAddressBookForm.OperationResultDelegate 3 Catch exception ", loadError);
            }
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so the caller waits until the clear has finished.
        /// </summary>
        private void ClearGrid()
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new NoParsMethod(ClearGrid));
                else
                {
                    _allNames.Clear();
                    copyAddressBookDataSet.Tables[0].Clear();
                    UpdateQuickSearchTextBoxAbility();
                }
            }
            catch (Exception loadError)
            {
                log.Debug("CopyAddressBookForm.ClearGrid Catch exception ", loadError);
            }
        }

        internal void UpdateQuickSearchTextBoxAbility() 
        {
            // The filter box and the filter combo stay enabled while filter text is present, even
            // if the grid shows no rows.
            tscbFilter.Enabled = tstbFilter.Enabled = ((!string.IsNullOrEmpty(tstbFilter.Text)) || (dataGridViewCopyAddressBook.Rows.Count != 0));
        }

        /// <summary>
        /// A null row makes ModifyAddressItem append a new row.
        /// </summary>
        private void AddAddressItem(Object item)
        {
            ModifyAddressItem(item, null);
        }

        /// <summary>
        /// With a null row it appends a new table row; otherwise it overwrites the fields of the
        /// given row. Group records get empty address fields and IsGroup true. After either case it
        /// refreshes the view, re-sorts and restores the current cell and selection.
        /// </summary>
        private void ModifyAddressItem(Object item,
                CopyAddressBookDataSet.CopyAddressBookDataTableRow row)
        {
            try
            {
                // BeginInvoke only queues the call, so the loader thread never waits for the UI
                // thread.
                if (InvokeRequired)
                    BeginInvoke(new ModifyAddressItemDelegate(ModifyAddressItem), new object[] { item, row });
                else
                {
                    if (item != null)
                    {
                        IndvPersonalAddressValue indv = item as IndvPersonalAddressValue;
                        IndvGroupAddressValue group = item as IndvGroupAddressValue;

                        if (row == null)
                        {
                            CopyAddressBookDataSet.CopyAddressBookDataTableDataTable table = (CopyAddressBookDataSet.CopyAddressBookDataTableDataTable)copyAddressBookDataSet.Tables[0];

                            if (indv != null)
                            {
                                _allNames.Add(indv.DisplayName);
                                // The arguments follow the typed row's column order: Number, Name,
                                // Subname, Email, FTP, SMB, FAX Number, Internet FAX Number,
                                // IsGroup. Adding the row raises the grid's RowsAdded handler,
                                // which sets the font and the icon.
                                table.AddCopyAddressBookDataTableRow(
                                    indv.Id,
                                    indv.DisplayName,
                                    indv.DisplayNameKana,
                                    indv.MailAddress,
                                    indv.FtpHostName,
                                    indv.SmbHostName,
                                    indv.FaxNumber,
                                    indv.InetFAXAddr,
                                    false
                                    );
                            }
                            else if (group != null)
                            {
                                _allNames.Add(group.DisplayName);
                                table.AddCopyAddressBookDataTableRow(
                                    group.Id,
                                    group.DisplayName,
                                    group.DisplayNameKana,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    true
                                    );
                            }
                        }
                        else
                        {
                            if (indv != null)
                            {
                                row.Number = indv.Id;
                                row.Name = indv.DisplayName;
                                row.Subname = indv.DisplayNameKana;
                                row.Email = indv.MailAddress;
                                row.FTP = indv.FtpHostName;
                                row.SMB = indv.SmbHostName;
                                row.FAX_Number = indv.FaxNumber;
                                row.Internet_FAX_Number = indv.InetFAXAddr;
                                row.IsGroup = false;
                            }
                            else if (group != null)
                            {
                                row.Number = group.Id;
                                row.Name = group.DisplayName;
                                row.Subname = group.DisplayNameKana;
                                row.Email = string.Empty;
                                row.FTP = string.Empty;
                                row.SMB = string.Empty;
                                row.FAX_Number = string.Empty;
                                row.Internet_FAX_Number = string.Empty;
                                row.IsGroup = true;
                            }
                        }
                    }

                    // Repaint, layout and sort run once for every record received.
                    dataGridViewCopyAddressBook.Invalidate();
                    Invalidate();
                    dataGridViewCopyAddressBook.PerformLayout();
                    RefreshPanelInfo();
                    DoApplicationEvents();
                    UpdateQuickSearchTextBoxAbility();
                    SortRows();

                    try
                    {
                        // Any exception while restoring the current cell or the selection is
                        // swallowed.
                        if (_currentCellRowIndex < dataGridViewCopyAddressBook.Rows.Count)
                            dataGridViewCopyAddressBook.CurrentCell = dataGridViewCopyAddressBook.Rows[_currentCellRowIndex].Cells[0];
                        foreach (DataGridViewRow row1 in dataGridViewCopyAddressBook.Rows)
                        {
                            // An empty list clears the selection once and stops; otherwise each
                            // row is selected exactly when its Number is in the list.
                            if (_editedSelectionNumber.Count == 0)
                            {
                                dataGridViewCopyAddressBook.ClearSelection();
                                break;
                            }

                            row1.Selected = _editedSelectionNumber.Contains(((CopyAddressBookDataSet.CopyAddressBookDataTableRow)((DataRowView)row1.DataBoundItem).Row).Number);
                        }
                    }
                    catch { }
                }
            }
            catch (Exception loadError)
            {
                log.Debug("CopyAddressBook.ModifyAddressItem Catch exception ", loadError);
            }
        }

        /// <summary>
        /// Forces a repaint of the banner while loadedCount is 0 or 1. loadedCount is raised on the
        /// callback thread, so here it may already be past the record being added.
        /// </summary>
        private void RefreshPanelInfo()
        {
            if (loadedCount < 2)
                panelInfo.Refresh();
        }

        /// <summary>
        /// Pumps the message queue once every 101 calls; starting from 0, calls 1 to 100 do nothing
        /// and call 101 resets the counter and runs DoEvents.
        /// </summary>
        private void DoApplicationEvents()
        {
            doApplicationEventsCounter++;
            if (doApplicationEventsCounter > doApplicationEventsCounterMax)
            {
                doApplicationEventsCounter = 0;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sorts by Number ascending and skips an empty grid.
        /// </summary>
        private void SortRows()
        {
            if (dataGridViewCopyAddressBook.RowCount > 0)
                dataGridViewCopyAddressBook.Sort(dataGridViewCopyAddressBook.Columns["numberDataGridViewTextBoxColumn"], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Starts at the limit, and LoadAllViaEvents sets it back to the limit before each load.
        /// </summary>
        private int loadSleepCounter = doApplicationEventsCounterMax;
        /// <summary>
        /// Raised by the Canceled event of the progress control in the banner.
        /// </summary>
        private void ProgressCanceled(object sender, EventArgs e)
        {
            CancelLoading();
        }

        /// <summary>
        /// Stops the operation on the sync object, sets the cancel flag and asks the controller to
        /// cancel its submit.
        /// </summary>
        private void CancelLoading()
        {
            loaderSyncObject.TryStopOperation(false);
            _loadingCanceled = true;
            controller.CancelSubmit();
        }

        /// <summary>
        /// Runs under the LoadingWindow with the sorted rows as prms[0]. Cancellation is checked
        /// before each row. Each row's full record is read by Number, its Id is set to -1 and it is
        /// collected; a failure is counted and reported without stopping the loop.
        /// </summary>
        private void CopySelected(IProgressSender progSender, Object[] prms)
        {
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            List<CopyAddressBookDataSet.CopyAddressBookDataTableRow> source =
                prms[0] as List<CopyAddressBookDataSet.CopyAddressBookDataTableRow>;
            List<object> result = new List<object>();
            int sourceCount = source.Count;
            progSender.SetProgressMaximum(sourceCount);
            try
            {
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));
                loaderSyncObject.Enter();
                int errorsCount = 0;
                int successCount = 0;

                foreach (CopyAddressBookDataSet.CopyAddressBookDataTableRow row in source)
                {
                    if (progSender.IsCanceled)
                        break;

                    string shortInfo = string.Empty;
                    try
                    {
                        // объявление отправляемого на устройтсво объекта
                        object toDevice;
                        // объявление считанной записи
                        // он может быть и персональным и контактом
                        shortInfo = row.IsGroup ? "AbReadGroupTemplate" : "AbReadPersonTemplate";
                        shortInfo = LocalizeManager.GetLocalized(shortInfo);
                        shortInfo = string.Format(shortInfo, row.Name);
                        progSender.SetHeaderText(shortInfo);
                        if (row.IsGroup)
                        {
                            IndvGroupAddressValue group = controller.GetGroupRecord(row.Number);
                            // The Id of the fetched copy is reset to -1 before the copy is added
                            // to the result.
                            group.Id = -1;
                            toDevice = group;
                        }
                        else
                        {
                            IndvPersonalAddressValue val = controller.GetPersonalRecord(row.Number);
                            val.Id = -1;
                            toDevice = val;

                        }
                        successCount++;
                        result.Add(toDevice);
                    }
                    catch (Exception exp)
                    {
                        errorsCount++;
                        string messageTemplate = LocalizeManager.GetLocalized("AbCopyErrorTemplate");
                        progSender.SendMessage(string.Format(messageTemplate, shortInfo, exp.Message),
                                                  ProgressSenderIconList.error);
                    }
                    progSender.IncrementProgress();
                }

                // Shown only when every row was tried and at least one failed; for example 10 rows
                // with 8 successes and 2 errors. It is not shown after a cancel part way through.
                if (errorsCount > 0 && ((errorsCount + successCount) == sourceCount))
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("AbDoneWithErrors"));

                // The result is stored even when some rows failed or the copy was cancelled.
                progSender.Result = result;

                // The window is closed only when every row succeeded; otherwise ThreadFinished is
                // called instead.
                if (successCount == sourceCount)
                    progSender.CloseProgress();
                else
                    progSender.ThreadFinished();

            }
            finally
            {
                loaderSyncObject.Exit();
            }
        }

        /// <summary>
        /// Removes the dialog from the window manager only when a key has been set.
        /// </summary>
        private void CopyAddressBookFormClosed(object sender, FormClosedEventArgs e)
        {
            _isClosed = true;
            if (dialogKey != null) WindowManager.Instance().RemoveDialogWindow(dialogKey);
        }

        /// <summary>
        /// Cancels any load in progress before the form closes.
        /// </summary>
        private void CopyAddressBookFormClosing(object sender, FormClosingEventArgs e)
        {
            _isClosed = true;
            CancelLoading();
        }

        /// <summary>
        /// Shared by the help button on the tool strip and the form's HelpRequested event.
        /// </summary>
        private void HelpCommand()
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.AddressBookForm);
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            HelpCommand();
        }

        private void CopyAddressBook_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpCommand();
        }
    }
}
