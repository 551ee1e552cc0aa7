/*
 * Shows one device's properties, connects to the device in the background and saves edits through
 * a worker. OpenDialog or LaunchDialog creates the form and sets DeviceId, which loads the device
 * row from the in-memory cache. Shown registers the form in the static table keyed by device id,
 * suspends status polling, builds the sections from the add-in tree and starts the connection. The
 * connection result arrives on a pool thread and is marshalled through Invoke to
 * SingleDevicePropDlg_UpdateByConnection, which records the access mode and loads the sections. OK
 * runs bgwSave behind a modal progress window, and FormClosed cancels workers, resumes polling and
 * unregisters the form.
 */
#region Using directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Launcher;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;
using Fenvevo.Device.Applications.QuaroRen;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.AlertManager;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Session;
using Fenvevo.Core.Adaptors;
#endregion

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    /// <summary>
    /// Properties dialog of a single device.
    /// </summary>
    public sealed partial class SingleDevicePropDlg : Form
    {
        /// <summary>
        /// Runs once for the type, before its first use, so there is a single delete-devices
        /// subscription however many dialogs are opened.
        /// </summary>
        static SingleDevicePropDlg()
        {
            Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager().AddHandler
            (
                "delete_devices_event",
                new GlobalEventHandler(HandleDeleteDevicesEvent)
            );
        }

        internal static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Maps each device id to its open dialog. Entries are added in Shown and removed in
        /// FormClosed, both under a lock on the table, and OpenDialog consults this table to reuse
        /// a dialog instead of opening a second one for the same device.
        /// </summary>
        internal static Hashtable htViewingDialogs = new Hashtable();
        /// <summary>
        /// Only OpenDialog checks this bound, against the table's count; LaunchDialog does not
        /// consult it.
        /// </summary>
        internal static int MAX_DEVICE_PROP_DLGS = 3;

        // Put the following member variables here intead of Designer.cs
        // to avoid editing Designer.cs manually when it's re-generated
        // by Visual C# Developer 2005
        private bool bConnected = true;
        /// <summary>
        /// Stays true from construction until SingleDevicePropDlg_UpdateByConnection applies a
        /// connection result, and is set true again in Shown before connecting.
        /// </summary>
        private bool bConnecting = true;
        /// <summary>
        /// Load centers the dialog on this form; OpenDialog sets it to the workbench, and
        /// LaunchDialog leaves it null so no centering happens.
        /// </summary>
        private Form toCenterWith = null;

        internal object refreshSyncObject = new object();
        /// <summary>
        /// Counts section refreshes still outstanding: panelRefreshStart raises it, and
        /// panelRefreshFinish lowers it and re-enables the buttons at zero or below.
        /// </summary>
        private int refreshPanelCount = 0;

        /// <summary>
        /// Resolves the message keys carried in save errors inside bgwSave_DoWork.
        /// </summary>
        private ResourceManager commonResources;
        private string sDeviceId;
        private string sModelName;
        /// <summary>
        /// Cached device row, which also serves as the lock object whenever the row is read or
        /// replaced.
        /// </summary>
        private DataRow dataRow;
        /// <summary>
        /// Holds the sections keyed by SectionId. Shown fills it, and a repeated id there would
        /// make Hashtable.Add throw.
        /// </summary>
        private Hashtable htSections;
        /// <summary>
        /// Kept in a field because ConnectToDeviceCallback must call EndInvoke on the same delegate
        /// instance that ran BeginInvoke.
        /// </summary>
        private ConnectToDeviceDelegate connectToDeviceDelegate;
        /// <summary>
        /// Null until a connection attempt returns a handle; a later result without a handle resets
        /// it to null in SingleDevicePropDlg_UpdateByConnection.
        /// </summary>
        private AccessHandle accessHandle;
        /// <summary>
        /// Result of the last connection attempt. CONNECT_FAILURE makes Refresh reconnect and makes
        /// the save worker retry the connection first.
        /// </summary>
        private AccessMode accessMode;
        private QuaroRen.QuaroRen objQuaroRen;
        private Device3DData device3DData;
        private BasicSettingSection pBasicSettingSection;
        private DeviceAlertSection pDeviceAlertSection;
        /// <summary>
        /// OpenDialog sets this to keep the alert section expanded; Shown consumes it and clears it
        /// when building the sections.
        /// </summary>
        private bool bForceInitOpenAlert = false;

        /// <summary>
        /// Modal progress window for the current save. OpenSavingProgress creates it, and it is
        /// touched both by the worker through Invoke and by the completion handler.
        /// </summary>
        private SaveProgressDlg saveProgressDlg;

        #region --- main ---
        /// <summary>
        /// Private, so dialogs are created only through OpenDialog and LaunchDialog, which both set
        /// DeviceId before showing.
        /// </summary>
        private SingleDevicePropDlg()
        {
            Cursor.Current = Cursors.WaitCursor;
            commonResources = CommonStringResourceManager.StringResourceManager;
            InitializeComponent();
            CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
            htSections = new Hashtable();
            connectToDeviceDelegate = new ConnectToDeviceDelegate(ConnectToDevice);
            objQuaroRen = new QuaroRen.QuaroRen();
            device3DData = new Device3DData();
            HelpRequested += new HelpEventHandler(SingleDevicePropDlg_HelpRequested);
            Cursor.Current = Cursors.Default;
            // Invoke from the connection callback and from panelRefreshFailed needs this window
            // handle as its target.
            IntPtr handle = Handle; // Force Handle be created to make sure event manger work between thread 
        }

        /// <summary>
        /// Setting the id reloads the cached row and the model name. The device must be in the
        /// cache, because its MODEL_NAME is read right away.
        /// </summary>
        internal string DeviceId
        {
            get { return sDeviceId; }
            set 
            { 
                sDeviceId = value;
                if (dataRow == null)
                {
                    dataRow = GetDeviceCompleteDataRow(sDeviceId);
                    sModelName = dataRow["MODEL_NAME"].ToString();
                }
                else
                {
                    // The lock statement evaluates dataRow once, so it holds the previous row
                    // while the new row and model name are stored; code locking that previous row
                    // waits for both.
                    lock (dataRow)
                    {
                        dataRow = GetDeviceCompleteDataRow(sDeviceId);
                        sModelName = dataRow["MODEL_NAME"].ToString();
                    }
                }
            }
        }

        internal string ModelName
        {
            get { return sModelName; }
        }

        internal DataRow DeviceDataRow
        {
            get { return dataRow; }
        }

        /// <summary>
        /// Null until a connection result supplies an access handle.
        /// </summary>
        internal IDeviceController DeviceController
        {
            get { return accessHandle == null ? null : accessHandle.Controller; }
        }

        internal ResourceManager CommonResources
        {
            get { return commonResources; }
        }

        internal AccessMode AccessMode
        {
            get { return accessMode; }
        }

        /// <summary>
        /// A failed connection counts as read-only, so sections see ReadOnly as true in both cases.
        /// </summary>
        internal bool ReadOnly
        {
            get { return accessMode == AccessMode.READ_ONLY || accessMode == AccessMode.CONNECT_FAILURE; }
        }

        internal bool Connected
        {
            get { return bConnected; }
        }

        internal bool Connecting
        {
            get { return bConnecting; }
        }

        internal QuaroRen.QuaroRen ObjectQuaroRen
        {
            get { return objQuaroRen; }
        }

        internal Device3DData Device3DData
        {
            get { return device3DData; }
            set { device3DData = value; }
        }

        internal BasicSettingSection BasicSettingSection
        {
            get { return pBasicSettingSection; }
        }

        internal DeviceAlertSection DeviceAlertSection
        {
            get
            {
                return pDeviceAlertSection;
            }
        }

        internal PropertiesPanel PropertiesPanel
        {
            get { return pnlProperties; }
        }

        internal Hashtable Sections
        {
            get { return htSections; }
        }

        internal BackgroundWorker BackgroundWorkerSave
        {
            get { return bgwSave; }
        }

        internal bool ForceInitOpenAlert
        {
            get { return bForceInitOpenAlert; }
            set { bForceInitOpenAlert = value; }
        }

        /// <summary>
        /// Let the form be centered with the determined control.
        /// </summary>
        public Form ToCenterWith
        {
            get { return toCenterWith; }
            set { toCenterWith = value; }
        } 

        private void SingleDevicePropDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs only when an access handle with an SNMP address exists. If the cache
                // manager rejects the cached session for that address, the session is destroyed.
                if (accessHandle != null && accessHandle.SnmpParameters != null
                    && !String.IsNullOrEmpty(accessHandle.SnmpParameters.Address))
                {
                    SessionRecord session =
                        SessionCacheManager.Instance.GetSession(accessHandle.SnmpParameters.Address);

                    if (!SessionCacheManager.Instance.CanUseSession(session))
                    {
                        SessionCacheManager.Instance.DestroySession(accessHandle.SnmpParameters.Address);

                        logger.DebugFormat("SingleDevicePropDlg.SingleDevicePropDlg_Load: session is destroyed "
                        + "for {0} address", accessHandle.SnmpParameters.Address);
                    }
                }
            }
            catch (Exception e1)
            {
                logger.ErrorFormat("SingleDevicePropDlg.SingleDevicePropDlg_Load: exception was caused {0}", e1);
            }

            // Centering happens in Load, before the form is first displayed, so it appears already
            // in place.
            if (toCenterWith != null)
                CommonDeviceProperties.WindowManager.WindowManager.Instance().CenterFormTo(this, toCenterWith);
        }

        private void SingleDevicePropForm_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // count show dialogs
            lock (htViewingDialogs)
            {
                // Add throws if a dialog for this id is already registered; OpenDialog avoids this
                // by reusing the registered dialog.
                htViewingDialogs.Add(sDeviceId, this);
            }
            // toolbar
            try
            {
                // Toolbar refresh failures are swallowed so they never stop the dialog from
                // opening.
                WorkbenchForm.Instance.ActiveManagerView.UpdateToolbar();
            }
            catch (Exception)
            {
                // ignored
            }
            // suspend polling
            logger.Debug("DevicePolling.Manager.Suspend(" + sDeviceId + ", PID_STATUS)...");
            // Status polling for this device stays suspended while the dialog is open; FormClosed
            // resumes it with the same id and name.
            Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling.Manager.Suspend(sDeviceId, "PID_STATUS");
            // start connecting
            bConnecting = true;

            // construct all property sections
            pnlProperties.Controls.Clear();
            // Builds the section objects registered under this add-in tree path, with this dialog
            // as caller; false keeps a missing path from throwing.
            ArrayList doozers = AddInTree.BuildItems("/Fenvevo/DeviceInfo/Properties", this, false);
            foreach (IPropertiesSection section in doozers)
            {
                section.Owner = this;
                htSections.Add(section.SectionId, section);
                // The basic section is seeded from the cached row so it shows data before the
                // connection completes. Its dictionary mixes column-name keys and numeric ids,
                // each filled from the column written beside it.
                if (section.SectionId.Equals("BasicSetting"))
                {
                    pBasicSettingSection = (BasicSettingSection)section;
                    IDictionary properties = new Hashtable();
                    if (dataRow != null)
                    {
                        lock (dataRow)
                        {
                            properties["DISPLAY_NAME"] =
                                dataRow["DISPLAY_NAME"];
                            properties[5117] =
                                dataRow["OEM_BRAND_NAME"];
                            properties[5003] =
                                sModelName;
                            properties[5001] =
                                dataRow["DEVICE_STATUS"];
                            properties[5070] =
                                dataRow["IP_ADDRESS"];
                            properties[5021] =
                                dataRow["HOST_NAME"];
                            properties[5002] =
                                dataRow["SYS_LOCATION"];
                            properties["DESCRIPTION"] =
                                dataRow["DESCRIPTION"];
                            properties["TONER_LEVEL_BLACK"] =
                                dataRow["TONER_LEVEL_BLACK"];
                            properties[5006] =
                                dataRow["COLOR_MONO"];
                            properties["TONER_LEVEL_CYAN"] =
                                dataRow["TONER_LEVEL_CYAN"];
                            properties["TONER_LEVEL_MAGENTA"] =
                                dataRow["TONER_LEVEL_MAGENTA"];
                            properties["TONER_LEVEL_YELLOW"] =
                                dataRow["TONER_LEVEL_YELLOW"];
                        }
                    }
                    // When no row is cached, the section still receives an empty dictionary.
                    section.SetProperties(properties);
                }
                else if (section.SectionId.Equals("DeviceAlert"))
                {
                    pDeviceAlertSection = (DeviceAlertSection)section;
                    // A forced alert view leaves this section expanded and clears the flag;
                    // otherwise it starts collapsed like the other sections.
                    if (bForceInitOpenAlert)
                        bForceInitOpenAlert = false;
                    else
                        ((CollapsiblePanel)(section.SectionPanel)).Collapsed = true;
                }
                else
                {
                    ((CollapsiblePanel)(section.SectionPanel)).Collapsed = true; // Collapsed defaultly
                }
            }
            // Sections are added to the panel only after all of them have been configured above.
            pnlProperties.AddPropertiesSections(this, doozers);

            // The connection runs asynchronously, and the buttons disabled next stay off until
            // SingleDevicePropDlg_UpdateByConnection re-enables them.
            StartConnectionToDevice();

            btnOK.Enabled = false;
            btnRefresh.Enabled = false;

            Cursor.Current = Cursors.Default;
        }

        private void SingleDevicePropDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel background thread
            logger.Debug("SingleDevicePropDlg cancel background thread...");
            // Cancellation is only a request: the worker checks it once, before saving.
            bgwSave.CancelAsync();
            if (pBasicSettingSection != null && pBasicSettingSection.BackgroundWorkerRefresh != null)
                pBasicSettingSection.BackgroundWorkerRefresh.CancelAsync();

            // Resume polling
            logger.Debug("DevicePolling.Manager.Resume(" + sDeviceId + ", PID_STATUS)...");
            // Pairs with the Suspend call in Shown.
            Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling.Manager.Resume(sDeviceId, "PID_STATUS");

            // After removal, the workbench is activated and then each remaining dialog in turn,
            // leaving the last one activated in front; with none left, the workbench gets focus.
            lock (htViewingDialogs)
            {
                if (htViewingDialogs.Contains(sDeviceId))
                    htViewingDialogs.Remove(sDeviceId);

                if (htViewingDialogs.Values.Count > 0)
                {
                       ArrayList arrayObjKeys = new ArrayList(htViewingDialogs.Values);
                       WorkbenchForm.Instance.Activate();
                       for (int i = 0; i < arrayObjKeys.Count; i++)
                       {                    
                           ((SingleDevicePropDlg)arrayObjKeys[i]).Activate();
                       }
                }
                else
                {
                     WorkbenchForm.Instance.Activate();
                }
            }
            // Releases the container's components, then the form itself, right after the form is
            // unregistered.
            Dispose(true);

            try
            {
                WorkbenchForm.Instance.ActiveManagerView.UpdateToolbar();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Expects the deleted ids as a string list under delete_devices_ids and closes each open
        /// dialog among them.
        /// </summary>
        private static void HandleDeleteDevicesEvent(object sender, GlobalEventArgs e)
        {
            Hashtable ht = (Hashtable)e.GetProperties();
            List<string> lstDeleteDevicesIds = (List<string>)ht["delete_devices_ids"];
            foreach (string sDeleteDeviceId in lstDeleteDevicesIds)
            {
                if (htViewingDialogs.Contains(sDeleteDeviceId))
                {
                    Form dlg = (Form)htViewingDialogs[sDeleteDeviceId];
                    // Close raises FormClosed, which removes the entry from the table. The loop
                    // walks the event's id list, not the table, so that removal does not disturb
                    // it.
                    dlg.Close();
                }
            }
        }

        #endregion


        #region --- properties ---

        /// <summary>
        /// All viewing device properties dialogs, this included started by WorkbencForm or LaunchPad
        /// </summary>
        internal static Hashtable ViewingDialogs
        {
            get { return htViewingDialogs; }
        }

        /// <summary>
        /// Total count of opened device properties dialogs, this included started by WorkbencForm or LaunchPad
        /// </summary>
        internal static int ViewingDialogsCount
        {
            get { return htViewingDialogs.Count; }
        }

        #endregion


        #region --- event handler ---

        /// <summary>
        /// Opens a fixed topic of the workbench help file, passing a new, never-shown form as
        /// parent.
        /// </summary>
        private void SingleDevicePropDlg_HelpRequested(object sender, HelpEventArgs e)
        {
            Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "19231.html");
        }

        // NOTE Called only once at the end of ConnectToDeviceCallback(). Just as "finally" block.
        private void SingleDevicePropDlg_UpdateByConnection(object sender, GlobalEventArgs e)
        {
            // Every path of ConnectToDevice stores accessMode and bConnected, so these casts find
            // values. accessHandle is present only after a successful request.
            accessMode = (AccessMode)e["accessMode"];
            bConnected = (bool)e["bConnected"];
            if (e.GetProperties().Contains("accessHandle"))
                accessHandle = (AccessHandle)e["accessHandle"];
            else
                accessHandle = null;
   
            foreach (IPropertiesSection section in htSections.Values)
            {
                section.Owner = this;
            }

            // Cleared before SetProperties so sections loading now see the connection attempt as
            // finished.
            bConnecting = false;
            // The basic section always loads; other sections load only when expanded.
            foreach (IPropertiesSection section in htSections.Values)
            {
                if (section.SectionId.Equals("BasicSetting"))
                    section.SetProperties(null);
                else
                {
                    if (!((CollapsiblePanel)(section.SectionPanel)).Collapsed)
                        section.SetProperties(null);
                }
            }
            btnRefresh.Enabled = true;
            btnOK.Enabled = true;
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Completely validate dialog input content
            if (ValidateTheWholeDialog())
            {
                // Start save progress bar                    
                btnOK.Enabled = false;
                btnRefresh.Enabled = false;
                // The dialog passes itself as the worker argument. Progress and completion
                // handlers are raised back on the UI thread.
                bgwSave.RunWorkerAsync(this);                
                // ShowDialog blocks here while its message loop keeps running, so progress
                // reports, the worker's Invoke and the completion handler all run while this call
                // waits.
                OpenSavingProgress();
            }
            else
            {
                // Invalid input shows the checker's message box and starts no save.
                TextBoxValueChecker.ShowErrorMessageBox();
            }
        }

        // NOTE Refreshes all the sections that are not collapsed
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refreshPanelCount = 0;
            btnRefresh.Enabled = false;
            btnOK.Enabled = false;

            // After a failed connection, Refresh retries the connection instead of refreshing
            // sections; the connection result re-enables the buttons.
            if (accessMode == AccessMode.CONNECT_FAILURE)
            {
                StartConnectionToDevice();
                return;
            }

            // Refreshes only sections that are expanded or that have no CollapsiblePanel.
            foreach (IPropertiesSection section in htSections.Values)
            {
                CollapsiblePanel collapsiblePanel = section.SectionPanel as CollapsiblePanel;
                
                if (collapsiblePanel != null)
                {
                    if(!collapsiblePanel.Collapsed)
                    {
                        section.RefreshPane();
                    }
                }
                else
                    // This section (maybe collapsible - don't know)
                    // don't have collapse function, just refresh anyway
                    section.RefreshPane();
            }
        }

        public void panelRefreshFinish()
        {
            // Example: after two panelRefreshStart calls the count is 2. The first finish leaves 1
            // with the buttons still off, and the second reaches 0 and turns them on. The <= test
            // also re-enables them if finishes outnumber starts.
            refreshPanelCount--;
            if (refreshPanelCount <= 0)
            {
                btnOK.Enabled = true;
                btnRefresh.Enabled = true;
            }
        }       

        /// <summary>
        /// For a section's read that failed on a pool thread: logs the failure under source and
        /// finishes that section's refresh on the dialog's thread while the dialog still exists.
        /// </summary>
        public void panelRefreshFailed(string source, Exception ex)
        {
            // Logs only when debug logging is enabled.
            if (logger.IsDebugEnabled)
                logger.Debug(source, ex);
            try
            {
                // Invoke moves the finish onto the UI thread. A dialog closing between the check
                // and the call can still make Invoke throw, and that exception is logged rather
                // than passed back to the caller.
                if (!IsDisposed)
                    Invoke(new RefreshDelegate(panelRefreshFinish));
            }
            catch (Exception exFinish)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug(source, exFinish);
            }
        }

        /// <summary>
        /// The counter is not locked here; panelRefreshFailed routes the matching finish through
        /// Invoke onto the UI thread.
        /// </summary>
        public void panelRefreshStart()
        {
            refreshPanelCount++;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Buttons are disabled before closing so no further save or refresh can start.
            btnRefresh.Enabled = false;
            btnOK.Enabled = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void bgwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            SingleDevicePropDlg dlg = (SingleDevicePropDlg)e.Argument;
            // Progress reads 10 after the optional reconnect, 50 before saving, 75 on a failed
            // save and 100 at the end. When the last connection failed, ConnectToDevice runs first
            // on this worker thread and updates the access fields directly; its returned table is
            // discarded.
            int nProgressPercent = 10;

            // Check if need (re)connect to device again
            if (accessMode == AccessMode.CONNECT_FAILURE)
                ConnectToDevice(sDeviceId);
            bgwSave.ReportProgress(nProgressPercent);

            string sErrorMessageId = string.Empty;
            bgwSave.ReportProgress(50);

            // Cancellation is checked only here; once Save starts, a cancel request no longer
            // changes the outcome.
            if (bgwSave.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // A failed save becomes an error key: the section's own message if it has one,
            // otherwise msg_save_error. A successful save leaves the key empty, which the
            // completion handler treats as success.
            if (!pBasicSettingSection.Save())
            {
                bgwSave.ReportProgress(75); // Save prompt when exception in device save

                #region --- progress dlg ---
                // Compose error message on basic setting of saving progress bar
                if (pBasicSettingSection.GetErrorMessage() != null)
                {
                    if (sErrorMessageId == null)
                        sErrorMessageId = pBasicSettingSection.GetErrorMessage();
                    else if (!sErrorMessageId.Equals("msg_invalid_inputs"))
                        sErrorMessageId = pBasicSettingSection.GetErrorMessage();
                }
                else
                    sErrorMessageId = "msg_save_error";
                
                // The progress window belongs to the UI thread, so it is updated there.
                Invoke((MethodInvoker)delegate
                {
                // Runs on the UI thread. If the progress window is already gone or disposed, no
                // details are added.
                if (saveProgressDlg == null || saveProgressDlg.IsDisposed)
                    return;
                // msg_save_error gets a fixed header and one detail line. msg_invalid_inputs adds
                // nothing here and is reported by the completion handler instead.
                if (sErrorMessageId.Equals("msg_save_error"))
                {
                    saveProgressDlg.SetHeaderText(ResourceService.GetString("msg_save_error"));
                    saveProgressDlg.AddDetails(ResourceService.GetString("msg_save_error"));
                    saveProgressDlg.EnableDetails();
                    saveProgressDlg.OpenDetails();
                }
                else if (!sErrorMessageId.Equals("msg_invalid_inputs"))
                {
                    saveProgressDlg.SetHeaderText(ResourceService.GetString("msg_save_error"));
                    // Any other key is a semicolon-separated list; each non-empty entry may carry
                    // a :dev or :db suffix, which is stripped. Example: "a:dev;;b:x" yields the
                    // resource keys "a" and "b:x", because the empty entry is skipped and an
                    // unknown suffix stays part of the key.
                    String[] sMessageKeys = sErrorMessageId.Split(';');
                    for (int i = 0; i < sMessageKeys.Length; i++)
                    {
                        if (sMessageKeys[i] == null || sMessageKeys[i].Length == 0)
                            continue;

                        string sTemplateKey = "msg_save_prop_error";
                        string sResourceKey = sMessageKeys[i];
                        int nIndexOfType = sMessageKeys[i].IndexOf(":");
                        // A colon at position 0 does not count as a suffix, so the whole entry
                        // stays the key.
                        if (nIndexOfType > 0)
                        {
                            string sType = sMessageKeys[i].Substring(nIndexOfType + 1);
                            if (sType.Equals("dev"))
                            {
                                sTemplateKey = "msg_save_prop_error";
                                sResourceKey = sMessageKeys[i].Substring(0, nIndexOfType);
                            }
                            else if (sType.Equals("db"))
                            {
                                sTemplateKey = "msg_save_prop_error";
                                sResourceKey = sMessageKeys[i].Substring(0, nIndexOfType);
                            }
                        }

                        // Each entry becomes one detail line: the common-resource text for the
                        // key, formatted into the msg_save_prop_error template.
                        saveProgressDlg.AddDetails(String.Format(ResourceService.GetString(sTemplateKey), commonResources.GetString(sResourceKey)));
                    }
                    saveProgressDlg.EnableDetails();
                    saveProgressDlg.OpenDetails();
                }
                });
                #endregion 
            }

            // An empty result means success; anything else is the error key built above.
            e.Result = sErrorMessageId;
            bgwSave.ReportProgress(100);
        }

        /// <summary>
        /// Ignored when no progress window exists.
        /// </summary>
        private void bgwSave_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (saveProgressDlg != null)
                saveProgressDlg.SetProgress(e.ProgressPercentage);
        }

        private void bgwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception in this handler is logged at debug level and swallowed.
            try
            {
                saveProgressDlg.SetProgress(100);
                // A window without details is closed and released at once. One with details stays
                // open so its messages can be read, while the dialog's own buttons are re-enabled
                // below.
                if (!saveProgressDlg.HasDetails())
                {
                    if (saveProgressDlg.Visible)
                    {
                        saveProgressDlg.Close();
                        if (saveProgressDlg != null)
                        {
                            if (!saveProgressDlg.IsDisposed)
                                saveProgressDlg.Dispose();
                            saveProgressDlg = null;
                        }
                    }
                }

                // A cancelled save closes the dialog with Cancel.
                if (e.Cancelled)
                {
                    btnRefresh.Enabled = true;
                    btnOK.Enabled = true;
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                else if (e.Error != null)
                {
                    // A worker exception re-enables the buttons and shows the error header on the
                    // progress window if it still exists, otherwise in a message box.
                    btnRefresh.Enabled = true;
                    btnOK.Enabled = true;
                    logger.Debug("SingleDevicePropDlg.bgwSave_RunWorkerCompleted()" + e.Error);
                    if (saveProgressDlg != null && !saveProgressDlg.IsDisposed)
                        saveProgressDlg.SetHeaderText(ResourceService.GetString("msg_save_error"));
                    else
                        MessageBox.Show(this, ResourceService.GetString("msg_save_error"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnRefresh.Enabled = true;
                    btnOK.Enabled = true;
                }
                else
                {
                    String sErrorMessage = (String)e.Result;
                    // An empty key closes the dialog with OK. msg_invalid_inputs shows a localized
                    // message box, laid out right to left when the UI culture reads that way.
                    // Other keys were already shown in the progress details, so the dialog simply
                    // stays open.
                    if (sErrorMessage.Length <= 0)
                    {
                        btnRefresh.Enabled = true;
                        btnOK.Enabled = true;
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }
                    else
                    {
                        String sMessage = null;
                        if (sErrorMessage.Equals("msg_invalid_inputs"))
                        {
                            sMessage = LocalizeManager.GetLocalized("SomeFieldsIncorrect");
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                MessageBox.Show(this, sMessage, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            else
                                MessageBox.Show(this, sMessage, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    btnRefresh.Enabled = true;
                    btnOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                logger.Debug("SingleDevicePropDlg.bgwSave_RunWorkerCompleted()", ex);
            }
        }

        /// <summary>
        /// Only the basic setting section is validated; more sections can be and-ed in, and any
        /// false result sticks.
        /// </summary>
        private bool ValidateTheWholeDialog()
        {
            bool isInputsValid = true;           
            isInputsValid &= pBasicSettingSection.ValidateSection();                      
            return isInputsValid;
        }

        #endregion        


        /// <summary>
        /// Open a device properties dialog.
        /// </summary>
        /// <param name="sDeviceId">Device id passed from plug-in</param>
        /// <param name="bForceOpenAlert">Passed from Alert Manager, if true the Alert will be expanded otherwise it'll be collapsed</param>
        public static void OpenDialog(string sDeviceId, bool bForceOpenAlert)
        {
            SingleDevicePropDlg dlg = null;
            // An already open dialog for the device is reused, even when the limit has been
            // reached.
            if (ViewingDialogs.Contains(sDeviceId))
            {   // if the dialog is already open then activate it
                logger.Debug("SingleDevicePropDlg.OpenDialog(" + sDeviceId + ") activate");
                dlg = (SingleDevicePropDlg)ViewingDialogs[sDeviceId];
            }
            else
            {   // if dialog does not exist
                // The limit counts every registered dialog, including those started through
                // LaunchDialog. At the limit, the request is logged and dropped.
                if (ViewingDialogsCount >= MAX_DEVICE_PROP_DLGS)
                {   // if > max open dialogs doens't open new dialog
                    logger.Debug("SingleDevicePropDlg.OpenDialog(" + sDeviceId + ") only allow " + MAX_DEVICE_PROP_DLGS + " device properties dlg open");
                    return;
                }
                else
                {   // else open new dialog
                    logger.Debug("SingleDevicePropDlg.OpenDialog(" + sDeviceId + ") new");
                    dlg = new SingleDevicePropDlg();
                    dlg.DeviceId = sDeviceId;
                    dlg.ToCenterWith = WorkbenchForm.Instance;
                    dlg.Show();
                }
            }
            dlg.Activate();
            // Restores a minimized dialog to normal size after bringing it forward.
            dlg.WindowState = FormWindowState.Normal;
            // The flag covers a dialog whose sections are not built yet; when the alert section
            // already exists, it is expanded directly.
            if (bForceOpenAlert)
            {
                dlg.ForceInitOpenAlert = bForceOpenAlert;
                if (dlg.DeviceAlertSection != null)
                    ((CollapsiblePanel)(dlg.DeviceAlertSection.SectionPanel)).Collapsed = false;
            }
        }

        /// <summary>
        /// Scans DEV_DEVICE_INFO in order, comparing DEVICE_ID as text with ordinal, case-sensitive
        /// equality, and returns the first matching row or null.
        /// </summary>
        internal static DataRow GetDeviceCompleteDataRow(string sDeviceID)
        {
            System.Data.DataSet dataSet = DeviceInfoMemoryDB.CacheDataSet;
            DataTable deviceTable = dataSet.Tables["DEV_DEVICE_INFO"];
            for (int i = 0; i < deviceTable.Rows.Count; i++)
            {
                string sDeviceId = deviceTable.Rows[i]["DEVICE_ID"].ToString();
                if (sDeviceId.Equals(sDeviceID))
                    return deviceTable.Rows[i];
            }
            return null;
        }

        /// <summary>
        /// Maps a controller property id to a property name and then to a column name. A missing
        /// row, a DBNull value or any lookup failure returns null.
        /// </summary>
        internal string GetDataRowDataString(int nControllerDeviceId)
        {
            if (dataRow == null)
            {
                logger.Debug("DeviceProp.GetDataRowDataString(" + nControllerDeviceId + ") returning null because dataRow == null");
                return null;
            }
            lock (dataRow)
            {
                string sPropertyName = string.Empty;
                string sColumnName = string.Empty;
                try
                {
                    sPropertyName = DeviceProperty.GetPropertyName(nControllerDeviceId);
                    sColumnName = DeviceInfoDBConstant.GetPropertyColumnName(sPropertyName);
                    return (dataRow[sColumnName] is DBNull || dataRow[sColumnName] == null) ? null : dataRow[sColumnName].ToString();
                }
                catch (Exception)
                {
                    logger.Debug("DeviceProp.GetDataRowDataString(" + nControllerDeviceId
                            + ") cannot find property in printer table : sPropertyName = " + sPropertyName
                            + ", sColumnName = " + sColumnName);
                    return null;
                }
            }
        }

        /// <summary>
        /// Reloads the row from the cache on each call and returns null if the dialog has no row or
        /// the device is gone. Ids must be distinct, because Add throws on a repeat.
        /// </summary>
        internal Hashtable GenerateDataHashtable(List<int> lstControllerPropIds)
        {
            if (dataRow == null)
                return null;
            lock (dataRow)
            {
                // Reassigns the field while holding the lock on the previous row; the
                // GetDataRowDataString calls below lock the new row from this same thread.
                dataRow = GetDeviceCompleteDataRow(sDeviceId);
                if (dataRow == null)
                    return null;
                Hashtable htControllerPropIdAndData = new Hashtable();
                for (int i = 0; i < lstControllerPropIds.Count; i++)
                {
                    // Id 5550 expands into four entries keyed by the toner column names instead of
                    // by the id; a DBNull value becomes an empty string through ToString.
                    if (lstControllerPropIds[i] == 5550)
                    {
                        string sBlackTonerLevel = (dataRow["TONER_LEVEL_BLACK"] == null) ? string.Empty : dataRow["TONER_LEVEL_BLACK"].ToString();
                        htControllerPropIdAndData.Add("TONER_LEVEL_BLACK", sBlackTonerLevel);
                        string sCyanTonerLevel = (dataRow["TONER_LEVEL_CYAN"] == null) ? string.Empty : dataRow["TONER_LEVEL_CYAN"].ToString();
                        htControllerPropIdAndData.Add("TONER_LEVEL_CYAN", sCyanTonerLevel);
                        string sMagentaTonerLevel = (dataRow["TONER_LEVEL_MAGENTA"] == null) ? string.Empty : dataRow["TONER_LEVEL_MAGENTA"].ToString();
                        htControllerPropIdAndData.Add("TONER_LEVEL_MAGENTA", sMagentaTonerLevel);
                        string sYellowTonerLevel = (dataRow["TONER_LEVEL_YELLOW"] == null) ? string.Empty : dataRow["TONER_LEVEL_YELLOW"].ToString();
                        htControllerPropIdAndData.Add("TONER_LEVEL_YELLOW", sYellowTonerLevel);
                    }
                    else
                    {
                        string sPropData = GetDataRowDataString(lstControllerPropIds[i]);
                        // Properties with no value are left out rather than stored as null.
                        if (sPropData != null)
                            htControllerPropIdAndData.Add(lstControllerPropIds[i], sPropData);
                    }
                }
                return htControllerPropIdAndData;
            }
        }

        /// <summary>
        /// An empty string counts as valid; any character at or above 128, or NUL, fails. Example:
        /// "Lab-1" passes, "Café" fails at the é. Null input throws on Length.
        /// </summary>
        internal bool IsUSASCIIString(String s)
        {
            if (s.Length <= 0)
                return true;
            foreach (char c in s)
            {
                if (c >= 128 || c == 0)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts only ASCII digits and letters, and also accepts an empty string. Example:
        /// "AB12x" passes, "AB-12" fails at the hyphen.
        /// </summary>
        internal bool Is0_9_A_ZString(String s)
        {
            if (s.Length <= 0)
                return true;
            foreach (char c in s)
            {
                if (!(((c >= '0') && (c <= '9')) || ((c >= 'a') && (c <= 'z')) || ((c >= 'A') && (c <= 'Z'))))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Runs off the UI thread, from StartConnectionToDevice or the save worker. It tries full
        /// access first; a refusal falls through to a read-only request, while a connection error
        /// or any other exception ends at once with CONNECT_FAILURE and no handle. Each outcome
        /// also sets the fields directly, and the returned table carries accessMode and bConnected,
        /// plus accessHandle on success.
        /// </summary>
        internal Hashtable ConnectToDevice(string sDId)
        {
            logger.Debug("SingleDevicePropDlg.ConnectToDevice(" + sDId + ")");

            Hashtable htReturn = new Hashtable();
            try
            {
                string sIPAddress = dataRow["IP_ADDRESS"].ToString();
                logger.Debug("start DeviceConnection for " + sModelName + "(" + sIPAddress + ")");

                logger.Debug("DeviceConnection.RequestAccess(" + sDId + ", FULL_ACCESS)...");
                accessHandle = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.RequestAccess(sDId, AccessMode.FULL_ACCESS);
                accessMode = AccessMode.FULL_ACCESS;
                bConnected = true;
                logger.Debug("DeviceConnection.AccessMode for '" + sDId + "' is FULL_ACCESS ");
                htReturn.Add("accessHandle", accessHandle);
                htReturn.Add("accessMode", accessMode);
                htReturn.Add("bConnected", bConnected);
                return htReturn;
            }
            catch (AccessDeniedException e)
            {
                // Access was refused but the device is reachable; nothing is returned yet, so
                // execution continues to the read-only attempt below.
                bConnected = true;
                logger.Debug("DeviceProp.ConnectToDevice(" + sDId + ", FULL_ACCESS)", e);
            }
            catch (ConnectException e)
            {
                accessMode = AccessMode.CONNECT_FAILURE;
                bConnected = false;
                logger.Debug("DeviceProp.ConnectToDevice(" + sDId + ", FULL_ACCESS)", e);
                htReturn.Add("accessMode", accessMode);
                htReturn.Add("bConnected", bConnected);
                return htReturn;
            }
            catch (Exception e)
            {
                accessMode = AccessMode.CONNECT_FAILURE;
                bConnected = false;
                logger.Debug("DeviceProp.ConnectToDevice(" + sDId + ", FULL_ACCESS)", e);
                htReturn.Add("accessMode", accessMode);
                htReturn.Add("bConnected", bConnected);
                return htReturn;
            }
            
            // Could not get FULL_ACCESS to the device, Read Only Mode then
            try
            {
                logger.Debug("DeviceConnection.RequestAccess(" + sDId + ", READ_ONLY)...");
                accessHandle = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.RequestAccess(sDId, AccessMode.READ_ONLY);
                accessMode = AccessMode.READ_ONLY;
                bConnected = true;
                logger.Debug("DeviceConnection.AccessMode for '" + sDId + "' is READ_ONLY ");
                htReturn.Add("accessHandle", accessHandle);
                htReturn.Add("accessMode", accessMode);
                htReturn.Add("bConnected", bConnected);
            }
            catch (AccessDeniedException e)
            {
                // A refused read-only request still counts the device as reachable, unlike the
                // connection errors below.
                accessMode = AccessMode.CONNECT_FAILURE;
                bConnected = true;
                logger.Debug("DeviceProp.ConnectToDevice(" + sDId + ", READ_ONLY)", e);
                htReturn.Add("accessMode", accessMode);
                htReturn.Add("bConnected", bConnected);
            }
            catch (ConnectException e)
            {
                accessMode = AccessMode.CONNECT_FAILURE;
                bConnected = false;
                logger.Debug("DeviceProp.ConnectToDevice(" + sDId + ", READ_ONLY)", e);
                htReturn.Add("accessMode", accessMode);
                htReturn.Add("bConnected", bConnected);
            }
            catch (Exception e)
            {
                accessMode = AccessMode.CONNECT_FAILURE;
                bConnected = false;
                logger.Debug("DeviceProp.ConnectToDevice(" + sDId + ", READ_ONLY)", e);
                htReturn.Add("accessMode", accessMode);
                htReturn.Add("bConnected", bConnected);
            }
            // Reached after the read-only attempt, whatever its outcome.
            return htReturn;
        }

        internal void CancelSaving()
        {
            // Only requests cancellation; bgwSave_DoWork honours it at its single check.
            if (bgwSave != null)
                bgwSave.CancelAsync();
        }

        private void StartConnectionToDevice()
        {
            try
            {
                // Runs ConnectToDevice on a pool thread through delegate BeginInvoke;
                // ConnectToDeviceCallback completes the call.
                IAsyncResult ar = connectToDeviceDelegate.BeginInvoke(sDeviceId, new AsyncCallback(ConnectToDeviceCallback), null);
            }
            catch (Exception e)
            {
                logger.Debug("DeviceProp.StartConnectionToDevice()", e);
            }
        }

        private void ConnectToDeviceCallback(IAsyncResult async)
        {
            // EndInvoke on the same delegate collects the table. The callback runs on the pool
            // thread, which is why the Invoke below is needed.
            Hashtable htReturn = connectToDeviceDelegate.EndInvoke(async);
            // Update progress when connection response
            if (htReturn != null)
            {
                try
                {
                    // Copies only the keys the table holds, so a missing accessHandle stays
                    // missing and the UI handler clears the field.
                    GlobalEventArgs globalExcute = new GlobalEventArgs("SingleDevicePropConnection");
                    if (htReturn.Contains("accessHandle"))
                        globalExcute["accessHandle"] = htReturn["accessHandle"];
                    if (htReturn.Contains("accessMode"))
                        globalExcute["accessMode"] = htReturn["accessMode"];
                    if (htReturn.Contains("bConnected"))
                        globalExcute["bConnected"] = htReturn["bConnected"];
                    GlobalEventHandler passData = new GlobalEventHandler(this.SingleDevicePropDlg_UpdateByConnection);
                    // Invoke blocks this pool thread until the UI handler has run; failures, such
                    // as a dialog that is already closed, are logged.
                    this.Invoke(passData, this, globalExcute);
                }
                catch (Exception e)
                {
                    logger.Debug("DeviceProp.ConnectToDeviceCallback()", e);
                }
            }
        }

        /// <summary>
        /// Releases any previous progress window, then shows a new one modally. The using block
        /// disposes it once ShowDialog returns, so afterwards the field refers to a disposed window
        /// unless the completion handler has already cleared it.
        /// </summary>
        private void OpenSavingProgress()
        {
            if (saveProgressDlg != null)
            {
                if (!saveProgressDlg.IsDisposed)
                    saveProgressDlg.Dispose();
                saveProgressDlg = null;
            }
            using (saveProgressDlg = new SaveProgressDlg(this))
            {
                saveProgressDlg.ShowDialog(this);
            }
        }

        private void pnlProperties_Scroll(object sender, ScrollEventArgs e)
        {
            // Skipped until Shown has built the basic setting section.
            if (pBasicSettingSection != null)
                pBasicSettingSection.ResetPicDevice();
        }

        private void SingleDevicePropDlg_Move(object sender, EventArgs e)
        {
            // Skipped until Shown has built the basic setting section.
            if (pBasicSettingSection != null)
                pBasicSettingSection.ResetPicDevice();
        }

        #region --- DLL Export ---

        /// <summary>
        /// Open a device properties dialog.
        /// </summary>
        /// <param name="sDeviceId">Device id passed from LaunchPad</param>
        /// <param name="appContext">Indicates current LaunchPad's application context to manage form</param>
        internal static void LaunchDialog(string sDeviceId, LauncherAppContext appContext)
        {
            // Unlike OpenDialog, this path neither reuses an open dialog nor checks the limit, and
            // it sets no form to center on.
            SingleDevicePropDlg dlg = new SingleDevicePropDlg();
            dlg.DeviceId = sDeviceId;
            // The launcher context's handlers are attached before Show so the context sees this
            // form's Shown and Closed events.
            dlg.Closed += appContext.OnFormClosed;
            dlg.Shown += appContext.OnFormShown;
            appContext.FormCount++; // Increment the form count at this point, to determine if the variable is the last form to terminate the app
            dlg.Show(); // Use .Show() so that it's a child of the LaunchPad, and may use multiple
            dlg.Activate();
            dlg.WindowState = FormWindowState.Normal;
        }
        #endregion

        /// <summary>
        /// Releases the designer container, which holds the status image list, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
