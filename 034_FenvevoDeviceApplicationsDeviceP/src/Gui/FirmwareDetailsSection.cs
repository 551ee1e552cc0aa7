/*
 * Shows a device's firmware version strings as a collapsible section of the device property
 * dialog, loading them only once the section is first expanded. Expansion calls SetProperties,
 * which calls RefreshPane; that builds a list of polling property IDs and either fills the labels
 * at once from the dialog's current data (when the connection failed) or polls the device on a
 * background thread through a delegate's BeginInvoke. The callback collects the result and
 * marshals it onto the dialog's UI thread, where UpdateUI writes each value into its label and
 * Enable ends the dialog's refresh state. Owner must be set first, since every refresh path reads
 * the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.DeviceProperties.API.Api;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using AccessMode = Fenvevo.Device.Services.DeviceConnection.AccessMode;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	/// <summary>
	/// Description of Firmware Details Section.
	/// </summary>
	internal sealed partial class FirmwareDetailsSection : UserControl, IPropertiesSection
	{
		// 펌웨어 정보 섹션 클래스
		private String    DummyFWVersionString = " ";
		/// <summary>
		/// Returned as SectionId and also used as the name of the PollingRecord sent to the polling
		/// manager.
		/// </summary>
		private String      sId = "FirmwareDetails";
		private SingleDevicePropDlg frmDeviceProp;
		/// <summary>
		/// Set on the first expansion so the initial load runs once; later loads happen only
		/// through SetProperties.
		/// </summary>
		private bool		bInitExpanded;				// if expand section
		/// <summary>
		/// Captured from the designer text after InitializeComponent; RefreshPane formats it into
		/// the loading title and UpdateUI puts it back.
		/// </summary>
		private String		sDefTitle;					// default section title

		/// <summary>
		/// Kept as a field so the callback can call EndInvoke on the same delegate instance that
		/// BeginInvoke was called on.
		/// </summary>
		private DevicePollingDelegate	dpPollingDelegate;

		public FirmwareDetailsSection()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();

			// save default title
			sDefTitle = cpnlSection.Text;

			// Bound once here so RefreshPane and GetPropsByPollingCallback share one delegate.
			dpPollingDelegate = GetPropsByPolling;
		    // Each value label is blanked so no designer text shows before data arrives; UpdateUI
		    // writes Text only for keys present in the table, so a label with no data stays blank.
		    lblProductLinePlatformFirmware.Text = string.Empty;
		    lblExtServicePlatformFirmware.Text = string.Empty;
		    lblCmnBasicAppFirmware.Text = string.Empty;
		    lblSystmSettingAppFirmware.Text = string.Empty;
		    lblMaintenaceAppFirmware.Text = string.Empty;
		    lblCopyAppFirmware.Text = string.Empty;
		    lblPrintAppFirmware.Text = string.Empty;
		    lblSendAppFirmware.Text = string.Empty;
		    lblBoxAppFirmware.Text = string.Empty;
		    lblFaxAppFirmware.Text = string.Empty;
		    lblWebPgAppFirmware.Text = string.Empty;
		    lblAuthAppFirmware.Text = string.Empty;
		    lblSvcCoopAppFirmware.Text = string.Empty;
		    lblPanelCtrlSystemAppFirmware.Text = string.Empty;
		    lblPackageVersionInfo.Text = string.Empty;
		    lblBrowserFirmware.Text = string.Empty;
		    lblPanelFirmware.Text = string.Empty;
            lblExternalPrintApp.Text = string.Empty;
            lblHomeApp.Text = string.Empty;
		}


		/// <summary>
		/// The hosting dialog; nearly every method reads it, and most return early while it is
		/// null.
		/// </summary>
		public object Owner
		{
			get
			{
				return frmDeviceProp;
			}
			set
			{
				// Casts without a type check, so anything other than a SingleDevicePropDlg (or
				// null) throws InvalidCastException.
				frmDeviceProp = (SingleDevicePropDlg)value;
			}
		}

		public String SectionId
		{
            get
            {
                return sId;
            }
            // The value is ignored, so the ID stays fixed.
            set
            {
                // no property should be set to external
            }
        }

		/// <summary>
		/// The collapsible panel, not this UserControl, is what the dialog hosts and shows or
		/// hides.
		/// </summary>
		public Panel SectionPanel
		{
			get
			{
				return cpnlSection;
			}
		}

		/// <summary>
		/// Leaves this control's labels alone and only tells the dialog the refresh is over; it is
		/// called at the end of a successful polled update.
		/// </summary>
		public void Enable()
		{
		    frmDeviceProp.panelRefreshFinish();
		}

		public void Disable()
		{
			// Hides the hosted section panel rather than disabling its labels.
			SectionPanel.Hide();
		}

        public bool RefreshPane()
        {
            // Without an owner there is no dialog to poll through, so nothing is loaded and the
            // title stays unchanged.
            if (this.frmDeviceProp == null)
                return false;

            // Shows the loading title until UpdateUI restores the default one.
            cpnlSection.Text = cpnlSection.Text = string.Format(ResourceService.GetString("loading_wait"), sDefTitle);

            List<int> lstPollingPropId = new List<int>();
            //product name
			lstPollingPropId.Add(5344);//PROP_FIRM_NAME = 5344,
			// Each literal here must equal the SXP property ID that UpdateUI looks up, per the
			// trailing comments; an ID missing from this list is never in the table, so its label
			// stays disabled.
			lstPollingPropId.Add(5345);//PROP_FIRM_EXTSRV = 5345,
			lstPollingPropId.Add(5346);//PROP_FIRM_COMBASIC = 5346,
			lstPollingPropId.Add(5347);//PROP_FIRM_SYSSET = 5347,
			lstPollingPropId.Add(5348);//PROP_FIRM_MAINT = 5348,
			lstPollingPropId.Add(5349);//PROP_FIRM_COPY = 5349,
			lstPollingPropId.Add(5350);//PROP_FIRM_PRINT = 5350,
			lstPollingPropId.Add(5351);//PROP_FIRM_SEND = 5351,
			lstPollingPropId.Add(5352);//PROP_FIRM_BOX = 5352,
			lstPollingPropId.Add(5353);//PROP_FIRM_FAX = 5353,
			lstPollingPropId.Add(5354);//PROP_FIRM_WEBBIND = 5354,
			lstPollingPropId.Add(5355);//PROP_FIRM_AUTH = 5355,
			lstPollingPropId.Add(5361);//PROP_FIRM_EXTERNAL_PRINT = 5361,
			lstPollingPropId.Add(5359);//PROP_FIRM_PANELCTRL_SYSTEM = 5359,
			lstPollingPropId.Add(5362);//PROP_FIRM_HOME = 5362,
			lstPollingPropId.Add(5356);//PROP_FIRM_SERCOOP = 5356,
			lstPollingPropId.Add(5358);//PROP_FIRM_PACKAGE_VERSION = 5358
            //FW version
			lstPollingPropId.Add(5317);//PROP_FIRM_BROWSER = 5317,
			lstPollingPropId.Add(5049);//PROP_FIRM_PANEL = 5049,
			//polling에 KH_GET_DEVICE_INFO가 필요하다.
			lstPollingPropId.Add(5003); // device type
			lstPollingPropId.Add(5004); // Service Name


            // After a failed connection no polling is started: the labels are filled synchronously
            // from whatever the dialog already holds. panelRefreshStart is not called on this
            // path, so no matching finish is needed, and false is returned.
            if (frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE)
            {
                Hashtable htData = frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
                UpdateUI(htData);
                return false;
            }

            // panelRefreshStart puts the dialog in its refreshing state; the matching
            // panelRefreshFinish comes from Enable after UpdateUI, or from the exception paths
            // here and in the callback.
            try
            {
                //disable UI before refreshing
                frmDeviceProp.panelRefreshStart();

                //refresh
                dpPollingDelegate.BeginInvoke(lstPollingPropId, GetPropsByPollingCallback, null);
            }
            catch(Exception e)
            {
                // The dialog may already be closed when the poll cannot be started; its refresh
                // state is ended only while it still exists.
                if (!frmDeviceProp.IsDisposed)
                {
                	frmDeviceProp.panelRefreshFinish();
                }

                //deal exception
                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                {
                	SingleDevicePropDlg.logger.Debug("DeviceProp.FirmwareSection.RefreshPane()", e);
                }
            }

            // True only means a refresh was attempted; it is also returned when starting the poll
            // threw and was logged.
            return true;
        }

        /// <summary>
        /// Nothing in this section is editable, so saving has no work and reports success.
        /// </summary>
        public bool Save()
        {
            return true;
        }

        /// <summary>
        /// Save never fails, so there is no message.
        /// </summary>
        public string GetErrorMessage()
        {
            return null;
        }

        public void SetProperties(IDictionary prop)
        {
            // The argument is ignored; this only triggers a reload, skipped while there is no
            // owner or the dialog is still connecting.
            if (frmDeviceProp == null || frmDeviceProp.Connecting)
                return;
			
            //re-discover
            RefreshPane();
		}

		/// <summary>
		/// The section exposes no properties to the dialog.
		/// </summary>
		public IDictionary GetProperties()
		{
			return null;
		}

		#region UI event process
		/// <summary>
		/// Collapsing needs no action; loaded values stay in the labels.
		/// </summary>
		void cpnlSection_PanelCollapsing(object sender, EventArgs e)
		{
		}

		void cpnlSection_PanelExpanding(object sender, EventArgs e)
		{
			// No load is attempted while the dialog is connecting, and bInitExpanded stays false,
			// so a later expansion retries the first load.
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
				return;

			// init
			if( !bInitExpanded) 
			{
				// Set before loading, so even a load that ends early (such as the
				// connection-failure path) is not repeated on later expansions.
				bInitExpanded = true;
				SetProperties(null);
			}
		}

		/// <summary>
		/// After each expansion, once the dialog is not connecting, the basic settings section
		/// (when present) is asked to reset its device picture.
		/// </summary>
		void cpnlSection_PanelExpanded(object sender, EventArgs e)
		{
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
				return;
            if (frmDeviceProp.BasicSettingSection != null)
            {
                frmDeviceProp.BasicSettingSection.ResetPicDevice();
            }
		}
		#endregion

		#region UI update-----------------------------------------------------------

        /// <summary>
        /// Runs on the UI thread through the dialog's Invoke; fills the labels from the polled
        /// table, then ends the dialog's refresh state.
        /// </summary>
        private void FirmwareSection_UpdateByPolling(object sender, GlobalEventArgs e)
        {
            UpdateUI(e["DataHashtable"] as Hashtable);

            //end refreshing
            Enable();
        }
        
        /// <summary>
        /// Runs on a thread-pool thread through BeginInvoke. Each requested ID is added to a
        /// PollingRecord with a null value, the device is refreshed for that record, and the table
        /// is then built by the dialog for the same ID list.
        /// </summary>
        private Hashtable GetPropsByPolling(List<int> lstPollingPropId)
        {
            //refresh
            PollingRecord pr = new PollingRecord(sId);
            for(int i=0; i<lstPollingPropId.Count; i++)
            {
            	pr.AddProperty(lstPollingPropId[i], null);
            }

            //防止同时刷新
            lock (frmDeviceProp.refreshSyncObject)
            {
	            // Held under the dialog's shared sync object, so this refresh runs one at a time
	            // with any other code that locks the same object.
	            DevicePolling.Manager.Refresh(frmDeviceProp.DeviceId, pr);	
            }
            return frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
        }
        
        /// <summary>
        /// Called on the worker thread when GetPropsByPolling finishes; nothing here may touch
        /// controls directly.
        /// </summary>
        private void GetPropsByPollingCallback(IAsyncResult async)
        {
			Hashtable htData = null;
			try
			{
				// EndInvoke rethrows any exception raised inside GetPropsByPolling, which is then
				// reported through the dialog's panelRefreshFailed.
				htData = dpPollingDelegate.EndInvoke(async);
			}
			catch(Exception ex)
			{
				frmDeviceProp.panelRefreshFailed("DeviceProp.FirmwareDetailsSection.GetPropsByPollingCallback()", ex);
				return;
			}
			if(htData != null)
			{
				try
				{
					// The table travels as the DataHashtable entry, which
					// FirmwareSection_UpdateByPolling reads back.
					GlobalEventArgs gevent = new GlobalEventArgs("DevicePropFirmware");
		            gevent["DataHashtable"] = htData;
		            
		            //must be run on main thread
		            frmDeviceProp.Invoke(new GlobalEventHandler(FirmwareSection_UpdateByPolling), this, gevent);

				}
				catch(Exception e)
				{
					// Reached when the marshalled update throws, for example after the dialog has
					// closed; if the dialog still exists its refresh state is ended on its own
					// thread.
					if( !frmDeviceProp.IsDisposed )
					{
						frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
					}

					if(SingleDevicePropDlg.logger.IsDebugEnabled)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.FirmwareSection.GetPropsByPollingCallback()", e);
					}
				}
			}
			else
			{
				// The null case is only written to the console.
				Console.WriteLine("DevicePropFirmware : Hashtable data null");
			}
        }

        /// <summary>
        /// Restores the title first, so the loading text is cleared even when the table is null.
        /// </summary>
        private void UpdateUI(Hashtable htData)
        {
            cpnlSection.Text = sDefTitle;

            bool bCheckFWVersionSupportDevice = false;
            if (htData == null)
                return;

            // Device type lookup: the value under 5004 is used, falling back to 5003 when it is
            // missing or empty. The controller for that type is asked for one property, and only a
            // first vector value of "Yes" lets the browser and panel versions be shown.
            if (htData.Contains(5004) || htData.Contains(5003))
            {
                string strDevType = Convert.ToString(htData[5004]);
                if (strDevType == null || strDevType.Equals(""))
                {
                    strDevType = Convert.ToString(htData[5003]);
                }

                // If neither key is present this block is skipped and the flag stays false, so the
                // browser and panel labels end up disabled.
                IDeviceController controller = DeviceController.GetController(strDevType, null);
                String retFWVlsn = ((RequestResult)controller.GetProperty(2104757)).VectorValue[0].ToString();
                if (retFWVlsn.Equals("Yes"))
                {
                    bCheckFWVersionSupportDevice = true;
                }
            }
          
            // Each remaining block follows one rule: a present key writes its value into the label
            // and enables it only when the text is non-empty; a missing key just disables the
            // label and keeps its old text. For example, "" gives an empty disabled label, while a
            // key missing on a second refresh leaves the first refresh's text shown disabled.
            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_NAME))
            {
                lblProductLinePlatformFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_NAME].ToString();
                if (lblProductLinePlatformFirmware.Text.Length > 0)
                {
                    lblProductLinePlatformFirmware.Enabled = true;
                }
                else
                {
                    lblProductLinePlatformFirmware.Enabled = false;
                }
            }
            else
            {
                lblProductLinePlatformFirmware.Enabled = false;
            }

			//Extend Services FW Version
            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_EXTSRV))
            {
                lblExtServicePlatformFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_EXTSRV].ToString();
                if (lblExtServicePlatformFirmware.Text.Length > 0)
                {
                    lblExtServicePlatformFirmware.Enabled = true;
                }
                else
                {
                    lblExtServicePlatformFirmware.Enabled = false;
                }
            }
            else
            {
                lblExtServicePlatformFirmware.Enabled = false;
            }
            
            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_COMBASIC))
            {
                lblCmnBasicAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_COMBASIC].ToString();
                if (lblCmnBasicAppFirmware.Text.Length > 0)
                {
                    lblCmnBasicAppFirmware.Enabled = true;
                }
                else
                {
                    lblCmnBasicAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblCmnBasicAppFirmware.Enabled = false;
            }
            
             if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_SYSSET))
            {
                lblSystmSettingAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_SYSSET].ToString();
                if (lblSystmSettingAppFirmware.Text.Length > 0)
                {
                    lblSystmSettingAppFirmware.Enabled = true;
                }
                else
                {
                    lblSystmSettingAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblSystmSettingAppFirmware.Enabled = false;
            }

             if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_MAINT))
             {
                 lblMaintenaceAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_MAINT].ToString();
                if (lblMaintenaceAppFirmware.Text.Length > 0)
                {
                    lblMaintenaceAppFirmware.Enabled = true;
                }
                else
                {
                    lblMaintenaceAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblMaintenaceAppFirmware.Enabled = false;
            }
            
            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_COPY))
            {
                lblCopyAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_COPY].ToString();
                if (lblCopyAppFirmware.Text.Length > 0)
                {
                    lblCopyAppFirmware.Enabled = true;
                }
                else
                {
                    lblCopyAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblCopyAppFirmware.Enabled = false;	
            }
            
            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_PRINT))
            {
                lblPrintAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_PRINT].ToString();
                if (lblPrintAppFirmware.Text.Length > 0)
                {
                    lblPrintAppFirmware.Enabled = true;
                }
                else
                {
                    lblPrintAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblPrintAppFirmware.Enabled = false;
            }
            
            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_SEND))
            {
                lblSendAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_SEND].ToString();
                if (lblSendAppFirmware.Text.Length > 0)
                {
                    lblSendAppFirmware.Enabled = true;
                }
                else
                {
                    lblSendAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblSendAppFirmware.Enabled = false;
            }

             if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_BOX))
            {
                lblBoxAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_BOX].ToString();
                if (lblBoxAppFirmware.Text.Length > 0)
                {
                    lblBoxAppFirmware.Enabled = true;
                }
                else
                {
                    lblBoxAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblBoxAppFirmware.Enabled = false;
            }
            
            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_FAX))
            {
                lblFaxAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_FAX].ToString();
                if (lblFaxAppFirmware.Text.Length > 0)
                {
                    lblFaxAppFirmware.Enabled = true;
                }
                else
                {
                    lblFaxAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblFaxAppFirmware.Enabled = false;
            }

            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_WEBBIND))
            {
                lblWebPgAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_WEBBIND].ToString();
                if (lblWebPgAppFirmware.Text.Length > 0)
                {
                    lblWebPgAppFirmware.Enabled = true;
                }
                else
                {
                    lblWebPgAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblWebPgAppFirmware.Enabled = false;
            }

            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_AUTH))
            {
                lblAuthAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_AUTH].ToString();
                if (lblAuthAppFirmware.Text.Length > 0)
                {
                    lblAuthAppFirmware.Enabled = true;
                }
                else
                {
                    lblAuthAppFirmware.Enabled = false;
                }
            }
            else
            {
                lblAuthAppFirmware.Enabled = false;
            }

			if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_PANELCTRL_SYSTEM))
			{
				lblPanelCtrlSystemAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_PANELCTRL_SYSTEM].ToString();
				if (lblPanelCtrlSystemAppFirmware.Text.Length > 0)
				{
					lblPanelCtrlSystemAppFirmware.Enabled = true;
				}
				else
				{
					lblPanelCtrlSystemAppFirmware.Enabled = false;
				}
			}
			else
			{
				lblPanelCtrlSystemAppFirmware.Enabled = false;
			}  

			if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_SERCOOP))
			{
				lblSvcCoopAppFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_SERCOOP].ToString();
				if (lblSvcCoopAppFirmware.Text.Length > 0)
				{
					lblSvcCoopAppFirmware.Enabled = true;
				}
				else
				{
					lblSvcCoopAppFirmware.Enabled = false;
				}
			}
			else
			{
				lblSvcCoopAppFirmware.Enabled = false;
			}  

			if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_PACKAGE_VERSION))
			{
				lblPackageVersionInfo.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_PACKAGE_VERSION].ToString();
				if (lblPackageVersionInfo.Text.Length > 0)
				{
					lblPackageVersionInfo.Enabled = true;
				}
				else
				{
					lblPackageVersionInfo.Enabled = false;
				}
			}
			else
			{
				lblPackageVersionInfo.Enabled = false;
			}            


			// Unlike the other rows, this one needs the controller's support flag as well as the
			// key; with the flag false the label is disabled even when a value arrived.
			if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_BROWSER) && bCheckFWVersionSupportDevice)
			{
				lblBrowserFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_BROWSER].ToString();
				if (lblBrowserFirmware.Text.Length > 0)
				{
					lblBrowserFirmware.Enabled = true;
				}
				else
				{
					lblBrowserFirmware.Enabled = false;
				}
			}
			else
			{
				lblBrowserFirmware.Enabled = false;
			}

			// Gated by the same support flag as the browser row.
			if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_PANEL) && bCheckFWVersionSupportDevice)
			{
				lblPanelFirmware.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_PANEL].ToString();
				if (lblPanelFirmware.Text.Length > 0)
				{
					lblPanelFirmware.Enabled = true;
				}
				else
				{
					lblPanelFirmware.Enabled = false;
				}
			}
			else
			{
				lblPanelFirmware.Enabled = false;
			}

            // This ID and the home ID are in the polled list but are handled after the browser and
            // panel rows; order here does not matter because every row is independent.
            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_EXTERNAL_PRINT))
            {
                lblExternalPrintApp.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_EXTERNAL_PRINT].ToString();
                if (lblExternalPrintApp.Text.Length > 0)
                {
                    lblExternalPrintApp.Enabled = true;
                }
                else
                {
                    lblExternalPrintApp.Enabled = false;
                }
            }
            else
            {
                lblExternalPrintApp.Enabled = false;
            }

            if (htData.Contains((int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_HOME))
            {
                lblHomeApp.Text = htData[(int)SXP.PROTOCOL.COMMON.PROPERTY.ID.PROP_FIRM_HOME].ToString();
                if (lblHomeApp.Text.Length > 0)
                {
                    lblHomeApp.Enabled = true;
                }
                else
                {
                    lblHomeApp.Enabled = false;
                }
            }
            else
            {
                lblHomeApp.Enabled = false;
            }            
		}
		#endregion        
    }
}
