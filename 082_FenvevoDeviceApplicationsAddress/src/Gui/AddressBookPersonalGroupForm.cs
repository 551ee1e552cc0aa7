/*
 * Shows one individual address book of a device (its personal contacts and groups) in a grid, and
 * lets the user add, edit, delete, copy and paste entries and assign one-touch keys. RefreshTable
 * cancels any running load, remembers the current selection and queues LoadAllViaEvents on the
 * thread pool; that method asks the controller for record counts and then receives each record
 * through OperationResultDelegate, which posts it to the UI thread where ModifyAddressItem adds it
 * to the typed DataSet behind the grid. Edit, delete, copy, paste and single-record loads run as
 * worker delegates inside a LoadingWindow, each inside loaderSyncObject, and most of them
 * subscribe a result handler to the controller's OperationResultEvent, call Submit and unsubscribe
 * in a finally block. Those handlers and workers share per-operation fields (progress sender,
 * error and done counters, auth flag), while the copy clipboard is static and so shared by every
 * instance of this form in the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem;
using Fenvevo.Device.Applications.AddressBookIndividual.Properties;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    internal partial class AddressBookPersonalGroupForm : Form
    {
        /// <summary>
        /// Static logger shared by every instance; nearly every catch block in this form writes its
        /// exception here at debug level instead of rethrowing.
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");
        private SaveFileDialog _dialog;

        #region Visibility control of Columns

        /// <summary>
        /// Column Tag markers written by SetColumnsVisibility and read by AddColumnMenuItem: a
        /// column tagged Invisible is hidden and left out of the column menu, one tagged Visible is
        /// shown and also left out, and an untagged column becomes a checkable menu entry.
        /// </summary>
        public const string InvisibleAlways = "Invisible";
        public const string VisibleAlways = "Visible";
        #endregion

        /// <summary>
        /// Device this form works on; Paste compares it with the device id stored alongside the
        /// clipboard to decide whether group member lists can be kept.
        /// </summary>
        private string _deviceId;

        /// <summary>
        /// Device-side controller for the individual address book; every read, write, count and
        /// Submit in this form goes through it.
        /// </summary>
        private Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IDeviceIndvAddressBookController _controller;
        /// <summary>
        /// Device model taken from the controller in the constructor; supplies MaxPersons,
        /// MaxGroups, the GroupModel limits and the name length limits used by add, filter and
        /// paste.
        /// </summary>
        private AddressBookModel _model;
        
        /// <summary>
        /// The individual address book being shown; it also carries the clipboard filled by the
        /// copy-from-common-book dialog, which Paste and UpdateButtonsState(IndvAddressValue) read.
        /// </summary>
        private IndvAddressValue indvValue;
        private int _personCount;
        private int _groupCount;

        /// <summary>
        /// Counts fetched from the device at the start of each load; their sum becomes the progress
        /// maximum.
        /// </summary>
        private int _usersCount;
        private int _groupsCount;
       
        private int _totalCount;
        /// <summary>
        /// Incremented once per loaded record in OperationResultDelegate and reset at each load; it
        /// drives the progress position and RefreshPanelInfo.
        /// </summary>
        private int loadedCount;
        private bool _loadFinished;
        private bool _loadingCanceled;
        /// <summary>
        /// Set on closing, closed and dispose; LoadAllViaEvents checks it so a load that fails
        /// after the form is gone shows no message box.
        /// </summary>
        private bool _isClosed;

        private const string sourceFileFilter = "MsXmlCsvFilefltr";
        
        /// <summary>
        /// Whether the device supports S/MIME certificates, read once in the constructor and
        /// checked by ShowSmime.
        /// </summary>
        private bool _sMime;
        /// <summary>
        /// Number of this individual address book; passed with every record call so the controller
        /// targets this book and not another.
        /// </summary>
        private int _indvID;
        /// <summary>
        /// Selects the clipboard that Paste uses: set true by the copy-from-common-book menu item
        /// and reset to false by CopySelected.
        /// </summary>
        private bool _copyfromAB;
        /// <summary>
        /// Multi-set mode changes how the selection is restored after a reload and is passed to
        /// every editing dialog.
        /// </summary>
        private bool _isMultiSet;
        
        private DataGridFilterHandler _filterHandler;
        /// <summary>
        /// Key under which the WindowManager knows this dialog; removed from it when the form
        /// closes.
        /// </summary>
        private string dialogKey;
        /// <summary>
        /// Record numbers to select again after a reload; RefreshTable fills it from the selected
        /// rows, EditSelectedItem replaces it with the edited record, and ModifyAddressItem applies
        /// it as each row is added back.
        /// </summary>
        private List<int> _editedSelectionNumber = new List<int>();
        /// <summary>
        /// Row index of the current cell captured by RefreshTable; ModifyAddressItem puts the
        /// current cell back there once the grid has at least that many rows.
        /// </summary>
        private int _currentCellRowIndex = -1;
        /// <summary>
        /// Display names of all loaded records, cleared with the grid; Paste checks it to give a
        /// pasted entry a new name when its name already exists.
        /// </summary>
        private readonly List<string> _allNames = new List<string>();
        /// <summary>
        /// In multi-set mode the number of the last edited record; ModifyAddressItem selects only
        /// that row when it comes back during a reload.
        /// </summary>
        private int _previouslySelectedNumber;

        /// <summary>
        /// Shared between the EditItem worker and OperationResultFunctionEditItem: the handler
        /// ignores events while the sender is null, and writes failures into resultEditItem and
        /// authentication failures into wasAuthException, which the worker reads after Submit.
        /// </summary>
        private IProgressSender progSenderEditItem;
        private bool wasAuthException;
        private bool resultEditItem = true;

        /// <summary>
        /// Delete counterparts of the edit fields; OperationResultFunctionDeleteItems fills the
        /// error and done counts that DeleteItems reports at the end.
        /// </summary>
        private IProgressSender progSenderDeleteItems;
        private int errorsDeleteItems;
        private int doneDeleteItems;

        /// <summary>
        /// Static clipboard, so entries copied in one form instance can be pasted in another; it
        /// holds full record values, the device id they came from, and the lock guarding both.
        /// </summary>
        private static List<object> clipboardItems;
        private static string clipboardItemsDeviceId;
        private static object clipBoardLockObj = new object();

        /// <summary>
        /// Paste counterparts of the delete fields, filled by OperationResultFunctionPaste and by
        /// the Submit step in the Paste worker.
        /// </summary>
        private IProgressSender progSenderPaste;
        private int errorsCountPaste;
        private int doneCountPaste;

        /// <summary>
        /// One-touch-key and S/MIME items added to the row context menu while it opens and removed
        /// again when it closes.
        /// </summary>
        private List<ToolStripItem> contextMenuOTKItems = new List<ToolStripItem>();

        /// <summary>
        /// Form to center on at Load; when null the form keeps its default position.
        /// </summary>
        private Form _toCenterWith;
        public Form ToCenterWith
        {
            get { return _toCenterWith; }
            set { _toCenterWith = value; }
        }

        /// <summary>
        /// ORs the value into the controller's data-changed flag, so once true it stays true here:
        /// passing false never clears it. Does nothing when no controller was supplied.
        /// </summary>
        public void setORisDataChanged(bool value)
        {
            if (_controller != null)
            {
                _controller.isDataChanged = _controller.isDataChanged || value;
            }
        }

        #region controls with async data loading

        /// <summary>
        /// Entered by every background operation (load, full-record load, edit, delete, copy,
        /// paste) so device work runs one operation at a time; CancelLoading stops the current one
        /// and GroupSettings receives it as well.
        /// </summary>
        private UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();
        /// <summary>
        /// Starts at the maximum so the very first loaded record already triggers a pause: 100
        /// becomes 101, reaches the limit, resets to 0 and sleeps 50 ms; later pauses come every
        /// 100 records.
        /// </summary>
        private int loadSleepCounter = doApplicationEventsCounterMax;

        #endregion

        /// <summary>
        /// The controller supplies the model, capabilities and book name; nothing is read from the
        /// device here, because the first load starts only when the form is shown.
        /// </summary>
        public AddressBookPersonalGroupForm(Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IDeviceIndvAddressBookController controller, IndvAddressValue indv, string deviceId, string key, AddressBookIndvMainDataSet.AddressBookIndvMainTableRow row, bool multiSet)
        {
            // Must run first: every later line uses the grid, tool strip and filter controls it
            // creates.
            InitializeComponent();

            Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);

            _deviceId = deviceId;

            indvValue = indv; 
            _indvID = indv.IndvID;
            _isMultiSet = multiSet;
            
            if (controller != null)
            {
                _controller = controller;
                _model = controller.GetModel();

                String name = indv.DisplayName;
                string id = indv.IndvID.ToString();

                // Caption in the banner panel as "<book number> - <display name>", for example "3
                // - Sales".
                labelindvAddBookName.Text = String.Format("{0} - {1}", id, name);
                _sMime = controller.IsSmimeCertificateSupported();
            }

            // Tags and hides columns and fills the column menu before the filter handler reads the
            // columns.
            SetColumnsVisibility(false);
            
            _filterHandler = new DataGridFilterHandler(dataGridViewAddressBook, toolStripComboBoxFilter, toolStripTextBoxFilter, toolStripButtonApplyFilter);
            _filterHandler.FilterChanged += FilterHandlerFilterChanged;
            // Setting index 0 raises SelectedIndexChanged, which applies the "all entries" filter
            // once before any data is loaded.
            toolStripComboBoxContactGroupFilter.SelectedIndex = 0;

            dialogKey = key;
           
            // Constructed only for what it does to the grid; the instance itself is not kept.
            new DataGridFill(dataGridViewAddressBook);

        }
        #region Static message box

        /// <summary>
        /// When called off the UI thread it calls itself again through Invoke on the control's
        /// thread and returns that result, so callers block until the user answers. Right-to-left
        /// cultures get right-aligned, RTL-reading text; the box offers Abort, Retry and Ignore.
        /// </summary>
        public static DialogResult ShowLoadingErrorMessageBox(Control ctrl, String message)
        {
            if (ctrl.InvokeRequired)
            {
                ShowLoadingErrorMessageBoxDelegate del = ShowLoadingErrorMessageBox;
                return (DialogResult)ctrl.Invoke(del, ctrl, message);
            }
            else
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    return MessageBox.Show(
                                    message,
                                    LocalizeManager.GetLocalized("Error"),
                                    MessageBoxButtons.AbortRetryIgnore,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                                    );
                }
                else
                {
                    return MessageBox.Show(
                                    message,
                                    LocalizeManager.GetLocalized("Error"),
                                    MessageBoxButtons.AbortRetryIgnore,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Delegate type shared by both message-box helpers for their cross-thread re-invocation.
        /// </summary>
        private delegate DialogResult ShowLoadingErrorMessageBoxDelegate(Control ctrl, String message);

        /// <summary>
        /// Same cross-thread pattern with a single OK button, but any exception, including one from
        /// Invoke, is logged and OK is returned, so the caller always gets a result.
        /// </summary>
        public static DialogResult ShowLoadingErrorMessageBoxOK(Control ctrl, String message)
        {
            try
            {
                if (ctrl.InvokeRequired)
                {
                    ShowLoadingErrorMessageBoxDelegate del = ShowLoadingErrorMessageBoxOK;
                    return (DialogResult)ctrl.Invoke(del, ctrl, message);
                }
                else
                {
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        return MessageBox.Show(
                            message,
                            LocalizeManager.GetLocalized("Error"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                            );
                    }
                    else
                    {
                        return MessageBox.Show(
                            message,
                            LocalizeManager.GetLocalized("Error"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Debug("AddressBook->ShowLoadingErrorMessageBoxOK Catch exception : ", ex);
            }

            return DialogResult.OK;
        }

        #endregion

        #region Form Events


        /// <summary>
        /// Marks the form closed before cancelling, so a background load that fails because of the
        /// cancel sees the flag and stays silent; the progress control is disposed before the load
        /// is stopped.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            _isClosed = true;
            progress.Dispose();
            CancelLoading();
            base.OnClosing(e);
        }

        #endregion

        #region Refresh and fill table functions


        private void ContinueLoading()
        {
        }

        /// <summary>
        /// Delegates used to re-invoke UI methods on the UI thread with Invoke.
        /// </summary>
        private delegate void NoParsMethod();

        private delegate void BoolParMethod(bool boolpar);

        /// <summary>
        /// Order matters: the running load is cancelled first, then the current cell and the
        /// numbers of the selected records are saved, and only then is the reload queued on the
        /// thread pool so the UI thread is not blocked. Called from the Shown handler, the refresh
        /// commands, and after the edit, delete and paste operations.
        /// </summary>
        private void RefreshTable()
        {
            CancelLoading();
            _editedSelectionNumber.Clear();
            if (dataGridViewAddressBook.CurrentCell != null)
            {
                _currentCellRowIndex = dataGridViewAddressBook.CurrentCell.RowIndex;
            }

            if (dataGridViewAddressBook.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dataGridViewAddressBook.SelectedRows)
                {
                    // Every selected row is expected to be bound to a row of the typed address
                    // table; the record number, not the row index, is kept because indexes change
                    // on reload.
                    var tableRow = (AddressBookIndividualDataSet.AddressBookTableRow)((DataRowView)row.DataBoundItem).Row;
                    _editedSelectionNumber.Add(tableRow.Number);
                }
            }
            ThreadPool.QueueUserWorkItem(LoadAllViaEvents);
        }


        /// <summary>
        /// Runs on a thread-pool thread. It disables the toolbar, clears the grid, fetches personal
        /// and group counts to size the progress bar and then asks the controller to stream every
        /// record back through OperationResultDelegate; all of that runs inside loaderSyncObject,
        /// and the toolbar is re-enabled at the end even after a failure.
        /// </summary>
        private void LoadAllViaEvents(object obj)
        {
            log.Debug("AddressBookPersonalGroupForm->LoadAllViaEvents was invoked");

            // Makes the worker thread format and localize like the UI thread's regional culture,
            // so localized strings resolved here match the rest of the form.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                try
                {
                    // The toolbar and grid stay disabled for the whole load so no edit or delete
                    // can start against a half-filled table.
                    EnableToolBar(false);

                    loaderSyncObject.Enter();
                    _loadingCanceled = false;
                    // ClearGrid runs synchronously on the UI thread, so the table is empty before
                    // the first record is posted.
                    ClearGrid();

                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
                    
                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);

                    #region First get count of items
                    // All counters are reset before the device is asked, so a failing count call
                    // leaves the progress at zero instead of the previous load's values.
                    _usersCount = _groupsCount = loadedCount = _totalCount = 0;

                    _usersCount = _controller.GetPersonalRecordsCountFromDevice();
                    log.Debug("AddressBookPersonalGroupForm->LoadAllViaEvents usersCount = " + _usersCount);

                    _groupsCount = _controller.GetGroupRecordsCountFromDevice();
                    log.Debug("AddressBookPersonalGroupForm->LoadAllViaEvents groupsCount = " + _groupsCount);

                    // For example 40 personal records and 5 groups give a progress maximum of 45.
                    _totalCount = _usersCount + _groupsCount;

                    loadedCount = 0;

                    progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
                    progress.SetProgressMax(_totalCount);
                    progress.SetProgressPosition(loadedCount);

                    #endregion

                    loadSleepCounter = doApplicationEventsCounterMax; // its to only do a sleep


                  
                    // request for Personal Adress Book Data
                    _controller.LoadIndvPersonalDataViaCallBack(OperationResultDelegate, _indvID, true);
                    
                    // Read after the callback-driven load call returns; the model's own counts of
                    // personal and group addresses are taken as they stand at that point.
                    _personCount = _model.CountPersonalAddress;
                    _groupCount = _model.CountGroupAddress;
                    
                }
                catch (Exception exc)
                {
                    // A failed load shows a localized error only while the form is still open;
                    // after closing the exception is only logged.
                    log.Debug("AddressBookPersonalGroupForm.LoadAllViaEvents 1 Catch exception ", exc);
                    if (!this.IsDisposed && !_isClosed)
                    {
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(
                                string.Format(LocalizeManager.GetLocalized("AbLoadingError"), exc.Message),
                                Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(
                                string.Format(LocalizeManager.GetLocalized("AbLoadingError"), exc.Message),
                                Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                }
                finally
                {
                    // Exit has its own try so a failure there is only logged and the progress
                    // reset and toolbar re-enable below still run.
                    try
                    {
                        loaderSyncObject.Exit();
                    }
                    catch (Exception exc)
                    {
                        log.Debug("AddressBookPersonalGroupForm.LoadAllViaEvents 2 Catch exception ", exc);
                    }
                }

                // Reached after success or a caught failure: the progress bar is hidden and the
                // toolbar enabled again.
                progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress);
                EnableToolBar(true);
            }
            catch (Exception exc)
            {
                // Anything thrown outside the inner handlers, such as from the progress or toolbar
                // calls, is logged so the thread-pool callback never throws.
                log.Debug("AddressBookPersonalGroupForm.LoadAllViaEvents 3 Catch exception ", exc);
            }

        }

        /// <summary>
        /// Callback the controller calls during LoadIndvPersonalDataViaCallBack. Only results of a
        /// Loading operation are used, and within them only personal or group record values; any
        /// other parameter is skipped. Each record bumps loadedCount, is posted to the grid and
        /// moves the progress bar.
        /// </summary>
        public void OperationResultDelegate(Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IDeviceIndvAddressBookController sender, Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.GroupOperationResultDescription result)
        {
            try
            {
                if (result.OperationType == OperationType.Loading)
                {

                    foreach (Controllers.DeviceAddressBookIndividualController.OperationResultDescription indevidualResult in result.Results)
                    {
                        if (indevidualResult.Param is IndvPersonalAddressValue ||
                            indevidualResult.Param is IndvGroupAddressValue)
                        {
                            // Throttle shared with the field initializer: once every 100 records
                            // the loading thread sleeps 50 ms, spacing out the rows posted to the
                            // UI thread through BeginInvoke.
                            loadSleepCounter++;
                            if (loadSleepCounter >= doApplicationEventsCounterMax)
                            {
                                loadSleepCounter = 0;
                                Thread.Sleep(50);
                            }

                            loadedCount++;
                            AddAddressItem(indevidualResult.Param);
                            progress.SetProgressPosition(loadedCount);

                        }
                    }

                }

                
            }
            catch (Exception ex)
            {
                log.Debug("AddressBook.OperationResultDelegate 3 Catch exception ", ex);
            }

        }

        /// <summary>
        /// Stops the operation inside loaderSyncObject and cancels any pending controller submit;
        /// used on closing, before each reload and when the progress control is cancelled.
        /// </summary>
        private void CancelLoading()
        {

            loaderSyncObject.TryStopOperation(false);
            _loadingCanceled = true;

            _controller.CancelSubmit();
        }

        /// <summary>
        /// Replaces only the first occurrence and returns; for example [4, 7, 7] with search 7 and
        /// replacement 9 becomes [4, 9, 7]. The array is changed in place, so the caller's group
        /// value sees the change.
        /// </summary>
        private void FindAndReplaceArrayInt(int[] array, int searchValue, int replacedVal)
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

        /// <summary>
        /// When a person's record number was changed from oldId to id, rewrites every group's FAX,
        /// internet FAX, FTP, mail and SMB member lists so they refer to the new number, then
        /// queues an edit for each group. A failure on one group is swallowed and the remaining
        /// groups are still processed.
        /// </summary>
        private void FindAndReplaceDevIdInGroups(int id, int oldId)
        {
            // Unchanged number means no group refers to a different id, so no group is touched.
            if (id == oldId)
            {
                return;
            }

            List<IndvGroupAddressValue> tocList = new List<IndvGroupAddressValue>();
            tocList = _controller.GetGroupTOC();
           
            for (int ind = 0; ind < tocList.Count; ind++)
            {
                try
                {
                    FindAndReplaceArrayInt(tocList[ind].IdFAX, oldId, id);
                    FindAndReplaceArrayInt(tocList[ind].IdIFax, oldId, id);
                    FindAndReplaceArrayInt(tocList[ind].IdFTP, oldId, id);
                    FindAndReplaceArrayInt(tocList[ind].IdMail, oldId, id);
                    FindAndReplaceArrayInt(tocList[ind].IdSMB, oldId, id);
                    _controller.EditGroupRecord(tocList[ind]);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Worker run by the LoadingWindow started from the editing dialogs. prms[0] is either a
        /// personal or a group value and prms[1] the table row being edited, or null for a new
        /// entry. The add or edit is queued, groups are updated when a person's number changed, and
        /// Submit sends everything; the result handler is subscribed before queuing and removed in
        /// finally.
        /// </summary>
        private void EditItem(IProgressSender progSender, object[] prms)
        {
            wasAuthException = false;
            try
            {
                // Starts as success; either the catch below or OperationResultFunctionEditItem can
                // turn it to false.
                resultEditItem = true;
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));

                loaderSyncObject.Enter();

                IndvPersonalAddressValue value = prms[0] as IndvPersonalAddressValue;
                IndvGroupAddressValue groupvalue = prms[0] as IndvGroupAddressValue;

                AddressBookIndividualDataSet.AddressBookTableRow row = (AddressBookIndividualDataSet.AddressBookTableRow)prms[1];

                bool newItem = row == null;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreABToDevice"));
                progSenderEditItem = progSender;

                // Subscribed before any record call so results raised while operations are queued
                // or submitted are seen by the handler.
                _controller.OperationResultEvent += OperationResultFunctionEditItem;

                if (newItem)
                {
                    if (value != null)
                    {
                        _controller.AddIndvPersonalRecord(value);
                    }

                    if (groupvalue != null)
                    {
                        _controller.AddIndvGroupRecord(groupvalue);
                    }
                }
                else
                {
                    if (value != null)
                    {
                        _controller.EditIndvPersonalRecord(value);

                        // Only personal edits can change a number that groups refer to; the group
                        // rewrites are queued before Submit and so go out with the edit itself.
                        FindAndReplaceDevIdInGroups(value.Id, value.IdOld);
                    }

                    if (groupvalue != null)
                    {
                        _controller.EditIndvGroupRecord(groupvalue);
                    }
                }

                _controller.Submit();

            }
            catch (Exception exc)
            {
                log.Debug("AddressBookForm->EditItem  Exception catch", exc);
                resultEditItem = false;
                progSender.SendMessage(exc.Message, ProgressSenderIconList.error);
            }
            finally
            {
                // Cleared before unsubscribing, so an event arriving in between is ignored by the
                // handler's null check.
                progSenderEditItem = null;

             
                _controller.OperationResultEvent -= OperationResultFunctionEditItem;

                loaderSyncObject.Exit();
            }
            // On success the progress window closes itself; on failure ThreadFinished leaves it
            // open so the user can read the error messages.
            if (resultEditItem)
            {
                progSender.CloseProgress();
            }
            else
            {
                progSender.ThreadFinished();
            }

            // After an authentication failure no reload is started; in every other case the grid
            // is reloaded so it shows what the device now holds.
            if (!wasAuthException)
            {
                RefreshTable();
            }
            
        }

        /// <summary>
        /// Any result that is not OK marks the edit as failed and shows its message; an
        /// authentication exception additionally suppresses the reload in EditItem.
        /// </summary>
        private void OperationResultFunctionEditItem(IDeviceIndvAddressBookController sender, GroupOperationResultDescription result)
        {
            if (progSenderEditItem == null)
            {
                return;
            }

            
            foreach (OperationResultDescription description in result.Results)
            {
                if (description.Result != OperationResult.OK)
                {
                    if (description.Exception is IndvAddressBookAuthenticationException)
                    {
                        wasAuthException = true;
                    }
                    progSenderEditItem.SendMessage(
                        description.Message, 
                        ProgressSenderIconList.error);

                    resultEditItem = false;
                }
            }
        }
        /// <summary>
        /// Worker run by the LoadingWindow for deletion. For each row, in ascending number order,
        /// it queues the personal or group removal and removes the row from the local table right
        /// away; Submit then sends the queue and OperationResultFunctionDeleteItems counts
        /// successes and failures. For example 3 rows with 2 OK results and 1 failure end with the
        /// "with errors" header formatted from 2 and 1, and the window stays open.
        /// </summary>
        private void DeleteItems(IProgressSender progSender, object[] prms)
        {
            wasAuthException = false;
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));

                loaderSyncObject.Enter();

                // Left disabled here; the reload started at the end re-enables the toolbar when it
                // finishes.
                EnableToolBar(false);

                errorsDeleteItems = 0;
                doneDeleteItems = 0;

                progSenderDeleteItems = progSender;

                _controller.OperationResultEvent += OperationResultFunctionDeleteItems;

                List<AddressBookIndividualDataSet.AddressBookTableRow> items = (List<AddressBookIndividualDataSet.AddressBookTableRow>)prms[0];

                

                progSender.SetProgressType(ProgressBarStyle.Blocks);
                progSender.SetProgressMaximum(items.Count);
                foreach (AddressBookIndividualDataSet.AddressBookTableRow row in items)
                {
                    // Cancel is checked once per row, so rows queued before the cancel are still
                    // submitted.
                    if (progSender.IsCanceled)
                    {
                        break;
                    }
                    int recordNumber = row.Number;
                    string messageTemplate = string.Empty;
                    try
                    {
                        string memberName = !row.IsGroup ? "AbDeletePersonTemplate" : "AbDeleteGroupTemplate";

                        messageTemplate = LocalizeManager.GetLocalized(memberName);
                        messageTemplate = String.Format(messageTemplate, row.Name);
                        progSender.SetHeaderText(messageTemplate);

                        if (!row.IsGroup)
                        {
                            _controller.RemoveIndvPersonalRecord(recordNumber, _indvID);
                        }
                        else
                        {
                            _controller.RemoveIndvGroupRecord(recordNumber, _indvID);
                        }

                        // Once an authentication failure has been reported, later rows stay in the
                        // table since their removal is not expected to succeed.
                        if (!wasAuthException)
                        {
                            DeleteAddressItem(row);
                        }

                    }
                    catch (IndvAddressBookControllerException exc)
                    {
                        log.Debug("AddressBookForm->DeleteItems 1  Exception catch", exc);
                    }
                }
                try
                {
                    _controller.Submit();
                }
                catch (IndvAddressBookControllerException exc)
                {
                    log.Debug("AddressBookPersonalGroup->DeleteItems 2 Exception catch", exc);
                }
                string templateNameDone = (errorsDeleteItems <= 0) ? "AbDoneTemplate" : "AbDoneWithErrorsTemplate";

                templateNameDone = LocalizeManager.GetLocalized(templateNameDone);
                templateNameDone = String.Format(templateNameDone, doneDeleteItems, errorsDeleteItems);
                progSender.SetHeaderText(templateNameDone);
                // The window closes by itself only when every row was confirmed and none failed;
                // otherwise it stays open with the messages.
                if (doneDeleteItems == items.Count && errorsDeleteItems == 0)
                {
                    progSender.CloseProgress();
                }
                else
                {
                    progSender.ThreadFinished();
                }

            }
            catch (Exception e)
            {
                string errorTemplate = LocalizeManager.GetLocalized("AbErrorWithMessage");
                progSender.SendMessage(string.Format(errorTemplate, e.Message), ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
                // Unsubscribe, clear the shared sender and leave the sync object in every case, so
                // the next operation starts clean.
                _controller.OperationResultEvent -= OperationResultFunctionDeleteItems;
                progSenderDeleteItems = null;
                loaderSyncObject.Exit();
            }


            if (!wasAuthException)
            {
                RefreshTable();
            }

        }
        /// <summary>
        /// Counts the results of the submitted removals. A cancel requested in the progress window
        /// cancels the rest of the submit. A failed result is reported with a name built from the
        /// delete template and the result's index and counts as an error; every result, failed or
        /// not, advances the progress bar by one.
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

            foreach (OperationResultDescription description in result.Results)
            {
                if (description.Result != OperationResult.OK)
                {
                    if (description.Exception is IndvAddressBookAuthenticationException)
                    {
                        wasAuthException = true;
                    }

                    string memberName = (result.OperationType == OperationType.DeleteIndvGroup) ? "AbDeleteGroupTemplate" : "AbDeletePersonTemplate";
                    string stringNumberTemplate = LocalizeManager.GetLocalized(memberName);
                    string name = String.Format(stringNumberTemplate, description.Index);

                    string errorTemplate = LocalizeManager.GetLocalized("AbDeleteErrorTemplate");
                    progSenderDeleteItems.SendMessage(
                        string.Format(errorTemplate, name, description.Message), 
                        ProgressSenderIconList.error);

                    errorsDeleteItems++;
                    progSenderDeleteItems.IncrementProgress();
                    continue;
                }
                doneDeleteItems++;
                progSenderDeleteItems.IncrementProgress();
            }
        }

        #endregion

        #region Form Controls

        /// <summary>
        /// Runs synchronously on the UI thread through Invoke, so callers on worker threads wait
        /// until the table and name list are empty.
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
                    addressBookIndividualDataSet.Tables[0].Clear();
                   
                    // With no rows and an empty filter text the quick-search controls are
                    // disabled.
                    UpdateQuickSearchTextBoxAbility();
                }
            }
            catch (Exception exc)
            {
                log.Debug("AddressBookForm.ClearGrid Catch exception ", exc);
            }
        }

        /// <summary>
        /// Returns at once on a disposed form, because Invoke on a disposed control would throw;
        /// otherwise it re-invokes itself synchronously on the UI thread.
        /// </summary>
        private void EnableToolBar(bool enable)
        {
            if (this.IsDisposed) return;
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new BoolParMethod(EnableToolBar), enable);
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
            catch (Exception exc)
            {
                log.Debug("AddressBookForm.EnableToolBar Catch exception ", exc);
            }
        }

        /// <summary>
        /// Adding is the modify path with no existing row.
        /// </summary>
        private void AddAddressItem(object item)
        {
            ModifyAddressItem(item, null);
        }

        private delegate void ModifyAddressItemDelegate(object item, AddressBookIndividualDataSet.AddressBookTableRow row);

        /// <summary>
        /// From a worker thread the call is posted with BeginInvoke and the caller does not wait,
        /// so rows appear in the order posted while loading continues. On the UI thread, a null row
        /// adds a new table row from the personal or group value, otherwise the given row is
        /// overwritten in place; afterwards the grid is repainted and the saved selection is
        /// applied again.
        /// </summary>
        private void ModifyAddressItem(object item, AddressBookIndividualDataSet.AddressBookTableRow row)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new ModifyAddressItemDelegate(ModifyAddressItem), item, row);
                }
                else
                {
                    // Stays 0 when the value is neither a person nor a group, which only matters
                    // for the multi-set selection check below.
                    int selectedNum = 0;
                    
                    if (item != null)
                    {
                        IndvPersonalAddressValue itemUser = item as IndvPersonalAddressValue;
                        IndvGroupAddressValue itemGroup = item as IndvGroupAddressValue;
                        
                        if (row == null)
                        {
                            var addressBookDataTable = (AddressBookIndividualDataSet.AddressBookTableDataTable)addressBookIndividualDataSet.Tables[0];
                           
                            if (itemUser!=null)
                            {
                                _allNames.Add(itemUser.DisplayName);

                                // Argument order follows the table's columns: Number, Name,
                                // Subname, Email, FTP, SMB, FAX Number, Internet FAX Number,
                                // IsGroup.
                                addressBookDataTable.AddAddressBookTableRow(
                                    itemUser.Id,
                                    itemUser.DisplayName,
                                    itemUser.DisplayNameKana,
                                    itemUser.MailAddress,
                                    itemUser.FtpHostName,
                                    itemUser.SmbHostName,
                                    itemUser.FaxNumber,
                                    itemUser.InetFAXAddr,
                                    false);
                                selectedNum = itemUser.Id;

                            }
                            else if (itemGroup != null)
                            {
                                _allNames.Add(itemGroup.DisplayName);

                                // Groups have no addresses of their own, so every address column
                                // is an empty string and IsGroup is true, which RowsAdded uses for
                                // the bold font and group icon.
                                addressBookDataTable.AddAddressBookTableRow(
                                    itemGroup.Id,
                                    itemGroup.DisplayName,
                                    itemGroup.DisplayNameKana,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    true);
                                selectedNum = itemGroup.Id;

                            }
                             
                        }
                        else
                        {
                            if(itemUser!=null)
                            {
                                row.Number = itemUser.Id;
                                row.Name = itemUser.DisplayName;
                                row.Subname = itemUser.DisplayNameKana;
                                row.Email = itemUser.MailAddress;
                                row.FTP = itemUser.FtpHostName;
                                row.SMB = itemUser.SmbHostName;
                                row.FAX_Number = itemUser.FaxNumber;
                                row.Internet_FAX_Number = itemUser.InetFAXAddr;

                                row.IsGroup = false;
                            }
                            else if (itemGroup != null)
                            {
                                row.Number = itemGroup.Id;
                                row.Name = itemGroup.DisplayName;
                                row.Subname = itemGroup.DisplayNameKana;
                                row.Email = String.Empty;
                                row.FTP = String.Empty;
                                row.SMB = String.Empty;
                                row.FAX_Number = String.Empty;
                                row.Internet_FAX_Number = String.Empty;
                                row.IsGroup = true;
                            }
                        }

                        
                    }

                    dataGridViewAddressBook.Invalidate();
                   Invalidate();

                    dataGridViewAddressBook.PerformLayout();

                    RefreshPanelInfo();

                    // Runs the UI message loop only every 101st call, keeping the form responsive
                    // during long loads without pumping on every row.
                    DoApplicationEvents();

                    UpdateQuickSearchTextBoxAbility();

                    // In multi-set mode only the previously edited record is selected, and only
                    // when the row just added is that record; otherwise the current cell and the
                    // remembered selection are restored.
                    if (_isMultiSet && selectedNum == _previouslySelectedNumber)
                    {
                        try
                        {
                            // Every row's Selected is set, so any other row selected in the
                            // meantime is cleared.
                            foreach (DataGridViewRow r in dataGridViewAddressBook.Rows)
                            {
                                AddressBookIndividualDataSet.AddressBookTableRow itemRow = (AddressBookIndividualDataSet.AddressBookTableRow)((DataRowView)r.DataBoundItem).Row;
                                r.Selected = itemRow.Number == _previouslySelectedNumber;
                            }

                        
                        }
                        catch
                        {
                        }

                    }
                    else
                    {       
                        try
                        {
                            if (_currentCellRowIndex < dataGridViewAddressBook.Rows.Count)
                                dataGridViewAddressBook.CurrentCell = dataGridViewAddressBook.Rows[_currentCellRowIndex].Cells[0];

                            // Example: with saved numbers {5, 12} only rows numbered 5 and 12 stay
                            // selected after each added row; with no saved numbers the selection
                            // is cleared once and the loop stops.
                            foreach (DataGridViewRow r in dataGridViewAddressBook.Rows)
                            {
                                AddressBookIndividualDataSet.AddressBookTableRow itemRow = (AddressBookIndividualDataSet.AddressBookTableRow)((DataRowView)r.DataBoundItem).Row;
                                if (_editedSelectionNumber.Count == 0)
                                {
                                    dataGridViewAddressBook.ClearSelection();
                                    break;
                                }
                                r.Selected = _editedSelectionNumber.Contains(itemRow.Number);
                            }
                        }
                        catch
                        {

                        }
                        
                    }

                
                }
            }
            catch (Exception exc)
            {
                log.Debug("AddressBookForm.ModifyAddressItem Catch exception ", exc);
            }
        }

        /// <summary>
        /// Only the first rows repaint the banner panel; loadedCount is read when the posted add
        /// runs, so later rows skip the repaint.
        /// </summary>
        private void RefreshPanelInfo()
        {
            if (loadedCount < 2)
            {
                panelInfo.Refresh();
            }
        }

        /// <summary>
        /// Returns the table rows behind the selected grid rows, sorted by record number. A
        /// selected row that is not bound to a table row is deselected and left out.
        /// </summary>
        private List<AddressBookIndividualDataSet.AddressBookTableRow> GetSelectedRows()
        {
            List<AddressBookIndividualDataSet.AddressBookTableRow> result = new List<AddressBookIndividualDataSet.AddressBookTableRow>();
            foreach (DataGridViewRow row in dataGridViewAddressBook.SelectedRows)
            {
                try
                {
                    AddressBookIndividualDataSet.AddressBookTableRow dataRow =
                        (AddressBookIndividualDataSet.AddressBookTableRow)
                        ((DataRowView)row.DataBoundItem).Row;

                    result.Add(dataRow);
                }
                catch (Exception)
                {
                    row.Selected = false;
                }

            }
            // Selection sort on Number: for example [9, 2, 5] becomes [2, 9, 5] after the first
            // pass and [2, 5, 9] after the second.
            for (int i = 0; i < result.Count - 1; i++)
            {
                AddressBookIndividualDataSet.AddressBookTableRow r1 = result[i];
                int ind = i;
                for (int j = i + 1; j < result.Count; j++)
                {
                    if (result[j].Number < r1.Number)
                    {
                        r1 = result[j];
                        ind = j;
                    }
                }
                if (ind != i)
                {
                    result[ind] = result[i];
                    result[i] = r1;
                }
            }
            return result;
        }

        private delegate void DeleteAddressItemDelegate(AddressBookIndividualDataSet.AddressBookTableRow row);

        private void DeleteAddressItem(AddressBookIndividualDataSet.AddressBookTableRow row)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DeleteAddressItemDelegate(DeleteAddressItem), row);
                }
                else
                {
                    var addressBookDataTable = (AddressBookIndividualDataSet.AddressBookTableDataTable)addressBookIndividualDataSet.Tables[0];
                    addressBookDataTable.RemoveAddressBookTableRow(row);
                }
            }
            catch (Exception exc)
            {
                log.Debug("AddressBookForm.DeleteAddressItem Catch exception ", exc);
            }
        }

        
        private int doApplicationEventsCounter = 0;
        /// <summary>
        /// Also the period of the loading throttle in OperationResultDelegate and loadSleepCounter.
        /// </summary>
        private const int doApplicationEventsCounterMax = 100;

        /// <summary>
        /// Calls 1 to 100 only count up; call 101 exceeds the limit, resets the counter and pumps
        /// pending messages once.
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

        #endregion

        #region Button Events

        /// <summary>
        /// Counts personal rows across all entries; a new contact can be created only when the
        /// model allows persons at all and the count is below the limit. For example with
        /// MaxPersons 100 and 100 contacts the warning is shown with 100 in it.
        /// </summary>
        private void AddItem()
        {
            bool isGroup = false;
            int count = GetPersonalGroupCount(isGroup);

            if ((_model.MaxPersons > 0) && (count < _model.MaxPersons))
            {
                IndvPersonalAddressValue value = new IndvPersonalAddressValue();
                EditItem(value, null);
            }
            else
            {

                String message = LocalizeManager.GetLocalized("AbMaxUsersReach");
                message = string.Format(message, _model.MaxPersons);
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(
                        message,
                        LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(
                        message,
                        LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Same rule as AddItem for groups, against MaxGroups.
        /// </summary>
        private void AddGroup()
        {
            bool isGroup = true;
            int count = GetPersonalGroupCount(isGroup);

            if ((_model.MaxGroups > 0) && (count < _model.MaxGroups))
            {
                IndvGroupAddressValue value = new IndvGroupAddressValue();
                EditItem(value, null);
            }
            else
            {

                String message = LocalizeManager.GetLocalized("AbMaxGroupsReach");
                message = string.Format(message, _model.MaxGroups);
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(
                        message,
                        LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(
                        message,
                        LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Counts personal rows, or group rows when isGroup is true. The filter is switched to "all
        /// entries" first so rows hidden by the current filter are counted too, then the previous
        /// filter index is applied again; the combo box selection itself is never changed.
        /// </summary>
        private int GetPersonalGroupCount (bool isGroup)
        {
            try
            {
                int prevSelectedFilter = toolStripComboBoxContactGroupFilter.SelectedIndex;

                ApplyFilter(0); // 'All' filter

                int personCount = 0;
                foreach (DataGridViewRow row in dataGridViewAddressBook.Rows)
                {
                    DataRowView rowView = row.DataBoundItem as DataRowView;
                    if (rowView != null)
                    {
                        AddressBookIndividualDataSet.AddressBookTableRow addressRow =
                            rowView.Row as
                            AddressBookIndividualDataSet.AddressBookTableRow;
                        if (addressRow != null)
                        {
                            if (!isGroup)
                            {
                                if (!addressRow.IsGroup)
                                {
                                    personCount++;
                                }
                            }
                            else if (addressRow.IsGroup)
                            {
                                personCount++;
                            }
                        }
                    }
                    else
                    {
                        // An unbound row aborts the count through the catch below.
                        throw new NullReferenceException();
                    }
                }

                ApplyFilter(prevSelectedFilter);

                return personCount;
            }
            catch (Exception exc)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(
                        string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), exc.Message),
                        LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(
                        string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), exc.Message),
                        LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                // On any error the result is MaxPersons, which makes AddItem refuse to add a
                // contact.
                return _model.MaxPersons;
            }
        }

        /// <summary>
        /// Edits only when exactly one row is selected. The full record is read in a LoadingWindow
        /// through LoadFullItem; on success the edited record's number is remembered for
        /// reselection and IdOld is set to its current number, so a later number change can be
        /// detected and passed on to the groups.
        /// </summary>
        private void EditSelectedItem()
        {
            List<AddressBookIndividualDataSet.AddressBookTableRow> rows = GetSelectedRows();
            if (rows.Count == 1)
            {
                AddressBookIndividualDataSet.AddressBookTableRow dataRow = rows[0];
                LoadingWindow loadingWindow = CreateProgress(LocalizeManager.GetLocalized("AbLoading"));
                loadingWindow.IsCloseOnCancel(true);
                loadingWindow.ProcessParamsDelegate = LoadFullItem;
                loadingWindow.AddParameter(rows);

                DialogResult loadResult = loadingWindow.ShowDialog();

                ContinueLoading();

                if (loadResult == DialogResult.OK)
                {
                    if (_isMultiSet)
                    {
                        _previouslySelectedNumber = dataRow.Number;
                    }
                    else
                    {
                        _editedSelectionNumber.Clear();
                        _editedSelectionNumber.Add(dataRow.Number);
                    }
                    IndvGroupAddressValue groupIndvPersonalAddressValue = loadingWindow.Result as IndvGroupAddressValue;

                    if (groupIndvPersonalAddressValue != null)
                    {
                        groupIndvPersonalAddressValue.IdOld = dataRow.Number;
                    }

                    IndvPersonalAddressValue indvPersonalAddressValue = loadingWindow.Result as IndvPersonalAddressValue;

                    // The group result is checked first; only when it is not a group is the
                    // personal result used.
                    if (groupIndvPersonalAddressValue != null)                        
                    {
                        EditItem(groupIndvPersonalAddressValue, dataRow);
                    }
                    else if (indvPersonalAddressValue!=null)
                    {
                        indvPersonalAddressValue.IdOld = dataRow.Number;
                        EditItem(indvPersonalAddressValue, dataRow);
                    }
                }
            }
        }

        /// <summary>
        /// Worker that reads the complete record of the first row in args[0] from the device and
        /// hands it back through ps.Result. On an error the window shows the message and stays
        /// open, so the dialog result is not OK and no edit dialog opens.
        /// </summary>
        private void LoadFullItem(IProgressSender ps, object[] args)
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                List<AddressBookIndividualDataSet.AddressBookTableRow> items = args[0] as List<AddressBookIndividualDataSet.AddressBookTableRow>;


                loaderSyncObject.Enter();
               

                if (items != null)
                {
                    AddressBookIndividualDataSet.AddressBookTableRow row = items[0];

                    if (row.IsGroup)
                    {
                        ps.Result = _controller.GetIndvGroupRecord(row.Number, _indvID);
                    }
                    else
                    {
                        ps.Result = _controller.GetIndvPersonalRecord(row.Number, _indvID);
                    }
                    ps.CloseProgress();
                }
            }
            catch (Exception exc)
            {
                ps.SendMessage(exc.Message, ProgressSenderIconList.error);
                ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                ps.ThreadFinished();
            }
            finally
            {
                loaderSyncObject.Exit();
            }
        }

        /// <summary>
        /// Opens the contact dialog with the device's capabilities. For a new contact the number
        /// list offered is the unused indexes with -1 moved to the front, for example [3, -1, 7]
        /// becomes [-1, 3, 7]; for an existing one its current number is moved to the front of the
        /// controller's list. On OK the data-changed flag is merged and the EditItem worker stores
        /// the record, with cancel disabled.
        /// </summary>
        private void EditItem(IndvPersonalAddressValue item, AddressBookIndividualDataSet.AddressBookTableRow row)
        {
            item.IndvID = _indvID;
            IndvAddressBookPropertyController controller = new IndvAddressBookPropertyController(_model,
                                                                                                 item,
                                                                                                 _controller.IsIFaxSupported(),
                                                                                                 _controller.IsKeisyouSupported(),
                                                                                                 _controller.IsFaxSupported(),
                                                                                                 _controller.GetAvailableEncryptionKeys(),
                                                                                                 _controller.IsFaxEncriptionVisible(),
                                                                                                 _controller.IsFaxInstalled(),
                                                                                                 _isMultiSet);

            if (controller != null)
            {
                // Cleared so the flag reflects only changes made in this dialog before it is
                // merged into the device controller.
                controller.isDataChanged = false;
            }

            if (row == null)
            {
                controller.IsNewContact = true;
                controller.ListNumbers = _controller.GetUnusedPerGroupIndexes(false, true, _indvID);
                // List.Remove takes out only the first -1, so any other -1 entry stays in the
                // list.
                controller.ListNumbers.Remove(-1);
                controller.ListNumbers.Insert(0, -1);
            }
            else
            {
                controller.IsNewContact = false;
                controller.ListNumbers.Remove(item.Id);
                controller.ListNumbers.Insert(0, item.Id);
            }



            EditItemForm formEditItem = new EditItemForm(controller, false);

            if (row == null)
            {
                formEditItem.EnableEnableApplyButton = false;
            }

            if (formEditItem.ShowDialog() == DialogResult.OK)
            { 
                setORisDataChanged(controller.isDataChanged);
                LoadingWindow progress = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));

                progress.IsCloseOnCancel(true);
                progress.ProcessParamsDelegate = EditItem;
                progress.AddParameter(item);
                progress.AddParameter(row);

                progress.DisableCancelButton = true;

                progress.ShowDialog();
            }
            else
            {
                ContinueLoading();
            }
        }

        /// <summary>
        /// Group counterpart of the contact edit. The dialog receives the device controller and the
        /// sync object itself, so the data-changed flag is saved first and restored when the dialog
        /// is cancelled.
        /// </summary>
        private void EditItem(IndvGroupAddressValue item, AddressBookIndividualDataSet.AddressBookTableRow row)
        {
            item.IndvID = _indvID;
            GroupSettings settings = new GroupSettings(item, _controller, loaderSyncObject, row == null, _isMultiSet,_controller.IsFaxInstalled());

            bool isChanged = _controller.isDataChanged;

            if (settings.ShowDialog() == DialogResult.OK)
            {
                LoadingWindow progress = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));

                progress.IsCloseOnCancel(true);
                progress.ProcessParamsDelegate = EditItem;
                progress.AddParameter(item);
                progress.AddParameter(row);

                progress.DisableCancelButton = true;

                progress.ShowDialog();
            }
            else
            {
                ContinueLoading();
                _controller.isDataChanged = isChanged;
            }
        }

        /// <summary>
        /// Asks for confirmation, then runs DeleteItems on all selected rows in ascending number
        /// order. The cancel button is available only for more than one row. The data-changed flag
        /// is set afterwards however the deletion turned out.
        /// </summary>
        private void DeleleteSelectedItems()
        {
            List<AddressBookIndividualDataSet.AddressBookTableRow> rows = GetSelectedRows();
            if (rows.Count > 0)
            {
                DialogResult dr;
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    dr = MessageBox.Show(
                        LocalizeManager.GetLocalized("AbDeleteConfirm"),
                        LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    dr = MessageBox.Show(
                        LocalizeManager.GetLocalized("AbDeleteConfirm"),
                        LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                }

                if (dr == DialogResult.Yes)
                {

                    LoadingWindow progress = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
                    progress.IsCloseOnCancel(true);
                    progress.ProcessParamsDelegate = DeleteItems;
                    progress.AddParameter(rows);
                    progress.DisableCancelButton = (rows.Count == 1);
                    progress.ShowDialog();
                    UpdateButtonsState();
                    setORisDataChanged(true);
                }
            }
        }


        #endregion

        #region Other UI functions

        #region ProgressForm functions

        /// <summary>
        /// Every progress window is created with just its caption; callers add the delegate,
        /// parameters and cancel behaviour.
        /// </summary>
        private static LoadingWindow CreateProgress(string caption)
        {
            LoadingWindow progress = new LoadingWindow();

            progress.SetWindowCaption(caption);
            return progress;
        }       

        #endregion

        /// <summary>
        /// Decides which columns may ever be shown: Number and Name always, Subname only for the
        /// listed generations in a Japanese, Chinese or Korean locale, IsGroup never, and address
        /// columns by generation and by fax support. The columns are then walked from last to
        /// first, which applies the tags and adds the remaining columns to the header menu in that
        /// order.
        /// </summary>
        private void SetColumnsVisibility(bool showWindow)
        {
            numberDataGridViewTextBoxColumn.Tag = VisibleAlways;
            nameDataGridViewTextBoxColumn.Tag = VisibleAlways;

            AddressBookModel.DeviceGenerations generation;

            try
            {
                // If reading the generation fails, Unknown is assumed, which keeps the subname
                // column hidden and the address columns as they are.
                generation = _controller.GetModel().DeviceGeneration;
            }
            catch
            {
                generation = AddressBookModel.DeviceGenerations.Unknown;
            }

            if (
                GenerationNames.Is(generation, "Generation3", "Generation4", "Generation6")
                &&LocaleChecker.IsJapanChineseKorean)
            {
                subnameDataGridViewTextBoxColumn.Tag = VisibleAlways;
            }
            else
            {
                subnameDataGridViewTextBoxColumn.Tag = InvisibleAlways;
            }

            isGroupDataGridViewCheckBoxColumn.Tag = InvisibleAlways;

            // These generations hide the e-mail, FTP and SMB columns and let the remaining columns
            // fill the grid's width.
            if (GenerationNames.Is(generation, "Generation5", "Generation6"))
            {
                emailDataGridViewTextBoxColumn.Tag = InvisibleAlways;
                fTPDataGridViewTextBoxColumn.Tag = InvisibleAlways;
                sMBDataGridViewTextBoxColumn.Tag = InvisibleAlways;
                dataGridViewAddressBook.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            if (!_controller.IsIFaxSupported())
            {
                internetFAXNumberDataGridViewTextBoxColumn.Tag = InvisibleAlways;
            }

            if (!_controller.IsFaxSupported())
            {
                fAXNumberDataGridViewTextBoxColumn.Tag = InvisibleAlways;
            }

            for (int i = dataGridViewAddressBook.Columns.Count - 1; i >= 0; i--)
            {
                AddColumnMenuItem(dataGridViewAddressBook.Columns[i]);
            }

            
            // The property controller is created only to read its multi-set and fax-installed
            // state; when the group model marks fax as independent, the book is not multi-set and
            // fax is not installed, the internet FAX column is hidden directly instead of through
            // its tag.
            GroupModel groupModel = _model.GroupModel;
            IndvAddressBookPropertyController controller = new IndvAddressBookPropertyController(_model,
                                                                                                        null,
                                                                                                        _controller.IsIFaxSupported(),
                                                                                                        _controller.IsKeisyouSupported(),
                                                                                                        _controller.IsFaxSupported(),
                                                                                                        _controller.GetAvailableEncryptionKeys(),
                                                                                                        _controller.IsFaxEncriptionVisible(),
                                                                                                        _controller.IsFaxInstalled(),
                                                                                                        _isMultiSet);

            if (groupModel.FaxIndependent == 1 &&!controller.Multiset && controller!=null && !controller.IsFaxInstalled)
            {
                internetFAXNumberDataGridViewTextBoxColumn.Visible = false;
            }
        }

        /// <summary>
        /// Applies a column's tag: Invisible hides it, Visible shows it, and an untagged column
        /// with a header becomes a menu item checked as the column's current visibility, for
        /// example an "Email" item checked while that column is shown. Columns without header text
        /// get no item.
        /// </summary>
        private void AddColumnMenuItem(DataGridViewColumn column)
        {
            string value = null;

            if (column.Tag != null)
            {
                value = column.Tag.ToString();
            }

            if (!InvisibleAlways.Equals(value))
            {
                if (VisibleAlways.Equals(value))
                {
                    SetColumnVisibility(column, true);
                }
                else
                {
                    if (String.IsNullOrEmpty(column.HeaderText))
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

        /// <summary>
        /// Assigns only on a real change, so columns that already have the wanted state are left
        /// alone.
        /// </summary>
        private void SetColumnVisibility(DataGridViewColumn column, bool visible)
        {
            if (column.Visible != visible)
            {
                column.Visible = visible;
            }
        }

        /// <summary>
        /// The filter controls stay enabled while there is filter text, even when it hides every
        /// row, so that text can still be edited.
        /// </summary>
        internal void UpdateQuickSearchTextBoxAbility()
        {
            toolStripComboBoxFilter.Enabled = toolStripTextBoxFilter.Enabled = !String.IsNullOrEmpty(toolStripTextBoxFilter.Text) || dataGridViewAddressBook.Rows.Count != 0;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Disables the one-touch-key button when the controller does not support it, and sets the
        /// address columns' size mode to NotSet so they follow the grid's mode instead of their own
        /// Fill; then the first load starts.
        /// </summary>
        private void AddressBookFormShown(object sender, EventArgs e)
        {
            if (!_controller.IsSupportOneTouchKey)
            {
                log.Debug(
                    "AddressBookForm->AddressBookForm_Shown AddressBook controller is not WELROBEX(not supported One Touch Key)");
                tsbOneTouchKeys.Enabled = false;
            }

            internetFAXNumberDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            fTPDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            sMBDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            fAXNumberDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            emailDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            RefreshTable();
        }

        #region Tool Strip events

        /// <summary>
        /// Refresh cancels any running load and reloads from the device.
        /// </summary>
        private void ToolStripButtonRefreshClick(object sender, EventArgs e)
        {
            RefreshTable();
        }

        private void ToolStripButtonEditClick(object sender, EventArgs e)
        {
            EditSelectedItem();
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

        /// <summary>
        /// Styles each new row: group rows get a bold font and the group icon, contacts a regular
        /// font and the contact icon, read from the hidden IsGroup column. The selected-count label
        /// and buttons are then updated.
        /// </summary>
        private void DataGridViewAddressBookRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                DataGridViewRow r = dataGridViewAddressBook.Rows[i];
                if (r != null)
                {
                    // IsGroup is always set when rows are added, so the cell value can be cast to
                    // bool directly.
                    bool isGroup = (bool)r.Cells[isGroupDataGridViewCheckBoxColumn.Index].Value;


                    DataGridViewCellStyle cs = new DataGridViewCellStyle();
                    Font font = new Font(dataGridViewAddressBook.DefaultCellStyle.Font,
                                         isGroup ? FontStyle.Bold : FontStyle.Regular);
                    cs.Font = font;


                    foreach (DataGridViewCell cell in r.Cells)
                    {
                        cell.Style.ApplyStyle(cs);
                    }
                    r.Cells[typeDataGridViewTextBoxColumn.Index].Value =
                        isGroup
                            ? Properties.Resources.group_envelope_brown
                            : (Image)Properties.Resources.user_envelope_brown;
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

        private void ToolStripMenuItemRemovePersonClick(object sender, EventArgs e)
        {
            DeleleteSelectedItems();
        }

        private void ToolStripMenuItemPropertiesClick(object sender, EventArgs e)
        {
            EditSelectedItem();
        }

        private void ToolStripMenuItemUpdateViewClick(object sender, EventArgs e)
        {
            RefreshTable();
        }

        private void ToolStripMenuItemHelpClick(object sender, EventArgs e)
        {
            HelpCommand();
        }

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

        private void ToolStripButtonCopyClick(object sender, EventArgs e)
        {
            CopySelected();
            UpdateButtonsState();
        }

        private void ToolStripMenuCopyClick(object sender, EventArgs e)
        {
            CopySelected();
            UpdateButtonsState();
        }

        private void ToolStripMenuCopyfromABClick(object sender, EventArgs e)
        {
            _copyfromAB = true;
            CopyAddressBook formCopyAddressBook = new CopyAddressBook(_controller, indvValue, _deviceId, _isMultiSet, _controller.IsFaxInstalled()) { StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };

            if (formCopyAddressBook.ShowDialog() == DialogResult.OK)
            {
                UpdateButtonsState(indvValue);     
            }

        }
        private void ToolStripButtonPasteClick(object sender, EventArgs e)
        {
            Paste();
        }

        private void ContactToolStripMenuItemClick(object sender, EventArgs e)
        {
            AddItem();
        }

        private void GroupToolStripMenuItemClick(object sender, EventArgs e)
        {
            AddGroup();
        }

        /// <summary>
        /// Cancelling the banner's progress control cancels the running load.
        /// </summary>
        private void ProgressCanceled(object sender, EventArgs e)
        {
            CancelLoading();
        }

        private void ToolStripMenuItemAddContactClick(object sender, EventArgs e)
        {
            AddItem();
        }

        private void GroupToolStripMenuItemAddGroupClick(object sender, EventArgs e)
        {
            AddGroup();
        }

        #region Context Menu Events

        /// <summary>
        /// Right-clicking a column header rebuilds the column menu from scratch so its check marks
        /// match the current visibility, then shows it at the cursor.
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
        /// Right-clicks below the header area open the row menu; clicks on the headers are left to
        /// the column menu.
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
        /// Toggles the clicked entry and shows or hides every column whose header text equals the
        /// entry's text, then lets the filter handler rebuild its choices for the new set of
        /// columns.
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

        #endregion

        /// <summary>
        /// A changed filter changes which rows are visible and selected, so the counter, buttons
        /// and quick-search state are recalculated.
        /// </summary>
        private void FilterHandlerFilterChanged(object sender, EventArgs e)
        {
            ShowSelected();
            UpdateButtonsState();
            UpdateQuickSearchTextBoxAbility();
        }

        private void AddressBookFormLoad(object sender, EventArgs e)
        {
            if (_toCenterWith != null)
            {
                WindowManager.Instance().CenterFormTo(this, _toCenterWith);
            }
        }

        /// <summary>
        /// Removes this dialog's key from the window manager when closed.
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
        /// Double-clicking a data row with the left button edits it; header double-clicks have row
        /// index -1 and are ignored.
        /// </summary>
        private void DataGridViewAddressBookCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex != -1)
            {
                ToolStripButtonEditClick(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Closing stops any running load before the form goes away.
        /// </summary>
        private void AddressBookFormFormClosing(object sender, FormClosingEventArgs e)
        {
            _isClosed = true;
            CancelLoading();
        }

        /// <summary>
        /// A right-click on a row that is already selected keeps the whole selection so the context
        /// menu acts on all of it; on any other row that row becomes the only selection.
        /// </summary>
        private void DataGridViewAddressBookCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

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

        /// <summary>
        /// Header cells get the column menu, data cells the row menu.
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
        /// On right mouse down over an unselected row, that row replaces the selection unless Ctrl
        /// alone is held, in which case the existing selection stays as it is.
        /// </summary>
        private void DataGridViewAddressBookCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right &&
                    e.RowIndex >= 0 &&
                    !dataGridViewAddressBook.Rows[e.RowIndex].Selected &&
                    Control.ModifierKeys != Keys.Control)
                {
                    dataGridViewAddressBook.ClearSelection();
                    dataGridViewAddressBook.Rows[e.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("AddressBookForm->dataGridViewAddressBook_CellMouseDown ", ex);
                }
            }
        }

        /// <summary>
        /// Shows selected rows, rows currently in the grid and the book's capacity; the counts use
        /// N0 in the UI culture, so 1234 appears as "1,234" under English, and capacity is
        /// MaxPersons plus MaxGroups, for example 100 + 20 = 120.
        /// </summary>
        private void ShowSelected()
        {
            labelSelectedCounter.Text = string.Format(
                LocalizeManager.GetLocalized("ab_contacts_selected"),
                dataGridViewAddressBook.SelectedRows.Count.ToString("N0", System.Threading.Thread.CurrentThread.CurrentUICulture),
                dataGridViewAddressBook.Rows.Count.ToString("N0", System.Threading.Thread.CurrentThread.CurrentUICulture), 
                _model.MaxPersons + _model.MaxGroups);
        }

        /// <summary>
        /// Edit and Properties need exactly one selected row; remove and both copy items need at
        /// least one. The one-touch-key button follows whether the table has any row at all,
        /// filtered or not. The copy drop-down is enabled when either of its copy items is, and
        /// paste follows the static clipboard.
        /// </summary>
        private void UpdateButtonsState()
        {

            toolStripMenuItemProperties.Enabled = toolStripButtonEdit.Enabled = dataGridViewAddressBook.SelectedRows.Count == 1;

            ToolStripMenuItem copyMenuItem = toolStripMenuItemCopy;
            ToolStripMenuItem copyAddressMenuItem = toolStripMenuCopyAddress;
            bool hasSelection;
            toolStripMenuItemRemovePerson.Enabled = hasSelection =
                         toolStripButtonRemove.Enabled = dataGridViewAddressBook.SelectedRows.Count >= 1;


            copyMenuItem.Enabled = copyAddressMenuItem.Enabled = hasSelection;


            if (_controller.IsSupportOneTouchKey)
            {

                var adressBookDataTable =
                    (AddressBookIndividualDataSet.AddressBookTableDataTable)addressBookIndividualDataSet.Tables[0];

                if (adressBookDataTable.Rows.Count > 0)
                {
                    tsbOneTouchKeys.Enabled = true;
                }
                else
                {
                    tsbOneTouchKeys.Enabled = false;
                }


            }

            // For these source types the copy-from-common-book item is disabled; nothing in this
            // method enables it again.
            if (_controller.SourceType == 1 || _controller.SourceType == 2)
            {
                toolStripMenuCopyfromCommonAB.Enabled = false;               
            }

            if (toolStripMenuItemCopy.Enabled!=true &&toolStripMenuCopyfromCommonAB.Enabled!=true)
            {
                toolStripDropDownButtonCopy.Enabled = false;
            }
            else
            {
                toolStripDropDownButtonCopy.Enabled = true;
            }

            toolStripButtonPaste.Enabled = ClipBoardNotEmpty;
            toolStripMenuItemPaste.Enabled = ClipBoardNotEmpty;
        }
        

        /// <summary>
        /// Used after copying from the common address book: paste then depends on the clipboard
        /// carried by the book value instead of the static one.
        /// </summary>
        public void UpdateButtonsState(IndvAddressValue indvValue)
        {
            toolStripButtonPaste.Enabled = ClipBoardfromABNotEmpty(indvValue);
            toolStripMenuItemPaste.Enabled = ClipBoardfromABNotEmpty(indvValue);
        }

        #region Quick Search and Filter

        private void ToolStripComboBoxContactGroupFilterSelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyFilter(toolStripComboBoxContactGroupFilter.SelectedIndex);
        }

        private Dictionary<string, FilterItem> filterItems = new Dictionary<string, FilterItem>();

        /// <summary>
        /// Index 0 shows all entries, 1 contacts only and 2 groups only. Columns the filter must
        /// not search are collected first: address columns for groups, and any address kind the
        /// group model allows none of. The handler then rebuilds its choices, applies the filter
        /// and ANDs the type condition, for example "NOT IsGroup" for contacts only.
        /// </summary>
        private void ApplyFilter(int index)
        {
            string additionalFilterString = string.Empty;

            _filterHandler.ListToExlude.Clear();

            switch (index)
            {
                case 1: // contacts only
                    additionalFilterString = "NOT IsGroup";
                    break;
                case 2: // groups only
                    additionalFilterString = "IsGroup";

                    _filterHandler.ListToExlude.Add(emailDataGridViewTextBoxColumn);
                    _filterHandler.ListToExlude.Add(fTPDataGridViewTextBoxColumn);
                    _filterHandler.ListToExlude.Add(sMBDataGridViewTextBoxColumn);
                    _filterHandler.ListToExlude.Add(fAXNumberDataGridViewTextBoxColumn);
                    _filterHandler.ListToExlude.Add(internetFAXNumberDataGridViewTextBoxColumn);

                    break;
            }

            GroupModel groupModel = _model.GroupModel;
            
            if (groupModel.MaxEmail <= 0)
            {
                _filterHandler.ListToExlude.Add(emailDataGridViewTextBoxColumn);
            }

            if (groupModel.MaxFax <= 0)
            {
                _filterHandler.ListToExlude.Add(fAXNumberDataGridViewTextBoxColumn);
            }
            if (groupModel.MaxIFax <= 0)
            {
                _filterHandler.ListToExlude.Add(internetFAXNumberDataGridViewTextBoxColumn);
            }
            if (groupModel.MaxFtpSmb <= 0)
            {
                _filterHandler.ListToExlude.Add(sMBDataGridViewTextBoxColumn);
                _filterHandler.ListToExlude.Add(fTPDataGridViewTextBoxColumn);
            }

            // Created only to read the multi-set and fax-installed state, the same check that
            // hides the internet FAX column in SetColumnsVisibility.
            IndvAddressBookPropertyController controller = new IndvAddressBookPropertyController(_model,
                                                                              null,
                                                                              _controller.IsIFaxSupported(),
                                                                              _controller.IsKeisyouSupported(),
                                                                              _controller.IsFaxSupported(),
                                                                              _controller.GetAvailableEncryptionKeys(),
                                                                              _controller.IsFaxEncriptionVisible(),
                                                                              _controller.IsFaxInstalled(),
                                                                              _isMultiSet);

            if (groupModel.FaxIndependent == 1 &&!controller.Multiset && controller!=null && !controller.IsFaxInstalled)
            {
                _filterHandler.ListToExlude.Add(internetFAXNumberDataGridViewTextBoxColumn);
            }
            
            _filterHandler.RebuildFilterItems();
            _filterHandler.ApplyFilter();

            _filterHandler.SetAddCondition(additionalFilterString, AdditionalConditionOperator.And);

            UpdateQuickSearchTextBoxAbility();
        }


        /// <summary>
        /// A named set of grid columns that turns search text into a DataView row filter over those
        /// columns.
        /// </summary>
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

            /// <summary>
            /// Single quotes are doubled so the text stays inside the string literal. String
            /// columns match by LIKE, int columns by equality only when the text parses as an
            /// integer, and the parts are joined with " or ". For example, over a string column
            /// Name and an int column Number, "12" gives "([Name] like '%12%') or ([Number] = 12)",
            /// while "ab" gives only the Name part.
            /// </summary>
            public string Filter(string text)
            {
                text = text.Replace("'", "''");
                string filterString = string.Empty;

                foreach (DataGridViewColumn column in columns)
                {
                    string columnFilter = null;
                    if (column.ValueType == typeof(string))
                    {
                        columnFilter = "([" + column.DataPropertyName + "] like '%" + text + "%')";
                    }
                    else if (column.ValueType == typeof(int))
                    {
                        try
                        {
                            columnFilter = "([" + column.DataPropertyName + "] = " + int.Parse(text) + ")";
                        }
                        catch (FormatException)
                        {
                            // not an int, so this filter criterion is skipped
                        }
                    }

                    if (!string.IsNullOrEmpty(columnFilter))
                    {
                        if (!string.IsNullOrEmpty(filterString))
                        {
                            filterString += " or ";
                        }
                        filterString += columnFilter;
                    }
                }

                return filterString;
            }
        }

        #endregion
        #region copy paste
        /// <summary>
        /// Static, so the state is the same in every instance of the form.
        /// </summary>
        private static bool ClipBoardNotEmpty
        {
            get
            {
                return clipboardItems != null && clipboardItems.Count > 0;
            }
        }
       
        private bool ClipBoardfromABNotEmpty(IndvAddressValue indvValue)
        {
            return indvValue.ClipBoardItems != null && indvValue.ClipBoardItems.Count > 0;
        }

        /// <summary>
        /// Reads the full records of the selected rows in a progress window and, only when it
        /// finishes with OK, stores them with this device's id in the static clipboard under its
        /// lock; a partly failed copy leaves the previous clipboard in place.
        /// </summary>
        private void CopySelected()
        {
            _copyfromAB = false;
            List<AddressBookIndividualDataSet.AddressBookTableRow> rows = GetSelectedRows();
            if (rows.Count > 0)
            {
                LoadingWindow loadingWindow = CreateProgress(LocalizeManager.GetLocalized("AbLoading"));
                loadingWindow.IsCloseOnCancel(true);
                loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
                loadingWindow.AddParameter(rows);
                loadingWindow.ProcessParamsDelegate = CopySelected;
                if (loadingWindow.ShowDialog() == DialogResult.OK)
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
        /// Worker that reads each row's full record, sets it to this book and its Id to -1, the
        /// same value offered first for new contacts, and collects the results. Example: 4 rows
        /// with one failing read give done 3 and errors 1, so the header reads "done with errors",
        /// Result holds 3 values and the window stays open.
        /// </summary>
        private void CopySelected(IProgressSender progSender, object[] prms)
        {
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            List<AddressBookIndividualDataSet.AddressBookTableRow> rows = prms[0] as List<AddressBookIndividualDataSet.AddressBookTableRow>;

            List<object> result = new List<object>();

            int total = rows.Count;
            progSender.SetProgressMaximum(total);

            try
            {
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));

                loaderSyncObject.Enter();


                int errors = 0, done = 0;
                foreach (AddressBookIndividualDataSet.AddressBookTableRow row in rows)
                {
                    if (progSender.IsCanceled)
                    {
                        break;
                    }

                    string messageTemplate = string.Empty;
                    try
                    {
                        string memberName = row.IsGroup ? "AbReadGroupTemplate" : "AbReadPersonTemplate";


                        messageTemplate = LocalizeManager.GetLocalized(memberName);
                        messageTemplate = String.Format(messageTemplate, row.Name);
                        progSender.SetHeaderText(messageTemplate);

                        object indvValue;

                        if (row.IsGroup)
                        {
                            IndvGroupAddressValue groupValue = _controller.GetIndvGroupRecord(row.Number,_indvID);
                            groupValue.IndvID = _indvID;
                            groupValue.Id = -1;

                            indvValue = groupValue;
                        }
                        else
                        {
                            IndvPersonalAddressValue personalValue = _controller.GetIndvPersonalRecord(row.Number, _indvID);
                            personalValue.IndvID = _indvID;
                            personalValue.Id = -1;

                            indvValue = personalValue;
                        }
                        done++;
                        result.Add(indvValue);
                    }
                    catch (Exception exc)
                    {
                        errors++;
                        string cmsError = LocalizeManager.GetLocalized("AbCopyErrorTemplate");
                        progSender.SendMessage(
                            string.Format(cmsError, messageTemplate, exc.Message), 
                            ProgressSenderIconList.error);
                    }

                    progSender.IncrementProgress();
                }

                // The errors header is set only when every row was attempted, that is when the
                // loop was not cancelled.
                if (errors > 0 && (errors + done) == total)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("AbDoneWithErrors"));
                }

                progSender.Result = result;
                if (done == total)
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
        /// When the last copy came from the common address book, the static clipboard, its device
        /// id and even its lock object are taken from the book value first. After the progress
        /// window the grid is reloaded and the data-changed flag set.
        /// </summary>
        private void Paste()
        {
            if (_copyfromAB)
            {
                clipBoardLockObj = indvValue.ClipBoardLockObj;
                clipboardItems = indvValue.ClipBoardItems;
                clipboardItemsDeviceId = indvValue.ClipBoardItemsDeviceID;
            }
            if (ClipBoardNotEmpty || ClipBoardfromABNotEmpty(indvValue))
            {
                LoadingWindow loadingWindow = CreateProgress(LocalizeManager.GetLocalized("StoreABToDevice"));
                loadingWindow.IsCloseOnCancel(true);
                loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
                loadingWindow.ProcessDelegate = Paste;
                // A single item is pasted without a cancel button.
                loadingWindow.DisableCancelButton = (clipboardItems.Count == 1);
                loadingWindow.ShowDialog();

                RefreshTable();

                setORisDataChanged(true);
            }
        }

        /// <summary>
        /// Worker that copies each clipboard entry into this book. The clipboard and its device id
        /// are read under the lock, then used without it. Each entry is cloned, renamed when its
        /// name is taken, cut to the model's name length, checked against the book's limit and
        /// queued; one Submit sends them all.
        /// </summary>
        private void Paste(IProgressSender progSender)
        {
            List<object> clipboard;
            string deviceID;
            lock (clipBoardLockObj)
            {
                clipboard = clipboardItems;
                deviceID = clipboardItemsDeviceId;
            }

            if (clipboard != null)
            {
                try
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitABController"));

                    loaderSyncObject.Enter();

                    // One step more than the entries because the Submit itself counts as a step: 3
                    // entries give a maximum of 4, and with three OK results from the handler plus
                    // the Submit, done reaches 4 and the window closes.
                    int total = clipboard.Count + 1;
                    progSender.SetProgressMaximum(total);

                    errorsCountPaste = 0;
                    doneCountPaste = 0;

                    _controller.OperationResultEvent += OperationResultFunctionPaste;

                    progSenderPaste = progSender;
                    var groupWarning = false;
                    foreach (object item in clipboard)
                    {
                        if (progSender.IsCanceled)
                        {
                            break;
                        }

                        string messageTemplate = string.Empty;
                        try
                        {
                            IndvGroupAddressValue itemGroup = item as IndvGroupAddressValue;
                            IndvPersonalAddressValue itemUser = item as IndvPersonalAddressValue;
                            bool isItemGroup = itemGroup != null;

                            string notDefinedMemberName = (itemGroup != null) ? "AbPasteGroupTemplate" : "AbPastePersonTemplate";

                            messageTemplate = LocalizeManager.GetLocalized(notDefinedMemberName);

                            if (isItemGroup)
                            {
                                // The IndvID is set on the clipboard entry itself before cloning,
                                // then only the clone is changed and queued.
                                itemGroup.IndvID = _indvID;
                                itemGroup = itemGroup.GetTypedClone();
                               
                                // From another device, or an unknown one, the group's member lists
                                // are emptied and a single warning is shown for the whole paste.
                                if (_deviceId != deviceID || deviceID == null)
                                {
                                    itemGroup.IdFTP = itemGroup.IdMail = itemGroup.IdIFax = itemGroup.IdFAX = itemGroup.IdSMB = new int[0];
                                    if (groupWarning == false)
                                    {
                                        progSender.SendMessage(LocalizeManager.GetLocalized("ABGroupMembersCopyWarning"), ProgressSenderIconList.error);
                                        groupWarning = true;
                                    }
                                }
                                string name = itemGroup.DisplayName;
                                string templateName = null;
                                // Renames while the name exists, bounded by capacity plus one
                                // tries. Trace: at 0 the plain copy template is used with index 0,
                                // then the index jumps to 1 in the body and to 2 in the loop step,
                                // so the next try uses the indexed template with 2, then 3, and so
                                // on.
                                for (int postfixIndex = 0; _allNames.Contains(itemGroup.DisplayName) && postfixIndex < _model.MaxPersons + _model.MaxGroups + 1; postfixIndex++)
                                {
                                    if (postfixIndex == 0)
                                    {
                                        templateName = LocalizeManager.GetLocalized("ABCopyOfGroupTemplate");
                                    }

                                    if (postfixIndex == 1 || postfixIndex == 2)
                                    {
                                        templateName = LocalizeManager.GetLocalized("ABCopyOfGroupIndexTemplate");
                                    }
                                    // Group names have trailing spaces trimmed after formatting;
                                    // personal names below do not.
                                    itemGroup.DisplayName = String.Format(templateName, name, postfixIndex).TrimEnd(' ');

                                    if (postfixIndex == 0)
                                    {
                                        postfixIndex++;
                                    }

                                }

                                // The name is cut to the limit after renaming, so a long name can
                                // lose the added copy text.
                                var maxSize = _model.GroupModel.Name.Length;

                                if (itemGroup.DisplayName.Length > maxSize)
                                {
                                    itemGroup.DisplayName = itemGroup.DisplayName.Substring(0, maxSize);
                                }

                                messageTemplate = String.Format(messageTemplate, itemGroup.DisplayName );
                                progSender.SetHeaderText(messageTemplate);

                                // A full book throws into the per-entry catch, which counts the
                                // error and goes on with the next entry.
                                if (_controller.GetIndvGroupRecordsCountbyID(_indvID) < _model.MaxGroups)
                                {
                                    _controller.AddIndvGroupRecord(itemGroup);
                                }
                                else
                                {
                                    String message = LocalizeManager.GetLocalized("AbMaxGroupsReach");
                                    throw new Exception(String.Format(message, _model.MaxGroups));
                                }
                            }
                            else
                            {
                                 // Personal entries take the same path as groups, minus the member
                                 // list handling and the trailing-space trim.
                                 itemUser.IndvID = _indvID;
                                itemUser = itemUser.GetTypedClone();

                                string name = itemUser.DisplayName;
                                string templateName = null;
                                for (int postfixIndex = 0; _allNames.Contains(itemUser.DisplayName) && postfixIndex < _model.MaxPersons + _model.MaxGroups + 1; postfixIndex++)
                                {
                                    if (postfixIndex == 0)
                                    {
                                        templateName = LocalizeManager.GetLocalized("ABCopyOfPersonalTemplate");
                                    }

                                    if (postfixIndex == 1 || postfixIndex == 2)
                                    {
                                        templateName = LocalizeManager.GetLocalized("ABCopyOfPersonalIndexTemplate");
                                    }
                                    itemUser.DisplayName = String.Format(templateName, name, postfixIndex);

                                    if (postfixIndex == 0)
                                    {
                                        postfixIndex++;
                                    }
                                }

                                var maxSize = _model.PersonalModel.Name.Length;

                                if (itemUser.DisplayName.Length > maxSize)
                                {
                                    itemUser.DisplayName = itemUser.DisplayName.Substring(0, maxSize);
                                }




                                messageTemplate = String.Format(messageTemplate, itemUser.DisplayName);
                                progSender.SetHeaderText(messageTemplate);


                                if (_controller.GetIndvPersonalRecordsCountbyID(_indvID) < _model.MaxPersons)
                                {
                                    _controller.AddIndvPersonalRecord(itemUser);
                                }
                                else
                                {
                                    String message = LocalizeManager.GetLocalized("AbMaxUsersReach");
                                    throw new Exception(String.Format(message, _model.MaxPersons));
                                }

                            }
                        }
                        catch (Exception exc)
                        {
                            log.Debug("AddressBookPersonalGroupForm->Paste 1 Exception catch", exc);
                            errorsCountPaste++;
                            string errorTemplate = LocalizeManager.GetLocalized("AbPasteErrorTemplate");
                            progSender.SendMessage(string.Format(errorTemplate, messageTemplate, exc.Message), ProgressSenderIconList.error);
                        }
                    }
                    // The single Submit sends all queued entries; its own success is the extra
                    // step counted in the total.
                    try
                    {
                        _controller.Submit();
                        doneCountPaste++;
                    }
                    catch (Exception exc)
                    {
                        log.Debug("AddressBookForm->Paste 2 Exception catch", exc);
                        errorsCountPaste++;
                    }

                    if (errorsCountPaste > 0 && (errorsCountPaste + doneCountPaste) == total)
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("AbDoneWithErrors"));
                    }

                    // Set after the errors header, so when both apply the warnings header is the
                    // one shown.
                    if (groupWarning)
                    {
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("AbDoneWithWarnings"));
                    }

                    // Any group warning keeps the window open even when every entry succeeded.
                    if (doneCountPaste == total && !groupWarning)
                    {
                        progSender.CloseProgress();
                    }
                    else
                    {
                        progSender.ThreadFinished();
                    }
                }
                catch (Exception exc)
                {
                    log.Debug("AddressBookForm->Paste(IProgressSender progSender) Exception catch: ", exc);
                }
                finally
                {
                    _controller.OperationResultEvent -= OperationResultFunctionPaste;

                    progSenderPaste = null;
                    loaderSyncObject.Exit();
                }
            }
            else
            {
                progSender.CloseProgress();
            }
        }

        /// <summary>
        /// Counts the results of the submitted adds; a cancel requested in the window cancels the
        /// rest of the submit. Each failure is reported using the paste template and the result's
        /// index; every result advances the progress by one.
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

            foreach (OperationResultDescription description in result.Results)
            {
                if (description.Result != OperationResult.OK)
                {
                    string memberName = (result.OperationType == OperationType.AddIndvGroup) ? "AbPasteGroupTemplate" : "AbPastePersonTemplate";
                    string stringNumberTemplate = LocalizeManager.GetLocalized(memberName);

                    string name = String.Format(stringNumberTemplate, description.Index);
                    errorsCountPaste++;
                    string errorTemplate = LocalizeManager.GetLocalized("AbPasteErrorTemplate");
                    progSenderPaste.SendMessage(string.Format(errorTemplate, name, description.Message), ProgressSenderIconList.error);
                    progSenderPaste.IncrementProgress();
                }
                else
                {
                    doneCountPaste++;
                    progSenderPaste.IncrementProgress();
                }
            }
        }
        #endregion

        /// <summary>
        /// Opens the one-touch-key dialog modally, owned by and centered on this form.
        /// </summary>
        private void TsbOneTouchKeysClick(object sender, EventArgs e)
        {
            OneTouchKey oneTouchKeyForm = new OneTouchKey(
                _controller,
                indvValue, 
                _deviceId, 
                _isMultiSet,
                null,
                _controller.IsFaxInstalled())
            { StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };

            oneTouchKeyForm.ShowDialog(this);
        }

        /// <summary>
        /// Adds one-touch-key items only when the controller supports them and exactly one row is
        /// selected; the destinations of that record decide which items appear, and
        /// ContextMenuStripClosed removes them again.
        /// </summary>
        private void ContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            if (!_controller.IsSupportOneTouchKey)
            {
                return;
            }

            List<AddressBookIndividualDataSet.AddressBookTableRow> selectedRows = GetSelectedRows();
            if (selectedRows.Count != 1)
            {
                return;
            }

            DestinationHandler dHandler = new DestinationHandler(_controller);
            Destinations destinations = dHandler.GetDestinations(selectedRows[0].Number, _indvID);

            if (destinations.Count > 0)
            {
                ShowOTKMenuItemsToContextMenu(destinations);
            }
        }

        /// <summary>
        /// Adds an S/MIME certificate item when the book is not multi-set, the device supports
        /// S/MIME and the e-mail cell (index 4 in the grid's column list) of the first selected row
        /// is not empty.
        /// </summary>
        private void ShowSmime()
        {
            var smimeFeature = false;
            if (!_isMultiSet && _sMime)
            {
                if (dataGridViewAddressBook != null && !String.IsNullOrEmpty(dataGridViewAddressBook.SelectedRows[0].Cells[4].Value.ToString()) )
                { //Displaying smime feature on right click if email address is present
                    smimeFeature = true;
                }
                
                if (smimeFeature)
                {                    
                    ToolStripMenuItem otkitem = new ToolStripMenuItem();
                    otkitem.Text = LocalizeManager.GetLocalized("otk_smime_certificate_context_menu");
                    otkitem.Name = otkitem.Text;
                    otkitem.Click += SmimeClick;
                    contextMenuOTKItems.Add(otkitem);
                    AddOTKItemsToContextMenu();
                    contextMenuStrip.Refresh();
                    contextMenuStrip.PerformLayout();
                    contextMenuStrip.Update();
                }                
            }

        }
       
        /// <summary>
        /// Adds a separator, then either a single "add group" item for a lone group destination, or
        /// a disabled heading followed by one item per destination; each item carries its
        /// destination in Tag for TsmiClick.
        /// </summary>
        private void ShowOTKMenuItemsToContextMenu(Destinations destinations)
        {
             ToolStripSeparator contextMenustripSeperator = new ToolStripSeparator();
            contextMenustripSeperator.Name = LocalizeManager.GetLocalized("otk_add_otkcontact_context_menu");
            contextMenuOTKItems.Add(contextMenustripSeperator);

            if (destinations.Count == 1 && destinations[0].Type == OneTouchAddressType.GROUP)
            {
                var otkitem = new ToolStripMenuItem();
                otkitem.Text = LocalizeManager.GetLocalized("otk_add_otkgroup_context_menu");
                otkitem.Tag = destinations[0];
                otkitem.Name = otkitem.Text;
                otkitem.Click += TsmiClick;
                contextMenuOTKItems.Add(otkitem);
            }
            else
            {
                ToolStripMenuItem otkSelectContact = new ToolStripMenuItem();
                otkSelectContact.Enabled = false;

                otkSelectContact.Text = LocalizeManager.GetLocalized("otk_add_otkcontact_context_menu");
                otkSelectContact.Name = otkSelectContact.Text;
                contextMenuOTKItems.Add(otkSelectContact);

                foreach (Destination destination in destinations)
                {
                    ToolStripMenuItem otkitem = new ToolStripMenuItem();
                    otkitem.Text = destination.Detail;
                    otkitem.Tag = destination;

                    otkitem.Click += TsmiClick;
                    contextMenuOTKItems.Add(otkitem);
                }
            }

            AddOTKItemsToContextMenu();
            contextMenuStrip.Refresh();
            contextMenuStrip.PerformLayout();
            contextMenuStrip.Update();
        }

        /// <summary>
        /// Uses a dialog instance without showing it to add the destination from the clicked item's
        /// Tag as a one-touch key; the banner progress control and EnableToolBar are passed so the
        /// operation can report progress and lock the toolbar.
        /// </summary>
        private void TsmiClick(object sender, EventArgs e)
        {
            ToolStripItem toolMenuItem = sender as ToolStripItem;
            if (toolMenuItem == null)
            {
                return;
            }

            OneTouchKey oneTouchKeyForm = new OneTouchKey(
                _controller,
                indvValue, 
                _deviceId,
                false,
                progress,
                _controller.IsFaxInstalled());

            Destination destination = (Destination)toolMenuItem.Tag;

            oneTouchKeyForm.AddOneTouchKey(destination, EnableToolBar);
        }

        /// <summary>
        /// Items whose name is already on the menu are not added a second time.
        /// </summary>
        private void AddOTKItemsToContextMenu()
        {
            foreach (ToolStripItem item in contextMenuOTKItems)
            {
                if (!contextMenuStrip.Items.ContainsKey(item.Name))
                {
                    contextMenuStrip.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Removes the added items and empties the list, so the next opening starts without
        /// leftovers.
        /// </summary>
        private void DeleteOTKItemsFromContextMenu()
        {
            foreach (ToolStripItem item in contextMenuOTKItems)
            {
                contextMenuStrip.Items.Remove(item);
            }
            contextMenuOTKItems.Clear();

        }

        private void ContextMenuStripClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            DeleteOTKItemsFromContextMenu();
        }

        /// <summary>
        /// Opens the certificate dialog for the record under the current row, using the e-mail cell
        /// of the first selected row.
        /// </summary>
        private void SmimeClick(object sender, EventArgs e)
        {
            ToolStripItem toolMenuItem = sender as ToolStripItem;
            if (toolMenuItem == null)
            {
                return;
            }

            AddressBookIndividualDataSet.AddressBookTableRow rowview = (AddressBookIndividualDataSet.AddressBookTableRow)((DataRowView)dataGridViewAddressBook.CurrentRow.DataBoundItem).Row;

            int addIndvBookno = rowview.Number;

            SmimeCertificate smime = new SmimeCertificate(
                _controller,
                _deviceId,
                _isMultiSet,
                addIndvBookno,
                dataGridViewAddressBook.SelectedRows[0].Cells[4].Value.ToString())
            { StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };

            smime.ShowDialog(this);
        }

        /// <summary>
        /// Marks the form closed before disposing, so background code that checks the flag stops
        /// showing dialogs; any exception during dispose is only logged.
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
            catch (Exception exc)
            {
                log.Debug("AddressBookForm->Dispose() exception catch: ", exc);
            }
        }
    }
}
