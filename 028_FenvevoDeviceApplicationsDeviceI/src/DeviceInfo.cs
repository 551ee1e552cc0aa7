
/*
 * A lazily created singleton that sits between the workbench shell, a FlowController holding the
 * device data set and its display settings, and a MainForm that draws the device grid. The first
 * read of Instance creates three things in order: the instance, the flow controller with its data
 * loaded, and the form, which is given that controller. Almost every other member reads the static
 * frmMain or flowController without a null check, so Instance must be read first. Showing a view,
 * running a search, clicking a view item and removing devices all build filter strings and then
 * pass through UpdateDisplay. UpdateDisplay pushes the settings into the flow controller, rebuilds
 * the displayed devices and redraws the form when the detail style is requested. The class also
 * confirms and performs device deletion, and raises two events whose delegate fields are updated
 * without locks.
 */
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.DeviceInfo.Gui;
using Fenvevo.Device.Applications.CommunicationSettings;

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.Diagnostics;
using System.Resources;
using System.Threading;
using System.Collections.Generic;

using ICSharpCode.Core;

using log4net;

namespace Fenvevo.Device.Applications.DeviceInfo
{
    /// <summary>
    /// Description of DeviceInfo.
    /// </summary>
    public sealed class DeviceInfo
    {
        #region Public Constants
        /// <summary>
        /// The only view style the form is shown for: UpdateDisplay sets bVisible false for any
        /// other value, the ActiveManagerView setter forces the form back to it, and
        /// GetViewProperties always writes it as "0".
        /// </summary>
        public const int VIEW_STYLE_DV = 0;
        public const string FEATURE_DEVICE = "Device";

        public const string DEVICE_TYPE_KM_MFP = "KM MFP";
        public const string DEVICE_TYPE_KM_PRINTER = "KM Printer";
        public const string DEVICE_TYPE_OTHER = "OTHER";

        public const string MGN_VIEW_ID_DEF = "DeviceInfo";
        public const string MGN_VIEW_ID_GENERAL = "DeviceInfo.GeneralView";
        public const string MGN_VIEW_ID_CAPABILITY = "DeviceInfo.CapabilityView";
        public const string MGN_VIEW_ID_COUNTER = "DeviceInfo.CounterView";
        #endregion

        #region Private Constants
        private const string DEVICEINFO_FOLDER = "DeviceInfo";
        private const string WS_CONF_FILENAME = "DeviceInfoWS.xml";
        private const string QV_CONF_FILENAME = "DeviceInfoQV.xml";
        #endregion

        #region Private Fields
        /// <summary>
        /// Every catch block in this class logs at Debug level only, so swallowed exceptions are
        /// visible only when debug logging is enabled for this logger.
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Backing delegate for DeviceListUpdatedEvent; written only through the compare-exchange
        /// loops in the accessors and invoked by FireDeviceListUpdatedEvent.
        /// </summary>
        private GlobalEventHandler _deviceListUpdatedEvent;
        /// <summary>
        /// Backing delegate for SetDeviceBusy, handled the same way and invoked by
        /// FireSetDeviceBusyEvent.
        /// </summary>
        private GlobalEventHandler _setDeviceBusyEvent;

        /// <summary>
        /// Stays null until InitializeDeviceInfo runs; Inited reports whether it has been assigned.
        /// </summary>
        private static DeviceInfo instance = null;

        /// <summary>
        /// Filled once in the constructor and exposed read-only through CommonResources.
        /// </summary>
        private ResourceManager commonResources; // for strings common to all projects.

        /// <summary>
        /// When this is null, _Show hides all views instead of displaying devices; the setter below
        /// may also switch the form's view style.
        /// </summary>
        private Fenvevo.Core.Workbench.IManagerView pActiveManagerView = null;

        /// <summary>
        /// Shared by all members; created once after flowController. Visible, the count properties,
        /// SelectedDeviceIds and UpdateToolbar tolerate null here, but the other members that use
        /// it do not.
        /// </summary>
        private static Fenvevo.Device.Applications.DeviceInfo.Gui.MainForm frmMain;
        /// <summary>
        /// Owns the device DataTable, the displayed rows, the columns, the sort settings and the
        /// search filter; the form is built on top of it.
        /// </summary>
        private static FlowController flowController;

        /// <summary>
        /// Raw search criteria from view properties, Search or the active manager view.
        /// SearchCriteria turns null into an empty string, and _Show resets it on every call.
        /// </summary>
        private string sSearchCriteria = null;
        /// <summary>
        /// Filter of the form DEVICE_ID = '...' OR ... built by _Show for device-type quick views;
        /// it is empty for other view types.
        /// </summary>
        private string sDisplayDevicesCriteria = null;
        #endregion

        /// <summary>
        /// Custom accessors replace the compiler's default field event so that subscribing and
        /// unsubscribing work without a lock.
        /// </summary>
        public event GlobalEventHandler DeviceListUpdatedEvent
        {
            add
            {
                // Lock-free update: take the current delegate, build a combined one, and store it
                // only if the field still holds the value that was read. If another thread changed
                // it in between, CompareExchange returns the newer delegate and the loop retries
                // from that. For example, A reads H1, B stores H2, A's exchange returns H2 ≠ H1,
                // and A combines again onto H2, so neither subscription is lost.
                GlobalEventHandler handler = _deviceListUpdatedEvent;
                GlobalEventHandler newHandler;
                GlobalEventHandler currentHandler;
                do
                {
                    currentHandler = handler;
                    newHandler = (GlobalEventHandler)Delegate.Combine(currentHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<GlobalEventHandler>(ref _deviceListUpdatedEvent, newHandler, currentHandler);

                } while (handler != currentHandler);
            }
            remove
            {
                // Same retry loop as add. Delegate.Remove yields null when the last handler goes,
                // which returns the field to null so the Fire method skips invocation.
                GlobalEventHandler handler = _deviceListUpdatedEvent;
                GlobalEventHandler newHandler;
                GlobalEventHandler currentHandler;
                do
                {
                    currentHandler = handler;
                    newHandler = (GlobalEventHandler)Delegate.Remove(currentHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<GlobalEventHandler>(ref _deviceListUpdatedEvent, newHandler, currentHandler);
                } while (handler != currentHandler);
            }
        }

        /// <summary>
        /// Same lock-free add/remove pattern as DeviceListUpdatedEvent, applied to
        /// _setDeviceBusyEvent.
        /// </summary>
        public event GlobalEventHandler SetDeviceBusy
        {
            add
            {
                GlobalEventHandler handler = _setDeviceBusyEvent;
                GlobalEventHandler newHandler;
                GlobalEventHandler currentHandler;
                do
                {
                    currentHandler = handler;
                    newHandler = (GlobalEventHandler)Delegate.Combine(currentHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<GlobalEventHandler>(ref _setDeviceBusyEvent, newHandler, currentHandler);

                } while (handler != currentHandler);
            }
            remove
            {
                GlobalEventHandler handler = _setDeviceBusyEvent;
                GlobalEventHandler newHandler;
                GlobalEventHandler currentHandler;
                do
                {
                    currentHandler = handler;
                    newHandler = (GlobalEventHandler)Delegate.Remove(currentHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<GlobalEventHandler>(ref _setDeviceBusyEvent, newHandler, currentHandler);
                } while (handler != currentHandler);
            }
        }

        /// <summary>
        /// Set true only by UpdateDisplay in detail style; set false for other styles and by _Show
        /// when there is no active manager view.
        /// </summary>
        private bool bVisible = false;

        /// <summary>
        /// Only InitializeDeviceInfo calls this. The ThreadExit subscription lets the form run
        /// Save3DProperty when the application's thread exits.
        /// </summary>
        private DeviceInfo()
        {
            commonResources = CommonStringResourceManager.StringResourceManager;
            Application.ThreadExit += new EventHandler(Application_ThreadExit);
        }

        /// <summary>
        /// Gets the singleton instance of DeviceInfo
        /// </summary>
        public static DeviceInfo Instance
        {
            get
            {
                // Double-checked creation. The inner test is needed because another thread may
                // have finished creating the instance while this one waited for the lock; without
                // it a second instance, controller and form would be built.
                if (instance == null)
                {
                    lock (typeof(DeviceInfo))
                    {
                        if (instance == null)
                        {
                            logger.Debug("DeviceInfo.Instance start");
                            // When called off the workbench UI thread, creation is marshalled
                            // there with a synchronous Invoke, so the MainForm control is created
                            // on the UI thread. The lock stays held until that call returns.
                            if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.InvokeRequired)
                                WorkbenchForm.Instance.Invoke(new System.Threading.ThreadStart(InitializeDeviceInfo));
                            else
                                InitializeDeviceInfo();
                            logger.Debug("DeviceInfo.Instance end");
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Initialize the DeviceInfo singleton instance to avoid invoking on main thread.
        /// </summary>
        private static void InitializeDeviceInfo()
        {
            // Order matters: the controller must load its data set before the MainForm constructor
            // receives it. The instance field is assigned first, so Inited turns true before the
            // controller and form exist.
            logger.Debug("DeviceInfo.InitializeDeviceInfo() start");

            // This will cause instance loading.
            DeviceInfo.instance = new DeviceInfo();

            flowController = new FlowController();
            flowController.LoadDataSet();

            DeviceInfo.frmMain = new Fenvevo.Device.Applications.DeviceInfo.Gui.MainForm(flowController);

            logger.Debug("DeviceInfo.InitializeDeviceInfo() end");
        }

        /// <summary>
        /// Gets whether the singleton instance of DeviceInfo has been created.
        /// </summary>
        public static bool Inited
        {
            get
            {
                // True as soon as the constructor has run inside InitializeDeviceInfo, even before
                // the controller and form are assigned.
                return (instance != null);
            }
        }

        /// <summary>
        /// Gets whether the refresh command is enabled.
        /// </summary>
        public bool IsRefreshEnabled
        {
            get
            {
                try
                {
                    // Enabled only when both evaluators accept their conditions, which are built
                    // with empty Properties and a null caller. An exception from either evaluator
                    // reports the command as disabled.
                    DeviceInfoConditionEvaluator evaluator = new DeviceInfoConditionEvaluator();
                    SelectValidDeviceConditionEvaluator evaluator2 = new SelectValidDeviceConditionEvaluator();
                    if (!evaluator.IsValid(null, new ICSharpCode.Core.Condition("Device_RefreshDevice1", new ICSharpCode.Core.Properties()))
                        || !evaluator2.IsValid(null, new ICSharpCode.Core.Condition("Device_RefreshDevice2", new ICSharpCode.Core.Properties())))
                        return false;
                    return true;
                }
                catch (System.Exception e)
                {
                    logger.Debug("DeviceInfo.IsRefreshEnabled", e);
                }
                return false;
            }
        }

        /// <summary>
        /// Call HostView refresh comand.
        /// </summary>
        public void RefreshCommand()
        {
            try
            {
                // Failures while running the command are logged and not rethrown, so callers get
                // no signal that the refresh did not run.
                RefreshDeviceCommand command = new RefreshDeviceCommand();
                command.Run();
            }
            catch (System.Exception e)
            {
                logger.Debug("DeviceInfo.RefreshCommand()", e);
            }
        }

        /// <summary>
        /// Gets whether the refresh all command is enabled.
        /// </summary>
        public bool IsRefreshAllEnabled
        {
            get
            {
                try
                {
                    // A single evaluator decides; an exception means disabled, as in
                    // IsRefreshEnabled.
                    RefreshAllConditionEvaluator evaluator = new RefreshAllConditionEvaluator();
                    return evaluator.IsValid(null, new ICSharpCode.Core.Condition("Device_RefreshAll", new ICSharpCode.Core.Properties()));
                }
                catch (System.Exception e)
                {
                    logger.Debug("DeviceInfo.IsRefreshAllEnabled", e);
                }
                return false;
            }
        }

        /// <summary>
        /// Call HostView refresh all comand.
        /// </summary>
        public void RefreshAllCommand()
        {
            try
            {
                // Same swallow-and-log handling as RefreshCommand.
                RefreshAllCommand command = new RefreshAllCommand();
                command.Run();
            }
            catch (System.Exception e)
            {
                logger.Debug("Applications.DeviceInfo.OnDeviceBase_RefreshAll()", e);
            }
        }

        /// <summary>
        /// Gets whether the remove from view command is enabled.
        /// </summary>
        public bool IsRemoveFromViewEnabled
        {
            get
            {
                try
                {
                    // Same shape as IsRefreshAllEnabled, with the remove-from-view condition.
                    RemoveFromViewConditionEvaluator evaluator = new RemoveFromViewConditionEvaluator();
                    return evaluator.IsValid(null, new ICSharpCode.Core.Condition("Device_RemoveFromView", new ICSharpCode.Core.Properties()));
                }
                catch (System.Exception e)
                {
                    logger.Debug("DeviceInfo.IsRemoveFromViewEnabled", e);
                }
                return false;
            }
        }

        /// <summary>
        /// Call HostView remove from view comand.
        /// </summary>
        public void RemoveFromViewCommand()
        {
            try
            {
                // Runs only when the workbench's active manager view id carries the DeviceInfo
                // manager-view prefix; other views are silently ignored. With no active view, the
                // resulting NullReferenceException lands in the catch below.
                IManagerView pView = WorkbenchForm.Instance.ActiveManagerView;
                if (pView.ViewId.StartsWith("Device|DeviceInfo_MV_"))
                {
                    RemoveDeviceFromViewCommand cmd = new RemoveDeviceFromViewCommand();
                    cmd.Run();
                }
            }
            catch (System.Exception e)
            {
                logger.Debug("DeviceInfo.RemoveFromViewCommand()", e);
            }
        }

        /// <summary>
        /// Static, so it does not trigger Instance; flowController must already exist or the call
        /// falls into the catch and returns READY. A device the controller marks busy is BUSY
        /// whatever its status text. Otherwise the text is matched case-insensitively in the order
        /// shown, mostly by equality and by prefix for "Low" and "Add". Examples: "low toner" gives
        /// WARNING, "ADD PAPER" gives ERROR, and unmatched text such as "Sleeping" gives READY. A
        /// null status throws inside the try and also yields READY.
        /// </summary>
        public static DeviceStatusGroup GetStatusGroup(string sDeviceId, string sStatus)
        {
            try
            {
                if (flowController.IsDeviceBusy(sDeviceId)) return DeviceStatusGroup.BUSY;

                if (sStatus.Equals("Ready", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.READY;
                if (sStatus.Equals("Printing", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.READY;
                if (sStatus.StartsWith("Low", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.WARNING;
                if (sStatus.Equals("Paper Jam", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.ERROR;
                if (sStatus.Equals("Cover Open", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.ERROR;
                if (sStatus.Equals("Offline", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.ERROR;
                if (sStatus.Equals("Needs Attention", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.ERROR;
                if (sStatus.Equals("Call for service", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.ERROR;
                if (sStatus.StartsWith("Add", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.ERROR;
                if (sStatus.Equals("Not Connected", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.NOT_CONNECTED;

                // These two statuses count as BUSY even when the controller does not flag the
                // device, matching IsDeviceUpgradingOrConfiguring below.
                if (sStatus.Equals("Upgrading", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.BUSY;
                if (sStatus.Equals("Configuring", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.BUSY;
                if (sStatus.Equals("UnManaged", StringComparison.InvariantCultureIgnoreCase)) return DeviceStatusGroup.UNMANAGED;
            }
            catch (System.Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.GetStatusGroup() sStatus = " + sStatus, e);
                return DeviceStatusGroup.READY;
            }

            return DeviceStatusGroup.READY;
        }

        public bool Visible
        {
            get
            {
                // False before initialization, and after any UpdateDisplay with a non-detail
                // style.
                return frmMain != null && this.bVisible;
            }
        }

        public System.Windows.Forms.Control CurContentView
        {
            get
            {
                // No null guard: reading this before Instance throws.
                return DeviceInfo.frmMain.CurView;
            }
        }

        public Fenvevo.Core.Workbench.IManagerView ActiveManagerView
        {
            set
            {
                // The value is always stored. When it is non-null and its ViewType differs from
                // the detail style, the form is switched back to detail style and its detail data
                // source is reset. A null value is stored without touching the form.
                this.pActiveManagerView = value;
                if (this.pActiveManagerView != null)
                {
                    if (this.pActiveManagerView.ViewType != VIEW_STYLE_DV)
                    {
                        DeviceInfo.frmMain.ViewStyle = VIEW_STYLE_DV;
                        DeviceInfo.frmMain.ResetDetailViewDataSource();
                    }
                }
            }

            get
            {
                return pActiveManagerView;
            }
        }

        public IList ViewingDevicesList
        {
            get
            {
                // The items are DataRowView objects over the controller's table; ViewingDeviceIds
                // and RemoveDevicesFromView cast them that way.
                return flowController.ViewingDevices.List;
            }
        }

        public System.Data.DataTable AllDevicesDataTable
        {
            get
            {
                return flowController.DataTable;
            }
        }

        public List<string> AvailableColumnIds
        {
            get
            {
                return frmMain.AvailableColumnIds;
            }
        }

        /// <summary>
        /// Joins the display columns with ';'; for example {"A","B","C"} becomes "A;B;C" and an
        /// empty array becomes "". _Show and ClickViewItem split the same format back with
        /// Split(';').
        /// </summary>
        public string ColumnsString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < flowController.DisplayColumns.Length; ++i)
                {
                    if (sb.Length > 0) sb.Append(';');
                    sb.Append(flowController.DisplayColumns[i]);
                }

                return sb.ToString();
            }
        }

        public string[] Columns
        {
            get
            {
                return flowController.DisplayColumns;
            }
        }


        public string SortColumn
        {
            get
            {
                return flowController.SortColumn;
            }
        }

        public bool SortAscending
        {
            get
            {
                return flowController.SortAscending;
            }
        }

        public string ColumnsWidth
        {
            get
            {
                return frmMain.ColumnsWidth;
            }
        }

        internal int DisplayDeviceTotalCount
        {
            get
            {
                // This and the next two properties return 0 or an empty list before the form
                // exists, instead of throwing.
                return frmMain == null ? 0 : frmMain.TotalDeviceCount;
            }
        }

        internal int SelectedDeviceCount
        {
            get
            {
                return frmMain == null ? 0 : frmMain.SelectedDeviceCount;
            }
        }

        internal List<string> SelectedDeviceIds
        {
            get
            {
                return frmMain == null ? new List<string>() : frmMain.SelectedDeviceIds;
            }
        }

        /// <summary>
        /// Collects DEVICE_ID from each displayed row. A row that fails the cast or lacks the
        /// column is logged and skipped, so the result can be shorter than ViewingDevicesList.
        /// </summary>
        internal List<string> ViewingDeviceIds
        {
            get
            {
                List<string> deviceIDs = new List<string>();

                IList viewingDevices = ViewingDevicesList;
                for (int i = 0; i < viewingDevices.Count; ++i)
                {
                    try
                    {
                        DataRow row = ((DataRowView)viewingDevices[i]).Row;
                        string sDeviceID = row["DEVICE_ID"].ToString();
                        deviceIDs.Add(sDeviceID);
                    }
                    catch (Exception e)
                    {
                        if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.ViewingDeviceIds()", e);
                    }
                }
                return deviceIDs;
            }
        }

        internal ResourceManager CommonResources
        {
            get { return commonResources; }
        }

        /// <summary>
        /// The filter the controller actually applies, which may be a device-id filter;
        /// SearchCriteria below is the raw criteria kept by this class.
        /// </summary>
        public string DisplaySearchCriteria
        {
            get
            {
                return flowController.SearchCriteria;
            }
        }

        /// <summary>
        /// Null is returned as an empty string so callers can store it in view properties directly.
        /// </summary>
        internal string SearchCriteria
        {
            get
            {
                return sSearchCriteria == null ? string.Empty : sSearchCriteria;
            }
        }

        internal string DisplayDevicesCriteria
        {
            get
            {
                return sDisplayDevicesCriteria == null ? string.Empty : sDisplayDevicesCriteria;
            }
        }

        /// <summary>
        /// Unlike the properties above, this and QuickSearchText dereference frmMain without a null
        /// check.
        /// </summary>
        internal string QuickSearchCriteria
        {
            get
            {
                return frmMain.QuickSearchCriteria == null ? string.Empty : frmMain.QuickSearchCriteria;
            }
        }

        internal string QuickSearchText
        {
            get
            {
                return frmMain.QuickSearchText == null ? string.Empty : frmMain.QuickSearchText;
            }
        }

        /// <summary>
        /// Subscribed in the constructor; skips saving when the form was never created.
        /// </summary>
        void Application_ThreadExit(Object sender, EventArgs e)
        {
            if (DeviceInfo.frmMain != null)
                DeviceInfo.frmMain.Save3DProperty();
        }

        /// <summary>
        /// Thin pass-throughs; the result meaning is whatever the controller reports.
        /// </summary>
        public bool RefreshDevices(List<string> arrDeviceIds)
        {
            return flowController.RefreshDevices(arrDeviceIds);
        }

        public bool RefreshDevice(string sDeviceId)
        {
            return flowController.RefreshDevice(sDeviceId);
        }

        /// <summary>
        /// Get the device's data(dataTable row) & capability(StringTable row) by DeviceID
        /// </summary>
        /// <param name="sDeviceID"></param>
        /// <returns></returns>
        public DataRow GetDeviceDataRow(string sDeviceID)
        {
            // Returns what the controller returns; DeleteDeviceFromDB treats a null result as an
            // unknown device and skips it.
            return flowController.GetDeviceCompleteDataRow(sDeviceID);
        }

        /// <summary>
        /// Get Device's Property value by specific DeviceID
        /// </summary>
        /// <param name="sDeviceID">device's ID</param>
        /// <param name="sPropName">name of the property on data table</param>
        /// <returns>the value(string) of the property</returns>
        public string GetDevicePropertyByDeviceId(string sDeviceID, string sPropName)
        {
            return flowController.GetDevicePropertyByDeviceId(sDeviceID, sPropName);
        }

        /// <summary>
        /// Get Device's Real Model Name(eg:AL-2030 not KM-C2030) by specific DeviceID
        /// </summary>
        /// <param name="sDeviceID">device's name</param>
        /// <returns>REAL_MODEL_NAME</returns>
        public string GetDeviceRealModelNameByDeviceId(string sDeviceID)
        {
            // BASE_MODEL_NAME wins; MODEL_NAME is read only when the first value is null or empty.
            // The fallback can itself be null or empty, and that value is returned as is.
            string modelName = GetDevicePropertyByDeviceId(sDeviceID, "BASE_MODEL_NAME");
            if (string.IsNullOrEmpty(modelName))
                modelName = GetDevicePropertyByDeviceId(sDeviceID, "MODEL_NAME");
            return modelName;
        }

        /// <summary>
        /// Builds a DataView RowFilter expression matching the input as a substring of display
        /// name, IP address or host name. Null or empty input returns "", which means no
        /// quick-search filter. For input ab it yields "&lt;display&gt; like '*ab*' OR &lt;ip&gt;
        /// like '*ab*' OR &lt;host&gt; like '*ab*'", with the GenericDevice column constants in
        /// place of the bracketed names.
        /// </summary>
        public string GenerateQuickSearchCriteria(string sInput)
        {
            if (sInput == null || sInput.Length <= 0)
                return string.Empty;

            // Without escaping, a typed * or % would act as a wildcard, [ or ] would start a
            // character set, and a quote would end the string literal early.
            sInput = EscapeLikeValue(sInput);

            // We don't need to specify table name(we've set RowFilter in UpdateDisplayDevices()).
            StringBuilder sb = new StringBuilder();
            sb.Append(GenericDevice.PROP_DISPLAY_NAME).Append(" like ").Append("'*").Append(sInput).Append("*'");
            sb.Append(" OR ").Append(GenericDevice.PROP_IP_ADDRESS).Append(" like ").Append("'*").Append(sInput).Append("*'");
            sb.Append(" OR ").Append(GenericDevice.PROP_HOST_NAME).Append(" like ").Append("'*").Append(sInput).Append("*'");
            return sb.ToString();
        }

        /// <summary>
        /// A null or empty argument keeps the controller's current value, except sCriteria, which
        /// is skipped only when null, so "" clears the filter. sSortAscending goes through
        /// Boolean.Parse: "True" or "false" work, other text throws FormatException, which is not
        /// caught here. The header context menu reference is removed before the devices are rebuilt
        /// and re-added only after a detail-style redraw.
        /// </summary>
        public void UpdateDisplay(string sCriteria, string[] arrColumns, string sSortColumn, string sSortAscending, string[] arrColumnsWidth, int nViewStyle)
        {
            if (sCriteria != null) flowController.SearchCriteria = sCriteria;
            if (arrColumns != null && arrColumns.Length > 0) flowController.DisplayColumns = arrColumns;
            if (sSortColumn != null && sSortColumn.Length > 0) flowController.SortColumn = sSortColumn;
            if (sSortAscending != null && sSortAscending.Length > 0) flowController.SortAscending = Boolean.Parse(sSortAscending);
            DeviceInfo.frmMain.CleanColumnHeaderContextMenuRef();

            // The displayed device set is recomputed for every style, even when the form is then
            // treated as hidden.
            flowController.UpdateDisplayDevices();

            if (nViewStyle == VIEW_STYLE_DV)
            {
                DeviceInfo.frmMain.ViewStyle = nViewStyle;
                // arrColumnsWidth may be null here; callers such as Search and
                // RemoveDevicesFromView pass null.
                DeviceInfo.frmMain.SetColumnWidth(arrColumnsWidth);
                this.bVisible = true;

                DeviceInfo.frmMain.UpdateDisplayByViewStyle();
                DeviceInfo.frmMain.AddColumnHeaderContextMenuRef();
            }
            else
            {
                this.bVisible = false;
            }

        }

        /// <summary>
        /// A null list returns without asking. Otherwise one Yes/No confirmation covers the whole
        /// list; it uses right-aligned RTL reading when the current UI culture is right-to-left.
        /// Even an empty list still shows the prompt.
        /// </summary>
        public void DeleteDeviceFromDB(List<string> lstDeviceIds)
        {
            if (lstDeviceIds == null)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.DeleteDeviceFromDB() lstDeviceIds is null");
                return;
            }

            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                if (MessageBox.Show(WorkbenchForm.Instance, ResourceService.GetString("msg_confirm_del_device"), WorkbenchForm.Instance.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) != DialogResult.Yes)
                    return;
            }
            else
            {
                if (MessageBox.Show(WorkbenchForm.Instance, ResourceService.GetString("msg_confirm_del_device"), WorkbenchForm.Instance.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            // Each device is handled in its own try, so a failure on one is logged and the loop
            // continues with the next. The toolbar is updated once after all devices.
            try
            {
                Fenvevo.Core.Services.Messaging.IEventManager eventMgr = EventManagerFactory.GetEventManager();

                if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.DeleteDeviceFromDB() start deleting " + lstDeviceIds.Count + " devices from DB...");
                foreach (string sDeviceId in lstDeviceIds)
                {
                    try
                    {
                        DataRow dataRow = flowController.GetDeviceCompleteDataRow(sDeviceId);
                        if (dataRow == null)
                        {
                            if (logger.IsDebugEnabled) logger.Debug("flowController.GetDeviceCompleteDataRow(" + sDeviceId + ") return null");
                            continue;
                        }

                        // Identifying values are read from the row before step 2 deletes the
                        // device and stored in the event arguments. Keys come from
                        // DeviceProperty.GetPropertyName ids and from DeviceInfoDBConstant, and
                        // values come from the GenericDevice columns named on each line.
                        Hashtable htProps = new Hashtable();
                        htProps[GenericDevice.PROP_DEVICE_ID] = sDeviceId;

                        if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.DeleteDeviceFromDB(" + sDeviceId + ") get device data...");
                        string pName = DeviceProperty.GetPropertyName(5070);
                        htProps[pName] = dataRow[GenericDevice.PROP_IP_ADDRESS];

                        pName = DeviceProperty.GetPropertyName(5021);
                        htProps[pName] = dataRow[GenericDevice.PROP_HOST_NAME];

                        pName = DeviceProperty.GetPropertyName(5003);
                        htProps[pName] = dataRow[GenericDevice.PROP_MODEL_NAME];

                        pName = DeviceProperty.GetPropertyName(5016);
                        htProps[pName] = dataRow[GenericDevice.PROP_MAC_ADDRESS];

                        pName = DeviceProperty.GetPropertyName(5012);
                        htProps[pName] = dataRow[GenericDevice.PROP_SERIAL_NUMBER];

                        pName = DeviceInfoDBConstant.GetPropertyName("DESCRIPTION");
                        htProps[pName] = dataRow[GenericDevice.PROP_DESCRIPTION];

                        // One event per device rather than per batch: "delete_devices_ids" holds a
                        // one-element list, and the device id itself keys that device's property
                        // table.
                        GlobalEventArgs eventArgs = new GlobalEventArgs("delete_devices_event");
                        List<string> dummy = new List<string>();
                        dummy.Add(sDeviceId);
                        eventArgs["delete_devices_ids"] = dummy;
                        eventArgs[sDeviceId] = htProps;

                        //---------------------------------------------------------------------
                        // 1. Notify DevicePolling.Manager to Stop monitoring this device.
                        //---------------------------------------------------------------------
                        if (logger.IsDebugEnabled) logger.Debug("DevicePolling.Manager.Stop(" + sDeviceId + ")...");
                        // The three numbered steps run in this order for each device; an exception
                        // in any step skips the remaining steps for that device only.
                        DevicePolling.Manager.Stop(sDeviceId, null);

                        //---------------------------------------------------------------------
                        // 2. Deletes specified device from DataBase 
                        // (DeviceInfoMemoryDB: DeviceTable & CapabilityTable)
                        //---------------------------------------------------------------------
                        if (logger.IsDebugEnabled) logger.Debug("DeviceInfoMemoryDB.DeleteDeviceInfo(" + sDeviceId + ")...");
                        DeviceInfoMemoryDB.DeleteDeviceInfo(sDeviceId);

                        //---------------------------------------------------------------------
                        // 3. Notify other programs of this deleting event.
                        //---------------------------------------------------------------------
                        if (logger.IsDebugEnabled) logger.Debug("eventMgr.FireEvent(delete_devices_event)...");
                        eventMgr.FireEvent("delete_devices_event", this, eventArgs);

                        if (logger.IsDebugEnabled) logger.Debug("device '" + sDeviceId + "' is deleted from database and 'delete_devices_event' is fired");
                    }
                    catch (Exception ee)
                    {
                        if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.DeleteDeviceFromDB(" + sDeviceId + ")", ee);
                    }
                }

                UpdateToolbar();
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.DeleteDeviceFromDB()", e);
            }
        }

        /// <summary>
        /// Does nothing when there are no subscribers; handlers run synchronously on the caller's
        /// thread, with this instance as sender.
        /// </summary>
        public void FireDeviceListUpdatedEvent(GlobalEventArgs args)
        {
            if (this._deviceListUpdatedEvent != null)
                _deviceListUpdatedEvent(this, args);
        }

        /// <summary>
        /// Same as FireDeviceListUpdatedEvent, for the busy event.
        /// </summary>
        public void FireSetDeviceBusyEvent(GlobalEventArgs args)
        {
            if (this._setDeviceBusyEvent != null)
                _setDeviceBusyEvent(this, args);
        }

        /// <summary>
        /// Formatting is done by the form; no null guard, so Instance must have been read.
        /// </summary>
        public string GetFormatedDataString(string sColumnId, string sDeviceId, string sValue)
        {
            return frmMain.GetFormatedDataString(sColumnId, sDeviceId, sValue);
        }

        /// <summary>
        /// The brand value is lowercased and searched for the literal below. DBNull, null or a
        /// missing column (through the catch) all give false.
        /// </summary>
        public bool IsJalrovikPrinter(DataRow dataRow)
        {
            try
            {
                object oBrandName = dataRow[GenericDevice.PROP_BRAND_NAME];
                if (oBrandName is System.DBNull || oBrandName == null)
                    return false;
                if (oBrandName.ToString().ToLower().IndexOf("jalrovik") >= 0)
                    return true;
                return false;
            }
            catch (System.Exception e)
            {
                logger.Debug("DeviceInfo.IsJalrovikPrinter()", e);
            }
            return false;
        }

        /// <summary>
        /// Case-insensitive exact match on the two statuses; DBNull, null or a missing status
        /// column gives false.
        /// </summary>
        public bool IsDeviceUpgradingOrConfiguring(DataRow dataRow)
        {
            try
            {
                object oDeviceStatus = dataRow[GenericDevice.PROP_DEVICE_STATUS];
                if (oDeviceStatus is DBNull || oDeviceStatus == null)
                    return false;

                string sDeviceStatus = oDeviceStatus.ToString();
                if (sDeviceStatus.Equals("Upgrading", StringComparison.InvariantCultureIgnoreCase)
                    || sDeviceStatus.Equals("Configuring", StringComparison.InvariantCultureIgnoreCase))
                    return true;

                return false;
            }
            catch (System.Exception e)
            {
                logger.Debug("DeviceInfo.IsDeviceUpgradingOrConfiguring()", e);
            }
            return false;
        }

        /// <summary>
        /// Opens the device's web page in the shell's default handler. The scheme is https when the
        /// primary connection's SOAP parameters request SSL, and http otherwise. Anything after '%'
        /// (an interface zone suffix) is dropped. An address containing "::" is wrapped in square
        /// brackets as URL syntax needs for IPv6. Missing connection data or a failed launch ends
        /// in the catch and is only logged.
        /// </summary>
        public void OpenHomePage(string deviceID)
        {
            try
            {
                string sIPAddress = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "IP_ADDRESS");
                if (sIPAddress != null && sIPAddress.Length > 0)
                {
                    string strDst = "";
                    ConnectionInfo ConnectInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
                    bool bUseSSL = ConnectInfo.getSoapParams().IsUseSSL;
                    if (!bUseSSL)
                    {
                        if (sIPAddress.Contains("::"))
                            strDst = "http://[" + sIPAddress.Split('%')[0] + "]";
                        else
                            strDst = "http://" + sIPAddress.Split('%')[0];
                    }
                    else
                    {
                        if (sIPAddress.Contains("::"))
                            strDst = "https://[" + sIPAddress.Split('%')[0] + "]";
                        else
                            strDst = "https://" + sIPAddress.Split('%')[0];
                    }

                    System.Diagnostics.Process.Start(strDst);
                }
                else
                    logger.Debug("DeviceInfo.DeviceHomePageMenuCommand() sIPAddress = " + sIPAddress);
            }
            catch (System.Exception e)
            {
                if (logger.IsDebugEnabled) logger.Debug("DeviceInfo.DeviceHomePageMenuCommand", e);
            }
        }
        #region internal methods called by command class

        /// <summary>
        /// Both criteria fields are cleared first, so values from a previous view never leak into
        /// this one. Without an active manager view, every view is hidden, the toolbar is refreshed
        /// and nothing else happens.
        /// </summary>
        internal void _Show(ICSharpCode.Core.Properties props)
        {
            this.sSearchCriteria = string.Empty;
            this.sDisplayDevicesCriteria = string.Empty;

            if (pActiveManagerView == null)
            {
                this.bVisible = false;
                DeviceInfo.frmMain.HideAllViews();
                UpdateToolbar();

                return;
            }

            if (props != null)
            {
                string sSearchDevicesCriteria = string.Empty;
                // Kept even for device-type views, where it is not used as the filter, so
                // SearchCriteria still reports what the view stored.
                this.sSearchCriteria = props["Criteria"];

                // Initialize specified devices information
                if (props.Contains("Type") && Convert.ToInt32(props["Type"]) == Fenvevo.Core.Workbench.QuickView.QUICKVIEW_TYPE_DEVICE)
                {
                    // For device-type quick views the ';'-separated Devices list becomes an OR of
                    // equality tests, with quotes doubled. For example, "d1;d2" gives "DEVICE_ID =
                    // 'd1' OR DEVICE_ID = 'd2'" (column name from the constant). An empty Devices
                    // value gives an empty criteria string.
                    StringBuilder sbSpecified = new StringBuilder();
                    if (props["Devices"] != null && props["Devices"].Length > 0)
                    {
                        string[] arrDeviceIds = props["Devices"].Split(';');
                        for (int i = 0; i < arrDeviceIds.Length; ++i)
                        {
                            if (sbSpecified.Length > 0) sbSpecified.Append(" OR ");
                            sbSpecified.Append(GenericDevice.PROP_DEVICE_ID).Append(" = '").Append(arrDeviceIds[i].Replace("'", "''")).Append("'");
                        }
                    }

                    this.sDisplayDevicesCriteria = sbSpecified.ToString();
                    sSearchDevicesCriteria = sDisplayDevicesCriteria;
                }
                else
                {
                    this.sDisplayDevicesCriteria = string.Empty;
                    sSearchDevicesCriteria = sSearchCriteria;
                }

                // Columns stored in the view properties win; otherwise the manager view's Data
                // string is split with the same ';' format.
                string[] arrColumns = null;
                if (props["Columns"] == null || props["Columns"].Length <= 0)
                    arrColumns = pActiveManagerView.Data.Split(';');
                else
                    arrColumns = props["Columns"].Split(';');

                // Every stored setting is passed on. The width list is split without a null check,
                // so a Properties set without "ColumnWidth" throws here, and a Style other than 0
                // leaves the form hidden.
                UpdateDisplay(sSearchDevicesCriteria, arrColumns, props["SortColumn"], props["Ascending"], props["ColumnWidth"].Split(';'), Convert.ToInt32(props["Style"]));
            }
            else
            {
                // Default display with no stored properties: no filter, display-name ascending
                // sort, the manager view's columns when it has any, default widths, detail style.
                string[] arrColumns = null;
                if (pActiveManagerView.Data != null && pActiveManagerView.Data.Length > 0)
                    arrColumns = pActiveManagerView.Data.Split(';');

                UpdateDisplay(string.Empty, arrColumns, GenericDevice.PROP_DISPLAY_NAME, Boolean.TrueString, null, 0);
            }

            // Runs after UpdateDisplay, so the quick-search filter is cleared against the newly
            // displayed devices.
            UpdateToolbar();
            frmMain.ClearQuickSearchCriteria();
        }

        /// <summary>
        /// Produces the keys that _Show reads back: Criteria, Devices, Style, Columns, ColumnWidth,
        /// SortColumn and Ascending. For device-type views the ids (selected or all) are joined
        /// with ';'; an empty set is written as "none". That makes _Show build DEVICE_ID = 'none'
        /// rather than an empty filter. Other view types store the raw search criteria and an empty
        /// device list.
        /// </summary>
        internal ICSharpCode.Core.Properties GetViewProperties(int nQVType, bool bSelectedDeviceOnly)
        {
            ICSharpCode.Core.Properties props = new ICSharpCode.Core.Properties();

            if (nQVType == Fenvevo.Core.Workbench.QuickView.QUICKVIEW_TYPE_DEVICE)
            {
                StringBuilder sbDevices = new StringBuilder();
                List<string> arrDS = null;
                if (bSelectedDeviceOnly)
                    arrDS = SelectedDeviceIds;
                else
                    arrDS = frmMain.AllDeviceIds;

                if (arrDS.Count <= 0) sbDevices.Append("none");
                else foreach (string inDevice in arrDS)
                    {
                        if (sbDevices.Length > 0) sbDevices.Append(";");
                        sbDevices.Append(inDevice);
                    }

                props["Criteria"] = string.Empty;
                props["Devices"] = sbDevices.ToString();
            }
            else
            {
                props["Criteria"] = SearchCriteria;
                props["Devices"] = string.Empty;
            }

            props["Style"] = "" + DeviceInfo.VIEW_STYLE_DV;
            props["Columns"] = ColumnsString;
            props["ColumnWidth"] = ColumnsWidth;
            props["SortColumn"] = SortColumn;
            // bool formats as "True" or "False", which Boolean.Parse in UpdateDisplay accepts.
            props["Ascending"] = "" + SortAscending;

            return props;
        }

        /// <summary>
        /// Keeps every displayed device that is not selected, stores them as the selected quick
        /// view's Devices, and filters the display to them. Example: viewing d1, d2, d3 with d2
        /// selected gives Devices "d1;d3" and the filter "DEVICE_ID = 'd1' OR DEVICE_ID = 'd3'".
        /// When every device is selected, both become the "none" placeholder so the filter is not
        /// empty. With no selected quick view nothing changes.
        /// </summary>
        internal void RemoveDevicesFromView()
        {
            Fenvevo.Core.Workbench.QuickView pQV = WorkbenchForm.Instance.SelectedQuickView;
            if (pQV == null) return;

            List<string> selectedIDs = SelectedDeviceIds;
            StringBuilder sbArr = new StringBuilder(), sbWhereClause = new StringBuilder();

            IList viewingDevices = ViewingDevicesList;
            for (int i = 0; i < viewingDevices.Count; ++i)
            {
                DataRow row = ((DataRowView)viewingDevices[i]).Row;
                string sDeviceID = row[GenericDevice.PROP_DEVICE_ID].ToString();

                if (selectedIDs.Contains(sDeviceID))
                {
                    continue;
                }

                // Both builders grow together, so one length check places the separators in each.
                if (sbArr.Length > 0)
                {
                    sbArr.Append(";");
                    sbWhereClause.Append(" OR ");
                }

                sbArr.Append(sDeviceID);
                sbWhereClause.Append(GenericDevice.PROP_DEVICE_ID).Append(" = '").Append(sDeviceID.Replace("'", "''")).Append("'");
            }

            if (sbWhereClause.Length <= 0)
            {
                sbArr.Append("none");
                sbWhereClause.Append(GenericDevice.PROP_DEVICE_ID).Append(" = 'none'");
            }

            if (pQV.Properties.Contains("Devices")) pQV.Properties.Remove("Devices");
            pQV.Properties["Devices"] = sbArr.ToString();

            // Only the criteria is supplied, so columns, sort and widths stay as they are and the
            // style is detail.
            UpdateDisplay(sbWhereClause.ToString(), null, null, null, null, 0);
        }

        /// <summary>
        /// The view's criteria and quick-search state are copied from the workbench's active
        /// manager view first. The target id is "Device|DeviceInfo_MV" plus sMenuID from its last
        /// '_' onward, so "X_3" gives "Device|DeviceInfo_MV_3". An id without '_' makes
        /// Substring(-1) throw ArgumentOutOfRangeException, which is not caught here.
        /// </summary>
        internal void ClickViewItem(string sMenuID)
        {
            if (sMenuID == null) return;

            this.sSearchCriteria = WorkbenchForm.Instance.ActiveManagerView.SearchCriteria;
            this.sDisplayDevicesCriteria = WorkbenchForm.Instance.ActiveManagerView.DisplayItemsCriteria;
            frmMain.QuickSearchCriteria = WorkbenchForm.Instance.ActiveManagerView.QuickSearchCriteria;

            string sQS = WorkbenchForm.Instance.ActiveManagerView.QuickSearchText;
            string sSearchDevicesCriteria = WorkbenchForm.Instance.ActiveManagerView.DisplaySearchCriteria;

            int nUnderscore = sMenuID.LastIndexOf('_');
            string sPrefix = "Device|DeviceInfo_MV" + sMenuID.Substring(nUnderscore);
            // With a view already selected and a non-empty filter, the target is only highlighted,
            // made active both here and on the workbench, and redrawn with the filter and its own
            // columns. With no filter this method only asks the workbench to select the view and
            // does not call UpdateDisplay itself.
            if (WorkbenchForm.Instance.SelectedManagerView != null)
            {
                if (sSearchDevicesCriteria != null && sSearchDevicesCriteria.Length > 0)
                {
                    WorkbenchForm.Instance.HighlightManagerViewOnly = true;
                    WorkbenchForm.Instance.SelectManagerView(sPrefix);

                    ActiveManagerView = WorkbenchForm.Instance.GetManagerView(sPrefix);
                    WorkbenchForm.Instance.ActiveManagerView = ActiveManagerView; // it was removed by RefreshSelecetedQV().
                    UpdateDisplay(sSearchDevicesCriteria, pActiveManagerView.Data.Split(';'), null, null, null, 0);
                }
                else
                {
                    WorkbenchForm.Instance.SelectManagerView(sPrefix);
                }
            }
            else
            {
                // With no selected manager view, the target is activated directly and redrawn with
                // the copied filter.
                ActiveManagerView = WorkbenchForm.Instance.GetManagerView(sPrefix);
                WorkbenchForm.Instance.ActiveManagerView = ActiveManagerView; // it was removed by RefreshSelecetedQV().
                UpdateDisplay(sSearchDevicesCriteria, pActiveManagerView.Data.Split(';'), null, null, null, 0);
            }

            // The quick-search text is restored only after the redraw, and only when a
            // quick-search criteria was copied.
            if (frmMain.QuickSearchCriteria != null && frmMain.QuickSearchCriteria.Length > 0)
                frmMain.QuickSearchText = sQS;
        }

        internal void SelectAll()
        {
            frmMain.SelectAll();
        }

        /// <summary>
        /// Cut, Paste, Copy, EnablePaste, SelectAll and FocusQuickSearch all forward to the form
        /// without null checks.
        /// </summary>
        public void Cut()
        {
            frmMain.Cut();
        }

        public void Paste()
        {
            frmMain.Paste();
        }

        public void Copy()
        {
            frmMain.Copy();
        }

        public bool EnablePaste
        {
            get
            {
                return frmMain.EnablePaste;
            }
        }

        internal void FocusQuickSearch()
        {
            frmMain.FocusQuickSearch();
        }

        internal void Search(string sSearchCriteria)
        {
            // Also stored here so that GetViewProperties can later save it into a non-device quick
            // view.
            this.sSearchCriteria = sSearchCriteria;
            frmMain.ClearQuickSearchCriteria();

            // Must get these before updating.
            List<string> selectedIds = frmMain.SelectedDeviceIds;
            List<string> expandedIds = frmMain.ExpandedRowDeviceIds;

            // Passing the current Columns keeps the column set unchanged while replacing the
            // filter; selection and expansion are then restored by device id, and ids no longer
            // shown are left to the form.
            UpdateDisplay(sSearchCriteria, Columns, null, null, null, 0);
            frmMain.SelectAndExpandDetailview(selectedIds, expandedIds);
            // Flags the selected quick view as changed before the toolbar is refreshed.
            WorkbenchForm.Instance.SetQuickViewChanged(true);
            UpdateToolbar();
        }

        /// <summary>
        /// No-op before the form exists. From another thread the update is marshalled to the form's
        /// thread with a synchronous Invoke through DeviceInfo_UpdateToolbar; on the UI thread it
        /// runs directly.
        /// </summary>
        internal void UpdateToolbar()
        {
            if (frmMain == null)
            {
                return;
            }

            if (frmMain.InvokeRequired)
            {
                GlobalEventArgs evtArgs = new GlobalEventArgs("DeviceInfo_UpdateToolbar");
                object[] parames = { this, evtArgs };
                frmMain.Invoke(new GlobalEventHandler(frmMain.DeviceInfo_UpdateToolbar), parames);
            }
            else
            {
                frmMain.UpdateToolbar();
            }
        }

        /// <summary>
        /// Works only when the active manager view has a selected-items list and the drop target is
        /// a device-type quick view. The new ids are taken from the Devices entry of the Properties
        /// returned by AddQuickView. The target's existing ids come first and the new ones are
        /// appended; duplicates are kept, so "d1;d2" plus "d2;d3" gives "d1;d2;d2;d3". A null
        /// ActiveManagerView throws here.
        /// </summary>
        internal void AddItemToQV(Fenvevo.Core.Workbench.QuickView qvDrop)
        {
            List<string> sParam = ActiveManagerView.SelectedItemIds;
            if (sParam != null)
            {
                if (qvDrop == null || (int)qvDrop.ViewType != Fenvevo.Core.Workbench.QuickView.QUICKVIEW_TYPE_DEVICE) return;

                Properties newQV = ActiveManagerView.AddQuickView(Fenvevo.Core.Workbench.QuickView.QUICKVIEW_TYPE_DEVICE);
                List<string> arrDevices = new List<string>();
                if (qvDrop.Properties.Contains("Devices"))
                {
                    arrDevices.AddRange(qvDrop.Properties["Devices"].Split(';'));
                    qvDrop.Properties.Remove("Devices");
                }

                arrDevices.AddRange(newQV["Devices"].Split(';'));

                StringBuilder sb = new StringBuilder();
                foreach (string device in arrDevices)
                {
                    if (sb.Length > 0) sb.Append(";");
                    sb.Append(device);
                }

                qvDrop.Properties["Devices"] = sb.ToString();
            }
        }

        /// <summary>
        /// Same busy test that GetStatusGroup applies before looking at status text.
        /// </summary>
        internal bool IsDeviceBusy(string sDeviceId)
        {
            return flowController.IsDeviceBusy(sDeviceId);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Escapes special characters of sql WildChar:
        /// Less often, you’d like to search for the wildcard characters themselves. To do so, you have to
        /// enclose the characters in square braces. Specifically, these charac-ters are
        /// * - multiple characters wildcard [*]
        /// % - multiple characters wildcard [%]
        /// [ - start character range [[]
        /// ] - end range []]
        /// ' - single quote ['']
        ///
        /// </summary>
        /// <param name="valueWithoutWildcards"></param>
        /// <returns></returns>
        private string EscapeLikeValue(string valueWithoutWildcards)
        {
            // Each wildcard or bracket is wrapped in brackets and each quote is doubled. For
            // example, 50%[a]'s becomes 50[%][[]a[]]''s. A null argument throws, so callers check
            // for null first, as GenerateQuickSearchCriteria does.
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < valueWithoutWildcards.Length; ++i)
            {
                char c = valueWithoutWildcards[i];
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append("[").Append(c).Append("]");
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        #endregion
    }
}
