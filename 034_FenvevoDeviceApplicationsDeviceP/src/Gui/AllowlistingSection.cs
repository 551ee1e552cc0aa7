/*
 * Shows one device status value in a collapsible properties section that loads the first time it
 * is expanded. Expansion goes through SetProperties to RefreshPane, which shows a loading title,
 * tells the owning SingleDevicePropDlg a refresh has started and runs the polling delegate on a
 * background thread. Its callback hands control back to the dialog's UI thread. There UpdateUI
 * reads the status straight from the dialog's device controller, and Enable tells the dialog the
 * refresh is over. Nothing loads until Owner is set to the dialog.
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
    /// Description of AllowlistingSection.
    /// </summary>
	internal sealed class AllowlistingSection : UserControl, IPropertiesSection
    {
        #region fields
        /// <summary>
        /// Property id asked of the device controller in UpdateUI; the value returned is then used
        /// as a resource key.
        /// </summary>
        private const int PROP_DEVICE_ALLOWLISTING_STATUS = 60360;

		private SingleDevicePropDlg frmDeviceProp = null;
        /// <summary>
        /// Set by the first expansion that passes the owner and Connecting checks, so only that one
        /// loads; an expansion while connecting leaves it false for a later retry.
        /// </summary>
        private bool bInitExpanded = false;
		/// <summary>
		/// Panel title from the resources, kept so UpdateUI can replace the loading title with it.
		/// </summary>
		private string sDefTitle = "";
        private string sErrorStringId = "";
        private DevicePollingDelegate dpPollingDelegate;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
		public AllowlistingSection()
		{
			InitializeComponent();
			// Read after InitializeComponent, which applies the panel text from resources.
			this.sDefTitle=this.cpnlSection.Text;
            dpPollingDelegate = new DevicePollingDelegate(GetPropsByPolling);
            lblAllowlistingStatus.Text = string.Empty;
        }

        #region implementation of IPropertiesSection
        private string sId = "Allowlisting";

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
        /// Leaves the controls alone: it ends the dialog refresh that RefreshPane began with
        /// panelRefreshStart.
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
            // Runs before the null check, so the caption is re-enabled and old status text cleared
            // even with no owner.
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
                // The delegate runs on a thread-pool thread and GetPropsByPollingCallback runs
                // there too, so neither may touch the labels.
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
            // Returns the background call's result, or rethrows the exception it raised.
            Hashtable data = dpPollingDelegate.EndInvoke(async);
            try
            {
                GlobalEventArgs ge = new GlobalEventArgs("DevicePropAllowlisting");
                ge["DataHashtable"] = data;
                // Invoke blocks this pool thread until the handler has run on the dialog's UI
                // thread.
                frmDeviceProp.Invoke(new GlobalEventHandler(AllowlistingSection_UpdateByPolling), new object[2] { this, ge });
            }
            catch (Exception ex)
            {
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
        /// UpdateUI runs before Enable so the dialog's refresh ends only after the section shows
        /// its result.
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

                // For a result of another type the as cast gives null, which then throws on
                // isError and is handled by the catch, like any exception from the controller.
                RequestResult value = dc.GetProperty(PROP_DEVICE_ALLOWLISTING_STATUS) as RequestResult;

                if (!value.isError() && value.getValue() != null)
                {
                    // Used as a resource key, so the label shows the localized text for the
                    // device's value.
                    lblAllowlistingStatus.Text = ResourceService.GetString(value.getValue().ToString());
                }
                else
                {
                    UpdateControlState(false);
                }
            }
            catch
            {
                UpdateControlState(false);
            }

            // After the try and catch, so the loading title is replaced whether or not the read
            // worked.
            cpnlSection.Text = sDefTitle;

        }

        /// <summary>
        /// true readies the caption before a load, false greys it after a failed read; the value
        /// text is cleared either way.
        /// </summary>
        private void UpdateControlState(bool status)
        {
            lblStatus.Enabled = status;
            lblAllowlistingStatus.Text = "";

        }

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private CollapsiblePanel cpnlSection;
        private Label lblAllowlistingStatus;
        private Label lblStatus;
        private ErrorProvider errorProvider1;
        private Panel pnlContent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources sets each control's text and layout from the resource file, including the
        /// panel title the constructor copies; layout stays suspended until every child is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllowlistingSection));
            this.errorProvider1 = new ErrorProvider(this.components);
            this.cpnlSection = new CollapsiblePanel();
            this.pnlContent = new Panel();
            this.lblStatus = new Label();
            this.lblAllowlistingStatus = new Label();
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
            this.pnlContent.Controls.Add(this.lblStatus);
            this.pnlContent.Controls.Add(this.lblAllowlistingStatus);
            this.pnlContent.Name = "pnlContent";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblAllowlistingStatus
            // 
            resources.ApplyResources(this.lblAllowlistingStatus, "lblAllowlistingStatus");
            this.lblAllowlistingStatus.Name = "lblAllowlistingStatus";
            // 
            // AllowlistingSection
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.DoubleBuffered = true;
            this.Name = "AllowlistingSection";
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
