using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.SDK.DataStruct;
using Fenvevo.Device.Services.DeviceInfo;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{

    sealed class AssetSection : UserControl, IPropertiesSection
    {
        ///<description>Ase ID.</description>
        private string sId = "Asset";

        ///<description>Parent form.</description>
        private SingleDevicePropDlg frmDeviceProp;

        ///<description>Default panel title.</description>
        private string sDefTitle;

        private bool bInitExpanded = false;

        private string sErrorStringId = null;

        private DevicePollingDelegate dpPollingDelegate;
        
        public AssetSection()
        {
            InitializeComponent();
            this.sDefTitle = this.cpnlSection.Text;

            dpPollingDelegate = new DevicePollingDelegate(this.GetPropsByPolling);

            lblMacAddress1.Text = String.Empty;
            lblSerialNumber1.Text = String.Empty;
            lblAssetNumber1.Text = String.Empty;
        }
        
        public object Owner
        {
            get { return frmDeviceProp; }
            set { frmDeviceProp = (SingleDevicePropDlg)value; }}
        public string SectionId
        {
            get { return sId; }
            set { /* do nothing */ }
        }
        public Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        public void Enable()
        {
            this.frmDeviceProp.panelRefreshFinish();
        }

        public void Disable()
        {
            //do nothing
        }
        
        public bool RefreshPane()
        {

            this.Disable();

            if (this.frmDeviceProp == null)
                return false;

            this.cpnlSection.Text = this.cpnlSection.Text
                = String.Format( ICSharpCode.Core.ResourceService.GetString("loading_wait") , this.sDefTitle);

            List<int> lstUpdatePropId = new List<int>();
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.MAC_ADDRESS);
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.SERIAL_NUMBER);
            lstUpdatePropId.Add((int)DEVICE_POLLING_REFRESH.ASSET_NUMBER);

            if (this.frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE)
            {
                Hashtable hsTable = this.frmDeviceProp.GenerateDataHashtable(lstUpdatePropId);
                this.UpdateUI(hsTable);
                return false;
            }

            try
            {
                this.frmDeviceProp.panelRefreshStart();
                IAsyncResult iar = this.dpPollingDelegate.BeginInvoke(lstUpdatePropId, new AsyncCallback(this.GetPropsByPollingCallback), null);
            }
            catch (Exception ex)
            {
                if (!this.frmDeviceProp.IsDisposed)
                    this.frmDeviceProp.panelRefreshFinish();

                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                    SingleDevicePropDlg.logger.Debug("DeviceProp.AssetSection.RefreshPane()", ex);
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
            return this.sErrorStringId;
        }
        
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

        private void cpnlSection_PanelExpanded(object sender, EventArgs e)
        {
            if (this.frmDeviceProp == null || this.frmDeviceProp.Connecting)
                return;

            if (this.frmDeviceProp.BasicSettingSection != null)
                this.frmDeviceProp.BasicSettingSection.ResetPicDevice();
        }

        #region Polling method
        private void AssetSection_UpdateByPolling(object sender, GlobalEventArgs e)
        {
            UpdateUI(e["DataHashtable"] as Hashtable);
            this.Enable();
        }

        private Hashtable GetPropsByPolling(List<int> lstPollingPropId)
        {
            PollingRecord pollRecordAsset = new PollingRecord(this.sId);

            for (int i = 0; i < lstPollingPropId.Count; i++)
                pollRecordAsset.AddProperty(lstPollingPropId[i], null);

            lock (this.frmDeviceProp.refreshSyncObject)
            {
                DevicePolling.Manager.Refresh(this.frmDeviceProp.DeviceId, pollRecordAsset);
            }
            return this.frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
        }

        private void GetPropsByPollingCallback(IAsyncResult async)
        {
            Hashtable htData = null;
            try
            {
                htData = this.dpPollingDelegate.EndInvoke(async);
            }
            catch (Exception ex)
            {
                this.frmDeviceProp.panelRefreshFailed("DeviceProp.AssetSection.GetPropsByPollingCallback()", ex);
                return;
            }
            if (htData!=null)
            {
                try
                {
                    GlobalEventArgs ge = new GlobalEventArgs("DevicePropAsset");
                    ge["DataHashtable"] = htData;
                    this.frmDeviceProp.Invoke(new GlobalEventHandler(this.AssetSection_UpdateByPolling), this, ge);
                    return;
                }
                catch (Exception ex)
                {
                    if (!this.frmDeviceProp.IsDisposed)
                        this.frmDeviceProp.Invoke(new RefreshDelegate(this.frmDeviceProp.panelRefreshFinish));

                    if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        SingleDevicePropDlg.logger.Debug("DeviceProp.AssetSection.GetPropsByPollingCallback()", ex);
                }
            }
            else
            {
                Console.WriteLine("DevicePropAsset : Hashtable data null");
            }
        }
        #endregion

        private void UpdateUI(Hashtable htData)
        {
            this.cpnlSection.Text = this.sDefTitle;

            if (htData == null)
                return;

            if (htData.Contains((int)DEVICE_POLLING_REFRESH.MAC_ADDRESS))
                lblMacAddress1.Text = GetFormattedMacAddress(htData[(int)DEVICE_POLLING_REFRESH.MAC_ADDRESS].ToString());
            if (htData.Contains((int)DEVICE_POLLING_REFRESH.SERIAL_NUMBER))
                lblSerialNumber1.Text = htData[(int)DEVICE_POLLING_REFRESH.SERIAL_NUMBER].ToString();
            if (htData.Contains((int)DEVICE_POLLING_REFRESH.ASSET_NUMBER))
                lblAssetNumber1.Text = htData[(int)DEVICE_POLLING_REFRESH.ASSET_NUMBER].ToString();
            lblAssetNumber.Enabled = htData.Contains((int)DEVICE_POLLING_REFRESH.ASSET_NUMBER);
        }

        private void SetErrorMsg(Control ctrl, string sErrorMsg)
        {
            this.errorProvider1.SetError(ctrl, sErrorMsg);
        }

        private string GetFormattedMacAddress(string sMac)
        {
            if (sMac == null || sMac.Length <= 0)
                return String.Empty;

            StringBuilder strBuild = new StringBuilder();
            for (int iCounter = 0; iCounter < sMac.Length; iCounter += 2)
            {
                strBuild.Append(sMac[iCounter]);
                if (iCounter + 1 < sMac.Length - 1)
                {
                    strBuild.Append(sMac[iCounter + 1]).Append("-");
                }
                else if (iCounter + 1 == sMac.Length - 1)
                {
                    strBuild.Append(sMac[iCounter + 1]);
                }
            }
            return strBuild.ToString();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// 
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetSection));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.cpnlSection = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblMacAddress = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblAssetNumber1 = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblSerialNumber1 = new System.Windows.Forms.Label();
            this.lblMacAddress1 = new System.Windows.Forms.Label();
            this.lblAssetNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cpnlSection.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.pnlContent);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            this.cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_PanelExpanding);
            this.cpnlSection.PanelCollapsing += new System.EventHandler(this.cpnlSection_PanelCollapsing);
            this.cpnlSection.PanelExpanded += new System.EventHandler(this.cpnlSection_PanelExpanded);
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.lblMacAddress);
            this.pnlContent.Controls.Add(this.lblBottom);
            this.pnlContent.Controls.Add(this.lblAssetNumber1);
            this.pnlContent.Controls.Add(this.lblSerialNumber);
            this.pnlContent.Controls.Add(this.lblSerialNumber1);
            this.pnlContent.Controls.Add(this.lblMacAddress1);
            this.pnlContent.Controls.Add(this.lblAssetNumber);
            this.pnlContent.Name = "pnlContent";
            // 
            // lblMacAddress
            // 
            resources.ApplyResources(this.lblMacAddress, "lblMacAddress");
            this.lblMacAddress.Name = "lblMacAddress";
            // 
            // lblBottom
            // 
            resources.ApplyResources(this.lblBottom, "lblBottom");
            this.lblBottom.Name = "lblBottom";
            // 
            // lblAssetNumber1
            // 
            resources.ApplyResources(this.lblAssetNumber1, "lblAssetNumber1");
            this.lblAssetNumber1.Name = "lblAssetNumber1";
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.lblSerialNumber.Name = "lblSerialNumber";
            // 
            // lblSerialNumber1
            // 
            resources.ApplyResources(this.lblSerialNumber1, "lblSerialNumber1");
            this.lblSerialNumber1.Name = "lblSerialNumber1";
            // 
            // lblMacAddress1
            // 
            resources.ApplyResources(this.lblMacAddress1, "lblMacAddress1");
            this.lblMacAddress1.Name = "lblMacAddress1";
            // 
            // lblAssetNumber
            // 
            resources.ApplyResources(this.lblAssetNumber, "lblAssetNumber");
            this.lblAssetNumber.Name = "lblAssetNumber";
            // 
            // AssetSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.DoubleBuffered = true;
            this.Name = "AssetSection";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ErrorProvider errorProvider1;
        private CollapsiblePanel cpnlSection;
        private Label lblMacAddress1;
        private Label lblMacAddress;
        private Label lblSerialNumber;
        private Label lblSerialNumber1;
        private Label lblAssetNumber;
        private Label lblBottom;
        private Label lblAssetNumber1;
        private Panel pnlContent;

    }

}
