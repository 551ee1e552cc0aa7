/*
 * Shows the individual address books of a device, or of a multi-set target, as Number/Name rows in
 * a grid bound to a typed dataset table, and lets the user add, view, edit, delete and export
 * them. Loading runs on a thread-pool thread: the controller calls back once per record, each
 * record is posted to the UI thread and appended, and the selection saved before the reload is
 * reapplied by record number. Single-record reads and all writes run as delegates inside modal
 * LoadingWindow dialogs. These workers enter loaderSyncObject, and the edit, delete and paste
 * workers also attach a temporary OperationResultEvent handler that tallies results into shared
 * fields and detach it in a finally block. After an add, edit or delete the table is reloaded
 * unless an authentication failure was reported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Applications.AddressBookIndividual.Properties;
using log4net;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    /// <summary>
    /// Window for one controller's individual address books. The constructor picks the
    /// single-device or multi-set layout. From then on every device call goes through _controller,
    /// and later operations take their record numbers from the typed table rows behind the grid.
    /// </summary>
    public class AddressBookIndividualForm : Form
    {
        /// <summary>
        /// Shared by every instance. Most catch blocks in this class record their exception here at
        /// Debug level instead of rethrowing it.
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// A localization key, not a filter string: the export handler looks it up with
        /// LocalizeManager.GetLocalized and uses the result as the SaveFileDialog filter.
        /// </summary>
        private const string sourceFileFilter = "MsXmlCsvFilefltr";

        /// <summary>
        /// Column tag values read by AddColumnMenuItem. A column tagged VisibleAlways is shown and
        /// gets no entry in the column chooser, and one tagged InvisibleAlways is hidden and gets
        /// none either. Any other tag, or none, gets a checkable menu item. SetColumnsVisibility
        /// tags both grid columns VisibleAlways.
        /// </summary>
        public const string InvisibleAlways = "Invisible";
        public const string VisibleAlways = "Visible";

        /// <summary>
        /// Holds the export SaveFileDialog only while ToolStripButtonExportClick runs. The handler
        /// returns at once if it is already set, and disposes and clears it at the end.
        /// </summary>
        private SaveFileDialog _dialog;

        private string _deviceId;
        private IDeviceIndvAddressBookController _controller;
        private AddressBookModel _model;

        /// <summary>
        /// _indvAddCount takes the model's record count after a load. loadedCount counts the
        /// records received by OperationResultDelegate and drives the banner progress position and
        /// RefreshPanelInfo's repaint window. Both are reset to 0 when a load starts.
        /// </summary>
        private int _indvAddCount;
        private int loadedCount;

        private bool _loadFinished;
        private bool _loadingCanceled;
        /// <summary>
        /// Set by OnClosing, the FormClosing handler and Dispose. The load thread reads it to skip
        /// its error message box once the window is going away.
        /// </summary>
        private bool _isClosed;

        /// <summary>
        /// Written on the export worker thread from the controller's saveToFile flag and read on
        /// the UI thread after the export window closes. It is reset to false after the completion
        /// message is shown.
        /// </summary>
        private bool isFileSaved = false;

        /// <summary>
        /// Multi-set mode hides export, refresh and the taskbar entry, and shows only the IP
        /// address in the banner. After a reload it restores the selection from
        /// _previouslySelectedNumber instead of _editedSelectionNumber.
        /// </summary>
        private bool _isMultiSet;

        private DataGridFilterHandler _filterHandler;

        // The users' controller takes its device from the workbench's selection; under a launcher
        // (no workbench) it starts without one, as in multi-set style, and offers no users to pick.
        private UIController uiCtrl = new UIController(Fenvevo.Core.Workbench.WorkbenchForm.Instance == null);
        /// <summary>
        /// Only the (controller, deviceId, key) constructor sets this. When it is non-null,
        /// FormClosed removes the window from WindowManager under this key. It is also passed on to
        /// AddressBookPersonalGroupForm.
        /// </summary>
        private string dialogKey;

        /// <summary>
        /// Display names of the rows added during the current load. ClearGrid empties it, and
        /// ModifyAddressItem adds to it only when a new row is appended. Paste checks it to find a
        /// copy name that is not taken.
        /// </summary>
        private List<string> _allNames = new List<string>();
        /// <summary>
        /// Record number to reselect after a reload in multi-set mode. OpenAddbook and
        /// EditProperties set it once the record has loaded.
        /// </summary>
        private int _previouslySelectedNumber;
        /// <summary>
        /// When set before the form loads, AddressBookFormLoad centers the window over this form.
        /// </summary>
        private Form _toCenterWith;

        /// <summary>
        /// Record numbers and current-cell row index captured by RefreshTable, or set by
        /// OpenAddbook and EditProperties, so ModifyAddressItem can reapply them as rows arrive. An
        /// index of -1 means no current cell was captured.
        /// </summary>
        private List<int> _editedSelectionNumber = new List<int>();
        private int _currentCellRowIndex = -1;

        /// <summary>
        /// The load, edit, delete, full-record, copy and paste workers call Enter before their
        /// controller work and Exit in a finally block. CancelLoading calls TryStopOperation on it.
        /// </summary>
        private UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();
        private int loadSleepCounter = doApplicationEventsCounterMax;

        private Dictionary<string, FilterItem> filterItems = new Dictionary<string, FilterItem>();

        private System.ComponentModel.IContainer components;
        private Panel panelInfo;
        private Label labelModelName;
        private Panel panelToolbox;
        private ToolStrip toolStrip;
        private Panel panelControl;
        private Button buttonCancel;
        private Panel panelData;
        private DataGridView dataGridViewAddressBook;
        private BindingSource addressBookBindingSource;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemRemove;
        private ToolStripMenuItem toolStripMenuItemProperties;
        private ToolStripMenuItem toolStripMenuItemUpdateView;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonRemove;
        private ToolStripButton toolStripButtonEdit;
        private ToolStripComboBox toolStripComboBoxFilter;
        private ToolStripTextBoxCtrlA toolStripTextBoxFilter;
        private ToolStripButton toolStripButtonApplyFilter;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonHelp;
        private ContextMenuStrip cmnColumns;
        private SimpleProgress progress;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButtonAddAddressBook;
        private Label labelSelectedCounter;
        private ToolStripButton toolStripButtonExport;
        private SaveFileDialog saveFileDialog;
        private AddressBookIndvMainDataSet addressBookIndvMainDataSet;
        private ToolStripMenuItem toolStripMenuItemView;
        private ToolStripButton toolStripView;
        private DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private ToolTip toolTip1;

        public Form ToCenterWith
        {
            get { return _toCenterWith; }
            set { _toCenterWith = value; }
        }

        /// <summary>
        /// Chains through the (controller, multiSet) overload with no controller, single-device
        /// mode and no device id.
        /// </summary>
        public AddressBookIndividualForm()
            : this(null, false)
        {

        }

        /// <summary>
        /// Passes no device id to the main constructor.
        /// </summary>
        public AddressBookIndividualForm(IDeviceIndvAddressBookController controller, bool multiSet)
            : this(controller, null, multiSet)
        {

        }

        public AddressBookIndividualForm(IDeviceIndvAddressBookController controller, string deviceId)
            : this(controller, deviceId, false)
        {

        }

        /// <summary>
        /// ORs the value into the controller's isDataChanged: true sets it and false leaves it as
        /// it is, so once a delete or paste marks the data changed it stays true. Without a
        /// controller it does nothing. Example: a flag of false followed by calls with true and
        /// then false ends as true.
        /// </summary>
        public void setORisDataChanged(bool value)
        {
            if (_controller != null)
                _controller.isDataChanged |= value;
        }

        /// <summary>
        /// Order matters here. The controller and model are stored before SetColumnsVisibility,
        /// ShowSelected and UpdateButtonsState, which read _controller and _model, and the filter
        /// handler is built after the columns are tagged. Loading does not start here but in the
        /// Shown handler.
        /// </summary>
        public AddressBookIndividualForm(IDeviceIndvAddressBookController controller, string deviceId, bool multiSet)
        {
            InitializeComponent();

            //Set the program icon.
            WindowManager.SetFormIcon(this);

            _deviceId = deviceId;
            _isMultiSet = multiSet;

            toolStripButtonExport.Visible = !_isMultiSet;
            toolStripSeparator7.Visible = !_isMultiSet;

            if (controller != null)
            {
                _controller = controller;
                // Resets the controller's changed flag when the window opens; setORisDataChanged
                // later only ORs true into it.
                _controller.isDataChanged = false;
                _model = controller.GetModel();

                var modelName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME") as string;
                // Multi-set windows show only the controller's IP address. Otherwise the text is
                // "model (IP)" followed by U+200E, the left-to-right mark, which keeps the closing
                // parenthesis at the end when the label is laid out right to left. The same text
                // goes into a tool tip because the label has AutoEllipsis set and may cut it
                // short.
                labelModelName.Text = multiSet
                                         ? controller.GetIPAddress()
                                         : string.Format("{0} ({1})\u200E", modelName, controller.GetIPAddress());

                // Set the full label text in a tool tip
                ToolTip tipInfo = new ToolTip();
                tipInfo.SetToolTip(labelModelName, labelModelName.Text);
            }

            // Tags both columns always visible and picks the autosize mode for the device
            // generation. The generation is read through _controller in a try block, so a failure
            // there falls back to the default generation.
            SetColumnsVisibility(false);

            // The handler works on the grid, the column combo, the filter text box and the apply
            // button. Its FilterChanged event refreshes the selection counter, the buttons and the
            // quick-search state.
            _filterHandler = new DataGridFilterHandler(dataGridViewAddressBook, toolStripComboBoxFilter, toolStripTextBoxFilter, toolStripButtonApplyFilter);
            _filterHandler.FilterChanged += FilterHandlerFilterChanged;

            new DataGridFill(dataGridViewAddressBook);
            toolStripButtonRefresh.Visible = !multiSet;
            toolStripMenuItemUpdateView.Visible = !multiSet;
            ShowInTaskbar = !multiSet;
            // Both read _model.MaxIndivAddress and the grid's still-empty state to set the counter
            // text and button states before any rows exist.
            ShowSelected();
            UpdateButtonsState();
        }

        /// <summary>
        /// Builds a keyed dialog window. It always uses the single-device banner, leaves
        /// isDataChanged as the controller has it, does not attach FilterChanged, and leaves export
        /// and refresh at their designer visibility. The key is kept so FormClosed can unregister
        /// the window.
        /// </summary>
        public AddressBookIndividualForm(IDeviceIndvAddressBookController controller, string deviceId, string key)
        {
            InitializeComponent();
            WindowManager.SetFormIcon(this);

            _deviceId = deviceId;

            if (controller != null)
            {
                _controller = controller;
                _model = controller.GetModel();

                var modelName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME") as string;
                labelModelName.Text = string.Format("{0} ({1})\u200E", modelName, controller.GetIPAddress());

                // Set the full label text in a tool tip
                ToolTip tipInfo = new ToolTip();
                tipInfo.SetToolTip(labelModelName, labelModelName.Text);
            }

            SetColumnsVisibility(false);

            _filterHandler = new DataGridFilterHandler(dataGridViewAddressBook, toolStripComboBoxFilter, toolStripTextBoxFilter, toolStripButtonApplyFilter);

            ShowSelected();
            dialogKey = key;
            new DataGridFill(dataGridViewAddressBook);

            UpdateButtonsState();
        }

        /// <summary>
        /// Shows an Abort/Retry/Ignore error box on the thread that owns ctrl. Called from another
        /// thread, it re-invokes itself through Invoke, which blocks until the user answers and
        /// returns that answer. Right-to-left UI cultures add RightAlign and RtlReading so the text
        /// reads correctly.
        /// </summary>
        public static DialogResult ShowLoadingErrorMessageBox(Control ctrl, string message)
        {
            if (ctrl.InvokeRequired)
            {
                ShowLoadingErrorMessageBoxDelegate del = ShowLoadingErrorMessageBox;
                return (DialogResult)ctrl.Invoke(del, new object[] { ctrl, message });
            }
            else
            {
                if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    return MessageBox.Show(message, LocalizeManager.GetLocalized("Error"),
                                    MessageBoxButtons.AbortRetryIgnore,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
                }
                else
                {
                    return MessageBox.Show(message, LocalizeManager.GetLocalized("Error"),
                                    MessageBoxButtons.AbortRetryIgnore,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same marshalling and right-to-left handling as ShowLoadingErrorMessageBox, but with a
        /// single OK button. Any exception, from Invoke or from showing the box, is logged and
        /// DialogResult.OK is returned instead.
        /// </summary>
        public static DialogResult ShowLoadingErrorMessageBoxOK(Control ctrl, string message)
        {
            try
            {
                if (ctrl.InvokeRequired)
                {
                    ShowLoadingErrorMessageBoxDelegate del = ShowLoadingErrorMessageBoxOK;
                    return (DialogResult)ctrl.Invoke(del, new object[] { ctrl, message });
                }
                else
                {
                    if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        return MessageBox.Show(message, LocalizeManager.GetLocalized("Error"),
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error,
                                                        MessageBoxDefaultButton.Button1,
                                                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        return MessageBox.Show(message, LocalizeManager.GetLocalized("Error"),
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Debug("AddressBook->ShowLoadingErrorMessageBoxOK"
                + " Catch exception : ", ex);
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// Sets _isClosed before cancelling, so that if the load thread then fails it does not open
        /// a message box on a closing window. The banner progress control is disposed here.
        /// AddressBookFormFormClosing sets the flag and cancels again.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            _isClosed = true;
            progress.Dispose();
            CancelLoading();
            base.OnClosing(e);
        }

        private void ContinueLoading()
        {
        }

        /// <summary>
        /// Restarts loading without blocking the caller. It stops the running load, records the
        /// current-cell row index and the Number of every selected row, then queues
        /// LoadAllViaEvents on the thread pool. Example: rows with Number 3 and 7 selected and the
        /// current cell on row index 1 give _editedSelectionNumber [3, 7] and _currentCellRowIndex
        /// 1, which ModifyAddressItem reapplies while the reload refills the grid.
        /// </summary>
        private void RefreshTable()
        {
            CancelLoading();

            // Cleared first so only the present selection is restored. With nothing selected the
            // list stays empty, and in single-device mode ModifyAddressItem then clears any
            // selection as rows come back.
            _editedSelectionNumber.Clear();
            if (dataGridViewAddressBook.CurrentCell != null)
            {
                _currentCellRowIndex = dataGridViewAddressBook.CurrentCell.RowIndex;
            }

            if (dataGridViewAddressBook.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow selectedRow in dataGridViewAddressBook.SelectedRows)
                {
                    _editedSelectionNumber.Add(((AddressBookIndvMainDataSet.AddressBookIndvMainTableRow)((DataRowView)selectedRow.DataBoundItem).Row).Number);
                }
            }

            ThreadPool.QueueUserWorkItem(LoadAllViaEvents);

        }

        /// <summary>
        /// Runs on a thread-pool thread. It disables the toolbar, enters loaderSyncObject, empties
        /// the grid and counters, and has the controller call OperationResultDelegate for the
        /// loaded records; afterwards it sets the banner progress from the model. A load error
        /// disables the add button and shows AbLoadingError unless the window is closing. After
        /// success or a handled error it exits the sync object, hides the progress and re-enables
        /// the toolbar.
        /// </summary>
        private void LoadAllViaEvents(object obj)
        {
            log.Debug("AddressBookIndividualForm->LoadAllViaEvents was invoked");

            // Gives this pool thread a UI culture equal to its culture, so the localized texts and
            // right-to-left checks made on it follow that culture.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                try
                {
                    EnableToolBar(false);
                    loaderSyncObject.Enter();
                    _loadingCanceled = false;
                    ClearGrid();

                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);

                    _indvAddCount = loadedCount = 0;
                    loadSleepCounter = doApplicationEventsCounterMax;

                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                    _controller.LoadIndividualDataViaCallBack(OperationResultDelegate);
                    // The count and maximum are read after the callback load returns. The bar's
                    // maximum is the device capacity, not the number loaded: 40 records on a
                    // device that holds 100 leave the bar at 40 of 100.
                    _indvAddCount = _model.CountIndivAddress;
                    log.Debug("AddressBookIndividualForm->LoadAllViaEvents"
                    + " indvAddressCount = " + _indvAddCount.ToString());
                    progress.SetProgressMax(_model.MaxIndivAddress);
                    progress.SetProgressPosition(loadedCount);
                }
                catch (Exception exception)
                {
                    log.Debug("AddressBookIndividualForm.LoadAllViaEvents 1 "
                        + "Catch exception ", exception);

                    toolStripButtonAddAddressBook.Enabled = false;
                    if (!IsDisposed && !_isClosed)
                    {
                        if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), exception.Message), // message
                                            Text, // caption text.
                                            System.Windows.Forms.MessageBoxButtons.OK, // buttons.
                                            System.Windows.Forms.MessageBoxIcon.Error,
                                            System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                            System.Windows.Forms.MessageBoxOptions.RightAlign
                                            | System.Windows.Forms.MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), exception.Message), // message
                                            Text, // caption text.
                                            MessageBoxButtons.OK, // buttons.
                                            MessageBoxIcon.Error);
                        }
                    }
                }
                finally
                {
                    // Exit has its own try so that a failure there is logged and the code below
                    // still hides the progress and re-enables the toolbar.
                    try
                    {
                        loaderSyncObject.Exit();
                    }
                    catch (Exception ex)
                    {
                        log.Debug("AddressBookIndividualForm.LoadAllViaEvents 2 "
                            + "Catch exception ", ex);
                    }
                }

                progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                EnableToolBar(true);

            }
            catch (Exception exception)
            {
                log.Debug("AddressBookIndividualForm.LoadAllViaEvents 3 "
                    + "Catch exception ", exception);
            }
        }

        /// <summary>
        /// Controller callback for the load started in LoadAllViaEvents, running on whatever thread
        /// the controller calls it from. Only Loading results are used, and of those only results
        /// whose Param is an IndvAddressValue. Each such result is counted, posted to the grid
        /// through AddAddressItem and moves the banner progress. Exceptions are logged here so they
        /// do not return to the controller.
        /// </summary>
        public void OperationResultDelegate(IDeviceIndvAddressBookController sender,
                                                            GroupOperationResultDescription result)
        {
            try
            {
                if (result.OperationType == OperationType.Loading)
                {
                    foreach (OperationResultDescription opResultDescription in result.Results)
                    {
                        if (opResultDescription.Param is IndvAddressValue)
                        {
                            // loadSleepCounter starts at doApplicationEventsCounterMax, so the first record
                            // pauses at once. After that the loader sleeps 50 ms once every 100
                            // records, which lets the UI thread drain the queued BeginInvoke
                            // updates.
                            loadSleepCounter += 1;
                            // Example trace: the counter enters at 100, so record 1 makes it 101,
                            // resets it to 0 and sleeps. Records 2 to 101 bring it back to 100, so
                            // the next sleep is on record 101, then on record 201.
                            if (loadSleepCounter >= doApplicationEventsCounterMax)
                            {
                                loadSleepCounter = 0;
                                Thread.Sleep(50);
                            }

                            loadedCount++;
                            AddAddressItem(opResultDescription.Param);
                            progress.SetProgressPosition(loadedCount);

                        }
                    }
                }
            }
            catch (Exception exception)
            {
                log.Debug("AddressBook.OperationResultDelegate 3 "
                    + "Catch exception ", exception);
            }
        }

        /// <summary>
        /// Asks the sync object to stop the current operation, marks the load cancelled and tells
        /// the controller to cancel its submit. It runs on refresh, on closing and when the banner
        /// progress is cancelled.
        /// </summary>
        private void CancelLoading()
        {
            loaderSyncObject.TryStopOperation(false);
            _loadingCanceled = true;
            _controller.CancelSubmit();
        }

        private void FindAndReplaceArrayInt(Int32[] array, int searchValue, int replacedVal)
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == searchValue)
                {
                    array[i] = replacedVal;
                    return;
                }
            }
        }

        private void FindAndReplaceDevIdInGroups(int id, int oldId)
        {
            if (id == oldId)
                return;
            List<IndvGroupAddressValue> groups = new List<IndvGroupAddressValue>();
            groups = _controller.GetGroupTOC();
            for (int i = 0; i < groups.Count; i++)
            {
                try
                {

                    FindAndReplaceArrayInt(groups[i].IdFAX, oldId, id);
                    FindAndReplaceArrayInt(groups[i].IdIFax, oldId, id);
                    FindAndReplaceArrayInt(groups[i].IdFTP, oldId, id);
                    FindAndReplaceArrayInt(groups[i].IdMail, oldId, id);
                    FindAndReplaceArrayInt(groups[i].IdSMB, oldId, id);
                    _controller.EditGroupRecord(groups[i]);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// State shared between EditItem and OperationResultFunctionEditItem. The handler reports
        /// through progSenderEditItem and clears resultEditItem on a failed result. EditItem sets
        /// the sender before subscribing and nulls it in finally, and the handler ignores events
        /// while it is null.
        /// </summary>
        private IProgressSender progSenderEditItem = null;
        private bool resultEditItem = true;

        /// <summary>
        /// Set by the edit and delete result handlers when a failure carries
        /// IndvAddressBookAuthenticationException. EditItem and DeleteItems reset it at their start
        /// and skip the final RefreshTable when it is set, so the grid keeps its rows after an
        /// authentication failure.
        /// </summary>
        private bool wasAuthException = false;
        /// <summary>
        /// LoadingWindow worker with prms holding an IndvAddressValue and a table row or null. A
        /// null row adds the record, otherwise the record is edited; either call is followed by
        /// Submit while OperationResultFunctionEditItem is subscribed, so failures reported during
        /// this edit reach it. Success closes the progress window, while an exception or a failed
        /// result calls ThreadFinished instead. A null item skips both calls but still submits.
        /// </summary>
        private void EditItem(IProgressSender progSender, object[] prms)
        {
            wasAuthException = false;

            try
            {
                resultEditItem = true;
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));
                loaderSyncObject.Enter();
                IndvAddressValue addressItem = prms[0] as IndvAddressValue;

                // Casting a null reference to the row type yields null, so a missing row means a
                // new record; EditIndvProperties passes null for new books.
                bool isNew = (AddressBookIndvMainDataSet.AddressBookIndvMainTableRow)prms[1] == null;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreABToDevice"));

                progSenderEditItem = progSender;

                _controller.OperationResultEvent += OperationResultFunctionEditItem;

                if (isNew)
                {
                    if (addressItem != null)
                    {
                        _controller.AddIndividualRecord(addressItem);
                    }
                }
                else if (addressItem != null)
                {
                    _controller.EditIndvRecord(addressItem);
                }
                _controller.Submit();

            }
            catch (Exception ex)
            {
                log.Debug("AddressBookIndividualForm->EditItem"
                    + "  Exception catch" , ex);
                resultEditItem = false;
                progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
            }
            finally
            {
                progSenderEditItem = null;
                _controller.OperationResultEvent -= OperationResultFunctionEditItem;
                loaderSyncObject.Exit();
            }

            // resultEditItem is false if an exception was caught above or if the handler saw a
            // non-OK result.
            if (resultEditItem)
            {
                progSender.CloseProgress();
            }
            else
            {
                progSender.ThreadFinished();
            }

            // Reloads after success and after non-authentication failures alike.
            if (!wasAuthException)
            {
                RefreshTable();
            }

        }

        /// <summary>
        /// Only failures are acted on. Each non-OK result sends its message to the progress window
        /// with the error icon and marks the edit failed; OK results are not counted. Results
        /// arriving while no edit is running are ignored.
        /// </summary>
        private void OperationResultFunctionEditItem(IDeviceIndvAddressBookController sender,
            GroupOperationResultDescription result)
        {

            if (progSenderEditItem == null)
            {
                return;
            }

            foreach (OperationResultDescription opResultDescription in result.Results)
            {
                if (opResultDescription.Result != OperationResult.OK)
                {
                    if (opResultDescription.Exception
                        is IndvAddressBookAuthenticationException)
                    {
                        wasAuthException = true;
                    }

                    progSenderEditItem.SendMessage(opResultDescription.Message,
                                    ProgressSenderIconList.error);
                    resultEditItem = false;
                }
            }

        }

        /// <summary>
        /// Counters and progress sender shared between DeleteItems and
        /// OperationResultFunctionDeleteItems. DeleteItems zeroes the counters, and only the
        /// handler increments them.
        /// </summary>
        private IProgressSender progSenderDeleteItems = null;
        private int errorsDeleteItems = 0;
        private int doneDeleteItems = 0;

        /// <summary>
        /// LoadingWindow worker with prms[0] set to the rows from GetSelectedRows, in Number order.
        /// Each row is removed on the controller and, until an authentication failure is reported,
        /// from the table. A controller exception on one row is logged and the loop moves on, and
        /// one Submit follows the loop. The done and error counts tallied by the handler choose the
        /// summary text and whether the window closes.
        /// </summary>
        private void DeleteItems(IProgressSender progSender, object[] prms)
        {
            wasAuthException = false;
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));
                loaderSyncObject.Enter();
                // The toolbar stays disabled here; the reload queued at the end re-enables it when
                // its load finishes.
                EnableToolBar(false);
                errorsDeleteItems = 0;
                doneDeleteItems = 0;

                progSenderDeleteItems = progSender;
                _controller.OperationResultEvent += OperationResultFunctionDeleteItems;

                List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> rows
                                  = (List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow>)prms[0];
                progSender.SetProgressType(ProgressBarStyle.Blocks);
                progSender.SetProgressMaximum(rows.Count);

                foreach (AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row in rows)
                {
                    // A cancel stops before the next row. Rows already removed stay removed, and
                    // Submit still runs below.
                    if (progSender.IsCanceled)
                    {
                        break;
                    }

                    int recordNumber = row.Number;
                    string progressHeader = string.Empty;
                    try
                    {
                        progressHeader = LocalizeManager.GetLocalized(progressHeader);
                        progressHeader = string.Format(progressHeader, row.Name);
                        progSender.SetHeaderText(progressHeader);

                        _controller.RemoveIndividualRecord(recordNumber);

                        if (!wasAuthException) // this part will not be executed if an authentication exception occurs.
                        {
                            DeleteAddressItem(row);
                        }
                    }
                    catch (IndvAddressBookControllerException exception)
                    {
                        log.Debug("AddressBookIndividualForm->DeleteItems 1"
                            + "  Exception catch", exception);
                    }
                }

                try
                {
                    _controller.Submit();
                }
                catch (IndvAddressBookControllerException exception)
                {
                    log.Debug("AddressBookIndividualForm->DeleteItems 2"
                        + " Exception catch", exception);
                }

                // Example: 5 rows with 4 OK results and 1 failed result pick
                // AbDoneWithErrorsTemplate formatted with 4 and 1, and the window stays open
                // because doneDeleteItems is not 5.
                string msg = errorsDeleteItems > 0 ? "AbDoneWithErrorsTemplate" : "AbDoneTemplate";
                msg = LocalizeManager.GetLocalized(msg);
                msg = string.Format(msg, doneDeleteItems, errorsDeleteItems);


                progSender.SetHeaderText(msg);
                if (doneDeleteItems == rows.Count && errorsDeleteItems == 0)
                {
                    progSender.CloseProgress();
                }
                else
                {
                    progSender.ThreadFinished();
                }
            }
            catch (Exception exception)
            {
                string errors = LocalizeManager.GetLocalized("AbErrorWithMessage");
                progSender.SendMessage(string.Format(errors, exception.Message), ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
                _controller.OperationResultEvent -= OperationResultFunctionDeleteItems;

                progSenderDeleteItems = null;
                loaderSyncObject.Exit();
            }

            if (!wasAuthException) // this part will not execute if an authentication exception occurs.
            {
                RefreshTable();
            }
        }

        /// <summary>
        /// Each result, OK or not, advances the progress once, so the bar reaches rows.Count when
        /// every row has had a result. A failed result is counted as an error and its message
        /// shown. If the user has cancelled the window, the handler first asks the controller to
        /// cancel the submit.
        /// </summary>
        private void OperationResultFunctionDeleteItems(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result)
        {
            if (progSenderDeleteItems == null)
            {
                return;
            }


            if (progSenderDeleteItems.IsCanceled)
            {
                sender.CancelSubmit();
            }


            foreach (OperationResultDescription opResultDescription in result.Results)
            {
                if (opResultDescription.Result != OperationResult.OK)
                {
                    if (opResultDescription.Exception
                        is IndvAddressBookAuthenticationException)
                    {
                        wasAuthException = true;
                    }

                    progSenderDeleteItems.SendMessage(opResultDescription.Message, ProgressSenderIconList.error);
                    errorsDeleteItems += 1;
                    progSenderDeleteItems.IncrementProgress();
                }
                else
                {
                    doneDeleteItems += 1;
                    progSenderDeleteItems.IncrementProgress();
                }
            }
        }


        /// <summary>
        /// Empties the names list and the typed table the grid is bound to, then updates the
        /// quick-search state. From a worker it uses the blocking Invoke, so the grid is empty
        /// before the load adds new rows.
        /// </summary>
        private void ClearGrid()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new NoParsMethod(ClearGrid));
                }
                else
                {
                    _allNames.Clear();
                    addressBookIndvMainDataSet.Tables[0].Clear();
                    UpdateQuickSearchTextBoxAbility();
                }
            }
            catch (Exception exception)
            {
                log.Debug("AddressBookIndividualForm.ClearGrid"
                    + " Catch exception ", exception);
            }
        }

        private delegate void BoolParMethod(bool boolpar);

        private delegate void NoParsMethod();

        private delegate DialogResult ShowLoadingErrorMessageBoxDelegate(Control ctrl, string message);

        /// <summary>
        /// Enables or disables the grid, the refresh button and the whole toolbar together,
        /// marshalled to the UI thread with Invoke. It returns early once the form is disposed,
        /// because the load thread calls it after the window may have closed.
        /// </summary>
        private void EnableToolBar(bool enable)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    Invoke(new BoolParMethod(EnableToolBar), new object[] { enable });
                }
                else
                {
                    dataGridViewAddressBook.Enabled = enable; 

                    toolStripButtonRefresh.Enabled = enable;
                    toolStrip.Enabled = enable;

                    dataGridViewAddressBook.Invalidate();
                    Invalidate();
                    dataGridViewAddressBook.PerformLayout();

                }
            }
            catch (Exception exception)
            {
                log.Debug("AddressBookForm.EnableToolBar"
                    + " Catch exception ", exception);
            }
        }

        /// <summary>
        /// A null row tells ModifyAddressItem to append a new row rather than update an existing
        /// one.
        /// </summary>
        private void AddAddressItem(object item)
        {
            ModifyAddressItem(item, null);
        }

        private delegate void ModifyAddressItemDelegate(object item, AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row);

        /// <summary>
        /// Runs on the UI thread. Calls from a worker are queued with BeginInvoke and return at
        /// once, which is why the loader sleeps now and then. With no row it appends (IndvID,
        /// DisplayName) to the typed table and records the name; with a row it overwrites that
        /// row's Number and Name. It then repaints, pumps messages at intervals and reapplies the
        /// selection saved before the reload.
        /// </summary>
        private void ModifyAddressItem(object item, AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new ModifyAddressItemDelegate(ModifyAddressItem), new object[] { item, row });
                }
                else
                {
                    // Holds the IndvID of a row appended in this call and stays 0 for updates and
                    // null items. In multi-set mode the reselect below fires when this number
                    // matches the remembered one.
                    int deviceId = 0;
                    if (item != null)
                    {
                        IndvAddressValue indvAddress = item as IndvAddressValue;

                        if (row == null)
                        {
                            AddressBookIndvMainDataSet.AddressBookIndvMainTableDataTable addressBook = (AddressBookIndvMainDataSet.AddressBookIndvMainTableDataTable)addressBookIndvMainDataSet.Tables[0];

                            if (indvAddress != null)
                            {
                                _allNames.Add(indvAddress.DisplayName);
                                addressBook.AddAddressBookIndvMainTableRow(indvAddress.IndvID, indvAddress.DisplayName);
                                deviceId = indvAddress.IndvID;
                            }

                        }
                        else
                        {
                            if (indvAddress != null)
                            {
                                row.Number = indvAddress.IndvID;
                                row.Name = indvAddress.DisplayName;
                            }
                        }
                    }

                    dataGridViewAddressBook.Invalidate();
                    Invalidate();
                    dataGridViewAddressBook.PerformLayout();
                    RefreshPanelInfo();

                    DoApplicationEvents();
                    UpdateQuickSearchTextBoxAbility();

                    // Example: after OpenAddbook has set _previouslySelectedNumber to 12, the
                    // arrival of record 12 selects the row with Number 12 and deselects every
                    // other row.
                    if (_isMultiSet && deviceId == _previouslySelectedNumber)
                    {
                        try
                        {
                            foreach (DataGridViewRow dataGridViewRow in dataGridViewAddressBook.Rows)
                            {
                                dataGridViewRow.Selected = ((AddressBookIndvMainDataSet.AddressBookIndvMainTableRow)((DataRowView)dataGridViewRow.DataBoundItem).Row).Number == _previouslySelectedNumber;
                            }
                        }
                        catch
                        { }
                    }
                    else
                    {
                        try
                        {
                            // Runs for every arriving row, so a remembered index is applied once
                            // enough rows exist: index 5 is skipped while Rows.Count is 5 or less
                            // and applied when the sixth row arrives. The binding source sorts by
                            // Number, so indexes refer to that order.
                            if (_currentCellRowIndex < dataGridViewAddressBook.Rows.Count)
                            {
                                dataGridViewAddressBook.CurrentCell = dataGridViewAddressBook.Rows[_currentCellRowIndex].Cells[0];
                            }
                            // An empty list clears the whole selection and stops. Otherwise each
                            // row is selected when its Number is in the list. Failures while
                            // selecting are ignored.
                            foreach (DataGridViewRow dataGridViewRow in dataGridViewAddressBook.Rows)
                            {
                                if (_editedSelectionNumber.Count == 0)
                                {
                                    dataGridViewAddressBook.ClearSelection();
                                    break;
                                }
                                dataGridViewRow.Selected = _editedSelectionNumber.Contains(((AddressBookIndvMainDataSet.AddressBookIndvMainTableRow)((DataRowView)dataGridViewRow.DataBoundItem).Row).Number);
                            }
                        }
                        catch
                        { }
                    }
                }
            }


            catch (Exception exception)
            {
                log.Debug("AddressBookForm.ModifyAddressItem"
                    + " Catch exception ", exception);
            }

        }

        /// <summary>
        /// Repaints the banner at once only while loadedCount is below 2. The progress shown at the
        /// start of a load is drawn immediately, without a forced repaint for every later record.
        /// </summary>
        private void RefreshPanelInfo()
        {
            if (loadedCount < 2)
            {
                panelInfo.Refresh();
            }
        }
        /// <summary>
        /// Returns the typed rows behind the selected grid rows in ascending Number order. A
        /// selected row whose bound item cannot be read as a table row is deselected and left out.
        /// The ordering is a selection sort: for [7, 2, 5] the first pass swaps 2 to the front
        /// giving [2, 7, 5], and the second swaps 5 and 7 giving [2, 5, 7]. Zero or one row skips
        /// the sort.
        /// </summary>
        private List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> GetSelectedRows()
        {
            List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> _rows = new List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow>();

            foreach (DataGridViewRow dataGridViewRow in dataGridViewAddressBook.SelectedRows)
            {
                try
                {
                    _rows.Add((AddressBookIndvMainDataSet.AddressBookIndvMainTableRow)((DataRowView)dataGridViewRow.DataBoundItem).Row);
                }
                catch (Exception)
                {
                    dataGridViewRow.Selected = false;
                }
            }

            for (int i = 0; i < _rows.Count - 1; i++)
            {
                AddressBookIndvMainDataSet.AddressBookIndvMainTableRow min = _rows[i];
                int index = i;

                for (int j = (i + 1); j < _rows.Count; j++)
                {
                    if (_rows[j].Number < min.Number)
                    {
                        min = _rows[j];
                        index = j;
                    }
                }

                if (index != i)
                {
                    _rows[index] = _rows[i];
                    _rows[i] = min;
                }
            }

            return _rows;
        }

        private delegate void DeleteAddressItemDelegate(
                                    AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row);

        /// <summary>
        /// Removes the row from the typed table on the UI thread. From a worker it uses the
        /// blocking Invoke, so the row is gone before DeleteItems moves to the next one. Exceptions
        /// are logged.
        /// </summary>
        private void DeleteAddressItem(
                                    AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DeleteAddressItemDelegate(DeleteAddressItem), new object[] { row });
                }
                else
                {
                    ((AddressBookIndvMainDataSet.AddressBookIndvMainTableDataTable)addressBookIndvMainDataSet.Tables[0]).RemoveAddressBookIndvMainTableRow(row);
                }
            }
            catch (Exception exception)
            {
                log.Debug("AddressBookIndividual.DeleteAddressItem"
                    + " Catch exception ", exception);
            }
        }

        /// <summary>
        /// Counts ModifyAddressItem calls for DoApplicationEvents. The same maximum of 100 also
        /// sets how often the loader sleeps in OperationResultDelegate.
        /// </summary>
        private int doApplicationEventsCounter;
        private const int doApplicationEventsCounterMax = 100;

        /// <summary>
        /// Pumps the message loop when the counter exceeds 100. Starting from 0, the 101st call
        /// runs Application.DoEvents and resets the counter to 0, so it runs once every 101 calls.
        /// DoEvents processes queued messages, including other posted ModifyAddressItem calls and
        /// user input, while this call is still on the stack.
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
        /// Adding is allowed only while the device reports a positive capacity and the grid has
        /// fewer rows than that. The new book starts as an empty IndvAddressValue with no row,
        /// which EditIndvProperties treats as new. Example: a capacity of 20 with 20 rows shows
        /// IABMaxAddressBooksReach formatted with 20.
        /// </summary>
        private void AddIndivAddBook()
        {
            if ((_model.MaxIndivAddress > 0)
                && (dataGridViewAddressBook.Rows.Count < _model.MaxIndivAddress))
            {
                EditIndvProperties(new IndvAddressValue(), null);

            }
            else
            {
                string message = LocalizeManager.GetLocalized("IABMaxAddressBooksReach");
                message = string.Format(message, _model.MaxIndivAddress);
                if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(message, LocalizeManager.GetLocalized("IABMessage"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(message, LocalizeManager.GetLocalized("IABMessage"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }

            }

        }

        /// <summary>
        /// Needs exactly one selected row; any other selection size does nothing. LoadFullItem
        /// reads the full record inside a LoadingWindow, and only an OK result continues. The
        /// selection to restore is remembered, IdOld is set to the row's current Number, and the
        /// record opens in AddressBookPersonalGroupForm. Saving from there goes through EditItem
        /// with this row, so it is an edit.
        /// </summary>
        private void OpenAddbook()
        {
            List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> rows = GetSelectedRows();

            if (rows.Count == 1)
            {

                var row = rows[0];

                LoadingWindow loadWindow = CreateProgress(LocalizeManager.GetLocalized("AbLoading"));
                loadWindow.IsCloseOnCancel(true);

                loadWindow.ProcessParamsDelegate =
                    LoadFullItem;

                loadWindow.AddParameter(rows);

                DialogResult resulting = loadWindow.ShowDialog();

                ContinueLoading();


                if (resulting == DialogResult.OK)
                {
                    if (_isMultiSet)
                    {
                        _previouslySelectedNumber = row.Number;
                    }
                    else
                    {
                        _editedSelectionNumber.Clear();
                        _editedSelectionNumber.Add(row.Number);
                    }

                    IndvAddressValue address = loadWindow.Result as IndvAddressValue;

                    if (address != null)
                    {
                        // IdOld keeps the number the record had when it was loaded, so the later
                        // edit still has it if the dialogs change IndvID.
                        address.IdOld = row.Number;

                        OpenIndvPersonal(address, row);
                    }



                }
            }
        }

        /// <summary>
        /// Same loading and remembering steps as OpenAddbook, but the record opens in
        /// EditIndvProperties with its row, so a confirmed save runs EditItem as an edit.
        /// </summary>
        private void EditProperties()
        {
            List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> rows = GetSelectedRows();

            if (rows.Count == 1)
            {
                var row = rows[0];

                LoadingWindow loadWindow = CreateProgress(LocalizeManager.GetLocalized("AbLoading"));
                loadWindow.IsCloseOnCancel(true);
                loadWindow.ProcessParamsDelegate =
                    LoadFullItem;
                loadWindow.AddParameter(rows);

                DialogResult resulting = loadWindow.ShowDialog();
                ContinueLoading();

                if (resulting == DialogResult.OK)
                {
                    if (_isMultiSet)
                    {
                        _previouslySelectedNumber = row.Number;
                    }
                    else
                    {
                        _editedSelectionNumber.Clear();
                        _editedSelectionNumber.Add(row.Number);
                    }

                    IndvAddressValue address = loadWindow.Result as IndvAddressValue;

                    if (address != null)
                    {
                        address.IdOld = row.Number;

                        EditIndvProperties(address, row);
                    }
                }
            }
        }

        /// <summary>
        /// Worker for OpenAddbook and EditProperties. args[0] is the one-row list, and the full
        /// record for that row's Number goes into ps.Result, which the caller reads after the
        /// window returns OK. A failure shows the message under an Error header and calls
        /// ThreadFinished instead of closing.
        /// </summary>
        private void LoadFullItem(IProgressSender ps, object[] args)
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> rows = args[0] as List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow>;

                loaderSyncObject.Enter();

                if (rows != null)
                {
                    AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row = rows[0];
                    ps.Result = _controller.GetIndvMainRecord(row.Number);
                    ps.CloseProgress();

                }

            }
            catch (Exception exception)
            {
                ps.SendMessage(exception.Message, ProgressSenderIconList.error);
                ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                ps.ThreadFinished();
            }
            finally
            {
                loaderSyncObject.Exit();
            }
        }

        /// <summary>
        /// Shows the personal and group editor for the loaded book. On OK it stores the book
        /// through EditItem in a LoadingWindow with its Cancel button disabled. Both the item and
        /// the row are passed, so EditItem edits rather than adds.
        /// </summary>
        private void OpenIndvPersonal(IndvAddressValue item, AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row)
        {
            AddressBookPersonalGroupForm ifrm = new AddressBookPersonalGroupForm(_controller, item, _deviceId, dialogKey, row, _isMultiSet);

            if (ifrm.ShowDialog() == DialogResult.OK)
            {
                LoadingWindow loadingWindow = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
                loadingWindow.IsCloseOnCancel(true);
                loadingWindow.ProcessParamsDelegate =
                                EditItem;
                loadingWindow.AddParameter(item);
                loadingWindow.AddParameter(row);
                loadingWindow.DisableCancelButton = true;
                loadingWindow.ShowDialog();

            }
            else
            {
                ContinueLoading();
            }
        }

        /// <summary>
        /// A null row marks the value as a new book and fills its NumberList from the controller's
        /// unused indexes before the form opens; an existing row only clears NewAddbook. The form
        /// is built with uiCtrl, and uiCtrl.DialogResult is read afterwards: Abort skips showing
        /// the form. On OK the value is stored through EditItem, which adds it when row is null.
        /// </summary>
        private void EditIndvProperties(IndvAddressValue item, AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row)
        {
            if (row == null)
            {
                item.NewAddbook = true;
                item.NumberList = _controller.GetUnusedIndvIndexes(true);
            }
            else
            {
                item.NewAddbook = false;
            }
            EditIndvAddForm editAdd = new EditIndvAddForm(
                _model, item, _deviceId, _isMultiSet, _controller, uiCtrl);

            if (uiCtrl.DialogResult != DialogResult.Abort && editAdd.ShowDialog() == DialogResult.OK)
            {
                LoadingWindow loadingWindow = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
                loadingWindow.IsCloseOnCancel(true);
                loadingWindow.ProcessParamsDelegate =
                                EditItem;
                loadingWindow.AddParameter(item);
                loadingWindow.AddParameter(row);
                loadingWindow.DisableCancelButton = true;
                loadingWindow.ShowDialog();

            }
            else
            {
                ContinueLoading();
            }


        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected rows through DeleteItems in a
        /// LoadingWindow. After the window closes it updates the buttons and marks the controller's
        /// data changed, whatever the outcome of the deletes.
        /// </summary>
        private void DeleleteSelectedItems()
        {
            List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> rows = GetSelectedRows();


            // user confirmation here.
            if (rows.Count > 0)
            {
                DialogResult result;
                if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    result = MessageBox.Show(LocalizeManager.GetLocalized("AbDeleteConfirm"),
                     LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    result = MessageBox.Show(LocalizeManager.GetLocalized("AbDeleteConfirm"),
                    LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (result == DialogResult.Yes)
                {

                    LoadingWindow loadWindow = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
                    loadWindow.IsCloseOnCancel(true);

                    loadWindow.ProcessParamsDelegate =
                                DeleteItems;

                    loadWindow.AddParameter(rows);
                    // Cancel stays enabled for several rows so the user can stop between rows;
                    // DeleteItems checks IsCanceled before each one.
                    loadWindow.DisableCancelButton = rows.Count == 1;
                    loadWindow.ShowDialog();

                    UpdateButtonsState();

                    setORisDataChanged(true);
                }
            }

        }

        /// <summary>
        /// Creates a LoadingWindow with the given caption. Callers set the worker delegate and
        /// parameters before ShowDialog.
        /// </summary>
        private static LoadingWindow CreateProgress(string caption)
        {
            LoadingWindow progressDialog = new LoadingWindow();
            progressDialog.SetWindowCaption(caption);
            return progressDialog;
        }

        /// <summary>
        /// Tags both grid columns VisibleAlways and switches the grid to Fill column sizing when
        /// GenerationNames.Is matches the device generation to either of the two names. It then
        /// runs every column, last to first, through AddColumnMenuItem; with both columns tagged,
        /// that makes them visible and adds no menu items. The generation comes from
        /// _controller.GetModel(), and any exception, including a missing controller, falls back to
        /// the enum's default value.
        /// </summary>
        private void SetColumnsVisibility(bool showWindow)
        {
            numberDataGridViewTextBoxColumn.Tag = VisibleAlways;
            nameDataGridViewTextBoxColumn.Tag = VisibleAlways;

            AddressBookModel.DeviceGenerations generation;
           
            try
            {
                generation = _controller.GetModel().DeviceGeneration;
            }
            catch
            {
                generation = default(AddressBookModel.DeviceGenerations);
            }

            if (GenerationNames.Is(generation, "FenvevoModel", "ET2_FenvevoModel"))
            {

                dataGridViewAddressBook.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            }

            for (int i = dataGridViewAddressBook.Columns.Count - 1; i >= 0; i--)
            {
                AddColumnMenuItem(dataGridViewAddressBook.Columns[i]);
            }
        }

        /// <summary>
        /// A null tag becomes a null string, which matches neither constant and so falls to the
        /// menu branch. A column with an empty header gets no item. Because callers walk the
        /// columns from last to first, menu items appear in reverse column order.
        /// </summary>
        private void AddColumnMenuItem(DataGridViewColumn column)
        {
            string tag = null;

            if (column.Tag != null)
            {
                tag = column.Tag.ToString();
            }

            if (!InvisibleAlways.Equals(tag))
            {
                if (VisibleAlways.Equals(tag))
                {
                    SetColumnVisibility(column, true);
                }
                else
                {
                    if (string.IsNullOrEmpty(column.HeaderText))
                    {
                        return;
                    }

                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = column.HeaderText;
                    item.Checked = column.Visible;
                    cmnColumns.Items.Add(item);
                }
            }
            else
            {
                SetColumnVisibility(column, false);
            }
        }

        private void SetColumnVisibility(DataGridViewColumn column, bool visible)
        {
            if (column.Visible != visible)
            {
                column.Visible = visible;
            }
        }

        /// <summary>
        /// Keeps the quick-search box and column combo enabled while there is any row or any filter
        /// text. Example: an empty table with empty text disables both, while text that filters
        /// every row out keeps them enabled so the text can be cleared.
        /// </summary>
        internal void UpdateQuickSearchTextBoxAbility()
        {
            toolStripComboBoxFilter.Enabled
                    = toolStripTextBoxFilter.Enabled
                    = !string.IsNullOrEmpty(toolStripTextBoxFilter.Text)
                    || dataGridViewAddressBook.Rows.Count != 0;
        }

        private class FilterItem
        {
            private string name;
            private List<DataGridViewColumn> columns = new List<DataGridViewColumn>();

            public FilterItem(DataGridViewColumn column)
            {
                columns.Add(column);
                name = column.HeaderText;
            }

            public FilterItem(IEnumerable<DataGridViewColumn> columns, string name)
            {
                this.columns.AddRange(columns);
                this.name = name;
            }

            public override string ToString()
            {
                return name;
            }

            public string Filter(string text)
            {
                text = text.Replace("'", "''");
                string result = string.Empty;

                foreach (DataGridViewColumn column in columns)
                {
                    string filter = null;

                    if (column.ValueType == typeof(string))
                    {
                        filter = "([" + column.DataPropertyName + "] like '%" + text + "%')";
                    }
                    else if (column.ValueType == typeof(int))
                    {
                        try
                        {
                            filter = "([" + column.DataPropertyName + "] = " + int.Parse(text).ToString() + ")";
                        }
                        catch (FormatException)
                        {
                        }
                    }

                    if (!string.IsNullOrEmpty(filter))
                    {
                        if (!string.IsNullOrEmpty(result))
                        {
                            result += " or ";
                        }

                        result += filter;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Runs once, when the window is first shown. It switches the toolbar's hosted ComboBox to
        /// owner drawing so its items get tool tips, clears the ToolStrip tooltip for the combo,
        /// and starts the first load. innerComboBox stays null until this runs.
        /// </summary>
        private void AddressBookFormShown(object sender, EventArgs e)
        {
            innerComboBox = (ComboBox)toolStripComboBoxFilter.Control;
            innerComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            innerComboBox.DrawItem += innerComboBox_DrawItem;
            innerComboBox.DropDownClosed += innerComboBox_DropDownClosed;
            innerComboBox.MouseLeave += innerComboBox_MouseLeave;
            innerComboBox.MouseMove += innerComboBox_MouseMove;
            toolStripComboBoxFilter.ToolTipText = null;

            RefreshTable();
        }
        #region Toolbar

        private void ToolStripButtonRefreshClick(object sender, EventArgs e)
        {
            RefreshTable();
        }

        #endregion

        #region DataGridViewAddressBook

        private void doubleClick(object sender, EventArgs e)
        {
            OpenAddbook();
        }

        #endregion

        #region ToolboxPanel

        private void ToolStripButtonEditPropertiesClick(object sender, EventArgs e)
        {
            EditProperties();
        }

        private void ToolStripButtonRemoveUserClick(object sender, EventArgs e)
        {
            DeleleteSelectedItems();
        }

        private void ToolStripBtnSelectColumnsClick(object sender, EventArgs e)
        {
            SetColumnsVisibility(true);
        }

        #endregion

        #region DataGridView AddressBook

        /// <summary>
        /// Called as the load adds rows, so the selection counter and button states follow the
        /// growing row count.
        /// </summary>
        private void DataGridViewAddressBookRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < (e.RowIndex + e.RowCount); i++)
            {
                DataGridViewRow row = dataGridViewAddressBook.Rows[i];

                if (row != null)
                {
                    DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();

                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        cell.Style.ApplyStyle(defaultStyle);
                    }
                }
            }

            ShowSelected();
            UpdateButtonsState();
        }

        /// <summary>
        /// Also on SelectionChanged: Mono raises RowStateChanged before it counts the clicked row in
        /// SelectedRows (the row read "Selected: 0", Edit did nothing), SelectionChanged after.
        /// </summary>
        private void DataGridViewAddressBookRowStateChanged(object sender, EventArgs e)
        {
            ShowSelected();
            UpdateButtonsState();
        }
        #endregion

        #region Menu

        private void ToolStripMenuItemViewClick(object sender, EventArgs e)
        {
            OpenAddbook();
        }

        private void ToolStripMenuItemRemovePersonClick(object sender, EventArgs e)
        {
            DeleleteSelectedItems();
        }

        private void ToolStripMenuItemPropertiesClick(object sender, EventArgs e)
        {
            EditProperties();
        }

        private void ToolStripMenuItemUpdateViewClick(object sender, EventArgs e)
        {
            RefreshTable();
        }
        private void ToolStripMenuItemHelpClick(object sender, EventArgs e)
        {
            HelpCommand();
        }

        #endregion

        #region Help

        private void ToolStripButtonHelpClick(object sender, EventArgs e)
        {
            HelpCommand();
        }

        private void AddressBookFormHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpCommand();
        }

        private void HelpCommand()
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.AddressBookForm);
        }

        #endregion
        #region toolstrip

        private void ToolStripButtonCopyClick(object sender, EventArgs e)
        {
            CopySelected();
            UpdateButtonsState();
        }

        private void ToolStripButtonPasteClick(object sender, EventArgs e)
        {
            Paste();
        }
        private void ContactToolStripMenuItemClick(object sender, EventArgs e)
        {
            AddIndivAddBook();
        }

        #endregion

        /// <summary>
        /// The banner progress control's Canceled event stops the running load.
        /// </summary>
        private void ProgressCanceled(object sender, EventArgs e)
        {
            CancelLoading();
        }

        private void ToolStripMenuItemAddContactClick(object sender, EventArgs e)
        {
            AddIndivAddBook();
        }

        /// <summary>
        /// Rebuilds the column chooser on each right-click of a header, so the check marks match
        /// current column visibility, then opens it at the cursor.
        /// </summary>
        private void GataGridViewAddressBookColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cmnColumns.Items.Clear();

                for (int i = dataGridViewAddressBook.Columns.Count - 1; i >= 0; i--)
                {
                    AddColumnMenuItem(dataGridViewAddressBook.Columns[i]);
                }

                cmnColumns.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Right-clicks below the header row open the row menu at the cursor. The Y test leaves
        /// header clicks to the column chooser.
        /// </summary>
        private void DataGridViewAddressBookMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Location.Y > dataGridViewAddressBook.ColumnHeadersHeight)
                {
                    contextMenuStrip.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Flips the clicked item's check mark and applies it to every column whose header text
        /// equals the item text. The filter handler then rebuilds its items after the change.
        /// </summary>
        private void CmnColumnsItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
            item.Checked = !item.Checked;

            for (int i = dataGridViewAddressBook.Columns.Count - 1; i >= 0; i--)
            {
                if (dataGridViewAddressBook.Columns[i].HeaderText == item.Text)
                {
                    SetColumnVisibility(dataGridViewAddressBook.Columns[i], item.Checked);
                }
            }

            _filterHandler.RebuildFilterItems();
        }

        private void FilterHandlerFilterChanged(object sender, EventArgs e)
        {
            ShowSelected();
            UpdateButtonsState();
            UpdateQuickSearchTextBoxAbility();
        }

        /// <summary>
        /// Centering happens on Load, so ToCenterWith must be set before the form is shown.
        /// </summary>
        private void AddressBookFormLoad(object sender, EventArgs e)
        {
            if (_toCenterWith != null)
            {
                WindowManager.Instance().CenterFormTo(this, _toCenterWith);
            }
        }

        /// <summary>
        /// Unregisters keyed windows from WindowManager.
        /// </summary>
        private void AddressBookFormFormClosed(object sender, FormClosedEventArgs e)
        {
            _isClosed = true;

            if (dialogKey != null)
            {
                WindowManager.Instance().RemoveDialogWindow(dialogKey);
            }
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only left double-clicks on data rows open the book; header double-clicks have RowIndex
        /// -1.
        /// </summary>
        private void DataGridViewAddressBookCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex != -1)
            {
                doubleClick(sender, e);
            }
        }

        private void AddressBookFormFormClosing(object sender, FormClosingEventArgs e)
        {
            _isClosed = true;

            CancelLoading();
        }

        /// <summary>
        /// A right-click on a row that is already selected keeps the whole selection, so the menu
        /// acts on all of it. A right-click on any other row selects only that row. Example: with
        /// rows at indexes 2 and 4 selected, a right-click on 4 keeps both, and one on 6 selects
        /// only 6.
        /// </summary>
        private void DataGridViewAddressBookCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                foreach (DataGridViewRow row in dataGridViewAddressBook.SelectedRows)
                {
                    if (row.Index == e.RowIndex)
                    {
                        return;
                    }
                }

                foreach (DataGridViewRow row in dataGridViewAddressBook.SelectedRows)
                {
                    row.Selected = false;
                }

                dataGridViewAddressBook.Rows[e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Header cells get the column chooser; data cells get the row menu.
        /// </summary>
        private void DataGridViewAddressBookCellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                e.ContextMenuStrip = cmnColumns;
            }
            else
            {
                e.ContextMenuStrip = contextMenuStrip;
            }
        }

        /// <summary>
        /// On a right mouse-down over an unselected row, without Ctrl held, the selection moves to
        /// that row before the menu opens. Holding Ctrl leaves the selection as it is.
        /// </summary>
        private void DataGridViewAddressBookCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right
                    && e.RowIndex >= 0
                    && !dataGridViewAddressBook.Rows[e.RowIndex].Selected
                    && (Control.ModifierKeys != Keys.Control))
                {
                    dataGridViewAddressBook.ClearSelection();
                    dataGridViewAddressBook.Rows[e.RowIndex].Selected = true;
                }
            }
            catch (Exception exception)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("AddressBookForm->dataGridViewAddressBook_CellMouseDown ", exception);
                }
            }
        }

        /// <summary>
        /// Fills the localized ab_contacts_selected template with the selected count, the row count
        /// and the capacity. The first two are formatted N0 in the UI culture, so 1234 rows show as
        /// 1,234 under an English culture, while the capacity is passed as a raw number. It reads
        /// _model, so a model must be present.
        /// </summary>
        private void ShowSelected()
        {
            labelSelectedCounter.Text =
                string.Format(LocalizeManager.GetLocalized("ab_contacts_selected"), dataGridViewAddressBook.SelectedRows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                    dataGridViewAddressBook.Rows.Count.ToString("N0", Thread.CurrentThread.CurrentUICulture),
                    _model.MaxIndivAddress);
        }

        /// <summary>
        /// View and edit need exactly one selected row, remove needs at least one, export needs any
        /// row, and add needs fewer rows than the capacity. Example: 3 selected rows enable only
        /// remove among the row actions, and a capacity of 0 keeps add disabled.
        /// </summary>
        private void UpdateButtonsState()
        {
            toolStripView.Enabled
                = toolStripMenuItemView.Enabled =
                toolStripMenuItemProperties.Enabled =
                toolStripButtonEdit.Enabled =
                dataGridViewAddressBook.SelectedRows.Count == 1;


            toolStripMenuItemRemove.Enabled =
                toolStripButtonRemove.Enabled =
                dataGridViewAddressBook.SelectedRows.Count >= 1;

            toolStripButtonExport.Enabled
                = dataGridViewAddressBook.RowCount > 0;

            if (dataGridViewAddressBook.Rows.Count < _model.MaxIndivAddress)
            {
                toolStripButtonAddAddressBook.Enabled = true;
            }
            else
            {
                toolStripButtonAddAddressBook.Enabled = false;
            }
        }

        private static bool ClipBoardNotEmpty
        {
            get
            {
                return clipboardItems != null && clipboardItems.Count > 0;
            }
        }

        /// <summary>
        /// Static, so copied records are shared by every window of this form in the process.
        /// clipBoardLockObj guards writing and reading the list and its device id together.
        /// </summary>
        private static List<object> clipboardItems = null;
        private static string clipboardItemsDeviceId = null;
        private static object clipBoardLockObj = new object();

        /// <summary>
        /// Reads the full records of the selected rows in a LoadingWindow. When the window returns
        /// OK, it replaces the shared clipboard under the lock with the worker's result list.
        /// </summary>
        private void CopySelected()
        {
            List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> rows = GetSelectedRows();
            if (rows.Count > 0)
            {
                LoadingWindow loadingWindow = CreateProgress(LocalizeManager.GetLocalized("AbLoading"));
                loadingWindow.IsCloseOnCancel(true);
                loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
                loadingWindow.AddParameter(rows);

                loadingWindow.ProcessParamsDelegate = CopySelected;

                DialogResult result = loadingWindow.ShowDialog();

                if (result == DialogResult.OK)
                {
                    lock (clipBoardLockObj)
                    {
                        clipboardItems = loadingWindow.Result as List<object>;
                        clipboardItemsDeviceId = _deviceId;
                    }
                }

                ContinueLoading();

            }

        }

        /// <summary>
        /// Worker for CopySelected. For each row it reads the full record, sets its IndvID to -1
        /// and keeps it; a failed row is counted and reported, and each row advances the progress.
        /// The collected list becomes the result even when some rows failed, and the window closes
        /// only when every row was read.
        /// </summary>
        private void CopySelected(IProgressSender progSender, object[] prms)
        {
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> rows = prms[0] as List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow>;
            List<object> items = new List<object>();
            int totalCount = rows.Count;
            progSender.SetProgressMaximum(totalCount);
            try
            {

                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));
                loaderSyncObject.Enter();
                int errorsCount = 0;
                int doneCount = 0;

                foreach (AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row in rows)
                {
                    if (progSender.IsCanceled)
                    {
                        break;
                    }

                    string progressHeader = string.Empty;
                    try
                    {
                        progressHeader = LocalizeManager.GetLocalized(progressHeader);
                        progressHeader = string.Format(progressHeader, row.Name);
                        progSender.SetHeaderText(progressHeader);

                        IndvAddressValue item = _controller.GetIndvMainRecord(row.Number);

                        item.IndvID = -1;
                        doneCount++;
                        items.Add(item);
                    }
                    catch (Exception exception)
                    {
                        errorsCount++;
                        string error = LocalizeManager.GetLocalized("AbCopyErrorTemplate");
                        progSender.SendMessage(string.Format(error, progressHeader, exception.Message), ProgressSenderIconList.error);
                    }

                    progSender.IncrementProgress();
                }

                // The with-errors header appears only when every row was attempted; a cancel
                // leaves the counts short. Example: 4 rows with 3 read and 1 failed give 3 + 1 =
                // 4, so the header is set.
                if (errorsCount > 0 && (errorsCount + doneCount == totalCount))
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("AbDoneWithErrors"));
                }

                progSender.Result = items;

                if (doneCount == totalCount)
                {
                    progSender.CloseProgress();
                }
                else
                {
                    progSender.ThreadFinished();
                }
            }
            finally
            {
                loaderSyncObject.Exit();
            }
        }

        /// <summary>
        /// Writes the shared clipboard records in a LoadingWindow, with Cancel disabled for a
        /// single record, then reloads the grid and marks the data changed. An empty clipboard does
        /// nothing.
        /// </summary>
        private void Paste()
        {
            if (ClipBoardNotEmpty)
            {
                LoadingWindow loadingWindow = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
                loadingWindow.IsCloseOnCancel(true);
                loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
                loadingWindow.ProcessDelegate =
                    Paste;
                loadingWindow.DisableCancelButton = clipboardItems.Count == 1;
                loadingWindow.ShowDialog();

                RefreshTable();

                setORisDataChanged(true);
            }
        }

        /// <summary>
        /// Works on a snapshot of the clipboard taken under the lock. Each record is cloned, given
        /// a name not in _allNames, shortened to the model's name length, checked against capacity
        /// and added, and one Submit follows. The progress maximum is the record count plus one;
        /// the extra step is Submit, which counts as one done item when it succeeds.
        /// </summary>
        private void Paste(IProgressSender progSender)
        {
            List<object> items;
            string deviceId;

            lock (clipBoardLockObj)
            {
                items = clipboardItems;
                deviceId = clipboardItemsDeviceId;
            }

            if (items != null)
            {
                try
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));
                    loaderSyncObject.Enter();

                    int totalItems = items.Count + 1;
                    progSender.SetProgressMaximum(totalItems);

                    errorsCountPaste = 0;
                    doneCountPaste = 0;

                    _controller.OperationResultEvent += OperationResultFunctionPaste;
                    progSenderPaste = progSender;

                    bool hasWarnings = false;


                    foreach (object item in items)
                    {
                        if (progSender.IsCanceled)
                        {
                            break;
                        }

                        string progressHeader = string.Empty;
                        try
                        {
                            IndvAddressValue address = item as IndvAddressValue;

                            progressHeader = "AbPastePersonTemplate";
                            progressHeader = LocalizeManager.GetLocalized(progressHeader);

                            address = address.GetTypedClone();
                            string addressName = address.DisplayName;
                            string id = null;

                            // Renames until the name is unused, trying at most MaxIndivAddress + 1
                            // names. Trace: i = 0 formats the copy template with index 0, then i
                            // is bumped once inside the loop and once by the loop itself to 2.
                            // Later tries use the indexed template with 2, 3, 4 and so on. The
                            // localized templates receive the original name and the index.
                            for (int i = 0; _allNames.Contains(address.DisplayName) && i < _model.MaxIndivAddress + 1; i++)
                            {
                                if (i == 0)
                                {
                                    id = LocalizeManager.GetLocalized("ABCopyOfPersonalTemplate");
                                }
                                if (i == 1 || i == 2)
                                {
                                    id = LocalizeManager.GetLocalized("ABCopyOfPersonalIndexTemplate");
                                }

                                address.DisplayName =
                                    string.Format(id, addressName, i);
                                if (i == 0)
                                {
                                    i++;
                                }
                            }

                            // Names longer than the limit taken from
                            // _model.IndividualAddressModel.Name are cut: with a limit of 16, a
                            // 20-character name keeps its first 16 characters.
                            int maxNameLength = _model.IndividualAddressModel.Name.Length;

                            if (address.DisplayName.Length > maxNameLength)
                            {
                                address.DisplayName = address.DisplayName.Substring(0, maxNameLength);
                            }

                            progressHeader = string.Format(progressHeader, address.DisplayName);
                            progSender.SetHeaderText(progressHeader);

                            // At capacity the record is not sent. The thrown message is caught
                            // below and counted as an error for that record.
                            if (_model.CountIndivAddress < _model.MaxIndivAddress)
                            {
                                _controller.AddIndividualRecord(address);
                            }
                            else { throw new Exception(string.Format(LocalizeManager.GetLocalized("AbMaxUsersReach"), _model.MaxIndivAddress)); }
                        }
                        catch (Exception exception)
                        {
                                log.Debug("AddressBookForm->Paste 1"
                                    + " Exception catch", exception);

                            errorsCountPaste++;
                            string error = LocalizeManager.GetLocalized("AbPasteErrorTemplate");
                            progSender.SendMessage(string.Format(error, progressHeader, exception.Message), ProgressSenderIconList.error);
                        }
                    }

                    // Example: 3 records with 3 OK results from the handler and a successful
                    // Submit bring doneCountPaste to 4, equal to totalItems, and the window
                    // closes.
                    try
                    {
                        _controller.Submit();
                        doneCountPaste++;
                    }
                    catch (Exception exception)
                    {
                        log.Debug("AddressBookIndividual->Paste 2"
                            + " Exception catch" , exception);

                        errorsCountPaste++;
                    }

                    if (errorsCountPaste > 0 && (errorsCountPaste + doneCountPaste == totalItems))
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("AbDoneWithErrors"));
                    }

                    if (hasWarnings)
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("AbDoneWithWarnings"));
                    }

                    if (doneCountPaste == totalItems && !hasWarnings)
                    {
                        progSender.CloseProgress();
                    }
                    else
                    {
                        progSender.ThreadFinished();
                    }
                    return;
                }
                catch (Exception exception)
                {
                    log.Debug("AddressBookIndividual->Paste(IProgressSender progSender)"
                            + " Exception catch: ", exception);
                    
                    return;
                }
                finally
                {
                    _controller.OperationResultEvent -= OperationResultFunctionPaste;
                    progSenderPaste = null;
                    loaderSyncObject.Exit();
                }
            }
            // Reached only when the clipboard snapshot was null; the try block above returns on
            // every other path.
            progSender.CloseProgress();
        }

        private IProgressSender progSenderPaste = null;
        private int errorsCountPaste = 0;
        private int doneCountPaste = 0;

        /// <summary>
        /// Counts paste results for Paste. Failures are reported with the result's Index in the
        /// header, as no name is available here. A cancel in the progress window asks the
        /// controller to cancel the submit.
        /// </summary>
        private void OperationResultFunctionPaste(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result)
        {
            if (progSenderPaste == null)
            {
                return;
            }

            if (progSenderPaste.IsCanceled)
            {
                sender.CancelSubmit();
            }

            foreach (OperationResultDescription opResultDescription in result.Results)
            {
                if (opResultDescription.Result != OperationResult.OK)
                {
                    string progressHeader1 = "AbPastePersonTemplate";

                    progressHeader1 = LocalizeManager.GetLocalized(progressHeader1);
                    progressHeader1 = string.Format(progressHeader1, opResultDescription.Index);

                    errorsCountPaste++;
                    string error = LocalizeManager.GetLocalized("AbPasteErrorTemplate");
                    progSenderPaste.SendMessage(
                        string.Format(error, progressHeader1, opResultDescription.Message),
                        ProgressSenderIconList.error);
                    progSenderPaste.IncrementProgress();
                }
                else
                {
                    doneCountPaste++;
                    progSenderPaste.IncrementProgress();
                }
            }
        }
        /// <summary>
        /// Export runs in three steps: the save dialog, then a LoadingWindow whose thread runs
        /// StartCopy with the chosen file name, then a completion message if exportBook reported
        /// the file saved. StartCopy reads the file name from the window's Parameters under
        /// "filename".
        /// </summary>
        private void ToolStripButtonExportClick(object sender, EventArgs e)
        {
            if (_dialog == null)
            {
                _dialog = new SaveFileDialog();
                _dialog.Filter = LocalizeManager.GetLocalized(sourceFileFilter);
                _dialog.RestoreDirectory = true;
                if (_dialog.ShowDialog() == DialogResult.OK)
                {
                    DialogResult result = DialogResult.None;
                    using (LoadingWindow loadWindow = new LoadingWindow())
                    {
                        loadWindow.SetWindowCaption(LocalizeManager.GetLocalized("settingDataToFile"));
                        InitCopyLoadingWindow(loadWindow);
                        loadWindow.ProcessTread = new Thread(StartCopy);
                        loadWindow.Parameters["filename"] = _dialog.FileName;
                        loadWindow.ShowDialog();
                        result = loadWindow.DialogResult;
                    }

                    int retryCount = 0;
                    // Checks the export result once unless the export dialog was cancelled. A saved
                    // file shows the completion message once and resets the flag for the next export.
                    while (result != DialogResult.Cancel)
                    {

                        if (isFileSaved)
                        {
                            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                MessageBox.Show(Form.ActiveForm, LocalizeManager.GetLocalized("iab_export_complete"), LocalizeManager.GetLocalized("iab_message"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(Form.ActiveForm, LocalizeManager.GetLocalized("iab_export_complete"), LocalizeManager.GetLocalized("iab_message"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                            }
                            isFileSaved = false;
                            break;
                        }
                        retryCount++;
                        break;

                    }

                }

            }
            else
            {
                return;
            }
            if (_dialog != null)
            {
                _dialog.Dispose();
            }
            _dialog = null;
        }
        /// <summary>
        /// Thread entry for the export window. threadData is the window's Hashtable, read for
        /// "progress-sender" and "filename"; a null value does nothing. The destination model name
        /// comes from DeviceInfoMemoryDB for this device and is passed on to exportBook.
        /// </summary>
        private void StartCopy(object threadData)
        {
            if (threadData != null)
            {
                string destinationModel = DeviceInfoMemoryDB.GetCorrectModelName(_deviceId);

                UpdateProgressParams updateParams = new UpdateProgressParams();

                updateParams.ProgresssSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                string fileName = (string)((Hashtable)threadData)["filename"];

                updateParams.FinishEvent = new ManualResetEvent(false);
                updateParams.UpdateProgressSenderHeader = true;

                // The book is read for the file through the window's controller (exportBook), the
                // rows selected in the window (not the whole device, as 043's IndvAddressBookService reads it).
                // Writes the file only if the user did not cancel and reading the source device
                // did not end with a communication exception.
                if (!updateParams.ProgresssSender.IsCanceled
                    && !(updateParams.ProgresssSender.Result is SourceCommunicationException))
                {

                    exportBook(fileName, updateParams, destinationModel);
                }
            }

        }

        /// <summary>
        /// For each selected row, collects the full record, its accounts and users, and every
        /// personal and group entry the controller returns for indexes 1 through MaxPersons +
        /// MaxGroups. It hands all the lists to a MultiSetIndvAddressBookController, keeps the
        /// one-touch keys that point at collected entries, and writes the file. Example: MaxPersons
        /// 100 and MaxGroups 20 probe 120 indexes per book for each kind, skipping null results.
        /// </summary>
        private void exportBook(string filename, UpdateProgressParams updateParams, string destinationModel)
        {
            List<AddressBookIndvMainDataSet.AddressBookIndvMainTableRow> rows = GetSelectedRows();

            List<IndvAddressValue> indvAddBook = new List<IndvAddressValue>();
            List<IndvAddressValue.AccountContent> indvAccounts = new List<IndvAddressValue.AccountContent>();
            List<UsersValue> indvUsers = new List<UsersValue>();

            List<IndvGroupAddressValue> indvGroups = new List<IndvGroupAddressValue>();
            List<IndvPersonalAddressValue> indvContacts = new List<IndvPersonalAddressValue>();

            List<IndvOneTouchKeyValue> indvKeys = new List<IndvOneTouchKeyValue>();


            //Object will manually set Groups, Contacts, Keys, and Address Values
            MultiSetIndvAddressBookController indvAddBookController = new MultiSetIndvAddressBookController(_controller, destinationModel, _deviceId);

            foreach (AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row in rows)
            {
                IndvAddressValue indvAddressValue = _controller.GetIndvMainRecord(row.Number);
                indvAddBook.Add(indvAddressValue);

                if (indvAddressValue.IndvAccountList != null)
                {
                    foreach (IndvAddressValue.AccountContent accountContent in indvAddressValue.IndvAccountList)
                    {
                        indvAccounts.Add(accountContent);
                    }
                }

                if (indvAddressValue.UserList.Users != null)
                {
                    foreach (UsersValue userValue in indvAddressValue.UserList.Users)
                    {
                        indvUsers.Add(userValue);
                    }
                }

                indvAddBookController.LoadAllIndv(row.Number, true);
             

                for (int p = 1; p <= _model.MaxPersons + _model.MaxGroups; p++)
                {

                    IndvPersonalAddressValue indvPersonalValue = _controller.GetIndvPersonalRecord(p, row.Number);
                    if (indvPersonalValue != null)
                    {
                        indvContacts.Add(indvPersonalValue);
                    }
                    IndvGroupAddressValue indvGroupValue = _controller.GetIndvGroupRecord(p, row.Number);
                    if (indvGroupValue != null)
                    {
                        indvGroups.Add(indvGroupValue);
                    }


                }


            }
            
            indvAddBookController.manuallySetIAB(indvAddBook);
            indvAddBookController.manuallySetIABAcct(indvAccounts);
            indvAddBookController.manuallySetIABUser(indvUsers);
            indvAddBookController.manuallySetContacts(indvContacts);
            indvAddBookController.manuallySetGroups(indvGroups);

            // Keys are filtered only when the key count call reports any; otherwise no key list is
            // set on the multi-set controller.
            if (indvAddBookController.GetOneTouchKeysCountFromDevice(-1) > 0)
            {

                for (int keyNum = 1; keyNum <= indvAddBookController.KeysCountNoLoad(); keyNum++)
                {

                    // Keys are numbered from 1 to KeysCountNoLoad(), and each key is compared
                    // against both collected lists.
                    IndvOneTouchKeyValue indvKey = indvAddBookController.GetOneTouchKeyNoLoad(keyNum);
                    bool keyOwnership = false;

                    // A key is kept when its address belongs to one of the exported groups or contacts.
                    foreach (IndvGroupAddressValue group in indvGroups)
                    {
                        if (indvKey.AddressId == group.Id)
                        {
                            keyOwnership = true; //True for group
                        }
                    }
                    foreach (IndvPersonalAddressValue contact in indvContacts)
                    {
                        if (indvKey.AddressId == contact.Id)
                        {
                            keyOwnership = true; //True for contact
                        }
                    }

                    if (keyOwnership)
                    {
                        indvKeys.Add(indvKey);
                    }
                }

                indvAddBookController.setOneTouchKeys(indvKeys);

            }

            indvAddBookController.SaveToFile(filename, updateParams.ProgresssSender);
            // The controller's saveToFile flag decides whether the export click shows the
            // completion message.
            isFileSaved = indvAddBookController.saveToFile;
        }


        #region Progress Objects

        /// <summary>
        /// Common setup for the export window: an initializing header, block-style progress, and
        /// closing on cancel.
        /// </summary>
        protected void InitCopyLoadingWindow(LoadingWindow loadingWindow)
        {
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);
        }
        #endregion

        ComboBox innerComboBox;

        /// <summary>
        /// Owner draw for the filter combo's items. Text is drawn single-line and vertically
        /// centered, and right-aligned and right-to-left under a right-to-left UI culture. While
        /// the list is open, the highlighted item's full text is shown in toolTip1 at the item's
        /// lower right for 3 seconds.
        /// </summary>
        private void innerComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            ComboBox cmb = (ComboBox)sender;
            string text = cmb.GetItemText(cmb.Items[e.Index]);
            e.DrawBackground();
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                flags = flags | TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            else
            {
                flags = flags | TextFormatFlags.Default;
            }

            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, cmb.ForeColor, flags);

            if (cmb.DroppedDown && (e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                toolTip1.Show(text, cmb, e.Bounds.Right, e.Bounds.Bottom, 3000);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Hides the item tool tip when the list closes; the MouseLeave handler below does the same
        /// when the mouse leaves the combo.
        /// </summary>
        private void innerComboBox_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            toolTip1.Hide(cmb);
        }

        private void innerComboBox_MouseLeave(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            toolTip1.Hide(cmb);
        }

        /// <summary>
        /// With the list closed, hovering shows the current selection's full text below the combo's
        /// right edge for 3 seconds.
        /// </summary>
        private void innerComboBox_MouseMove(object sender, MouseEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (!cmb.DroppedDown)
            {
                string item = cmb.Text;
                toolTip1.Show(item, cmb, cmb.Width, cmb.Height, 3000);

            }
        }



        /// <summary>
        /// The form's MouseLeave, Click and Leave handlers also hide the combo's tool tip.
        /// </summary>
        private void AddressBookIndividualForm_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(innerComboBox);
        }

        private void AddressBookIndividualForm_Click(object sender, EventArgs e)
        {
            toolTip1.Hide(innerComboBox);
        }

        private void AddressBookIndividualForm_Leave(object sender, EventArgs e)
        {
            toolTip1.Hide(innerComboBox);
        }

        private void AddressBookIndividualForm_Activated(object sender, EventArgs e)
        {
            labelModelName.Focus();
        }

        private void AddressBookIndividualForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                labelModelName.Focus();
            }
        }

        #region Dispose

        /// <summary>
        /// Marks the form closed before disposing the components container. An exception during
        /// disposal is logged rather than thrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                _isClosed = true;

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception exception)
            {

                log.Debug("AddressBookForm->Dispose() exception catch: ", exception);
            }

        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this wires every handler used above: grid mouse, selection and row
        /// events, toolbar and menu clicks, and the form lifecycle (Load centers, Shown starts the
        /// first load, FormClosing cancels, FormClosed unregisters). The grid is bound through
        /// addressBookBindingSource to AddressBookIndvMainTable of the typed dataset, so rows added
        /// to Tables[0] appear in the grid. Both RowStateChanged and SelectionChanged go to the
        /// same handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressBookIndividualForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelToolbox = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddAddressBook = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonApplyFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxFilter = new ToolStripTextBoxCtrlA();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.panelControl = new System.Windows.Forms.Panel();
            this.labelSelectedCounter = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.dataGridViewAddressBook = new System.Windows.Forms.DataGridView();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressBookBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.addressBookIndvMainDataSet = new AddressBookIndvMainDataSet();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdateView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.progress = new SimpleProgress();
            this.labelModelName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelToolbox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddressBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookIndvMainDataSet)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToolbox
            // 
            resources.ApplyResources(this.panelToolbox, "panelToolbox");
            this.panelToolbox.Controls.Add(this.toolStrip);
            this.panelToolbox.Name = "panelToolbox";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddAddressBook,
            this.toolStripButtonRemove,
            this.toolStripButtonEdit,
            this.toolStripView,
            this.toolStripButtonRefresh,
            this.toolStripSeparator3,
            this.toolStripButtonExport,
            this.toolStripButtonApplyFilter,
            this.toolStripTextBoxFilter,
            this.toolStripSeparator7,
            this.toolStripButtonHelp,
            this.toolStripComboBoxFilter});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonAddAddressBook
            // 
            this.toolStripButtonAddAddressBook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddAddressBook.Image = Properties.Resources.ico_btn_individual_addressbook;
            resources.ApplyResources(this.toolStripButtonAddAddressBook, "toolStripButtonAddAddressBook");
            this.toolStripButtonAddAddressBook.Name = "toolStripButtonAddAddressBook";
            this.toolStripButtonAddAddressBook.Click += new System.EventHandler(this.ToolStripMenuItemAddContactClick);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemove.Image = Properties.Resources.Delete_User_and_Group;
            resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Click += new System.EventHandler(this.ToolStripButtonRemoveUserClick);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEdit.Image = Properties.Resources.edit_address;
            resources.ApplyResources(this.toolStripButtonEdit, "toolStripButtonEdit");
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Click += new System.EventHandler(this.ToolStripButtonEditPropertiesClick);
            // 
            // toolStripView
            // 
            this.toolStripView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripView.Image = Properties.Resources.view_as;
            resources.ApplyResources(this.toolStripView, "toolStripView");
            this.toolStripView.Name = "toolStripView";
            this.toolStripView.Click += new System.EventHandler(this.ToolStripMenuItemViewClick);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = Properties.Resources.RefreshAB;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.ToolStripButtonRefreshClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExport.Image = Properties.Resources.Export_address_book;
            resources.ApplyResources(this.toolStripButtonExport, "toolStripButtonExport");
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Click += new System.EventHandler(this.ToolStripButtonExportClick);
            // 
            // toolStripButtonApplyFilter
            // 
            this.toolStripButtonApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonApplyFilter.Image = Properties.Resources.Clear_Quick_Search;
            resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
            this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
            // 
            // toolStripTextBoxFilter
            // 
            this.toolStripTextBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripTextBoxFilter, "toolStripTextBoxFilter");
            this.toolStripTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = Properties.Resources.help;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.ToolStripButtonHelpClick);
            // 
            // toolStripComboBoxFilter
            // 
            this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilter.DropDownWidth = 50;
            resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
            this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Controls.Add(this.labelSelectedCounter);
            this.panelControl.Controls.Add(this.buttonCancel);
            this.panelControl.Name = "panelControl";
            // 
            // labelSelectedCounter
            // 
            resources.ApplyResources(this.labelSelectedCounter, "labelSelectedCounter");
            this.labelSelectedCounter.Name = "labelSelectedCounter";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.dataGridViewAddressBook);
            this.panelData.Name = "panelData";
            // 
            // dataGridViewAddressBook
            // 
            this.dataGridViewAddressBook.AllowUserToAddRows = false;
            this.dataGridViewAddressBook.AllowUserToDeleteRows = false;
            this.dataGridViewAddressBook.AllowUserToOrderColumns = true;
            this.dataGridViewAddressBook.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dataGridViewAddressBook.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAddressBook.AutoGenerateColumns = false;
            this.dataGridViewAddressBook.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewAddressBook.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAddressBook.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewAddressBook, "dataGridViewAddressBook");
            this.dataGridViewAddressBook.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAddressBook.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numberDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn});
            this.dataGridViewAddressBook.DataSource = this.addressBookBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAddressBook.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewAddressBook.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            // read-only too: Mono opens a cell's editor on a click into the current cell whatever the EditMode
            this.dataGridViewAddressBook.ReadOnly = true;
            this.dataGridViewAddressBook.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewAddressBook.Name = "dataGridViewAddressBook";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAddressBook.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewAddressBook.RowHeadersVisible = false;
            this.dataGridViewAddressBook.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.dataGridViewAddressBook.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewAddressBook.RowTemplate.Height = 23;
            this.dataGridViewAddressBook.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAddressBook.ShowCellErrors = false;
            this.dataGridViewAddressBook.ShowEditingIcon = false;
            this.dataGridViewAddressBook.ShowRowErrors = false;
            this.dataGridViewAddressBook.StandardTab = true;
            this.dataGridViewAddressBook.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.DataGridViewAddressBookCellContextMenuStripNeeded);
            this.dataGridViewAddressBook.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewAddressBookCellMouseClick);
            this.dataGridViewAddressBook.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewAddressBookCellMouseDoubleClick);
            this.dataGridViewAddressBook.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewAddressBookCellMouseDown);
            this.dataGridViewAddressBook.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GataGridViewAddressBookColumnHeaderMouseClick);
            this.dataGridViewAddressBook.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridViewAddressBookRowsAdded);
            this.dataGridViewAddressBook.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.DataGridViewAddressBookRowStateChanged);
            this.dataGridViewAddressBook.SelectionChanged += new System.EventHandler(this.DataGridViewAddressBookRowStateChanged);
            this.dataGridViewAddressBook.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGridViewAddressBookMouseClick);
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 200F;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // addressBookBindingSource
            // 
            this.addressBookBindingSource.DataMember = "AddressBookIndvMainTable";
            this.addressBookBindingSource.DataSource = this.addressBookIndvMainDataSet;
            // 
            // addressBookIndvMainDataSet
            // 
            this.addressBookIndvMainDataSet.DataSetName = "AddressBookIndvMainDataSet";
            this.addressBookIndvMainDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemView,
            this.toolStripMenuItemRemove,
            this.toolStripMenuItemProperties,
            this.toolStripMenuItemUpdateView,
            this.toolStripSeparator6,
            this.toolStripMenuItemHelp});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            resources.ApplyResources(this.toolStripMenuItemView, "toolStripMenuItemView");
            this.toolStripMenuItemView.Click += new System.EventHandler(this.ToolStripMenuItemViewClick);
            // 
            // toolStripMenuItemRemove
            // 
            this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            resources.ApplyResources(this.toolStripMenuItemRemove, "toolStripMenuItemRemove");
            this.toolStripMenuItemRemove.Click += new System.EventHandler(this.ToolStripMenuItemRemovePersonClick);
            // 
            // toolStripMenuItemProperties
            // 
            this.toolStripMenuItemProperties.Name = "toolStripMenuItemProperties";
            resources.ApplyResources(this.toolStripMenuItemProperties, "toolStripMenuItemProperties");
            this.toolStripMenuItemProperties.Click += new System.EventHandler(this.ToolStripMenuItemPropertiesClick);
            // 
            // toolStripMenuItemUpdateView
            // 
            this.toolStripMenuItemUpdateView.Name = "toolStripMenuItemUpdateView";
            resources.ApplyResources(this.toolStripMenuItemUpdateView, "toolStripMenuItemUpdateView");
            this.toolStripMenuItemUpdateView.Click += new System.EventHandler(this.ToolStripMenuItemUpdateViewClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            this.toolStripMenuItemHelp.Click += new System.EventHandler(this.ToolStripMenuItemHelpClick);
            // 
            // cmnColumns
            // 
            this.cmnColumns.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmnColumns.Name = "cmnColumns";
            resources.ApplyResources(this.cmnColumns, "cmnColumns");
            this.cmnColumns.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.CmnColumnsItemClicked);
            // 
            // panelInfo
            // 
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelInfo.BackgroundImage = Properties.Resources.Banner;
            this.panelInfo.Controls.Add(this.progress);
            this.panelInfo.Controls.Add(this.labelModelName);
            this.panelInfo.Name = "panelInfo";
            // 
            // progress
            // 
            resources.ApplyResources(this.progress, "progress");
            this.progress.BackColor = System.Drawing.Color.Transparent;
            this.progress.Name = "progress";
            this.progress.Canceled += new System.EventHandler(this.ProgressCanceled);
            // 
            // labelModelName
            // 
            resources.ApplyResources(this.labelModelName, "labelModelName");
            this.labelModelName.AutoEllipsis = true;
            this.labelModelName.BackColor = System.Drawing.Color.Transparent;
            this.labelModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelModelName.Name = "labelModelName";
            // 
            // AddressBookIndividualForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelToolbox);
            this.Controls.Add(this.panelInfo);
            this.Name = "AddressBookIndividualForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Activated += new System.EventHandler(this.AddressBookIndividualForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddressBookFormFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddressBookFormFormClosed);
            this.Load += new System.EventHandler(this.AddressBookFormLoad);
            this.Shown += new System.EventHandler(this.AddressBookFormShown);
            this.SizeChanged += new System.EventHandler(this.AddressBookIndividualForm_SizeChanged);
            this.Click += new System.EventHandler(this.AddressBookIndividualForm_Click);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddressBookFormHelpRequested);
            this.Leave += new System.EventHandler(this.AddressBookIndividualForm_Leave);
            this.MouseLeave += new System.EventHandler(this.AddressBookIndividualForm_MouseLeave);
            this.panelToolbox.ResumeLayout(false);
            this.panelToolbox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddressBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookIndvMainDataSet)).EndInit();
            // sorted once initialized: Mono checks the sort column against the list, bound only at EndInit
            this.addressBookBindingSource.Sort = "Number ASC";
            this.contextMenuStrip.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
