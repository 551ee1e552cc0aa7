/*
 * Keeps a filtered, column-projected and sorted copy of the device-info table for data binding,
 * and refreshes devices one at a time on a background worker. LoadDataSet points the control at
 * the shared cache DataSet. UpdateDisplayDevices then copies the DEV_DEVICE_INFO rows that match
 * SearchCriteria, restricted to DisplayColumns, into the BindingSource and reapplies Sort.
 * RefreshDevices queues device ids in a shared list that the worker drains from the front, marking
 * each device busy and firing SetDeviceBusyEvent before and after the polling refresh. The lookup
 * helpers read complete rows and option units from the cache DataSet, not from the projected view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Data.DeviceInfoData;

using log4net;

namespace Fenvevo.Device.Applications.DeviceInfo
{
	/// <summary>
	/// Description of FlowController.
	/// </summary>
	internal sealed class FlowController : UserControl
	{
        #region Field Member
        /// <summary>
        /// Column names to display, in order. UpdateDisplayDevices copies them into a list, so this
        /// must be set before it runs; a null array makes AddRange throw, and the outer catch logs
        /// it.
        /// </summary>
        private string[] arrColumns;
        /// <summary>
        /// Device ids waiting for a background refresh, without duplicates. AddRefreshDevices and
        /// RemoveRefreshDevice lock on this list while the worker reads it by index.
        /// </summary>
        private List<string> lstRefreshingDeviceIds;
        #endregion

		#region Properties
        /// <summary>
        /// Used as the DataView RowFilter; null or empty keeps every row.
        /// </summary>
        private string sSearchCriteria = null;
        /// <summary>
        /// Column given to the binding source sort. Sort strips any trailing direction word and
        /// writes the bare name back here.
        /// </summary>
        private string sSortColumn = null;
        /// <summary>
        /// Only stored and returned through PrevColumn; nothing in this class reads it.
        /// </summary>
        private string sPrevColumn = " ";
        /// <summary>
        /// Picks the " ASC" or " DESC" suffix that Sort appends.
        /// </summary>
        private bool bAscending = true;

		/// <summary>
		/// Binding source over the projected copy of the device table. Its Count, Position and List
		/// back the properties and the index lookup below.
		/// </summary>
		private BindingSource bsViewingDevices;
        /// <summary>
        /// Starts as the empty DataSet made in InitializeComponent and is replaced by the shared
        /// cache in LoadDataSet.
        /// </summary>
        private DataSet dsDevices;
        /// <summary>
        /// Worker that drains lstRefreshingDeviceIds. RefreshDevices starts it and passes this
        /// control as its argument.
        /// </summary>
        private BackgroundWorker bgwRefresh;
        /// <summary>
        /// Id of the device whose refresh is in progress, or empty when there is none; IsDeviceBusy
        /// compares against it.
        /// </summary>
        private string sBusyDeviceId = string.Empty;
        private IContainer components = null;
        #endregion

		/// <summary>
		/// Creates the refresh queue. The binding source, DataSet and worker come from
		/// InitializeComponent.
		/// </summary>
		internal FlowController()
		{
            lstRefreshingDeviceIds = new List<string>();
			InitializeComponent();
		}

        #region Properties
        internal BindingSource ViewingDevices
        {
            get { return this.bsViewingDevices; }
        }

        /// <summary>
        /// Returns the full cache table, not the projected view. It is null when the DataSet has no
        /// table with that name.
        /// </summary>
        internal DataTable DataTable
        {
            get { return dsDevices.Tables["DEV_DEVICE_INFO"]; }
        }

        /// <summary>
        /// Counts only rows that passed the filter, because it reads the binding source.
        /// </summary>
        internal int DevicesCount
        {
            get { return this.bsViewingDevices.Count; }
        }

        internal int DevicesCurrentPosition
        {
            get { return this.bsViewingDevices.Position; }
        }

        internal DataRowView CurrentDeviceDataRowView
        {
            // Null when there is no current item or the item is not a DataRowView.
            get { return this.bsViewingDevices.Current as DataRowView; }
        }

        internal string[] DisplayColumns
        {
            get { return this.arrColumns; }
            set { this.arrColumns = value; }
        }

        internal string SearchCriteria
        {
            get { return this.sSearchCriteria; }
            set { this.sSearchCriteria = value; }
        }

        internal string SortColumn
        {
            get { return this.sSortColumn; }
            set { this.sSortColumn = value; }
        }

        internal string PrevColumn
        {
            get { return this.sPrevColumn; }
            set { this.sPrevColumn = value; }
        }

        internal bool SortAscending
        {
            get { return this.bAscending; }
            set { this.bAscending = value; }
        }

        /// <summary>
        /// Returns the live list, so callers see ids disappear as the worker removes them.
        /// </summary>
        internal List<string> RefreshingDeviceIds
        {
            get { return this.lstRefreshingDeviceIds; }
        }
        #endregion

        #region DataSet

        internal DataSet DataSet
        {
            get { return this.dsDevices; }

        }


        private void bgwRefresh_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Reports 10% at start. The ProgressChanged handler ignores it.
                int nProgressPercentage = 10;
                this.bgwRefresh.ReportProgress(nProgressPercentage);

                if (this.bgwRefresh.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

                // The argument is the instance that RefreshDevices passed, which is this same
                // control.
                FlowController flowController = e.Argument as FlowController;

                // Count is read again on every pass, so ids added by RefreshDevices while the
                // worker runs are handled in the same run.
                for (int i = 0; i < flowController.RefreshingDeviceIds.Count; ++i)
                {
                    if (this.bgwRefresh.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }

                    try
                    {
                        string sDeviceId = flowController.RefreshingDeviceIds[i];

                        // update 設備狀態為 Busy
                        string sDeviceStatus = this.GetDevicePropertyByDeviceId(sDeviceId, "DEVICE_STATUS");
                        // Marks the device busy so IsDeviceBusy returns true for it during the
                        // blocking refresh below.
                        lock (this.sBusyDeviceId)
                        {
                            this.sBusyDeviceId = sDeviceId;
                        }

                        // 回報更新 Device 的狀態
                        GlobalEventArgs eventArgs = new GlobalEventArgs("SetDeviceBusyEvent");
                        // Carries the status read before the refresh; a null status is sent as an
                        // empty string.
                        eventArgs["DEVICE_ID"] = sDeviceId;
                        eventArgs["DEVICE_STATUS"] = sDeviceStatus == null ? string.Empty : sDeviceStatus;

                        // update Busy Image
                        DeviceInfo.Instance.UpdateToolbar();
                        DeviceInfo.Instance.FireSetDeviceBusyEvent(eventArgs);

						if (DeviceInfo.logger.IsDebugEnabled)
							DeviceInfo.logger.Debug("DevicePolling.Manager.Refresh(" + sDeviceId + ", PID_REFRESH)...");
                        // Blocks this worker thread, so the next queued device waits until this
                        // one finishes.
                        DevicePolling.Manager.Refresh(sDeviceId, "PID_REFRESH");

						flowController.RemoveRefreshDevice(sDeviceId);
						// Keeps the index on the slot just emptied. Example: queue [A,B]; i=0
						// handles A, removal leaves [B], --i gives -1, ++i gives 0, and B is
						// handled next.
						--i;

                        lock (this.sBusyDeviceId)
						{
                            // Cleared before the second event, so listeners that query
                            // IsDeviceBusy see the device as free.
                            this.sBusyDeviceId = string.Empty;
						}

                        // update 設備狀態為 Normal
                        sDeviceStatus = this.GetDevicePropertyByDeviceId(sDeviceId, "DEVICE_STATUS");

                        // 回報更新 Device 的狀態
                        eventArgs["DEVICE_STATUS"] = sDeviceStatus == null ? string.Empty : sDeviceStatus;

                        // update Busy Image
                        DeviceInfo.Instance.UpdateToolbar();
                        // The second event reports the status read after the refresh, reusing the
                        // same DEVICE_ID.
                        DeviceInfo.Instance.FireSetDeviceBusyEvent(eventArgs);
                    }
                    catch (Exception exp1)
                    {
                        // If the failure comes before RemoveRefreshDevice, the id stays queued for
                        // a later run, the loop moves past it, and the busy id stays set until
                        // RunWorkerCompleted clears it.
                        DeviceInfo.logger.Error("DeviceInfo.FlowController.bgwRefresh_DoWork(" + flowController.RefreshingDeviceIds[i] + ", PID_REFRESH)", exp1);
                    }
                }

                // Reached only when the loop ends without cancellation.
                this.bgwRefresh.ReportProgress(100);
            }
            catch (Exception exp)
            {
                DeviceInfo.logger.Error("DeviceInfo.FlowController.bgwRefresh_DoWork()", exp);
            }
        }

        private void bgwRefresh_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Do Nothing.
        }

        private void bgwRefresh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clears the busy id on every completion, including cancellation and an iteration that
            // failed while it was set.
            lock (this.sBusyDeviceId)
            {
                this.sBusyDeviceId = string.Empty;
            }

            try
            {
                if (e.Cancelled == true)
                {
                    // Do Nothing
                }
                else if (e.Error != null)
                {
                }
            }
            catch (Exception exp)
            {
                if(DeviceInfo.logger.IsDebugEnabled) DeviceInfo.logger.Debug("DevicePolling.Manager.bgwRefresh_RunWorkerCompleted()", exp);
            }
        }

        #endregion

        #region #. loadDataSet
        /// <summary>
        /// Takes a reference to the shared cache DataSet, so later changes to the cache show up
        /// here. Call it before UpdateDisplayDevices or the lookups; until then they see the empty
        /// designer DataSet and return early or null. An empty cache is only logged.
        /// </summary>
        internal void LoadDataSet()
        {
            try
            {
                this.dsDevices = DeviceInfoMemoryDB.CacheDataSet;

                // 沒有 DataTable DEV_DEVICE_INFO
                if (this.dsDevices.Tables.Count == 0)
                {
                    DeviceInfo.logger.Debug("DeviceInfo.FlowController.LoadDataSet() : DeviceInfoMemoryDB.CacheDataSet.Tables.Count = 0");
                    return;
                }
            }
            catch (Exception exp1)
            {
                DeviceInfo.logger.Debug("DeviceInfo.FlowController.LoadDataSet()", exp1);
            }
        }
        #endregion

        #region #. UpdateDisplayDevices
        internal void UpdateDisplayDevices()
        {
            // Always rebinds the binding source to a new table instead of reloading rows.
            UpdateDisplayDevices(false);
        }

        // only mark row state
        internal void UpdateDisplayDevices(bool onlyMerge)
        {
            // With onlyMerge true, the existing bound table is reloaded in place when its name and
            // column names match the new projection; otherwise the binding source is pointed at a
            // new table.
            DeviceInfo.logger.Debug("start DeviceInfo.FlowController.UpdateDisplayDevices()");
            // Locks on a string literal. Literals are interned, so every lock on this same literal
            // in the process shares one monitor.
            lock ("DEV_DEVICE_INFO")
            {
                try
                {
                    // Clears the sort before the data is swapped or reloaded; this.Sort()
                    // reapplies it at the end.
                    this.bsViewingDevices.Sort = string.Empty;
                    if (this.dsDevices.Tables.Count == 0)
                    {
                        DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices() : DeviceInfoMemoryDB.CacheDataSet.Tables.Count = 0");
                    }
                    else
                    {
                        // Create Temp Data View
                        DataView dvTemp = new DataView(dsDevices.Tables["DEV_DEVICE_INFO"]);
                        dvTemp.RowFilter = this.sSearchCriteria;

                        List<string> lstColumns = new List<string>();
                        lstColumns.AddRange(arrColumns);
                        // The icon column is not in the source table, so it is removed before
                        // projecting.
                        lstColumns.Remove("DEVICE_STATUS_ICON");  // 因為 01 的查詢中, 沒有此欄位

                        // 沒有選中 DEVICE_STATUS, 強製加入一個 CreateBlankConnectionGrid 使用
                        DeviceInfo.logger.Debug(string.Format("DeviceInfo.FlowController.UpdateDisplayDevices() : ColumnsCount = {0}",lstColumns.Count.ToString()));

                        bool bIsExist = false;
                        foreach (string sColumnName in lstColumns)
                        {
                            if (sColumnName.Equals("DEVICE_STATUS"))
                            {
                                bIsExist = true;
                                break;
                            }
                        }

                        if (bIsExist == false)
                            lstColumns.Insert(1, "DEVICE_STATUS");

                        // distinct=true merges rows that are equal in every chosen column. The
                        // name matches the check below when the old table was also made here.
                        DataTable dtViewingDevices = dvTemp.ToTable("DEV_DEVICE_INFO", true, lstColumns.ToArray());

                        // Null on the first call, or when the binding source holds something other
                        // than a DataTable.
                        DataTable dtViewingDevicesOld = bsViewingDevices.DataSource as DataTable;

                        // then merge in new table
                        if (onlyMerge && dtViewingDevicesOld != null && dtViewingDevices.TableName == dtViewingDevicesOld.TableName
                            && dtViewingDevices.Columns.Count == dtViewingDevicesOld.Columns.Count)
                        {
                            for (int i = 0; i < dtViewingDevices.Columns.Count; i++)
                            {
                                // Compares column names by position, so the same columns in a
                                // different order force a rebind.
                                if (dtViewingDevices.Columns[i].ColumnName != dtViewingDevicesOld.Columns[i].ColumnName)
                                {
                                    onlyMerge = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            onlyMerge = false;
                        }

                        // replcae DataRow without rebinding datasource
                        if (onlyMerge)
                        {
                            // Keeps the same DataSource object, so bound controls keep their
                            // binding and only see the rows change.
                            DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices() onlyMerge == true");
                            try
                            {

                                DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices() onlyMerge BeginLoadData");
                                // BeginLoadData turns off notifications, index upkeep and
                                // constraints until EndLoadData, so clearing and reloading are not
                                // applied row by row.
                                dtViewingDevicesOld.BeginLoadData();
                                DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices() onlyMerge Rows.Clear()");
                                dtViewingDevicesOld.Rows.Clear();
                                DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices() onlyMerge Load(dtViewingDevices.CreateDataReader())");
                                dtViewingDevicesOld.Load(dtViewingDevices.CreateDataReader());
                                DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices() onlyMerge EndLoadData()");
                                dtViewingDevicesOld.EndLoadData();

                            }
                            catch (Exception exp2)
                            {
                                // If the in-place reload fails, falls back to binding the newly
                                // built table.
                                bsViewingDevices.DataSource = dtViewingDevices;
                                DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices() if (onlyMerge) exception", exp2);
                            }
                        }
                        else
                        {
                            DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices() onlyMerge == false");
                            this.bsViewingDevices.DataSource = dtViewingDevices;
                        }
                        this.Sort();

                        // update device cache if viewing device list has changed
                        GlobalEventArgs eventArgs = new GlobalEventArgs("DeviceListUpdatedEvent");
                        // Sends the binding source's DataRowViews in filtered and sorted order,
                        // not rows of the cache table.
                        eventArgs["Devices"] = this.bsViewingDevices.List;
                        DeviceInfo.Instance.FireDeviceListUpdatedEvent(eventArgs);
                    }
                }
                catch (Exception exp)
                {
                    DeviceInfo.logger.Debug("DeviceInfo.FlowController.UpdateDisplayDevices()", exp);
                }
            }
            DeviceInfo.logger.Debug("end DeviceInfo.FlowController.UpdateDisplayDevices()");
        }
        #endregion

        #region #. Sort

        /// <summary>
        /// Rebuilds the sort string from sSortColumn and bAscending. Nothing happens when no column
        /// is set.
        /// </summary>
        internal void Sort()
        {
            try
            {
                // 排序
                if ( this.sSortColumn != null && this.sSortColumn.Length > 0 )
                {
                    // 把之前加的 ASC 或 DESC 去掉
                    int T1 = this.sSortColumn.LastIndexOf(' ');
                    // Only a space after the first character counts, so a bare name is kept.
                    // Example: "DEVICE_NAME DESC" gives T1=11 and "DEVICE_NAME", then with
                    // bAscending true the sort is "DEVICE_NAME ASC".
                    if ( T1 > 0 )
                        this.sSortColumn = this.sSortColumn.Substring(0, T1);

                    if (this.bAscending)
                        this.bsViewingDevices.Sort = this.sSortColumn + " ASC";
                    else
                        this.bsViewingDevices.Sort = this.sSortColumn + " DESC";
                }
            }
            catch (Exception exp)
            {
                if (DeviceInfo.logger.IsDebugEnabled)
                    DeviceInfo.logger.Debug("DeviceInfo.FlowController.Sort(" + this.sSortColumn + "," + this.bAscending + ")", exp);
            }
        }

        #endregion

        #region #. GetDeviceCompleteDataRowByIndex / GetDeviceCompleteDataRow / GetDevicePropertyByDeviceId / GetDeviceOptionUnit
        /// <summary>
        /// Reads the projected copy, so the row has only the displayed columns plus DEVICE_STATUS.
        /// Returns null for an index below 0 or at least List.Count.
        /// </summary>
        internal DataRow GetDeviceCompleteDataRowByIndex(int nIdx)
        {
            if (nIdx < 0 || nIdx >= this.bsViewingDevices.List.Count)
            {
                if (DeviceInfo.logger.IsDebugEnabled)
                    DeviceInfo.logger.Debug("DeviceInfo.FlowController.GetDeviceCompleteDataRowByIndex(" + nIdx + ") index out of range. bsViewingDevices.List.Count = " + this.bsViewingDevices.List.Count);

                return null;
            }
            else
                return ((DataRowView)this.bsViewingDevices.List[nIdx]).Row;
        }

        /// <summary>
        /// Scans the full cache table in order and returns the first row whose DEVICE_ID text
        /// equals sDeviceID; a DBNull id compares as an empty string. Returns null when nothing
        /// matches, when there are no tables, or when DEV_DEVICE_INFO is missing and the exception
        /// is caught.
        /// </summary>
        internal DataRow GetDeviceCompleteDataRow(string sDeviceID)
        {
            try
            {
                // 沒有 DataTable DEV_DEVICE_INFO
                if (this.dsDevices.Tables.Count == 0)
                {
                    if (DeviceInfo.logger.IsDebugEnabled)
                        DeviceInfo.logger.Debug("DeviceInfo.FlowController.GetDeviceCompleteDataRow(" + sDeviceID + ") : DeviceInfoMemoryDB.CacheDataSet.Tables.Count = 0");

                    return null;
                }

                DataTable dtDeviceInfo = this.dsDevices.Tables["DEV_DEVICE_INFO"];

                for (int i = 0; i < dtDeviceInfo.Rows.Count; i++)
                {
                    string sTempDeviceID = dtDeviceInfo.Rows[i]["DEVICE_ID"].ToString();
                    if (sTempDeviceID.Equals(sDeviceID))
                    {
                        return dtDeviceInfo.Rows[i];
                    }
                }
            }
            catch (Exception exp)
            {
                if (DeviceInfo.logger.IsDebugEnabled)
                    DeviceInfo.logger.Debug("DeviceInfo.FlowController.GetDeviceCompleteDataRow(" + sDeviceID + ")", exp);
            }
            return null;
        }

        /// <summary>
        /// Returns null when no row matches or the column does not exist, which throws and is
        /// caught. A DBNull value returns an empty string, because ToString is used.
        /// </summary>
        internal string GetDevicePropertyByDeviceId(string sDeviceID, string sPropName)
        {
            try
            {
                DataRow dataRow = this.GetDeviceCompleteDataRow(sDeviceID);
                if (dataRow == null)
                {
                    return null;
                }
                else
                {
                    object oValue = dataRow[sPropName];
                    if (oValue == null)
                        return null;
                    else
                        return oValue.ToString();
                }
            }
            catch (Exception exp)
            {
                if (DeviceInfo.logger.IsDebugEnabled)
                    DeviceInfo.logger.Debug("FlowController.GetDevicePropertyByDeviceId(" + sDeviceID + ", " + sPropName + " )", exp);

                return null;
            }
        }

        /// <summary>
        /// Example: "D1" and "TEMP" give the filter "DEVICE_ID = 'D1' and UNIT_CATEGORY = 'TEMP'".
        /// Returns null when the DEV_OPTION_UNIT table is missing or when a value containing a
        /// quote makes the filter expression invalid.
        /// </summary>
        internal DataRow[] GetDeviceOptionUnit(string sDeviceId, string sPropertyName)
        {
            DataTable dtOptionUnitList = this.dsDevices.Tables["DEV_OPTION_UNIT"];

            StringBuilder sbFilter = new StringBuilder();
            sbFilter.Append("DEVICE_ID").Append(" = '").Append(sDeviceId).Append("' and ")
                .Append("UNIT_CATEGORY").Append(" = '").Append(sPropertyName).Append("'");

            try
            {
                return dtOptionUnitList.Select(sbFilter.ToString());
            }
            catch (Exception exp)
            {
                if (DeviceInfo.logger.IsDebugEnabled)
                    DeviceInfo.logger.Debug("FlowController.GetDeviceOptionUnit(" + sDeviceId + ", " + sPropertyName + " )", exp);

                return null;
            }
        }
        #endregion

        #region #. RefreshDevice

        /// <summary>
        /// Returns true whether or not a worker starts. If a worker is already running, its loop
        /// picks up the new ids.
        /// </summary>
        internal bool RefreshDevices(List<string> arrDeviceIds)
        {
            this.AddRefreshDevices(arrDeviceIds);

            if (!this.bgwRefresh.IsBusy)
                this.bgwRefresh.RunWorkerAsync(this);

            return true;
        }
        internal bool IsDeviceBusy(string sDeviceId)
        {
            // Returns false when no device is marked busy. When one is, a null sDeviceId throws on
            // Equals.
            if (sBusyDeviceId == null || sBusyDeviceId.Length <= 0)
                return false;

            if (sDeviceId.Equals(sBusyDeviceId))
                return true;

            return false;
        }

        /// <summary>
        /// Walks the input backwards and skips ids already queued. Example: an empty queue plus
        /// [A,B,C] becomes [C,B,A].
        /// </summary>
        internal void AddRefreshDevices(List<string> arrDeviceIds)
        {
            lock (this.lstRefreshingDeviceIds)
            {
                for (int i = arrDeviceIds.Count - 1; i >= 0; --i)
                {
                    if (!this.lstRefreshingDeviceIds.Contains(arrDeviceIds[i]))
                        this.lstRefreshingDeviceIds.Add(arrDeviceIds[i]);
                }
            }
        }

        internal void RemoveRefreshDevice(string sDeviceId)
        {
            lock (this.lstRefreshingDeviceIds)
            {
                // Removing an id that is not in the list leaves the list unchanged.
                this.lstRefreshingDeviceIds.Remove(sDeviceId);
            }
        }

        /// <summary>
        /// Does the same busy, refresh and event sequence as the worker, but on the calling thread
        /// and without using the queue. On any exception it clears the busy id and returns false;
        /// the log text reuses the worker's method name.
        /// </summary>
        internal bool RefreshDevice(string sDeviceId)
        {
            try
            {
                // update 設備狀態為 Busy
                string sDeviceStatus = this.GetDevicePropertyByDeviceId(sDeviceId, "DEVICE_STATUS");
                lock (this.sBusyDeviceId)
                {
                    this.sBusyDeviceId = sDeviceId;
                }

                // 回報更新 Device 的狀態
                GlobalEventArgs eventArgs = new GlobalEventArgs("SetDeviceBusyEvent");
                eventArgs["DEVICE_ID"] = sDeviceId;
                eventArgs["DEVICE_STATUS"] = sDeviceStatus == null ? string.Empty : sDeviceStatus;

                // update Busy Image
                DeviceInfo.Instance.UpdateToolbar();
                DeviceInfo.Instance.FireSetDeviceBusyEvent(eventArgs);

				DeviceInfo.logger.Debug("DeviceInfo.FlowController.RefreshDevice(" + sDeviceId + ", PID_REFRESH)...");
                DevicePolling.Manager.Refresh(sDeviceId, "PID_REFRESH");

                lock (this.sBusyDeviceId)
                {
                    this.sBusyDeviceId = string.Empty;
                }

                // update 設備狀態為 Normal
                sDeviceStatus = this.GetDevicePropertyByDeviceId(sDeviceId, "DEVICE_STATUS");

                // 回報更新 Device 的狀態
                eventArgs["DEVICE_STATUS"] = sDeviceStatus == null ? string.Empty : sDeviceStatus;

                // update Busy Image
                DeviceInfo.Instance.UpdateToolbar();
                DeviceInfo.Instance.FireSetDeviceBusyEvent(eventArgs);

                return true;
            }
            catch (Exception exp1)
            {
                lock (this.sBusyDeviceId)
                {
                    this.sBusyDeviceId = string.Empty;
                }
                DeviceInfo.logger.Error("DeviceInfo.FlowController.bgwRefresh_DoWork(" + sDeviceId + ", PID_REFRESH)", exp1);
                return false;
            }
        }
        #endregion

        #region #. IsSameColumns
        /// <summary>
        /// Compares the given ids with arrColumns by position and requires equal length.
        /// </summary>
        private bool IsSameColumns(params string[] arrColumnIDs)
        {
            if (arrColumnIDs.Length != this.arrColumns.Length)
                return false;

            for (int i = 0; i < arrColumnIDs.Length; ++i)
            {
                if (!arrColumnIDs[i].Equals(this.arrColumns[i]))
                    return false;
            }

            return true;
        }
        #endregion

        #region Designer
        /// <summary>
        /// The binding source was created inside components, so disposing components disposes it
        /// too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the binding source inside components, an empty DataSet, and a worker with
        /// progress and cancellation enabled. It wires the three worker handlers and then applies
        /// the form resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FlowController));
            this.bsViewingDevices = new BindingSource(this.components);
            this.dsDevices = new DataSet();
            this.bgwRefresh = new BackgroundWorker();
            ((ISupportInitialize)(this.bsViewingDevices)).BeginInit();
            ((ISupportInitialize)(this.dsDevices)).BeginInit();
            this.SuspendLayout();
            //
            // dsDevices
            //
            this.dsDevices.DataSetName = "dsDevices";
            //
            // bgwRefresh
            //
            this.bgwRefresh.WorkerReportsProgress = true;
            this.bgwRefresh.WorkerSupportsCancellation = true;
            this.bgwRefresh.DoWork += new DoWorkEventHandler(this.bgwRefresh_DoWork);
            this.bgwRefresh.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwRefresh_RunWorkerCompleted);
            this.bgwRefresh.ProgressChanged += new ProgressChangedEventHandler(this.bgwRefresh_ProgressChanged);
            //
            // FlowController
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "FlowController";
            ((ISupportInitialize)(this.bsViewingDevices)).EndInit();
            ((ISupportInitialize)(this.dsDevices)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
