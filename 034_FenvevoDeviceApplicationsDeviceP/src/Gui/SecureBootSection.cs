/*
 * Shows two secure boot status values, BIOS and firmware, in a collapsible properties section that
 * loads on its first expansion. RefreshPane clears the values, shows a loading title, starts a
 * dialog refresh and runs the polling delegate on a pool thread. The callback then hands over to
 * the owning dialog's UI thread. There UpdateUI asks the dialog's device controller for each
 * status in turn and shows it as localized text, and Enable ends the refresh.
 */
using ICSharpCode.Core;

using log4net;

using System;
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
using System.Drawing;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    /// <summary>
    /// Properties section showing the secure boot status.
    /// </summary>
	internal sealed class SecureBootSection : UserControl, IPropertiesSection
    {
        #region fields
        /// <summary>
        /// Property ids read one after the other through the device controller in UpdateUI.
        /// </summary>
        private const int PROP_DEVICE_SECUREBOOT_BIOS = 60379;
        private const int PROP_DEVICE_SECUREBOOT_FIRMWARE = 60380;

		private SingleDevicePropDlg frmDeviceProp = null;
        /// <summary>
        /// Lets only the first expansion that passes the owner and Connecting checks start a load;
        /// later expansions show what was loaded.
        /// </summary>
        private bool bInitExpanded = false;
		private string sDefTitle = "";
        private string sErrorStringId = "";
        private DevicePollingDelegate dpPollingDelegate;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
		public SecureBootSection()
		{
			InitializeComponent();
			this.sDefTitle=this.cpnlSection.Text;
            dpPollingDelegate = new DevicePollingDelegate(GetPropsByPolling);
            lblBIOSStatus.Text = string.Empty;
        }

        #region implementation of IPropertiesSection
        private string sId = "SecureBoot";

        public object Owner
        {
            get
            {
                return this.frmDeviceProp;
            }
            set 
            {
                // Any non-null owner other than a SingleDevicePropDlg makes this cast throw.
                this.frmDeviceProp = (SingleDevicePropDlg)value;
            }
        }
		
        public string SectionId
        {
			get { return this.sId;}
			// Assignments are dropped; the id stays "SecureBoot".
			set {}
        }

        public Panel SectionPanel
        {
            get { return this.cpnlSection;}
        }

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
            // Re-enables both captions and blanks both values before loading, even when no owner
            // is set.
            UpdateControlState(true);
            if (frmDeviceProp == null)
            {
                return false;
            }

            cpnlSection.Text = cpnlSection.Text = string.Format(ResourceService.GetString("loading_wait"), sDefTitle);

            List<int> lstPollingPropId = new List<int>();

            try
            {
                this.frmDeviceProp.panelRefreshStart();
                // The callback passed here runs on the pool thread once the delegate returns, and
                // must marshal to the UI thread before touching labels.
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
                    SingleDevicePropDlg.logger.Debug("DeviceProp.AllowlistingSection.RefreshPane()", ex);
                }
            }
            return true;
        }

        private void GetPropsByPollingCallback(IAsyncResult async)
        {
            // By the time this callback runs the delegate has finished, so EndInvoke returns its
            // result without waiting.
            Hashtable data = dpPollingDelegate.EndInvoke(async);
            try
            {
                GlobalEventArgs ge = new GlobalEventArgs("DevicePropAllowlisting");
                ge["DataHashtable"] = data;
                // Invoke waits until UpdateUI and Enable have run on the dialog's UI thread.
                frmDeviceProp.Invoke(new GlobalEventHandler(AllowlistingSection_UpdateByPolling), new object[2] { this, ge });
            }
            catch (Exception ex)
            {
                // The finish is marshalled to the UI thread only while the dialog still exists.
                if (!this.frmDeviceProp.IsDisposed)
                {
                    this.frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
                }

                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.AllowlistingSection.GetPropsByPollingCallback()", ex);
                }
            }
        }

        private Hashtable GetPropsByPolling(List<int> lstPollingPropId) 
        {
            return null;
        }

        /// <summary>
        /// Fills the labels before Enable so the dialog's refresh ends after the section shows its
        /// values.
        /// </summary>
        void AllowlistingSection_UpdateByPolling(object sender, GlobalEventArgs e)
        {
            UpdateUI(e["DataHashtable"] as Hashtable);
            Enable();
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
        /// Runs on every expansion once an owner is set and it is not connecting, not only the
        /// first.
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

        private void UpdateUI(Hashtable htData)
        {
            try
            {
                IDeviceController dc = frmDeviceProp.DeviceController;
                // A result that is not a RequestResult becomes null here and throws on isError,
                // ending in the catch with both values cleared.
                RequestResult value = dc.GetProperty(PROP_DEVICE_SECUREBOOT_BIOS) as RequestResult;
                if (!value.isError() && value.getValue() != null)
                {
                    lblBIOSStatus.Text = ResourceService.GetString(value.getValue().ToString());
                }
                else
                {
                    // Clears and greys both rows, not only the BIOS one; the firmware read below
                    // still runs and can fill its value afterwards.
                    UpdateControlState(false);
                }

                value = dc.GetProperty(PROP_DEVICE_SECUREBOOT_FIRMWARE) as RequestResult;
                if (!value.isError() && value.getValue() != null)
                {
                    lblFirmwareStatus.Text = ResourceService.GetString(value.getValue().ToString());
                }
                else
                {
                    // Also clears the BIOS value set just above, so one failed read leaves both
                    // values blank.
                    UpdateControlState(false);
                }
            }
            catch
            {
                UpdateControlState(false);
            }
            // Replaces the loading title whether the reads succeeded, failed or threw.
            cpnlSection.Text = sDefTitle;
        }

        /// <summary>
        /// Shared by both rows: true readies the captions for a load, false greys them after a
        /// failure, and both values are blanked either way.
        /// </summary>
        private void UpdateControlState(bool status)
        {
            lblBIOS.Enabled = status;
            lblBIOSStatus.Text = "";
            lblFirmware.Enabled = status;
            lblFirmwareStatus.Text = "";
        }

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private CollapsiblePanel cpnlSection;
        private Label lblBIOSStatus;
        private Label lblBIOS;
        private ErrorProvider errorProvider1;
        private Panel pnlContent;
        private Label lblFirmware;
        private Label lblFirmwareStatus;

        /// <summary>
        /// errorProvider1 belongs to components and is disposed with it here.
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
        /// ApplyResources fills in each control's text and layout, including the panel title the
        /// constructor saves; the expand and collapse handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecureBootSection));
            this.errorProvider1 = new ErrorProvider(this.components);
            this.cpnlSection = new CollapsiblePanel();
            this.pnlContent = new Panel();
            this.lblFirmware = new Label();
            this.lblBIOS = new Label();
            this.lblBIOSStatus = new Label();
            this.lblFirmwareStatus = new Label();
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
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.pnlContent);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_PanelExpanding);
            this.cpnlSection.PanelExpanded += new EventHandler(this.cpnlSection_PanelExpanded);
            this.cpnlSection.PanelCollapsing += new EventHandler(this.cpnlSection_PanelCollapsing);
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.lblFirmwareStatus);
            this.pnlContent.Controls.Add(this.lblFirmware);
            this.pnlContent.Controls.Add(this.lblBIOS);
            this.pnlContent.Controls.Add(this.lblBIOSStatus);
            this.pnlContent.Name = "pnlContent";
            // 
            // lblFirmware
            // 
            resources.ApplyResources(this.lblFirmware, "lblFirmware");
            this.lblFirmware.Name = "lblFirmware";
            // 
            // lblBIOS
            // 
            resources.ApplyResources(this.lblBIOS, "lblBIOS");
            this.lblBIOS.Name = "lblBIOS";
            // 
            // lblBIOSStatus
            // 
            resources.ApplyResources(this.lblBIOSStatus, "lblBIOSStatus");
            this.lblBIOSStatus.Name = "lblBIOSStatus";
            // 
            // lblFirmwareStatus
            // 
            resources.ApplyResources(this.lblFirmwareStatus, "lblFirmwareStatus");
            this.lblFirmwareStatus.Name = "lblFirmwareStatus";
            // 
            // SecureBootSection
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.DoubleBuffered = true;
            this.Name = "SecureBootSection";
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
