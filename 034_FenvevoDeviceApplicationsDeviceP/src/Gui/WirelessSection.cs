/*
 * Shows a device's wireless connection status, network name and signal strength inside a
 * collapsible panel that a SingleDevicePropDlg hosts as a properties section. The owner dialog is
 * assigned through Owner, and values are read from its device controller whenever RefreshPane
 * runs. RefreshPane runs on the first expansion of the panel, or on any SetProperties call made
 * while the dialog is not connecting. Each read goes through getPropertyAsString, which turns
 * failures into empty strings, and the signal reading is mapped to a localized rating. The section
 * edits nothing, so Save, GetProperties and GetErrorMessage report nothing back to the owner.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.DeviceInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	/// <summary>
	/// Summary description for WirelessSection.
	/// </summary>
	public class WirelessSection : UserControl, IPropertiesSection
	{
		/// <summary>
		/// Set through Owner. Most members return early or fail until it is assigned; Enable
		/// dereferences it without a check.
		/// </summary>
		private SingleDevicePropDlg frmDeviceProp;
		private CollapsiblePanel cpnlSection;
		private string sId = "Wireless";
		/// <summary>
		/// Becomes true on the first expansion that reaches SetProperties, so later expansions do
		/// not reload values.
		/// </summary>
		private bool bInitExpanded;
		/// <summary>
		/// Holds the last header text passed to SetHeaderText, so RefreshPane can restore the title
		/// after showing its loading text.
		/// </summary>
		private string sDefTitle;

		#region WIN Form Items

		// Control definitions
		private System.Windows.Forms.Panel panelConnectionStatus;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panelNetworkName;
		private System.Windows.Forms.Label valueConnectionStatus;
		private System.Windows.Forms.Label devProp_lblConnectionStatus;
		private System.Windows.Forms.Label valueNetworkName;
		private System.Windows.Forms.Label devProp_lblNetworkName;
		private System.Windows.Forms.Panel panelSignalStrength;
		private System.Windows.Forms.Label valueSignalStrength;
		private System.Windows.Forms.Label devProp_lblSignalStrength;

		/// <summary>
		/// The container variable for the auto generated code
		/// </summary>
		/// <remarks>
		/// Required designer variable.
		/// </remarks>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Properties

		/// <summary>
		/// The "Owner" of this section - the SingleDevicePropDlg instance
		/// </summary>
		public object Owner
		{
			get { return frmDeviceProp; }
			// A direct cast: a non-null owner of another type throws InvalidCastException, while
			// null is accepted and disables refreshing.
			set { frmDeviceProp = (SingleDevicePropDlg) value; }
		}

		/// <summary>
		/// The Section Id. Used by the owner to identify sections.
		/// </summary>
		public string SectionId
		{
			get { return sId; }
			// The value is discarded, so the id always stays "Wireless".
			set { }
		}

		/// <summary>
		/// The section panel - will be hooked into the parent panel when the section is instantiated
		/// </summary>
		public System.Windows.Forms.Panel SectionPanel
		{
			get { return cpnlSection; }
		}

		#endregion

		#region Construction
		/// <summary>
		/// Constructor
		/// </summary>
		public WirelessSection() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set title text
			SetHeaderText(cpnlSection.Text);
		}

		#endregion

		#region IPropertiesSection Methods

		/// <summary>
		/// Set the properties
		/// </summary>
		/// <param name="prop">Properties</param>
		public void SetProperties(IDictionary prop)
		{
			// The prop argument is ignored; values are always re-read from the device controller
			// instead.
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
				return;

			// re-get
			RefreshPane();
		}

		/// <summary>
		/// Disable the Section
		/// </summary>
		public void Disable()
		{
			SectionPanel.Hide();
		}

		/// <summary>
		/// Refresh pane
		/// </summary>
		public bool RefreshPane()
		{
			if (frmDeviceProp == null)
				return false;

			// clear previous values
			this.valueConnectionStatus.Text = valueNetworkName.Text = valueSignalStrength.Text = string.Empty;

			string sLoadingText = cpnlSection.Text =
				String.Format(ResourceService.GetString("loading_wait"), sDefTitle);

			IDeviceController dc = frmDeviceProp.DeviceController;
			string sConnectionStatus;

			// An empty or failed read is shown as "Not Connected" rather than a blank label.
			sConnectionStatus = LocalizeManager.GetLocalized(getPropertyAsString(10399, dc));
			if( sConnectionStatus == null || sConnectionStatus == string.Empty ) sConnectionStatus = LocalizeManager.GetLocalized("Not Connected");
			this.valueConnectionStatus.Text = sConnectionStatus;

			// Unlike the other two rows, the network name has no fallback text, so a failed read
			// leaves this label empty.
			this.valueNetworkName.Text = getPropertyAsString(10391, dc);
			this.panelNetworkName.Visible = true;

			string sSignalStrength;

			sSignalStrength = getPropertyAsString(10400, dc);
			// The same fallback applies when convertRSSI returns empty, which includes a reading
			// of 0 and any reading that does not parse as an integer.
			if( sSignalStrength == null || sSignalStrength == string.Empty ) sSignalStrength = LocalizeManager.GetLocalized("Not Connected");//没有连接任何wifi时，显示为“未连接”;
			this.valueSignalStrength.Text = sSignalStrength;
			this.panelSignalStrength.Visible = true;

			cpnlSection.Text = sDefTitle;//恢复无线网卡标题;
			
			return true;
		}

		/// <summary>
		/// Get a device property as string
		/// </summary>
		/// <param name="propertyID">Property id</param>
		/// <param name="dc">Device controller</param>
		/// <returns>Property value, or an empty string on failure</returns>
		private string getPropertyAsString(int propertyID, IDeviceController dc)
		{
			string sValue = string.Empty;

			try
			{
				// If the result is not a RequestResult, the as cast yields null and the next call
				// throws. The catch below turns that into an empty string, as it does for a null
				// value.
				RequestResult result = dc.GetProperty(propertyID) as RequestResult;
				if (propertyID == 10400)
				{
					// signal strength is reported as RSSI
					sValue = convertRSSI(result.getValue().ToString());
				}
				else
				{
					sValue = result.getValue().ToString();
				}
			}
			catch
			{
				return string.Empty;
			}

			return sValue;
		}

		/// <summary>
		/// Convert an RSSI value into a localized signal strength rating
		/// </summary>
		/// <param name="RSSI">RSSI value</param>
		/// <returns>Signal strength text, empty if not available</returns>
		private string convertRSSI(string RSSI)
		{
			string sStrength = string.Empty;

			try
			{
				// Thresholds, traced: -70 is at or below -65 and gives fair, -60 gives good, and
				// -50 gives excellent. A reading of 0 skips the rating and returns empty.
				int iRssi = int.Parse(RSSI);
				if (iRssi != 0)
				{
					if (iRssi <= -65)
						sStrength = ResourceService.GetString("signal_strength_fair");
					else if (iRssi <= -55)
						sStrength = ResourceService.GetString("signal_strength_good");
					else
						sStrength = ResourceService.GetString("signal_strength_excellent");
				}
			}
			catch
			{
				// not a number: leave empty
			}

			return sStrength;
		}

		/// <summary>
		/// Check status
		/// </summary>
		/// <returns></returns>
		public bool Save()
		{
			// Nothing on this section is editable, so saving always succeeds.
			return true;
		}

		/// <summary>
		/// Get the properties
		/// </summary>
		/// <returns>Current properties</returns>
		public IDictionary GetProperties()
		{
			return null;
		}

		/// <summary>
		/// Get Error Message
		/// </summary>
		/// <returns>Error Message</returns>
		public string GetErrorMessage()
		{
			return "";
		}

		/// <summary>
		/// Enable this section
		/// </summary>
		public void Enable()
		{
			// Lets the owner dialog finish its refresh handling. This assumes Owner has been set.
			frmDeviceProp.panelRefreshFinish();
		}
		
		#endregion

		#region Event Handling

		/// <summary>
		/// Panel handling
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void cpnlSection_PanelExpanded(object sender, EventArgs e)
		{
			// Expanding this panel makes the basic-setting section reset its device picture,
			// unless the dialog is still connecting.
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
				return;

			if (frmDeviceProp.BasicSettingSection != null)
			{
				frmDeviceProp.BasicSettingSection.ResetPicDevice();
				return;
			}
		}

		/// <summary>
		/// Panel handling
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		private void cpnlSection_PanelExpanding(object sender, 
			System.EventArgs e)
		{
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
				return;

			// If the dialog is connecting, the early return above leaves the flag unset, so a
			// later expansion tries the first load again.
			if ( this.bInitExpanded == false)
			{
				this.bInitExpanded = true;
				SetProperties(null);
			}
		}

		#endregion
		//无线网卡是否被插入;
		private bool  isWifiCardInstalled()
		{
			try
			{
				// Returns true only when the request reports no error and a non-null value; any
				// exception counts as false.
				RequestResult result = frmDeviceProp.DeviceController.GetProperty(10401) as RequestResult;
				if( result.isError() == false && result.getValue() != null )
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

        #region Methods
		/// <summary>
		/// Set the header texts
		/// </summary>
		/// <param name="sText">Text to set</param>
		internal void SetHeaderText(string sText)
		{
			// When called from a non-UI thread, the update is marshalled with Invoke. sDefTitle is
			// set on both paths so RefreshPane restores the same title.
			if (this.InvokeRequired)
			{
				GlobalEventArgs e = new GlobalEventArgs("WirelessSection_SetHeaderText");

				// Update text
				e["header"] = sText;
				sDefTitle = sText;

				// Setup method invoker and invoke
				this.Invoke(new GlobalEventHandler(
					WirelessSection_SetHeaderText), new Object[] { this, e });
			}
			else
			{
				cpnlSection.Text = sText;
				sDefTitle = sText;
			}
		}

        private void WirelessSection_SetHeaderText(object sender, GlobalEventArgs e)
        {
            string sHText = e["header"] as string;

            if (sHText != null)
            {
                if (sHText.Length > 0)
                {
                    cpnlSection.Text = sHText;
                }
            }
        }
        #endregion

		#region Dispose

		/// <summary>
		/// Dispose
		/// </summary>
		/// <remarks>
		/// Clean up any resources being used.
		/// </remarks>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal, not during finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region WIN Code

        #region Windows Form Designer generated code

		/// <summary>
		/// Initialize Component
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WirelessSection));
            this.cpnlSection = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelConnectionStatus = new System.Windows.Forms.Panel();
            this.valueConnectionStatus = new System.Windows.Forms.Label();
            this.devProp_lblConnectionStatus = new System.Windows.Forms.Label();
            this.panelNetworkName = new System.Windows.Forms.Panel();
            this.valueNetworkName = new System.Windows.Forms.Label();
            this.devProp_lblNetworkName = new System.Windows.Forms.Label();
            this.panelSignalStrength = new System.Windows.Forms.Panel();
            this.valueSignalStrength = new System.Windows.Forms.Label();
            this.devProp_lblSignalStrength = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelConnectionStatus.SuspendLayout();
            this.panelNetworkName.SuspendLayout();
            this.panelSignalStrength.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowLayoutPanel1);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            this.cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_PanelExpanding);
            this.cpnlSection.PanelExpanded += new System.EventHandler(this.cpnlSection_PanelExpanded);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelConnectionStatus);
            this.flowLayoutPanel1.Controls.Add(this.panelNetworkName);
            this.flowLayoutPanel1.Controls.Add(this.panelSignalStrength);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panelConnectionStatus
            // 
            this.panelConnectionStatus.Controls.Add(this.valueConnectionStatus);
            this.panelConnectionStatus.Controls.Add(this.devProp_lblConnectionStatus);
            resources.ApplyResources(this.panelConnectionStatus, "panelConnectionStatus");
            this.panelConnectionStatus.Name = "panelConnectionStatus";
            // 
            // valueConnectionStatus
            // 
            resources.ApplyResources(this.valueConnectionStatus, "valueConnectionStatus");
            this.valueConnectionStatus.Name = "valueConnectionStatus";
            // 
            // devProp_lblConnectionStatus
            // 
            resources.ApplyResources(this.devProp_lblConnectionStatus, "devProp_lblConnectionStatus");
            this.devProp_lblConnectionStatus.Name = "devProp_lblConnectionStatus";
            // 
            // panelNetworkName
            // 
            this.panelNetworkName.Controls.Add(this.valueNetworkName);
            this.panelNetworkName.Controls.Add(this.devProp_lblNetworkName);
            resources.ApplyResources(this.panelNetworkName, "panelNetworkName");
            this.panelNetworkName.Name = "panelNetworkName";
            // 
            // valueNetworkName
            // 
            resources.ApplyResources(this.valueNetworkName, "valueNetworkName");
            this.valueNetworkName.Name = "valueNetworkName";
            // 
            // devProp_lblNetworkName
            // 
            resources.ApplyResources(this.devProp_lblNetworkName, "devProp_lblNetworkName");
            this.devProp_lblNetworkName.Name = "devProp_lblNetworkName";
            // 
            // panelSignalStrength
            // 
            this.panelSignalStrength.Controls.Add(this.valueSignalStrength);
            this.panelSignalStrength.Controls.Add(this.devProp_lblSignalStrength);
            resources.ApplyResources(this.panelSignalStrength, "panelSignalStrength");
            this.panelSignalStrength.Name = "panelSignalStrength";
            // 
            // valueSignalStrength
            // 
            resources.ApplyResources(this.valueSignalStrength, "valueSignalStrength");
            this.valueSignalStrength.Name = "valueSignalStrength";
            // 
            // devProp_lblSignalStrength
            // 
            resources.ApplyResources(this.devProp_lblSignalStrength, "devProp_lblSignalStrength");
            this.devProp_lblSignalStrength.Name = "devProp_lblSignalStrength";
            // 
            // WirelessSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.DoubleBuffered = true;
            this.Name = "WirelessSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelConnectionStatus.ResumeLayout(false);
            this.panelConnectionStatus.PerformLayout();
            this.panelNetworkName.ResumeLayout(false);
            this.panelNetworkName.PerformLayout();
            this.panelSignalStrength.ResumeLayout(false);
            this.panelSignalStrength.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

		#endregion
	}

}
