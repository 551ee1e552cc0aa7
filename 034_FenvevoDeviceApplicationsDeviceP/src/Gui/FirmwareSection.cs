/*
 * Shows seven firmware version values of one device in a collapsible section of the device
 * property dialog, which is set as its owner through Owner. The first expansion of the panel, when
 * the dialog is not connecting, calls SetProperties, and that calls RefreshPane. RefreshPane shows
 * a loading title. On a failed connection it fills the labels at once from the dialog's
 * GenerateDataHashtable; otherwise it runs GetPropsByPolling on a thread-pool thread through
 * BeginInvoke. The worker refreshes the record under the dialog's refreshSyncObject lock. The
 * callback marshals the resulting hashtable to the UI thread with Invoke, where UpdateUI fills the
 * labels and Enable tells the dialog the refresh has ended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.SDK.DataStruct;
using Fenvevo.Device.Services.DeviceInfo;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    sealed partial class FirmwareSection : UserControl, IPropertiesSection
    {
        /// <summary>
        /// Owning dialog, null until Owner is set; RefreshPane and the expand handlers return early
        /// while it is null.
        /// </summary>
        private SingleDevicePropDlg frmDeviceProp;
        /// <summary>
        /// Title from the designer resources, kept so UpdateUI can restore it after RefreshPane
        /// replaces it with the loading text.
        /// </summary>
        private string sDefTitle;
        /// <summary>
        /// Wraps GetPropsByPolling for asynchronous calls; EndInvoke in the callback must run on
        /// this same delegate instance.
        /// </summary>
        private DevicePollingDelegate dpPollingDelegate;
        /// <summary>
        /// Name given to the PollingRecord and returned by SectionId, whose setter ignores
        /// assignments.
        /// </summary>
        private string sId = "Firmware";
        /// <summary>
        /// Set on the first qualifying expansion, so only that one triggers a load; later
        /// expansions keep the values already shown.
        /// </summary>
        private bool bInitExpanded = false;

        public FirmwareSection()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the title comes from the resources applied
            // there.
            this.sDefTitle = this.cpnlSection.Text;

            dpPollingDelegate = new DevicePollingDelegate(this.GetPropsByPolling);

            // Blanks the seven value labels so nothing shows until data arrives.
            lblSystemFirmware1.Text = String.Empty;
            lblEngineFirmware1.Text = String.Empty;
            lblScannerFirmware1.Text = String.Empty;
            lblFaxFirmware1.Text = String.Empty;
            lblFaxFirmwarePort21.Text = String.Empty;
            lblPanelFirmware1.Text = String.Empty;
            lblNicFirmware1.Text = String.Empty;
        }

        public object Owner
        {
            get { return frmDeviceProp; }
            // Casting throws InvalidCastException for any object that is not a
            // SingleDevicePropDlg; null is accepted.
            set { frmDeviceProp = (SingleDevicePropDlg)value; }
        }
        public string SectionId
        {
            get { return sId; }
            set {/* not implement*/ }
        }
        public Panel SectionPanel
        {
            get { return cpnlSection; }
        }
        /// <summary>
        /// Ends the dialog's refresh; it runs on the UI thread after UpdateUI has filled the
        /// labels.
        /// </summary>
        public void Enable()
        {
            frmDeviceProp.panelRefreshFinish();
        }

        public void Disable()
        {
            //not implement
        }

        /// <summary>
        /// Returns false with no owner or on a connect failure. Returns true once polling has been
        /// started, and also when starting it threw and the exception was logged.
        /// </summary>
        public bool RefreshPane()
        {
            if (this.frmDeviceProp == null)
                return false;

            // The resource format gets the default title inserted, so the header reads as loading
            // that section.
            this.cpnlSection.Text = this.cpnlSection.Text
                = String.Format(ResourceService.GetString("loading_wait"), this.sDefTitle);

            // These seven ids are what gets polled and also the only keys UpdateUI looks up.
            List<int> lstUpdatePropId = new List<int>();
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.FW_Sys_Ver);
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.FW_Engine_Ver);
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.FW_Scn_Prt_Ver);
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.FW_Fax_Ver);
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.FW_Fax_Port2_Ver);
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.FW_OpePnl_Ver);
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.FW_NIC_Ver);

            // No polling here, and panelRefreshStart is not called, so this path has no refresh to
            // end.
            if (this.frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE)
            {
                Hashtable hsTable = this.frmDeviceProp.GenerateDataHashtable(lstUpdatePropId);
                this.UpdateUI(hsTable);
                return false;
            }

            try
            {
                // Starts the dialog's refresh before the worker exists. Enable, panelRefreshFinish
                // or panelRefreshFailed ends it later.
                this.frmDeviceProp.panelRefreshStart();
                // The returned IAsyncResult is not needed here; GetPropsByPollingCallback receives
                // it.
                IAsyncResult iar = this.dpPollingDelegate.BeginInvoke(lstUpdatePropId, new AsyncCallback(this.GetPropsByPollingCallback), null);
            }
            catch (Exception ex)
            {
                // If BeginInvoke threw, this ends the refresh unless the dialog is disposed; the
                // header keeps its loading text.
                if (!frmDeviceProp.IsDisposed)
                    frmDeviceProp.panelRefreshFinish();

                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                    SingleDevicePropDlg.logger.Debug("DeviceProp.FirmwareSection.RefreshPane()", ex);
            }
            return true;
        }

        public bool Save()
        {
            // not implemented
            return true;
        }

        public string GetErrorMessage()
        {
            // not implemented
            return null;
        }

        /// <summary>
        /// The argument is ignored, and nothing happens while the dialog is connecting.
        /// </summary>
        public void SetProperties(System.Collections.IDictionary prop)
        {
            if ( this.frmDeviceProp == null || this.frmDeviceProp.Connecting )
                return;

            RefreshPane();
        }

        public System.Collections.IDictionary GetProperties()
        {
            return null;
        }

        private void cpnlSection_PanelCollapsing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs before the panel opens, so loading starts as the content becomes visible.
        /// </summary>
        private void cpnlSection_PanelExpanding(object sender, EventArgs e)
        {
            if (this.frmDeviceProp == null || this.frmDeviceProp.Connecting)
                return;

            if (!this.bInitExpanded)
            {
                this.bInitExpanded = true;
                this.SetProperties(null);
            }
        }

        /// <summary>
        /// After expanding, asks the dialog's basic settings section, if it has one, to reset its
        /// device picture.
        /// </summary>
        private void cpnlSection_PanelExpanded(object sender, EventArgs e)
        {
            if (this.frmDeviceProp == null || this.frmDeviceProp.Connecting)
                return;

            if (this.frmDeviceProp.BasicSettingSection != null)
                this.frmDeviceProp.BasicSettingSection.ResetPicDevice();
        }

        #region Polling method
        /// <summary>
        /// Called through Invoke on the UI thread. It fills the labels first, then ends the
        /// refresh.
        /// </summary>
        private void FirmwareSection_UpdateByPolling(object sender, GlobalEventArgs e)
        {
            UpdateUI(e["DataHashtable"] as Hashtable);
            this.Enable();
        }

        /// <summary>
        /// Runs on the worker thread. Each id goes into the record with a null value.
        /// </summary>
        private Hashtable GetPropsByPolling(List<int> lstPollingPropId)
        {
            PollingRecord pollRecordFirmware = new PollingRecord(this.sId);

            for (int i = 0; i < lstPollingPropId.Count; i++)
                pollRecordFirmware.AddProperty(lstPollingPropId[i], null);
            // The lock serializes this Refresh with any other code that locks the same dialog
            // object; the hashtable is built after the lock is released.
            lock (this.frmDeviceProp.refreshSyncObject)
            {
                DevicePolling.Manager.Refresh(this.frmDeviceProp.DeviceId, pollRecordFirmware);
            }

            return this.frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
        }

        private void GetPropsByPollingCallback(IAsyncResult async)
        {
            // EndInvoke rethrows any exception from GetPropsByPolling. That case closes the
            // refresh here, but only while the dialog is alive.
            Hashtable htData;
            try
            {
                htData = this.dpPollingDelegate.EndInvoke(async);
            }
            catch (Exception ex)
            {
                this.frmDeviceProp.panelRefreshFailed("DeviceProp.FirmwareSection.GetPropsByPollingCallback()", ex);
                return;
            }
            // A null result only writes a console line; UpdateUI and Enable are not called.
            if (htData!=null)
            {
                try
                {
                    GlobalEventArgs ge = new GlobalEventArgs("DevicePropFirmware");
                    ge["DataHashtable"] = htData;
                    // Invoke blocks this worker until the handler has run on the UI thread; the
                    // return skips the catch below.
                    this.frmDeviceProp.Invoke(new GlobalEventHandler(this.FirmwareSection_UpdateByPolling), this, ge);
                    return;
                }
                catch (Exception ex)
                {
                    // If marshalling failed, ends the refresh on the UI thread unless the dialog
                    // is disposed, then logs at debug level.
                    if (!frmDeviceProp.IsDisposed)
                        this.frmDeviceProp.Invoke(new RefreshDelegate(this.frmDeviceProp.panelRefreshFinish));

                    if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        SingleDevicePropDlg.logger.Debug("DeviceProp.FirmwareSection.GetPropsByPollingCallback()", ex);
                }
            }
            else
            {
                System.Console.WriteLine("DevicePropFirmware : Hashtable data null");
            }
        }
        #endregion

        /// <summary>
        /// The title is restored even when htData is null. For each key found, the value label gets
        /// the text and its caption is enabled only if that text is not empty. For a missing key,
        /// the caption is disabled but the value label keeps its old text.
        /// </summary>
        private void UpdateUI(Hashtable htData)
        {
            this.cpnlSection.Text = this.sDefTitle;

            if (htData == null)
                return;

            if (htData.Contains((int)DEVICE_POLLING_REFRESH.FW_Sys_Ver))
            {
                this.lblSystemFirmware1.Text = htData[(int)DEVICE_POLLING_REFRESH.FW_Sys_Ver].ToString();
                if (this.lblSystemFirmware1.Text.Length > 0)
                    this.lblSystemFirmware.Enabled = true;
                else
                    this.lblSystemFirmware.Enabled = false;
            }
            else
                this.lblSystemFirmware.Enabled = false;

            if (htData.Contains((int)DEVICE_POLLING_REFRESH.FW_Engine_Ver))
            {
                this.lblEngineFirmware1.Text = htData[(int)DEVICE_POLLING_REFRESH.FW_Engine_Ver].ToString();
                if (this.lblEngineFirmware1.Text.Length > 0)
                    this.lblEngineFirmware.Enabled = true;
                else
                    this.lblEngineFirmware.Enabled = false;
            }
            else
                this.lblEngineFirmware.Enabled = false;

            if (htData.Contains((int)DEVICE_POLLING_REFRESH.FW_Scn_Prt_Ver))
            {
                this.lblScannerFirmware1.Text = htData[(int)DEVICE_POLLING_REFRESH.FW_Scn_Prt_Ver].ToString();
                if (this.lblScannerFirmware1.Text.Length > 0)
                    this.lblScannerFirmware.Enabled = true;
                else
                    this.lblScannerFirmware.Enabled = false;
            }
            else
                this.lblScannerFirmware.Enabled = false;

            if (htData.Contains((int)DEVICE_POLLING_REFRESH.FW_Fax_Ver))
            {
                this.lblFaxFirmware1.Text = htData[(int)DEVICE_POLLING_REFRESH.FW_Fax_Ver].ToString();
                if (this.lblFaxFirmware1.Text.Length > 0)
                    this.lblFaxFirmware.Enabled = true;
                else
                    this.lblFaxFirmware.Enabled = false;
            }
            else
                this.lblFaxFirmware.Enabled = false;

            // For example, FW_Fax_Port2_Ver present with an empty string blanks
            // lblFaxFirmwarePort21 and disables lblFaxFirmwarePort2.
            if (htData.Contains((int)DEVICE_POLLING_REFRESH.FW_Fax_Port2_Ver))
            {
                this.lblFaxFirmwarePort21.Text = htData[(int)DEVICE_POLLING_REFRESH.FW_Fax_Port2_Ver].ToString();
                if (this.lblFaxFirmwarePort21.Text.Length > 0)
                    this.lblFaxFirmwarePort2.Enabled = true;
                else
                    this.lblFaxFirmwarePort2.Enabled = false;
            }
            else
                this.lblFaxFirmwarePort2.Enabled = false;

            if (htData.Contains((int)DEVICE_POLLING_REFRESH.FW_OpePnl_Ver))
            {
                this.lblPanelFirmware1.Text = htData[(int)DEVICE_POLLING_REFRESH.FW_OpePnl_Ver].ToString();
                if (this.lblPanelFirmware1.Text.Length > 0)
                    this.lblPanelFirmware.Enabled = true;
                else
                    this.lblPanelFirmware.Enabled = false;
            }
            else
                this.lblPanelFirmware.Enabled = false;

            if (htData.Contains((int)DEVICE_POLLING_REFRESH.FW_NIC_Ver))
            {
                this.lblNicFirmware1.Text = htData[(int)DEVICE_POLLING_REFRESH.FW_NIC_Ver].ToString();
                if (this.lblNicFirmware1.Text.Length > 0)
                    this.lblNicFirmware.Enabled = true;
                else
                    this.lblNicFirmware.Enabled = false;
            }
            else
                this.lblNicFirmware.Enabled = false;
        }
    }

}
