/*
 * Runs a firmware upgrade on a list of devices and shows its progress in a dialog. When the form
 * is first shown, it builds one status entry per device address and firmware type. It then
 * subscribes to the upgrade service's progress and finish events and starts the upgrade. Those
 * events may arrive off the UI thread, so they are queued in pendingEvents and handed to the UI
 * thread through Invoke. There, ProcessPendingEvents updates statuses, rebuilds the filtered list,
 * the progress bar and the per-status counters, in that order. Cancel marks still-waiting devices
 * cancelled, and closing the form cancels any running upgrade and unsubscribes.
 */
namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    using Fenvevo.Core.Adaptors;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using Fenvevo.Device.Applications.DeviceInfo;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Controllers.FirmwareController;
    using Fenvevo.Device.Data.DeviceInfoData;
    using Fenvevo.Device.Services.DeviceConnection;
    using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
    using Fenvevo.Device.Services.FirmwareUpgradeService;
    using Fenvevo.Device.Services.FirmwareUpgradeService.Models;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.ComponentModel;
    using ICSharpCode.Core;
    using log4net;
    using Fenvevo.Core.Workbench;

    /// <summary>
    /// Progress dialog for one upgrade run. The device list and firmware are fixed at construction,
    /// and the run starts in the Shown handler, not in the constructor.
    /// </summary>
    internal class FirmwareUpgradeProgressDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Display state of one firmware type on one device. Only Waiting is hidden from the list,
        /// and UpdateCounters counts Failed, Unknown and any other value together as failed.
        /// </summary>
        private enum DeviceStatus
        {
            /// <summary>
            /// Initial state given to every entry in the Shown handler. Cancel only acts on
            /// addresses that still have at least one entry in this state.
            /// </summary>
            Waiting,
            Upgrading,
            Success,
            Failed,
            Cancelled,
            /// <summary>
            /// Set when a finish result's message ends with the localized "NoResponse" text. It is
            /// shown as "Unknown" and counted as failed.
            /// </summary>
            Unknown
        }

        /// <summary>
        /// One row of upgrade state, keyed in upgradeItems by address, firmware type and the type's
        /// index within the firmware category.
        /// </summary>
        private class UpgradeItem
        {
            private DeviceStatus status;
            private string description;
            private readonly AccessHandle device;
            private string hostname;

            /// <summary>
            /// Leaves Hostname null. ValidateStatuses uses this form for its substitute Fax
            /// entries, which are only counted and never displayed.
            /// </summary>
            public UpgradeItem(AccessHandle device, DeviceStatus status, string description)
            {
                this.device = device;
                this.status = status;
                // A null description becomes empty, so the list and the CSV log never receive null
                // from an item built here.
                this.description = description ?? string.Empty;
            }

            /// <summary>
            /// Used for every entry built in the Shown handler, so displayed items carry the
            /// hostname read from the device.
            /// </summary>
            public UpgradeItem(AccessHandle device, DeviceStatus status, string description, string hostname)
            {
                this.device = device;
                this.status = status;
                this.description = description ?? string.Empty;
                this.hostname = hostname;
            }

            public DeviceStatus Status
            {
                get { return status; }
                set { status = value; }
            }

            public string Description
            {
                get { return description; }
                set { description = value; }
            }

            public string Hostname
            {
                get { return hostname; }
                set { hostname = value; }
            }

            public bool IsVisible
            {
                // Waiting entries stay out of the list until the first progress event for their
                // address moves them to Upgrading.
                get { return this.status != DeviceStatus.Waiting; }
            }

            public AccessHandle Device
            {
                get { return this.device; }
            }
        }

        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Guards isOpened, which is static and so shared by every instance of the dialog.
        /// </summary>
        private static readonly object classLocker = new object();
        /// <summary>
        /// True from the Shown handler until FormClosed, so other code can ask through IsOpened
        /// whether a dialog is up.
        /// </summary>
        private static bool isOpened;
        
        /// <summary>
        /// Events queued by the service handlers and drained on the UI thread by
        /// UpdateUpgradeItemsAndProgress, always under a lock on this list.
        /// </summary>
        private readonly List<UpgradeEventArgs> pendingEvents = new List<UpgradeEventArgs>();
        private readonly List<AccessHandle> devices;
        private readonly Firmware firmware;
        /// <summary>
        /// Entries for each device address times each firmware type. Keys must be built exactly as
        /// in the Shown handler, that is address, type string and split index, or lookups miss.
        /// </summary>
        private readonly Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> upgradeItems = new Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>();
        /// <summary>
        /// Latest percentage per address, 0 to 100. The progress bar value is the sum over all
        /// addresses, so one device contributes at most 100.
        /// </summary>
        private readonly Dictionary<string, int> deviceProgresses = new Dictionary<string, int>();
        /// <summary>
        /// Number of devices counted as done. OnUpgradeFinish adds one per finish event, and Cancel
        /// adds the number of cancelled addresses. Comparing it with devices.Count decides whether
        /// Cancel closes the dialog and whether the button becomes Close.
        /// </summary>
        private int processed;
        /// <summary>
        /// Upper-cased search text. An empty value shows every non-waiting item.
        /// </summary>
        private string filterString = "";

        public FirmwareUpgradeProgressDlg(List<AccessHandle> devices, Firmware firmware)
        {
            InitializeComponent();

            this.devices = devices;
            this.firmware = firmware;
            WindowManager.SetFormIcon(this);
            // One hundred units per device, so three devices give a maximum of 300 that the summed
            // per-address percentages fill up.
            this.progressBar.Maximum = 100 * devices.Count;
        }

        /// <summary>
        /// Reads the shared flag under classLocker, because the Shown and FormClosed handlers write
        /// it under the same lock.
        /// </summary>
        public static bool IsOpened
        {
            get {
                lock (classLocker) {
                    return isOpened;
                }
            }
        }

        /// <summary>
        /// Acts as Close once every device is counted as processed. Otherwise it cancels the
        /// addresses that have not started and asks the service to stop.
        /// </summary>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            log.Debug("FirmwareUpgradeProgressDlg: Cancel button clicked.");

            int numFinished;
            lock (this) { numFinished = this.processed; }

            log.DebugFormat("FirmwareUpgradeProgressDlg.buttonCancel_Click(): STARTED: {0} of {1}",
                numFinished, this.devices.Count);
            this.LogItems();

            // processed reaches the device count after all finish events arrive, or after
            // cancellations make up the rest. The button text is Close in that state.
            if (numFinished >= this.devices.Count) {
                log.Debug("FirmwareUpgradeProgressDlg.buttonCancel_Click(): All devices already done. Closing.");
                this.Close();
            }
            else {
                log.Debug("FirmwareUpgradeProgressDlg.buttonCancel_Click(): Perform cancellation");

                // Distinct addresses with at least one Waiting entry. Addresses already upgrading
                // are not cancelled here, even though the service is still asked to cancel below.
                List<string> cancelledAddresses = new List<string>();
                foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> keyValue in this.upgradeItems) {
                    if (keyValue.Value.Status == DeviceStatus.Waiting &&
                        !cancelledAddresses.Contains(keyValue.Key.Address)) {
                        cancelledAddresses.Add(keyValue.Key.Address);
                    }
                }
                LogList("FirmwareUpgradeProgressDlg.buttonCancel_Click():", cancelledAddresses);

                // Split exactly as in the Shown handler, so that each split index rebuilds an
                // existing key. With "Printer::Fax", the empty part is dropped, leaving indices 0
                // and 1.
                string[] types = firmware.Category.Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries);

                foreach (string cancelledAddress in cancelledAddresses) {
                    for (int index = 0; index < types.Length; index++) {
                        // Every type of a cancelled address becomes Cancelled, not only the
                        // waiting ones. The indexer would throw if a rebuilt key were missing.
                        this.upgradeItems[new Controllers.FirmwareController.FirmwareResultKey(cancelledAddress, types[index], index)].Status = DeviceStatus.Cancelled;
                    }
                }

                lock (this) {
                    this.processed += cancelledAddresses.Count;
                    // Removes each cancelled device's share of the maximum. For example, a maximum
                    // of 300 for 3 devices with 1 cancelled gives 300 - 300*1/3 = 200.
                    this.progressBar.Maximum = this.progressBar.Maximum - (this.progressBar.Maximum * cancelledAddresses.Count) / this.devices.Count;
                }

                FirmwareUpgradeService.Instance.CancelUpgrade();

                // If every device was cancelled, nothing is left to watch, so the form closes.
                // Otherwise the queued events are processed now so the list and counters show the
                // cancellations.
                if (cancelledAddresses.Count == this.devices.Count) {
                    this.Close();
                }
                else {
                    this.ProcessPendingEvents();
                }
            }

            log.Debug("FirmwareUpgradeProgressDlg.buttonCancel_Click(): FINISHED");
            this.LogItems();
        }

        /// <summary>
        /// Writes every entry to the debug log. It returns at once when debug logging is off, which
        /// keeps its many calls in the update path cheap.
        /// </summary>
        private void LogItems()
        {
            if (!log.IsDebugEnabled) {
                return;
            }

            lock (this) {
                foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> keyValue in this.upgradeItems) {
                    log.DebugFormat("UpgradeItem: {0} {1} {2} -> {3} {4} {5}",
                        keyValue.Key.Address, keyValue.Key.Type, keyValue.Key.Index, keyValue.Value.Status, keyValue.Value.Description, keyValue.Value.IsVisible);
                }
            }
        }

        private static void LogList(string prefix, IEnumerable list)
        {
            if (log.IsDebugEnabled) {
                foreach (object item in list) {
                    log.DebugFormat("{0}: {1}", prefix, item);
                }
            }
        }

        /// <summary>
        /// The handlers are attached before UpgradeDevices is called, and the entries are built
        /// before that too. This way no early event arrives before there is a handler and an entry
        /// to update.
        /// </summary>
        private void FirmwareUpgradeProgressDlg_Shown(object sender, EventArgs e)
        {
            log.Debug("FirmwareUpgradeProgressDlg.FirmwareUpgradeProgressDlg_Shown(): STARTED");

            lock (classLocker) {
                isOpened = true;
            }

            FirmwareUpgradeService.Instance.OnUpgradeProgress += OnUpgradeProgress;
            FirmwareUpgradeService.Instance.OnUpgradeFinish += OnUpgradeFinish;

            // The list starts empty. Rows appear only after events move entries out of Waiting.
            this.listViewStatus.Items.Clear();

            string[] types = firmware.Category.Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries);
            lock (this.upgradeItems) {
                upgradeItems.Clear();
                // Each device gets one entry per firmware type, keyed by its SNMP address.
                // Dictionary.Add throws on a repeated key, so two devices sharing an address
                // cannot both be listed.
                foreach (AccessHandle device in devices) {
                    string hostname = this.GetHostnameFromDevice(device);
                    for (int index = 0; index < types.Length; index++) {
                        upgradeItems.Add(new Controllers.FirmwareController.FirmwareResultKey(device.SnmpParameters.Address, types[index], index), new
                                                                                                                UpgradeItem(device, DeviceStatus.Waiting, string.Empty, hostname));
                    }
                }
            }
            this.LogItems();

            log.Debug("FirmwareUpgradeProgressDlg.FirmwareUpgradeProgressDlg_Shown(): Update counters and progress");
            // Run once before the upgrade starts, so the counters show everything as waiting and
            // the Cancel button is enabled.
            UpdateCounters();
            UpdateProgress();

            log.Debug("FirmwareUpgradeProgressDlg.FirmwareUpgradeProgressDlg_Shown(): Launching upgrade");
            FirmwareUpgradeService.Instance.UpgradeDevices(devices, firmware);

            log.Debug("FirmwareUpgradeProgressDlg.FirmwareUpgradeProgressDlg_Shown(): FINISHED");
        }

        /// <summary>
        /// Reads property 5021 through the controller chosen by the device's base model name and
        /// returns its string value. Any exception, including a failed cast or a null result, falls
        /// back to the connection's host name.
        /// </summary>
        private string GetHostnameFromDevice(AccessHandle device)
        {
            try {
                ConnectionInfo connInfo = device.ConnInfo;
                AdaptorParams adapParams = connInfo.GetAdaptorParams();

                string baseModelName = Applications.DeviceInfo.DeviceInfo.Instance.
                    GetDevicePropertyByDeviceId(connInfo.DeviceId, "BASE_MODEL_NAME");

                return ((RequestResult)DeviceController.
                    GetController(baseModelName, adapParams).
                    GetProperty(5021)).StringValue;
            }
            catch {
                return device.ConnInfo.HostName;
            }
        }

        /// <summary>
        /// Refreshes the "finished of total" message and the progress bar value. It also chooses
        /// the button state: Cancel while anything waits, an enabled Close once all devices are
        /// processed, and a disabled Close while devices are still upgrading.
        /// </summary>
        private void UpdateProgress()
        {
            log.Debug("FirmwareUpgradeProgressDlg.UpdateProgress(): STARTED");

            int finished;
            lock (this) { finished = this.processed; }
            log.Debug("FirmwareUpgradeProgressDlg.UpdateProgress(): finished is " + finished);
            this.labelMessage.Text = string.Format(Resources.StringResource.PROGRESS_STRING, finished, this.devices.Count);

            int done = 0;
            // Sums the stored percentages. For example, three devices at 40, 100 and 0 give 140 on
            // a maximum of 300.
            foreach(KeyValuePair<string, int> deviceProgress in this.deviceProgresses)
            {
                done += deviceProgress.Value;
            }
            this.progressBar.Value = done;

            log.Debug("FirmwareUpgradeProgressDlg.UpdateProgress(): progressBar.Value is " + this.progressBar.Value);

            bool areThereWaitingDevices = false;
            lock(this.upgradeItems) {
                foreach(UpgradeItem item in this.upgradeItems.Values) {
                    if (item.Status == DeviceStatus.Waiting) {
                        areThereWaitingDevices = true;
                        break;
                    }
                }
            }
            log.Debug("FirmwareUpgradeProgressDlg.UpdateProgress(): areThereWaitingDevices is " + areThereWaitingDevices);

            if (areThereWaitingDevices) {
                this.buttonCancel.Text = Resources.StringResource.CANCEL;
                this.buttonCancel.Enabled = true;
            }
            else if (finished >= this.devices.Count){
                // A single device gets a completely filled Blocks-style bar at the end, whatever
                // percentage was last reported.
                if (this.devices.Count == 1) {
                    this.progressBar.Style = ProgressBarStyle.Blocks;
                    this.progressBar.Value = this.progressBar.Maximum;
                }
                this.buttonCancel.Text = Resources.StringResource.CLOSE;
                this.buttonCancel.Enabled = true;
                this.labelMessage.Text = Resources.StringResource.ALL_DONE;
            }
            else{
                this.buttonCancel.Text = Resources.StringResource.CLOSE;
                this.buttonCancel.Enabled = false;
            }

            log.Debug("FirmwareUpgradeProgressDlg.UpdateProgress(): FINISHED");
        }

        /// <summary>
        /// Called by the service. It queues the event and then uses Invoke, which runs
        /// ProcessPendingEvents on the UI thread and blocks the caller until that is done.
        /// </summary>
        private void OnUpgradeProgress(object sender, UpgradeEventArgs e)
        {
            lock (this.pendingEvents) {
                this.pendingEvents.Add(e);
            }
            this.Invoke(new MethodInvoker(ProcessPendingEvents));
        }

        /// <summary>
        /// Counts the device as processed before queuing the event, so the UpdateProgress call that
        /// follows already sees the new total.
        /// </summary>
        private void OnUpgradeFinish(object sender, UpgradeEventArgs e)
        {

            lock (this) {
                ++this.processed;
            }
            log.Debug("FirmwareUpgradeProgressDlg.OnUpgradeFinish(): processed is " + this.processed);

            lock (this.pendingEvents) {
                this.pendingEvents.Add(e);
            }

            this.Invoke(new MethodInvoker(ProcessPendingEvents));
        }

        /// <summary>
        /// The order matters. Statuses are updated first, then the list that depends on them, then
        /// the progress that checks for Waiting entries, then the counters. Any exception is logged
        /// here instead of travelling back through Invoke to the service's thread.
        /// </summary>
        private void ProcessPendingEvents()
        {
            try {
                log.Debug("FirmwareUpgradeProgressDlg.ProcessPendingEvents(): STARTED");
                this.LogItems();

                UpdateUpgradeItemsAndProgress();
                DisplayUpgradeItems();
                UpdateProgress();
                UpdateCounters();
            }
            catch (Exception ex) {
                log.Error("FirmwareUpgradeProgressDlg.ProcessPendingEvents() caught exception: ", ex);
            }

            this.LogItems();
            log.Debug("FirmwareUpgradeProgressDlg.ProcessPendingEvents(): FINISHED");
        }

        /// <summary>
        /// Drains the queue under its lock, so handlers on other threads wait to enqueue until the
        /// whole batch has been applied. The queue is cleared even if individual events failed.
        /// </summary>
        private void UpdateUpgradeItemsAndProgress()
        {
            log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): STARTED");
            lock (this.pendingEvents) {
                LogList("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): PendingEvents: ", this.pendingEvents);

                string[] types = firmware.Category.Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries);

                foreach (UpgradeEventArgs e in pendingEvents) {
                    log.DebugFormat("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): Processing event: {0} {1} {2} {3} {4}",
                        e.Target != null ? e.Target.Address : "null", e.ID, e.Name, e.Result, e.Percentage);

                    // Each event has its own try block, so one bad event is logged and skipped
                    // without losing the rest of the batch.
                    try {
                        // A percentage of -1 carries no progress value, so the stored percentage
                        // for that address is left as it was.
                        if (e.Percentage != -1) {
                            lock (this.deviceProgresses) {
                                this.deviceProgresses[e.Address] = e.Percentage;
                            }
                        }

                        // A non-null Result marks a finish event, and the address then counts as
                        // 100 whatever percentage came with it.
                        if (e.Result != null) {
                            lock (this.deviceProgresses) {
                                this.deviceProgresses[e.Address] = 100;
                            }
                        }

                        lock (this.upgradeItems) {
                            this.LogItems();
                            // A non-finish event only moves Waiting entries of its address to
                            // Upgrading. It leaves entries that already have a final status
                            // unchanged.
                            if (e.Result == null) {
                                log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): event is not a finish");
                                for (int index = 0; index < types.Length; index++) {
                                    Controllers.FirmwareController.FirmwareResultKey key = new Controllers.FirmwareController.FirmwareResultKey(e.Address, types[index], index);
                                    if (this.upgradeItems.ContainsKey(key) && (this.upgradeItems[key].Status == DeviceStatus.Waiting)) {
                                        this.upgradeItems[key].Status = DeviceStatus.Upgrading;
                                    }
                                }
                            }
                            else {
                                log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): event is finish");
                                // Finish events carry per-key results. A result code of 0 means
                                // Success, and anything else means Failed. Keys that are not in
                                // the table are ignored.
                                foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeResult> keyValue in e.Firmware.Results) {
                                    if (this.upgradeItems.ContainsKey(keyValue.Key)) {
                                        this.upgradeItems[keyValue.Key].Status = (keyValue.Value.Result == 0 ? DeviceStatus.Success : DeviceStatus.Failed);
                                    }
                                }   
                            }
                            this.LogItems();
                        }

                        log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): Obtaining description for the item");
                        string message = e.Message;

                        // An empty event message falls back to the result's message. This only
                        // happens for finish events.
                        if ((string.IsNullOrEmpty(message)) && (e.Result != null)) {
                            message = e.Result.Message;
                        }
                        log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): Message is " + message);

                        // Looks like the device timed out. Mark the statuses as Unknown
                        if ((e.Result != null) &&
                            (e.Result.Message != null) &&
                            (e.Result.Message.EndsWith(LocalizeManager.GetLocalized("NoResponse"), StringComparison.InvariantCultureIgnoreCase))) 
                        {
                            log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): No response case");
                            lock (this.upgradeItems) {
                                for (int index = 0; index < types.Length; index++) {
                                    // Marks every type of the address Unknown. The indexer throws
                                    // for a missing key, and that exception is caught by the
                                    // per-event handler above.
                                    this.upgradeItems[new Controllers.FirmwareController.FirmwareResultKey(e.Address, types[index], index)].Status = DeviceStatus.Unknown;
                                }
                            }
                            message = e.Result.Message;
                            log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): Message is " + message);
                        }

                        lock (this.upgradeItems) {
                            log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): Updating messages");
                            this.LogItems();
                            // Progress events write the same message to every type of the address.
                            // Finish events take each description from its own per-key result
                            // instead.
                            if (e.Result == null) {
                                log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): Updating messages: not finish case");
                                for (int index = 0; index < types.Length; index++) {
                                    Controllers.FirmwareController.FirmwareResultKey key = new Controllers.FirmwareController.FirmwareResultKey(e.Address, types[index], index);
                                    if (this.upgradeItems.ContainsKey(key)) {
                                        this.upgradeItems[key].Description = message ?? string.Empty;
                                    }
                                }
                            }
                            else {
                                log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): Updating messages: finish case");
                                foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeResult> keyValue in e.Firmware.Results) {
                                    if (this.upgradeItems.ContainsKey(keyValue.Key)) {
                                        this.upgradeItems[keyValue.Key].Description = keyValue.Value.Message;
                                    }
                                }
                            }
                            this.LogItems();
                        }
                    }
                    catch(Exception ex) {
                        log.Error("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress() caught exception: ", ex);
                    }
                }

                pendingEvents.Clear();
            }
            log.Debug("FirmwareUpgradeProgressDlg.UpdateUpgradeItemsAndProgress(): FINISHED");
        }

        /// <summary>
        /// Rebuilds the whole list from upgradeItems. It also runs when the search text changes.
        /// BeginUpdate and EndUpdate keep the control from redrawing for each added row.
        /// </summary>
        private void DisplayUpgradeItems()
        {
            lock (this.upgradeItems) {
                log.Debug("FirmwareUpgradeProgressDlg.DisplayUpgradeItems(): STARTED");
                this.LogItems();
                this.listViewStatus.BeginUpdate();
                this.listViewStatus.Items.Clear();
                foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> keyValue in this.upgradeItems) {
                    if (keyValue.Value.IsVisible && this.CorrespondsToFilter(keyValue.Value)) {
                        this.listViewStatus.Items.Add(this.Item2Lvi(keyValue));
                    }
                }
                this.AutoResizeLastListViewColumn();
                this.listViewStatus.EndUpdate();
                log.Debug("FirmwareUpgradeProgressDlg.DisplayUpgradeItems(): FINISHED");
            }
        }

        /// <summary>
        /// Widens the last column to fit its content but never narrows it. A 200-pixel column with
        /// 150 pixels of content stays at 200, while 300 pixels of content makes it 300.
        /// </summary>
        private void AutoResizeLastListViewColumn()
        {
            ColumnHeader lastColumn = this.listViewStatus.Columns[this.listViewStatus.Columns.Count-1];
            int lastColumnWidth = lastColumn.Width;
            lastColumn.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            if (lastColumn.Width < lastColumnWidth) {
                lastColumn.Width = lastColumnWidth;
            }
        }

        /// <summary>
        /// Substring match against the upper-cased IP address and the stored hostname. filterString
        /// is already upper-cased when it is set.
        /// </summary>
        private bool CorrespondsToFilter(UpgradeItem item)
        {
            if (string.IsNullOrEmpty(this.filterString)) {
                return true;
            }

            return item.Device.ConnInfo.IpAddress.ToUpper().Contains(this.filterString) ||
                   item.Hostname.ToUpper().Contains(this.filterString);
        }

        /// <summary>
        /// Builds the seven cells in the order of the list's column headers. SaveLog depends on
        /// that order when it writes the CSV.
        /// </summary>
        private ListViewItem Item2Lvi(KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> item)
        {
            // The version is split by ':' like the category, and the key's index selects the part.
            // The two strings are therefore expected to have the same number of parts.
            string[] versions = firmware.Version.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            string modelName = item.Value.Device.ConnInfo.ModelName;
            string hostname = item.Value.Device.ConnInfo.HostName;

            try {
              // Values from the device info store replace the connection's values when the lookup
              // succeeds. DBNull becomes null, and any exception keeps the fallback.
              modelName = (string)this.CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(item.Value.Device.ConnInfo.DeviceId, "MODEL_NAME"));
              hostname = (string)this.CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(item.Value.Device.ConnInfo.DeviceId, "HOST_NAME"));
            }
            catch { /*just ignore exceptions*/}

            ListViewItem lvi = new ListViewItem
            (new string[]
                {
                    modelName,
                    item.Value.Device.ConnInfo.IpAddress,
                    item.Value.Hostname,
                    TypeToString(item.Key.Type),
                    versions[item.Key.Index],
                    StatusToString(item.Value.Status),
                    (item.Value.Status == DeviceStatus.Cancelled) ? string.Empty : item.Value.Description
                }
            );
            // The tag holds the device ID, not the upgrade key.
            lvi.Tag = item.Value.Device.DeviceID;

            return lvi;
        }

        private object CorrectNull(object obj)
        {
            return obj is DBNull ? null : obj;
        }

        /// <summary>
        /// A fixed set of category names maps to dedicated resource strings. Any other category is
        /// looked up as a localization key equal to its upper-cased name, using the current UI
        /// culture's rules.
        /// </summary>
        private string TypeToString(string category)
        {
            if (category == "Mailbox")
            {
                return Resources.StringResource.MAILBOX_3000;
            }
            else if (category == "Common Paper Feeder")
            {
                return Resources.StringResource.FEEDER_COMMON;
            }
            else if (category == "Handwriting Enhancement")
            {
                return LocalizeManager.GetLocalized("AIEmphasizeHandwriting");
            }
            else if (category == "Super-Resolution Imaging")
            {
                return LocalizeManager.GetLocalized("AISuperResolution");
            }
            else if (category.Equals("Finisher 4000 Staple 100"))
            {
                return LocalizeManager.GetLocalized("DOCUMENT_FINISHER");
            }
            else if (category.Equals("Z Fold Unit"))
            {
                return LocalizeManager.GetLocalized("ZFoldUnit");
            }
            else
            {
                return LocalizeManager.GetLocalized(category.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture));
            }
        }

        /// <summary>
        /// Maps each state to its display text. Unknown, and any value not listed, falls back to
        /// the localized "Unknown".
        /// </summary>
        private static string StatusToString(DeviceStatus status)
        {
            switch (status) {
                case DeviceStatus.Waiting: return Resources.StringResource.Waiting;
                case DeviceStatus.Upgrading: return Resources.StringResource.UPGRADING;
                case DeviceStatus.Success: return Resources.StringResource.SUCCESS;
                case DeviceStatus.Failed: return Resources.StringResource.FAILED;
                case DeviceStatus.Cancelled: return Resources.StringResource.Cancelled;
                default: return LocalizeManager.GetLocalized("Unknown");
            }
        }
        /// <summary>
        /// Shows the total device count and one count per state, with one state per address instead
        /// of one per firmware type. The failed labels turn bold and dark red whenever the failed
        /// count is above zero.
        /// </summary>
        private void UpdateCounters()
        {
            log.Debug("FirmwareUpgradeProgressDlg.UpdateCounters() STARTED");

            labelTotalCount.Text = devices.Count.ToString();

            int waiting = 0;
            int upgrading = 0;
            int succeeded = 0;
            int failed = 0;
            int cancelled = 0;
            Dictionary<string, UpgradeItem> items;

            lock (this.upgradeItems) {
                this.LogItems();
                // Counts come from the adjusted copy returned by ValidateStatuses. The displayed
                // list keeps using the unadjusted entries.
                Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> testedItems = ValidateStatuses(this.upgradeItems);

                if (log.IsDebugEnabled) {
                    foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> item in testedItems) {
                        log.DebugFormat("FirmwareUpgradeProgressDlg.UpdateCounters(): Validated status: {0} {1} {2} -> {3} {4} {5}",
                            item.Key.Address, item.Key.Type, item.Key.Index, item.Value.Status, item.Value.Description, item.Value.IsVisible);
                    }
                }

                // Keeps one entry per address. The first entry seen is kept, and any later Failed
                // or Unknown entry replaces it. As a result, an address counts as failed if any of
                // its types failed or had no response; otherwise it takes the first entry's state.
                items = new Dictionary<string, UpgradeItem>();
                foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> item in testedItems) {
                    try {
                        if (!items.ContainsKey(item.Key.Address)) {
                            items.Add(item.Key.Address, item.Value);
                        }
                        else {
                            if (items[item.Key.Address].Equals(DeviceStatus.Failed) ||
                                items[item.Key.Address].Equals(DeviceStatus.Cancelled)) {
                                continue;
                            }

                            if (item.Value.Status == DeviceStatus.Failed || item.Value.Status == DeviceStatus.Unknown) {
                                items[item.Key.Address] = item.Value;
                            }
                        }
                    }
                    catch (Exception ex) {
                        log.Error("FirmwareUpgradeProgressDlg.UpdateCounters() caught exception: ", ex);
                    }
                }
                if (log.IsDebugEnabled) {
                    foreach (KeyValuePair<string, UpgradeItem> item in items) {
                        log.DebugFormat("FirmwareUpgradeProgressDlg.UpdateCounters(): Unique status: {0} -> {1} {2} {3} ",
                            item.Key, item.Value.Status, item.Value.Description, item.Value.IsVisible);
                    }
                }

                foreach (UpgradeItem item in items.Values) {
                    if (item.Status == DeviceStatus.Waiting) {
                        waiting++;
                    }
                    else if (item.Status == DeviceStatus.Upgrading) {
                        upgrading++;
                    }
                    else if (item.Status == DeviceStatus.Success) {
                        succeeded++;
                    }
                    else if (item.Status == DeviceStatus.Cancelled) {
                        cancelled++;
                    }
                    else {
                        // Failed and Unknown both land here.
                        failed++;
                    }            
                }
            }

            labelWaitingCount.Text = waiting.ToString();
            labelUpgradingCount.Text = upgrading.ToString();
            labelCompletedCount.Text = succeeded.ToString();
            labelFailedCount.Text = failed.ToString();
            labelCanceledCount.Text = cancelled.ToString();

            Font newFont = new Font(labelFailedCount.Font, (failed > 0 ? FontStyle.Bold : FontStyle.Regular));
            labelFailedCount.Font = newFont;
            labelFailed.Font = newFont;
            Color newColor = (failed > 0) ? Color.DarkRed : SystemColors.ControlText;
            labelFailedCount.ForeColor = newColor;
            labelFailed.ForeColor = newColor;

            log.Debug("FirmwareUpgradeProgressDlg.UpdateCounters() FINISHED");
        }

        /// <summary>
        /// Returns a new table with the same keys. For each address where any "Fax" type succeeded,
        /// every "Fax" entry of that address is replaced by a new Success entry with an empty
        /// description. The input table is not changed. On any exception the result is empty, so
        /// all counters show zero.
        /// </summary>
        private static Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> ValidateStatuses(Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> items)
        {
            try {
                log.Debug("FirmwareUpgradeProgressDlg.ValidateStatuses(): STARTED");
                Dictionary<string, Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>> addressedItems = new Dictionary<string, Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>>();
                foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> item in items) {
                    if (!addressedItems.ContainsKey(item.Key.Address)) {
                        addressedItems.Add(item.Key.Address, new Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>());
                    }
                    addressedItems[item.Key.Address].Add(item.Key, item.Value);
                }

                if (log.IsDebugEnabled) {
                    foreach (KeyValuePair<string, Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>> addressedItem in addressedItems) {
                        log.Debug("FirmwareUpgradeProgressDlg.ValidateStatuses(): Address is " + addressedItem.Key);
                        foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> keyValue in addressedItem.Value) {
                            log.DebugFormat("FirmwareUpgradeProgressDlg.ValidateStatuses(): \t {0} {1} {2} -> {3} {4} {5}",
                                keyValue.Key.Address, keyValue.Key.Type, keyValue.Key.Index, keyValue.Value.Status, keyValue.Value.Description, keyValue.Value.IsVisible);
                        }
                    }
                }
                /*
                    If we have at least one success for Fax we'll mark it as success in case of firmware failed
                    because of absent eMMC has been installed
                */
                List<string> faxSucceededAddresses = new List<string>();
                // For example, with Category "Fax:Fax", an address whose index 0 succeeded and
                // index 1 failed is listed here, so both of its Fax entries count as Success.
                foreach (KeyValuePair<string, Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>> addressedItem in addressedItems) {
                    bool isAddressFaxSuccessfullyUpgraded = false;
                    foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> keyValue in addressedItem.Value) {
                        if (keyValue.Key.Type.Equals("Fax") &&
                            keyValue.Value.Status == DeviceStatus.Success) {
                            isAddressFaxSuccessfullyUpgraded = true;
                            break;
                        }
                    }

                    if (isAddressFaxSuccessfullyUpgraded) {
                        faxSucceededAddresses.Add(addressedItem.Key);
                    }
                }
                LogList("FirmwareUpgradeProgressDlg.ValidateStatuses(): FaxSucceededAddresses: ", faxSucceededAddresses);

                log.Debug("FirmwareUpgradeProgressDlg.ValidateStatuses(): Reconstructing statuses dictionary");
                Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> validatedItems = new Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>();
                foreach (KeyValuePair<string, Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>> device in addressedItems) {
                    foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> keyValue in device.Value) {
                        Controllers.FirmwareController.FirmwareResultKey key = new Controllers.FirmwareController.FirmwareResultKey(keyValue.Key.Address, keyValue.Key.Type, keyValue.Key.Index);
                        UpgradeItem value;
                        if ((key.Type.Equals("Fax")) && (faxSucceededAddresses.Contains(key.Address)))
                        {
                            value = new UpgradeItem(keyValue.Value.Device, DeviceStatus.Success, string.Empty);
                        }
                        else {
                            value = keyValue.Value;
                        }

                        validatedItems.Add(key, value);
                    }
                }
                log.Debug("FirmwareUpgradeProgressDlg.ValidateStatuses() RETURNING:");
                foreach (KeyValuePair<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem> item in validatedItems) {
                    log.DebugFormat("FirmwareUpgradeProgressDlg.ValidateStatuses(): Validated status: {0} {1} {2} -> {3} {4} {5}",
                        item.Key.Address, item.Key.Type, item.Key.Index, item.Value.Status, item.Value.Description, item.Value.IsVisible);
                }
                return validatedItems;
            }
            catch (Exception ex) {
                log.Error("FirmwareUpgradeProgressDlg.ValidateStatuses() caught exception: ", ex);
                return new Dictionary<Controllers.FirmwareController.FirmwareResultKey, UpgradeItem>();
            }
        }

        /// <summary>
        /// Offers a CSV file name and writes the log only when the user confirms.
        /// </summary>
        private void ButtonSaveLogClick(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.Title = ResourceService.GetString("save_firmware_upgrade_log_title");

                saveFileDialog1.DefaultExt = ".csv";
                saveFileDialog1.Filter = LocalizeManager.GetLocalized("CSV Files|*.csv");
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.RestoreDirectory = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.SaveLog(saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Writes the rows currently in the list, that is non-waiting rows that pass the search
        /// filter, as CSV. Each of the seven fields is quoted.
        /// </summary>
        private void SaveLog(string fileName)
        {
            try {
                string messageFormat = "\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\"";
                // The field separators follow the current culture's list separator. For example, a
                // culture whose separator is ';' gets "a";"b" instead of "a","b".
                messageFormat = messageFormat.Replace(",", System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator);
                using (TextWriter writer = new FileInfo(fileName).CreateText()) {

                    foreach (ColumnHeader columnHeader in this.listViewStatus.Columns)
                    {
                        writer.Write(columnHeader.Text);
                        // The header stops after the seventh column, without a trailing separator,
                        // so it lines up with the seven fields in each row.
                        if (columnHeader.Index >= 6) {
                            break;
                        }
                        writer.Write(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator);
                    }
                    writer.WriteLine();
                    foreach (ListViewItem listViewItem in this.listViewStatus.Items) {
                        string content = string.Format(messageFormat,
                            listViewItem.Text,
                            listViewItem.SubItems[1].Text,
                            listViewItem.SubItems[2].Text,
                            listViewItem.SubItems[3].Text,
                            listViewItem.SubItems[4].Text,
                            listViewItem.SubItems[5].Text,
                            listViewItem.SubItems[6].Text
                            );
                        writer.WriteLine(content);
                    }
                }
            }
            catch (Exception saveException) {
                string message = Resources.StringResource.ERROR_SAVING_LOG + saveException.Message;
                // Right-to-left UI cultures get a right-aligned message box with RTL reading
                // order.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) {
                    MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
                }
                else {
                    MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Cancels any upgrade still running and detaches both handlers, so the service no longer
        /// calls Invoke on this closed form. It then clears the open flag.
        /// </summary>
        private void FirmwareUpgradeProgressDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            log.Debug("FirmwareUpgradeProgressDlg.FirmwareUpgradeProgressDlg_FormClosed(): STARTED");

            if (FirmwareUpgradeService.Instance.AreAnyUpgradesInProgress) {
                FirmwareUpgradeService.Instance.CancelUpgrade();
            }

            FirmwareUpgradeService.Instance.OnUpgradeProgress -= OnUpgradeProgress;
            FirmwareUpgradeService.Instance.OnUpgradeFinish -= OnUpgradeFinish;

            lock (classLocker) {
                isOpened = false;
            }

            log.Debug("FirmwareUpgradeProgressDlg.FirmwareUpgradeProgressDlg_FormClosed(): FINISHED");
        }

        /// <summary>
        /// Opens the help file at this form's topic. It uses the new topic title when the help file
        /// check reports true and the old title otherwise.
        /// </summary>
        private void FirmwareUpgradeProgressDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (WorkbenchForm.Instance.IsHelpFileENorJA) {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
                return;
            }
            Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
        }

        /// <summary>
        /// Stores the upper-cased text and redraws the list immediately. The clear button is
        /// enabled only while there is text.
        /// </summary>
        private void ToolStripTextBoxSearchTextChanged(object sender, EventArgs e)
        {
            this.toolStripButtonClearSearch.Enabled = (this.toolStripTextBoxSearch.Text.Length > 0);
            this.filterString = this.toolStripTextBoxSearch.Text.ToUpper();
            this.DisplayUpgradeItems();
        }

        private void ToolStripButtonClearSearchClick(object sender, EventArgs e)
        {
            // Emptying the box raises TextChanged, which resets the filter and redraws the list.
            this.toolStripTextBoxSearch.Text = string.Empty;
        }
        /// <summary>
        /// Clean up any resources begin used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region WinForms Designer generated code
        /// <summary>
        /// Creates the controls and wires the Click, TextChanged, Shown, FormClosed and
        /// HelpRequested handlers. Sizes and texts come from the form's resources. With ControlBox
        /// off, the form has no close box, so the Cancel/Close button is the way out.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpgradeProgressDlg));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelDeviceCount = new System.Windows.Forms.Label();
            this.buttonSaveLog = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelUpgrading = new System.Windows.Forms.Label();
            this.labelWaiting = new System.Windows.Forms.Label();
            this.labelFailed = new System.Windows.Forms.Label();
            this.labelTotalCount = new System.Windows.Forms.Label();
            this.labelCompletedCount = new System.Windows.Forms.Label();
            this.labelUpgradingCount = new System.Windows.Forms.Label();
            this.labelWaitingCount = new System.Windows.Forms.Label();
            this.labelFailedCount = new System.Windows.Forms.Label();
            this.toolStripLog = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelLog = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonClearSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.listViewStatus = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHostname = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFirmwareType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFirmwareVersion = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReason = new System.Windows.Forms.ColumnHeader();
            this.labelCanceledCount = new System.Windows.Forms.Label();
            this.lblCanseled = new System.Windows.Forms.Label();
            this.toolStripLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Value = 33;
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // labelDeviceCount
            // 
            resources.ApplyResources(this.labelDeviceCount, "labelDeviceCount");
            this.labelDeviceCount.Name = "labelDeviceCount";
            // 
            // buttonSaveLog
            // 
            resources.ApplyResources(this.buttonSaveLog, "buttonSaveLog");
            this.buttonSaveLog.Name = "buttonSaveLog";
            this.buttonSaveLog.UseVisualStyleBackColor = true;
            this.buttonSaveLog.Click += new System.EventHandler(this.ButtonSaveLogClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelUpgrading
            // 
            resources.ApplyResources(this.labelUpgrading, "labelUpgrading");
            this.labelUpgrading.Name = "labelUpgrading";
            // 
            // labelWaiting
            // 
            resources.ApplyResources(this.labelWaiting, "labelWaiting");
            this.labelWaiting.Name = "labelWaiting";
            // 
            // labelFailed
            // 
            resources.ApplyResources(this.labelFailed, "labelFailed");
            this.labelFailed.Name = "labelFailed";
            // 
            // labelTotalCount
            // 
            resources.ApplyResources(this.labelTotalCount, "labelTotalCount");
            this.labelTotalCount.Name = "labelTotalCount";
            // 
            // labelCompletedCount
            // 
            resources.ApplyResources(this.labelCompletedCount, "labelCompletedCount");
            this.labelCompletedCount.Name = "labelCompletedCount";
            // 
            // labelUpgradingCount
            // 
            resources.ApplyResources(this.labelUpgradingCount, "labelUpgradingCount");
            this.labelUpgradingCount.Name = "labelUpgradingCount";
            // 
            // labelWaitingCount
            // 
            resources.ApplyResources(this.labelWaitingCount, "labelWaitingCount");
            this.labelWaitingCount.Name = "labelWaitingCount";
            // 
            // labelFailedCount
            // 
            resources.ApplyResources(this.labelFailedCount, "labelFailedCount");
            this.labelFailedCount.Name = "labelFailedCount";
            // 
            // toolStripLog
            // 
            resources.ApplyResources(this.toolStripLog, "toolStripLog");
            this.toolStripLog.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelLog,
            this.toolStripButtonClearSearch,
            this.toolStripTextBoxSearch});
            this.toolStripLog.Name = "toolStripLog";
            // 
            // toolStripLabelLog
            // 
            this.toolStripLabelLog.Name = "toolStripLabelLog";
            resources.ApplyResources(this.toolStripLabelLog, "toolStripLabelLog");
            // 
            // toolStripButtonClearSearch
            // 
            this.toolStripButtonClearSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripButtonClearSearch, "toolStripButtonClearSearch");
            this.toolStripButtonClearSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClearSearch.Image = global::Fenvevo.Device.Applications.FirmwareUpgrade.Properties.Resources.Clear_Quick_Search;
            this.toolStripButtonClearSearch.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.toolStripButtonClearSearch.Name = "toolStripButtonClearSearch";
            this.toolStripButtonClearSearch.Click += new System.EventHandler(this.ToolStripButtonClearSearchClick);
            // 
            // toolStripTextBoxSearch
            // 
            this.toolStripTextBoxSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearch.Name = "toolStripTextBoxSearch";
            resources.ApplyResources(this.toolStripTextBoxSearch, "toolStripTextBoxSearch");
            this.toolStripTextBoxSearch.TextChanged += new System.EventHandler(this.ToolStripTextBoxSearchTextChanged);
            // 
            // listViewStatus
            // 
            resources.ApplyResources(this.listViewStatus, "listViewStatus");
            this.listViewStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderAddress,
            this.columnHeaderHostname,
            this.columnHeaderFirmwareType,
            this.columnHeaderFirmwareVersion,
            this.columnHeaderStatus,
            this.columnHeaderReason});
            this.listViewStatus.FullRowSelect = true;
            this.listViewStatus.Name = "listViewStatus";
            this.listViewStatus.UseCompatibleStateImageBehavior = false;
            this.listViewStatus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderAddress
            // 
            resources.ApplyResources(this.columnHeaderAddress, "columnHeaderAddress");
            // 
            // columnHeaderHostname
            // 
            resources.ApplyResources(this.columnHeaderHostname, "columnHeaderHostname");
            // 
            // columnHeaderFirmwareType
            // 
            resources.ApplyResources(this.columnHeaderFirmwareType, "columnHeaderFirmwareType");
            // 
            // columnHeaderFirmwareVersion
            // 
            resources.ApplyResources(this.columnHeaderFirmwareVersion, "columnHeaderFirmwareVersion");
            // 
            // columnHeaderStatus
            // 
            resources.ApplyResources(this.columnHeaderStatus, "columnHeaderStatus");
            // 
            // columnHeaderReason
            // 
            resources.ApplyResources(this.columnHeaderReason, "columnHeaderReason");
            // 
            // labelCanceledCount
            // 
            resources.ApplyResources(this.labelCanceledCount, "labelCanceledCount");
            this.labelCanceledCount.Name = "labelCanceledCount";
            // 
            // lblCanseled
            // 
            resources.ApplyResources(this.lblCanseled, "lblCanseled");
            this.lblCanseled.Name = "lblCanseled";
            // 
            // FirmwareUpgradeProgressDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.labelCanceledCount);
            this.Controls.Add(this.lblCanseled);
            this.Controls.Add(this.toolStripLog);
            this.Controls.Add(this.listViewStatus);
            this.Controls.Add(this.labelFailedCount);
            this.Controls.Add(this.labelWaitingCount);
            this.Controls.Add(this.labelUpgradingCount);
            this.Controls.Add(this.labelCompletedCount);
            this.Controls.Add(this.labelTotalCount);
            this.Controls.Add(this.buttonSaveLog);
            this.Controls.Add(this.labelFailed);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelWaiting);
            this.Controls.Add(this.labelUpgrading);
            this.Controls.Add(this.labelDeviceCount);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareUpgradeProgressDlg";
            this.Shown += new System.EventHandler(this.FirmwareUpgradeProgressDlg_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirmwareUpgradeProgressDlg_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FirmwareUpgradeProgressDlg_HelpRequested);
            this.toolStripLog.ResumeLayout(false);
            this.toolStripLog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its text switches between Cancel and Close in UpdateProgress, and its click handler
        /// handles both meanings.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelDeviceCount;
        private System.Windows.Forms.Button buttonSaveLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelUpgrading;
        private System.Windows.Forms.Label labelWaiting;
        private System.Windows.Forms.Label labelFailed;
        private System.Windows.Forms.Label labelTotalCount;
        private System.Windows.Forms.Label labelCompletedCount;
        private System.Windows.Forms.Label labelUpgradingCount;
        private System.Windows.Forms.Label labelWaitingCount;
        private System.Windows.Forms.Label labelFailedCount;
        private System.Windows.Forms.ToolStrip toolStripLog;
        private System.Windows.Forms.ToolStripLabel toolStripLabelLog;
        private System.Windows.Forms.ToolStripButton toolStripButtonClearSearch;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxSearch;
        /// <summary>
        /// Seven columns: name, address, hostname, firmware type, version, status and reason.
        /// Item2Lvi and SaveLog both assume this order.
        /// </summary>
        private System.Windows.Forms.ListView listViewStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderHostname;
        private System.Windows.Forms.ColumnHeader columnHeaderFirmwareType;
        private System.Windows.Forms.ColumnHeader columnHeaderFirmwareVersion;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderReason;
        private System.Windows.Forms.Label labelCanceledCount;
        private System.Windows.Forms.Label lblCanseled;
    }
}
