/*
 * Shows the card reader's firmware and application versions in a collapsible properties section
 * that loads the first time it is expanded. RefreshPane builds the list of the two property ids.
 * If the owning dialog is in connect-failure mode, it fills the labels at once from the dialog's
 * data; otherwise it starts a dialog refresh and runs GetPropsByPolling on a background thread.
 * That method has the device polling manager refresh those ids under the dialog's shared lock and
 * reads the results back from the dialog as a hashtable. The callback passes the hashtable to the
 * UI thread, where UpdateUI fills the labels and Enable ends the refresh.
 */
using ICSharpCode.Core;

using log4net;

using System;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;

using System.Collections;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Device.Services.DeviceInfoPolling;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    /// <summary>
    /// Properties section showing the card reader versions.
    /// </summary>
	internal sealed class CardReaderSection : UserControl, IPropertiesSection
    {
        #region fields
        /// <summary>
        /// Property ids used both in the polling request and as keys of the hashtable UpdateUI
        /// reads.
        /// </summary>
        private const int PROP_DEVICE_CARDREADER_FIRMWARE = 60200;
        private const int PROP_DEVICE_CARDREADER_APPLICATION = 60201;

		private SingleDevicePropDlg frmDeviceProp = null;
        /// <summary>
        /// Guards the one-time load in cpnlSection_PanelExpanding; it stays false if that expansion
        /// was skipped because no owner was set or it was connecting.
        /// </summary>
        private bool bInitExpanded = false;
		private string sDefTitle = "";
        private DevicePollingDelegate dpPollingDelegate;
        private string sErrorStringId = "";
        private IDeviceController dc;
        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
		public CardReaderSection()
		{
			InitializeComponent();
			// Taken after InitializeComponent, because the panel text comes from the resources
			// applied there.
			this.sDefTitle = this.cpnlSection.Text;
            dpPollingDelegate = new DevicePollingDelegate(GetPropsByPolling);
            lblFirmwareVersionValue.Text = string.Empty;
            lblApplicationVersionValue.Text = string.Empty;
        }

        #region implementation of IPropertiesSection
        private string sId = "CardReader";

        public object Owner
        {
            get
            {
                return this.frmDeviceProp;
            }
            set 
            {
                this.frmDeviceProp = (SingleDevicePropDlg)value;
            }
        }
		
        public string SectionId
        {
			get { return this.sId;}
			set {}
        }

        public Panel SectionPanel
        {
            get { return this.cpnlSection;}
        }

        /// <summary>
        /// Ends the dialog refresh started in RefreshPane; it is called on the UI thread after
        /// UpdateUI.
        /// </summary>
        public void Enable()
		{
            this.frmDeviceProp.panelRefreshFinish();
		}

        public void Disable()
        {
            this.SectionPanel.Hide();
        }

        public bool RefreshPane()
        {

            if (frmDeviceProp == null)
            {
                return false;
            }
            cpnlSection.Text = cpnlSection.Text = string.Format(ResourceService.GetString("loading_wait"), sDefTitle);

            List<int> lstPollingPropId = new List<int>();

            lstPollingPropId.Add(PROP_DEVICE_CARDREADER_FIRMWARE);
            lstPollingPropId.Add(PROP_DEVICE_CARDREADER_APPLICATION);

            // In connect-failure mode the labels are filled from data the dialog already holds,
            // without polling and without starting a refresh, so there is nothing to finish
            // afterwards.
            if (this.frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE)
            {
                Hashtable data = this.frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
                UpdateUI(data);
                return false;
            }

            try
            {
                // Must precede BeginInvoke: the refresh it starts is finished by Enable after the
                // UI update, or by the catch blocks here and in the callback.
                this.frmDeviceProp.panelRefreshStart();

                dpPollingDelegate.BeginInvoke(lstPollingPropId, new AsyncCallback(GetPropsByPollingCallback), null);
            }
            catch (Exception ex)
            {
                if (!this.frmDeviceProp.IsDisposed)
                {
                    this.frmDeviceProp.panelRefreshFinish();
                }

                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.CardReaderSection.RefreshPane()", ex);
                }
            }
            return true;
        }

        public bool Save()
        {
            return true;
        }

        public string GetErrorMessage()
        {
            return this.sErrorStringId;
        }

        public void SetProperties(IDictionary prop)
        {
            if ((this.frmDeviceProp == null || this.frmDeviceProp.Connecting))
            {
                return;
            }

            this.RefreshPane();
        }
        public IDictionary GetProperties()
        {
            return null;
        }

        #endregion

        private void cpnlSection_PanelCollapsing(object sender, EventArgs e)
        {
        }

        private void cpnlSection_PanelExpanding(object sender, EventArgs e)
        {
            if (this.frmDeviceProp == null
               || this.frmDeviceProp.Connecting)
            {
                return;
            }
            if (this.bInitExpanded == false)
            {
                this.bInitExpanded = true;
                SetProperties(null);
            }
        }


        /// <summary>
        /// Runs on each expansion, unlike the one-time load in cpnlSection_PanelExpanding.
        /// </summary>
        private void cpnlSection_PanelExpanded(object sender, EventArgs e)
        {
            if (this.frmDeviceProp == null
                || this.frmDeviceProp.Connecting)
            {
                return;
            }
            if (this.frmDeviceProp.BasicSettingSection != null)
            {
                this.frmDeviceProp.BasicSettingSection.ResetPicDevice();
            }
        }

        #region Polling
        void CardReaderSection_UpdateByPolling(object sender, GlobalEventArgs e)
        {
            UpdateUI(e["DataHashtable"] as Hashtable);
            Enable();
        }

        private Hashtable GetPropsByPolling(List<int> lstPollingPropId)
        {
            // The record is named by the section id and lists each requested property with a null
            // value.
            PollingRecord devPollingRecord = new PollingRecord(this.SectionId);
            for (int i = 0; i < lstPollingPropId.Count; i++)
            {
                devPollingRecord.AddProperty(lstPollingPropId[i], null);
            }

            // The lock object belongs to the dialog, so polls from sections that take it run one
            // at a time for that device.
            lock (frmDeviceProp.refreshSyncObject)
            {
                DevicePolling.Manager.Refresh(frmDeviceProp.DeviceId, devPollingRecord);
            }

            // Reads the refreshed values back through the dialog rather than from the polling
            // call.
            return this.frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
        }

        private void GetPropsByPollingCallback(IAsyncResult async)
        {
            Hashtable data = null;
            try
            {
                // EndInvoke rethrows any exception from GetPropsByPolling; it is logged and data
                // stays null.
                data = dpPollingDelegate.EndInvoke(async);
            }
            catch (Exception ex)
            {
                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.CardReaderSection.GetPropsByPollingCallback()", ex);
                }
            }
            if (data == null)
            {
                System.Console.WriteLine("DevicePropCardReader : Hashtable data null");
            }
            // The UI is updated even when data is null: UpdateUI then only restores the title, and
            // Enable still ends the refresh.
            try
            {
                GlobalEventArgs ge = new GlobalEventArgs("DevicePropCardReader");
                ge["DataHashtable"] = data;
                frmDeviceProp.Invoke(new GlobalEventHandler(CardReaderSection_UpdateByPolling), new object[2] { this, ge });
            }
            catch (Exception ex)
            {
                if (!this.frmDeviceProp.IsDisposed)
                {
                    // Marshalled to the UI thread because this callback runs on a pool thread, and
                    // only while the dialog is not disposed.
                    this.frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
                }

                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.CardReaderSection.GetPropsByPollingCallback()", ex);
                }
            }
        }
        #endregion

        private void UpdateUI(Hashtable htData)
        {
            // Restored first so the loading title goes away even when there is no data.
            cpnlSection.Text = sDefTitle;
            if (htData == null)
            {
                return;
            }
            // Firmware version
            if (htData.Contains(PROP_DEVICE_CARDREADER_FIRMWARE))
            {
                // Only present keys are written; an absent one keeps whatever text the label had.
                this.lblFirmwareVersionValue.Text = htData[PROP_DEVICE_CARDREADER_FIRMWARE].ToString();
            }

            // Application version
            if (htData.Contains(PROP_DEVICE_CARDREADER_APPLICATION))
            {
                this.lblApplicationVersionValue.Text = htData[PROP_DEVICE_CARDREADER_APPLICATION].ToString();
            }

        }
        #region Tool function
        /// <summary>
        /// Attaches the message to the control through errorProvider1, which never blinks; an empty
        /// message clears it.
        /// </summary>
        private void SetErrorMsg(Control ctrl, string sErrorMsg)
        {
            this.errorProvider1.SetError(ctrl, sErrorMsg);
        }

        /// <summary>
        /// Joins characters in pairs with hyphens: "0011AA" becomes "00-11-AA", and an odd length
        /// leaves the last character alone, so "12345" gives "12-34-5"; null or empty gives an
        /// empty string.
        /// </summary>
        private string GetFormattedMacAddress(string sMac)
        {
            if (sMac == null || sMac.Length <= 0)
            {
                return String.Empty;
            }

            StringBuilder formattedMac = new StringBuilder();

            for (int i = 0; i < sMac.Length; i += 2)
            {
                formattedMac.Append(sMac[i]);

                // A hyphen follows a pair only when more characters come after it, so none trails
                // the end.
                if ((i + 1) < sMac.Length - 1)
                {
                    formattedMac.Append(sMac[i + 1]).Append("-");
                }
                else if ((i + 1) == sMac.Length - 1)
                {
                    formattedMac.Append(sMac[i + 1]);
                }
            }

            return formattedMac.ToString();
        }

        /// <summary>
        /// Lower-cases, capitalises each word with the current culture's rules, then removes
        /// spaces: "card READER" becomes "CardReader".
        /// </summary>
        private string ToPascalCase(string str)
        {
            return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(str.ToLower()).Replace(" ", string.Empty);
        }

        /// <summary>
        /// Trims, turns spaces into underscores and lower-cases: " Card Reader " becomes
        /// "card_reader"; null or empty gives an empty string.
        /// </summary>
        private string ToResourceKey(string str)
        {
            string sTemp = String.Empty;
            if (!String.IsNullOrEmpty(str))
            {
                sTemp = str.Trim().Replace(" ", "_").ToLower();
            }
            return sTemp;
        }
        #endregion

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private CollapsiblePanel cpnlSection;
        private Label lblFirmwareVersion;
        private Label lblFirmwareVersionValue;
        private Label lblApplicationVersion;
        private Label lblBottom;
        private ErrorProvider errorProvider1;
        private Label lblApplicationVersionValue;
        private Panel pnlContent;

        /// <summary>
        /// errorProvider1 is created in components, so it is released here with the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control's text and layout come from ApplyResources; the panel events are wired
        /// here, which is how expansion reaches the loading code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardReaderSection));
            this.errorProvider1 = new ErrorProvider(this.components);
            this.cpnlSection = new CollapsiblePanel();
            this.pnlContent = new Panel();
            this.lblBottom = new Label();
            this.lblApplicationVersionValue = new Label();
            this.lblFirmwareVersion = new Label();
            this.lblFirmwareVersionValue = new Label();
            this.lblApplicationVersion = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cpnlSection.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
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
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_PanelExpanding);
            this.cpnlSection.PanelExpanded += new EventHandler(this.cpnlSection_PanelExpanded);
            this.cpnlSection.PanelCollapsing += new EventHandler(this.cpnlSection_PanelCollapsing);
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.lblBottom);
            this.pnlContent.Controls.Add(this.lblApplicationVersionValue);
            this.pnlContent.Controls.Add(this.lblFirmwareVersion);
            this.pnlContent.Controls.Add(this.lblFirmwareVersionValue);
            this.pnlContent.Controls.Add(this.lblApplicationVersion);
            this.pnlContent.Name = "pnlContent";
            // 
            // lblBottom
            // 
            resources.ApplyResources(this.lblBottom, "lblBottom");
            this.lblBottom.Name = "lblBottom";
            // 
            // lblApplicationVersionValue
            // 
            resources.ApplyResources(this.lblApplicationVersionValue, "lblApplicationVersionValue");
            this.lblApplicationVersionValue.Name = "lblApplicationVersionValue";
            // 
            // lblFirmwareVersion
            // 
            resources.ApplyResources(this.lblFirmwareVersion, "lblFirmwareVersion");
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            // 
            // lblFirmwareVersionValue
            // 
            resources.ApplyResources(this.lblFirmwareVersionValue, "lblFirmwareVersionValue");
            this.lblFirmwareVersionValue.Name = "lblFirmwareVersionValue";
            // 
            // lblApplicationVersion
            // 
            resources.ApplyResources(this.lblApplicationVersion, "lblApplicationVersion");
            this.lblApplicationVersion.Name = "lblApplicationVersion";
            // 
            // CardReaderSection
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.DoubleBuffered = true;
            this.Name = "CardReaderSection";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
