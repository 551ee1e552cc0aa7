/*
 * Shows memory and storage figures for one device as a collapsible section of the device
 * properties dialog, loaded on its first expansion or when SetProperties is called. A refresh
 * starts two background fetches through delegate BeginInvoke: total memory through the polling
 * manager, and disk, card, ROM and RAM-disk values one property at a time through the device
 * controller. Both fetches lock the dialog's refreshSyncObject, and their callbacks move results
 * onto the UI thread with Invoke on the dialog. Owner must be set before any refresh can run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ICSharpCode.Core;

using log4net;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;

using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.QuaroRen;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	/// <summary>
	/// Description of MemoryResourceSection.
	/// </summary>
	public sealed class MemoryResourceSection : UserControl, Fenvevo.Core.Common.Gui.IPropertiesSection
	{
		/// <summary>
		/// Returned by SectionId and also used as the PollingRecord name in GetPropsByPolling.
		/// </summary>
		private string          sId = "MemoryResource";
		/// <summary>
		/// Null until Owner is set; RefreshPane, SetProperties and the expand handlers return early
		/// while it is null.
		/// </summary>
		private SingleDevicePropDlg   frmDeviceProp = null;
		/// <summary>
		/// Designer title of the panel, captured in the constructor and put back by the update
		/// handlers after the loading text.
		/// </summary>
		private string          sDefTitle = null;
		/// <summary>
		/// Set by the first expansion that actually starts a load, so later expansions do not fetch
		/// again.
		/// </summary>
		private bool            bInitExpanded = false;

		/// <summary>
		/// Taken from the owner in the Owner setter; GetPropsByDC reads every controller property
		/// through it.
		/// </summary>
		private IDeviceController dc = null;

		/// <summary>
		/// Held in fields because each callback must call EndInvoke on the same delegate instance
		/// that began the call.
		/// </summary>
		private DeviceControllerDelegate dcControllerDelegate = null;
		private DevicePollingDelegate    dpPollingDelegate = null;

		/// <summary>
		/// Designer container, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Fenvevo.Core.Common.Gui.CollapsiblePanel cpnlSection;
		private System.Windows.Forms.Panel pnlContent;
		/// <summary>
		/// Labels come in pairs: the caption label is enabled only while a value is shown, and its
		/// partner ending in 1 or Value carries the formatted figure.
		/// </summary>
		private System.Windows.Forms.Label lblHDFreeSize;
		private System.Windows.Forms.Label lblHDCapacity1;
		private System.Windows.Forms.Label lblMCCapacity1;
		private System.Windows.Forms.Label lblMCCapacity;
		private System.Windows.Forms.Label lblMCFreeSize1;
		private System.Windows.Forms.Label lblHDFreeSize1;
		private System.Windows.Forms.Label lblHDCapacity;
		private System.Windows.Forms.Label lblROMCapacity;
		private System.Windows.Forms.Label lblMCFreeSize;
		private System.Windows.Forms.Label lblROMCapacity1;
		private System.Windows.Forms.Label lblRAMCapacity1;
		private System.Windows.Forms.Label lblRAMCapacity;
		private System.Windows.Forms.Label lblBottom;
		private System.Windows.Forms.Label lblTotalMemory1;
		private System.Windows.Forms.Label lblTotalMemory;
		private System.Windows.Forms.Label lblRAM;
		private System.Windows.Forms.Label lblRAM1;
		private System.Windows.Forms.Label labelSDCardFreeSpaceValue;
		private System.Windows.Forms.Label labelSDCardCapacityValue;
		private System.Windows.Forms.Label labelSDCardFreeSpace;
		private System.Windows.Forms.Label labelSDCardCapacity;

		public MemoryResourceSection()
		{
			InitializeComponent();

			// Must follow InitializeComponent, because the title is applied from resources there.
			this.sDefTitle = this.cpnlSection.Text;

			// RefreshPane runs these on worker threads with BeginInvoke; GetPropsByDCCallback and
			// GetPropsByPollingCallback collect the results.
			this.dcControllerDelegate = new DeviceControllerDelegate(this.GetPropsByDC);
			this.dpPollingDelegate = new DevicePollingDelegate(this.GetPropsByPolling);

			// All value labels start blank until a refresh or the connect-failure path fills them.
			this.lblTotalMemory1.Text = String.Empty;
			this.lblHDFreeSize1.Text = String.Empty;
			this.lblHDCapacity1.Text = String.Empty;
			this.lblMCFreeSize1.Text = String.Empty;
			this.lblMCCapacity1.Text = String.Empty;
			this.lblROMCapacity1.Text = String.Empty;
			this.lblRAMCapacity1.Text = String.Empty;
			this.lblRAM1.Text = String.Empty;
			this.labelSDCardCapacityValue.Text = String.Empty;
			this.labelSDCardFreeSpaceValue.Text = String.Empty;

		}

		#region CS_IPropSection Implement
		/// <summary>
		/// The setter casts to SingleDevicePropDlg and reads its DeviceController, so the value
		/// must be a non-null dialog of that type.
		/// </summary>
		public object Owner
		{
			get
			{
				return this.frmDeviceProp;
			}
			set
			{
				this.frmDeviceProp = (SingleDevicePropDlg)value;
				this.dc = this.frmDeviceProp.DeviceController;

			}
		}
		/// <summary>
		/// Fixed id; assignments through the setter are ignored.
		/// </summary>
		public string SectionId
		{
			get
			{
				return this.sId;
			}
			set
			{
			}
		}
		/// <summary>
		/// Returns the collapsible panel rather than this UserControl itself.
		/// </summary>
		public Panel SectionPanel
		{
			get
			{
				return cpnlSection;
			}
		}
		/// <summary>
		/// Reports the end of a refresh to the dialog; MemoryResourceSection_UpdateByPolling calls
		/// it to close the polling refresh opened in RefreshPane.
		/// </summary>
		public void Enable()
		{
			this.frmDeviceProp.panelRefreshFinish();
		}
		/// <summary>
		/// Does nothing; the section holds only labels.
		/// </summary>
		public void Disable()
		{
		}
		/// <summary>
		/// Returns false with no owner or in CONNECT_FAILURE mode, and true once both background
		/// fetches are requested; it does not wait for them, and results arrive later through the
		/// two callbacks.
		/// </summary>
		public bool RefreshPane()
		{
			if( this.frmDeviceProp == null ) return false;

			// Shows the localized loading text with the default title formatted into it until an
			// update handler restores sDefTitle.
			this.cpnlSection.Text = this.cpnlSection.Text = String.Format(ResourceService.GetString("loading_wait"), this.sDefTitle);

			// Only total memory goes through polling; every other value goes through the device
			// controller list built below.
			List<int> lstDCPropId = new List<int>();
			lstDCPropId.Add(DeviceProperty.DEV_TOTALMEMORY);
			// With a failed connection the section fills total memory synchronously through
			// GenerateDataHashtable and blanks every other value, starting no worker.
			if( this.frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE )
			{
				Hashtable htData = this.frmDeviceProp.GenerateDataHashtable(lstDCPropId);
				this.UpdateUI(htData);

				this.lblHDFreeSize1.Text = String.Empty;
				this.lblHDCapacity1.Text = String.Empty;
				this.lblMCFreeSize1.Text = String.Empty;
				this.lblMCCapacity1.Text = String.Empty;
				this.lblROMCapacity1.Text = String.Empty;
				this.lblRAMCapacity1.Text = String.Empty;
				this.lblRAM1.Text = String.Empty;
				this.labelSDCardCapacityValue.Text = String.Empty;
				this.labelSDCardFreeSpaceValue.Text = String.Empty;

				return false;
			}

			// poll refresh thread
			try
			{
				// Each BeginInvoke has its own panelRefreshStart, so one RefreshPane opens two
				// refreshes; on the normal path each is closed by its update handler.
				this.frmDeviceProp.panelRefreshStart();
				this.dpPollingDelegate.BeginInvoke(lstDCPropId, new AsyncCallback(this.GetPropsByPollingCallback), null);
			}
			catch( Exception ex )
			{
				// If BeginInvoke throws, no callback will run, so the refresh just opened is
				// closed here unless the dialog is already disposed.
				if( !this.frmDeviceProp.IsDisposed )
					this.frmDeviceProp.panelRefreshFinish();
				SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.RefreshPane()", ex);
			}

			// dc refresh thread
			List<int> lstPropId = new List<int>();
			// These ids are read one by one in GetPropsByDC, and GetPropsByDCCallback looks each
			// up again by its string form.
			lstPropId.Add(DeviceProperty.DEV_HARDDISKCAPACITY);
			lstPropId.Add(DeviceProperty.DEV_AVAILABLEHARDDISK);
			lstPropId.Add(DeviceProperty.DEV_MEMORYCARDCAPACITY);
			lstPropId.Add(DeviceProperty.DEV_AVAILABLEMEMORYCARD);
			lstPropId.Add(DeviceProperty.DEV_OPTIONROM);
			lstPropId.Add(DeviceProperty.DEV_RAMDISKMODE);
			lstPropId.Add(DeviceProperty.DEV_RAMDISKSIZE);

			lstPropId.Add(DeviceProperty.DEV_SDCARDCAPACITY);
			lstPropId.Add(DeviceProperty.DEV_SDCARDFREESPACE);

			try
			{
				this.frmDeviceProp.panelRefreshStart();
				// The callback runs on a worker thread and reaches the labels only through Invoke
				// on the dialog.
				this.dcControllerDelegate.BeginInvoke(lstPropId, new AsyncCallback(this.GetPropsByDCCallback), null);
			}
			catch( Exception ex )
			{
				if( !this.frmDeviceProp.IsDisposed )
					this.frmDeviceProp.panelRefreshFinish();
				SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.RefreshPane()", ex);
			}
			return true;
		}
		/// <summary>
		/// Read-only section: Save always succeeds, and there is no error message or property set
		/// to return.
		/// </summary>
		public bool Save()
		{
			return true;
		}
		public String GetErrorMessage()
		{
			return null;
		}
		/// <summary>
		/// The dictionary is ignored; the call only triggers RefreshPane, skipped with no owner or
		/// while the dialog is connecting.
		/// </summary>
		public void SetProperties(IDictionary prop)
		{
			if( this.frmDeviceProp == null || this.frmDeviceProp.Connecting) return;

			this.RefreshPane();
		}
		public IDictionary GetProperties()
		{
			return null;
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Wired in InitializeComponent but does nothing.
		/// </summary>
		private void cpnlSection_PanelCollapsing(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Loads data on the first expansion only. The flag stays unset while the dialog is
		/// connecting, so an expansion during connection does not use up the first load.
		/// </summary>
		private void cpnlSection_PanelExpanding(object sender, EventArgs e)
		{
			if( this.frmDeviceProp == null || this.frmDeviceProp.Connecting) return;

			if( !this.bInitExpanded )
			{
				this.bInitExpanded = true;
				this.SetProperties(null);
			}
		}

		private void cpnlSection_PanelExpanded(object sender, EventArgs e)
		{
			// After the panel opens, asks the basic settings section, if present, to reset its
			// device picture.
			if( this.frmDeviceProp == null || this.frmDeviceProp.Connecting ) return;

			if( this.frmDeviceProp.BasicSettingSection != null )
				this.frmDeviceProp.BasicSettingSection.ResetPicDevice();
		}

		/// <summary>
		/// Runs on the UI thread through Invoke from GetPropsByDCCallback. Each property is blanked
		/// with its caption disabled when the raw string is empty, "-1" or scales to zero or less;
		/// otherwise it is divided by 1024 and shown in MB below 1000, or divided again and shown
		/// in GB.
		/// </summary>
		private void MemoryResourceSection_UpdateByDC(object sender, GlobalEventArgs e)
		{
			try
			{
				cpnlSection.Text = this.sDefTitle;
				// N0 rounds to whole numbers with the UI culture's grouping, so 1234.6 shows as
				// "1,235" under en-US.
				IFormatProvider  formatProvider = Thread.CurrentThread.CurrentUICulture;
				object rawValue = null;
				String sCodeValue = null;
				Double dCapacity, dAvailable, dKB;

				// hdd 빈공간
				rawValue = e[DeviceProperty.DEV_AVAILABLEHARDDISK.ToString()];
				// The raw value is the string of a RequestResult's IntegerValue set in the
				// callback, or null when that property failed.
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				if( sCodeValue.Length <= 0 )
				{
					this.lblHDFreeSize1.Text = String.Empty;
					this.lblHDFreeSize.Enabled = false;
				}
				else if( sCodeValue.Equals("-1") )
				{
					this.lblHDFreeSize1.Text = String.Empty;
					this.lblHDFreeSize.Enabled = false;
				}
				else
				{
					this.lblHDFreeSize.Enabled = true;

					dAvailable = Convert.ToDouble(sCodeValue) / 1024;
					if( dAvailable <= 0 )
					{
						this.lblHDFreeSize1.Text = String.Empty;
						this.lblHDFreeSize.Enabled = false;
					}
					else if( dAvailable < 1000 )
						this.lblHDFreeSize1.Text = dAvailable.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
					else
					{
						// Example: raw 512000 gives 500, shown as 500 MB; raw 2097152 gives 2048,
						// which is at least 1000, so it becomes 2 and shows as 2 GB. Results from
						// 1000 to 1023 round to 1 GB.
						dAvailable = dAvailable/1024;
						this.lblHDFreeSize1.Text = dAvailable.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("gb");
					}
				}

				// hdd 사용가능공간
				rawValue = e[DeviceProperty.DEV_HARDDISKCAPACITY.ToString()];
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				if( sCodeValue.Length <= 0 )
				{
					this.lblHDCapacity1.Text = String.Empty;
					this.lblHDCapacity.Enabled = false;
				}
				else if( sCodeValue.Equals("-1") )
				{
					this.lblHDCapacity1.Text = String.Empty;
					this.lblHDCapacity.Enabled = false;
				}
				else
				{
					lblHDCapacity.Enabled = true;

					// Same scaling as free space: raw 1024000 becomes 1000, which already takes
					// the GB branch and shows as 1 GB.
					dCapacity = Convert.ToDouble(sCodeValue) / 1024;
					if( dCapacity <= 0 )
					{
						this.lblHDCapacity1.Text = String.Empty;
						this.lblHDCapacity.Enabled = false;
					}
					else if( dCapacity < 1000 )
						this.lblHDCapacity1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
					else
					{
						dCapacity = dCapacity/1024;
						this.lblHDCapacity1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("gb");
					}
				}

				// mc 빈공간
				rawValue = e[DeviceProperty.DEV_AVAILABLEMEMORYCARD.ToString()];
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				if( sCodeValue.Length <= 0 )
				{
					this.lblMCFreeSize1.Text = String.Empty;
					this.lblMCFreeSize.Enabled = false;
				}
				else if( sCodeValue.Equals("-1") )
				{
					this.lblMCFreeSize1.Text = String.Empty;
					this.lblMCFreeSize.Enabled = false;
				}
				else
				{
					lblMCFreeSize.Enabled = true;

					// Memory-card free space adds a KB tier below 1 MB.
					dAvailable = Convert.ToDouble(sCodeValue) / 1024;
					if( dAvailable <= 0 )
					{
						this.lblMCFreeSize1.Text = String.Empty;
						this.lblMCFreeSize.Enabled = false;
					}
					else if( dAvailable < 1 )
					{
						// Example: raw 512 gives 0.5, which is below 1, so it is multiplied back
						// to 512 and shown as 512 KB.
						dKB = dAvailable * 1024;
						this.lblMCFreeSize1.Text = dKB.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("kb");
					}
					else if( dAvailable < 1000 )
					{
						this.lblMCFreeSize1.Text = dAvailable.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
					}
					else
					{
						dAvailable = dAvailable/1024;
						this.lblMCFreeSize1.Text = dAvailable.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("gb");
					}
				}

				// mc 총용량
				rawValue = e[DeviceProperty.DEV_MEMORYCARDCAPACITY.ToString()];
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				if( sCodeValue.Length <= 0 )
				{
					this.lblMCCapacity1.Text = String.Empty;
					this.lblMCCapacity.Enabled = false;
				}
				else if( sCodeValue.Equals("-1") )
				{
					this.lblMCCapacity1.Text = String.Empty;
					this.lblMCCapacity.Enabled = false;
				}
				else
				{
					lblMCCapacity.Enabled = true;

					dCapacity = Convert.ToDouble(sCodeValue) / 1024;
					if( dCapacity <= 0 )
					{
						this.lblMCCapacity1.Text = String.Empty;
						this.lblMCCapacity.Enabled = false;
					}
					else if( dCapacity < 1000 )
						this.lblMCCapacity1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
					else
					{
						dCapacity = dCapacity/1024;
						this.lblMCCapacity1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("gb");
					}
				}

				// rom 총용량
				rawValue = e[DeviceProperty.DEV_OPTIONROM.ToString()];
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				if( sCodeValue.Length <= 0 )
				{
					this.lblROMCapacity1.Text = String.Empty;
					this.lblROMCapacity.Enabled = false;
				}
				else if( sCodeValue.Equals("-1") )
				{
					this.lblROMCapacity1.Text = String.Empty;
					this.lblROMCapacity.Enabled = false;
				}
				else
				{
					lblROMCapacity.Enabled = true;

					// ROM capacity uses the MB and GB tiers with the same 1000 threshold.
					dCapacity = Convert.ToDouble(sCodeValue) / 1024;
					if( dCapacity <= 0 )
					{
						this.lblROMCapacity1.Text = String.Empty;
						this.lblROMCapacity.Enabled = false;
					}
					else if( dCapacity < 1000 )
						this.lblROMCapacity1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
					else
					{
						dCapacity = dCapacity/1024;
						this.lblROMCapacity1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("gb");
					}
				}

				// ram-disk 설정값
				rawValue = e[DeviceProperty.DEV_RAMDISKMODE.ToString()];
				// The callback has already turned the mode into localized On or Off text; any
				// other mode was left out, so its entry is missing and the label is blanked.
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				if( sCodeValue.Length <= 0 )
				{
					this.lblRAM1.Text = String.Empty;
					this.lblRAM.Enabled = false;
				}
				else
				{
					// string.ToString(IFormatProvider) returns the same text, so the mode is shown
					// exactly as the callback stored it.
					this.lblRAM1.Text = sCodeValue.ToString(formatProvider);
					this.lblRAM.Enabled = true;
				}

				// ramdisksize
				rawValue = e[DeviceProperty.DEV_RAMDISKSIZE.ToString()];
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				if( sCodeValue.Length <= 0 )
				{
					this.lblRAMCapacity1.Text = String.Empty;
					this.lblRAMCapacity.Enabled = false;
				}
				else if( sCodeValue.Equals("-1") )
				{
					this.lblRAMCapacity1.Text = String.Empty;
					this.lblRAMCapacity.Enabled = false;
				}
				else
				{
					lblRAMCapacity.Enabled = true;

					// RAM disk size follows the same MB and GB scaling as the disk values.
					dCapacity = Convert.ToDouble(sCodeValue) / 1024;
					if( dCapacity <= 0 )
					{
						this.lblRAMCapacity1.Text = String.Empty;
						this.lblRAMCapacity.Enabled = false;
					}
					else if( dCapacity < 1000 )
						this.lblRAMCapacity1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
					else
					{
						dCapacity = dCapacity/1024;
						this.lblRAMCapacity1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("gb");
					}
				}

				// SD card capacity
				rawValue = e[DeviceProperty.DEV_SDCARDCAPACITY.ToString()];
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				// SD card entries test empty and "-1" together, then use the same MB and GB
				// scaling.
				if( sCodeValue.Length <= 0 || sCodeValue.Equals("-1") )
				{
					this.labelSDCardCapacityValue.Text = String.Empty;
					this.labelSDCardCapacity.Enabled = false;
				}
				else
				{
					labelSDCardCapacity.Enabled = true;
					dCapacity = Convert.ToDouble(sCodeValue) / 1024;
					if( dCapacity <= 0 )
					{
						this.labelSDCardCapacityValue.Text = String.Empty;
						this.labelSDCardCapacity.Enabled = false;
					}
					else if( dCapacity < 1000 )
					{						
						this.labelSDCardCapacityValue.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
					}
					else
					{
						dCapacity = dCapacity/1024;
						this.labelSDCardCapacityValue.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("gb");
					}
				}


				// SD card free space
				rawValue = e[DeviceProperty.DEV_SDCARDFREESPACE.ToString()];
				sCodeValue = (rawValue == null)? String.Empty : rawValue.ToString();
				if( sCodeValue.Length <= 0 || sCodeValue.Equals("-1") )
				{
					this.labelSDCardFreeSpaceValue.Text = String.Empty;
					this.labelSDCardFreeSpace.Enabled = false;
				}
				else
				{
					labelSDCardFreeSpace.Enabled = true;
					dCapacity = Convert.ToDouble(sCodeValue) / 1024;
					if( dCapacity <= 0 )
					{
						this.labelSDCardFreeSpaceValue.Text = String.Empty;
						this.labelSDCardFreeSpace.Enabled = false;
					}
					else if( dCapacity < 1000 )
					{		
						this.labelSDCardFreeSpaceValue.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
					}
					else
					{
						dCapacity = dCapacity/1024;
						this.labelSDCardFreeSpaceValue.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("gb");
					}
				}

			}
			catch(Exception ex)
			{
				// Any failure, including a parse error, is only logged at debug level; labels
				// updated before it keep their new values.
				if( SingleDevicePropDlg.logger.IsDebugEnabled )
					SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.MemoryResourceSection_UpdateByDC()", ex);
				// ignore
			}
			finally
			{
				// Runs even after an exception, closing the refresh RefreshPane opened before
				// starting the controller fetch.
				this.frmDeviceProp.panelRefreshFinish();
			}

		}

		/// <summary>
		/// Handles the polling result on the UI thread: restores the title, shows total memory and
		/// closes the polling refresh through Enable.
		/// </summary>
		private void MemoryResourceSection_UpdateByPolling(object sender, GlobalEventArgs e)
		{
			cpnlSection.Text = this.sDefTitle;
			this.UpdateUI(e["DataHashtable"] as Hashtable);
			this.Enable();
		}

		/// <summary>
		/// Reads each requested id from the device controller while holding the dialog's
		/// refreshSyncObject, which GetPropsByPolling also takes, so the two fetches run one at a
		/// time. The result maps each id's string form to its RequestResult.
		/// </summary>
		private Hashtable GetPropsByDC(List<int> lstPropId)
		{
			Hashtable returnValue = new Hashtable();
			lock(this.frmDeviceProp.refreshSyncObject)
			{
				for( int i = 0 ; i < lstPropId.Count ; i++ )
				{
					try 
					{
						Object oResult = dc.GetProperty(lstPropId[i]);
						RequestResult rr = oResult as RequestResult;
						// Stored before the error check, so error results are kept, and any other
						// result type such as ErrorResult is stored as null. An id whose call
						// throws gets no entry at all.
						returnValue[lstPropId[i] + ""] = rr;

						if( rr != null )
						{
							if(rr.isError())
							{
								SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.GetPropsByDC(" + this.frmDeviceProp.DeviceId + " - " + lstPropId[i] + ") RequestResult error : " + rr.ErrorString);
								continue;
							}
						}
						else
						{
							ErrorResult er = oResult as ErrorResult;
							if( er != null )
							{
								SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.GetPropsByDC(" + this.frmDeviceProp.DeviceId + " - " + lstPropId[i] + ") ErrorResult : " + er.ErrorString);
							}
						}
					} 
					catch( DeviceControllerSystemErrorException de )
					{
						// Each failing property is logged and the loop moves on, so one bad id
						// does not stop the others.
						SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.GetPropsByDC(" + this.frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", de);
					}
					catch( DeviceControllerTimeoutException de )
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.GetPropsByDC(" + this.frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", de);
					}
					catch( Exception ex )
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.GetPropsByDC(" + this.frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", ex);
					}
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Runs on a worker thread once GetPropsByDC finishes. Each result that exists and is not
		/// an error is copied into event data as the string of its IntegerValue; null or error
		/// results are only logged. The data then goes to MemoryResourceSection_UpdateByDC on the
		/// UI thread.
		/// </summary>
		private void GetPropsByDCCallback(IAsyncResult async)
		{
			// EndInvoke pairs with the BeginInvoke in RefreshPane and yields the Hashtable
			// GetPropsByDC built.
			Hashtable returnValue = this.dcControllerDelegate.EndInvoke(async);
			if( returnValue != null )
			{
				try 
				{
					GlobalEventArgs geaData = new GlobalEventArgs("DevicePropMemory");
					RequestResult rr = returnValue[DeviceProperty.DEV_HARDDISKCAPACITY + ""] as RequestResult;
					if( rr == null )
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_HARDDISKCAPACITY is null");
					else
					{
						if(!rr.isError())
							geaData[DeviceProperty.DEV_HARDDISKCAPACITY + ""] = rr.IntegerValue + "";
					}
					rr = returnValue[DeviceProperty.DEV_AVAILABLEHARDDISK + ""] as RequestResult;
					if( rr == null )
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_AVAILABLEHARDDISK is null");
					else
					{
						if(!rr.isError())
							geaData[DeviceProperty.DEV_AVAILABLEHARDDISK + ""] = rr.IntegerValue + "";
					}
					rr = returnValue[DeviceProperty.DEV_MEMORYCARDCAPACITY + ""] as RequestResult;
					if( rr == null )
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_MEMORYCARDCAPACITY is null");
					else
					{
						if(!rr.isError())
							geaData[DeviceProperty.DEV_MEMORYCARDCAPACITY + ""] = rr.IntegerValue + "";
					}
					rr = returnValue[DeviceProperty.DEV_AVAILABLEMEMORYCARD + ""] as RequestResult;
					if( rr == null )
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_AVAILABLEMEMORYCARD is null");
					else
					{
						if(!rr.isError())
							geaData[DeviceProperty.DEV_AVAILABLEMEMORYCARD + ""] = rr.IntegerValue + "";
					}
					rr = returnValue[DeviceProperty.DEV_OPTIONROM + ""] as RequestResult;
					if( rr == null )
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_OPTIONROM is null");
					else
					{
						if(!rr.isError())
							geaData[DeviceProperty.DEV_OPTIONROM + ""] = rr.IntegerValue + "";
					}
					rr = returnValue[DeviceProperty.DEV_RAMDISKMODE + ""] as RequestResult;
					if( rr == null )
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_RAMDISKMODE is null");
					else
					{
						if(!rr.isError())
						{
							// Only 0 and 2 are mapped, to localized On and Off; any other value is
							// logged and left out, so the handler blanks the label.
							if( rr.IntegerValue == 0 ) //On
								geaData[DeviceProperty.DEV_RAMDISKMODE + ""] = LocalizeManager.GetLocalized("On");
							else if (rr.IntegerValue == 2) //Off
								geaData[DeviceProperty.DEV_RAMDISKMODE + ""] = LocalizeManager.GetLocalized("Off");
							else
							{
								SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.GetPropsByDCCallback(): " + DeviceProperty.DEV_RAMDISKMODE.ToString() + " " + rr.IntegerValue.ToString());
								SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.GetPropsByDCCallback(): Value must be 0 or 2(On or Off)");
							}
						}
					}
					rr = returnValue[DeviceProperty.DEV_RAMDISKSIZE + ""] as RequestResult;
					if( rr == null )
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_RAMDISKSIZE is null");
					else
					{
						if(!rr.isError())
							geaData[DeviceProperty.DEV_RAMDISKSIZE + ""] = rr.IntegerValue + "";
					}



					// SD card capacity
					rr = returnValue[DeviceProperty.DEV_SDCARDCAPACITY + ""] as RequestResult;
					// SD card entries test for null and error together and log one message for
					// both.
					if( rr != null && !rr.isError() )
					{
						geaData[DeviceProperty.DEV_SDCARDCAPACITY + ""] = rr.IntegerValue + "";
					}
					else
					{
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_SDCARDCAPACITY is null or ErrorResult");
					}


					// SD card free space
					rr = returnValue[DeviceProperty.DEV_SDCARDFREESPACE + ""] as RequestResult;
					if( rr != null && !rr.isError() )
					{
						geaData[DeviceProperty.DEV_SDCARDFREESPACE + ""] = rr.IntegerValue + "";
					}
					else
					{
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_SDCARDFREESPACE is null or ErrorResult");
					}


					// Invoke blocks this worker until the UI-thread handler returns; the handler's
					// finally closes the refresh.
					this.frmDeviceProp.Invoke(new GlobalEventHandler(this.MemoryResourceSection_UpdateByDC), new object[]{ this, geaData});
				}
				catch(Exception ex)
				{
					// If marshaling fails the refresh is still closed, but only while the dialog
					// exists, since Invoke on a disposed form throws.
					if( !this.frmDeviceProp.IsDisposed )
						this.frmDeviceProp.Invoke(new RefreshDelegate(this.frmDeviceProp.panelRefreshFinish));
					SingleDevicePropDlg.logger.Debug("DeviceProp.MemoryResourceSection.GetPropsByDCCallback()", ex);
				}
			}
		}
		/// <summary>
		/// Builds a PollingRecord named by sId with every requested id set to null, has
		/// DevicePolling.Manager refresh it for this device under the shared lock, then returns the
		/// dialog's GenerateDataHashtable for the same ids.
		/// </summary>
		private Hashtable GetPropsByPolling(List<int> lstPollingPropId)
		{
			PollingRecord pr = new PollingRecord(this.sId);
			for( int i = 0 ; i < lstPollingPropId.Count ;i++ )
				pr.AddProperty(lstPollingPropId[i], null);

			lock(this.frmDeviceProp.refreshSyncObject)
			{
				DevicePolling.Manager.Refresh(this.frmDeviceProp.DeviceId, pr);
			}
			return this.frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
		}

		/// <summary>
		/// On an EndInvoke failure the dialog is told through panelRefreshFailed instead of
		/// panelRefreshFinish, and nothing is passed to the UI thread.
		/// </summary>
		private void GetPropsByPollingCallback(IAsyncResult async)
		{
			Hashtable returnValue = null;
			try
			{
				returnValue = this.dpPollingDelegate.EndInvoke(async);
			}
			catch(Exception ex)
			{
				this.frmDeviceProp.panelRefreshFailed("DeviceProp.MemoryResourceSection.GetPropsByPollingCallback()", ex);
				return;
			}
			if( returnValue != null )
			{
				try 
				{
					// The whole Hashtable travels under the "DataHashtable" key, which
					// MemoryResourceSection_UpdateByPolling reads back.
					GlobalEventArgs geaData = new GlobalEventArgs("DevicePropMemoryResource");
					geaData["DataHashtable"] = returnValue;
					this.frmDeviceProp.Invoke(new GlobalEventHandler(this.MemoryResourceSection_UpdateByPolling), new object[]{ this, geaData});
				}
				catch(Exception ex)
				{
					if( !this.frmDeviceProp.IsDisposed )
						this.frmDeviceProp.Invoke(new RefreshDelegate(this.frmDeviceProp.panelRefreshFinish));
					SingleDevicePropDlg.logger.Debug("DeviceProp.MediaInputSection.GetPropsByPollingCallback()", ex);
				}
			}
			else
			{
				Console.WriteLine("DevicePropMemoryResource : Hashtable data null");
			}
		}

		#endregion


		#region Util Functions
		/// <summary>
		/// Shows total memory from a Hashtable keyed by the property id itself, not its string
		/// form. There is no GB tier: raw 4194304 becomes 4096 and shows as "4,096 MB". A null
		/// table or missing key leaves the labels unchanged; an empty value blanks and disables
		/// them.
		/// </summary>
		private void UpdateUI(Hashtable htData)
		{
			// The title is restored even when htData is null.
			cpnlSection.Text = this.sDefTitle;
			IFormatProvider  formatProvider = Thread.CurrentThread.CurrentUICulture;
			String sCodeValue = null;
			Double dCapacity;

			if( htData == null ) return;
			if( htData.Contains(DeviceProperty.DEV_TOTALMEMORY) )
			{
				sCodeValue = (htData[DeviceProperty.DEV_TOTALMEMORY] == null)? String.Empty : htData[DeviceProperty.DEV_TOTALMEMORY].ToString();
				if( sCodeValue.Length > 0 )
				{
					this.lblTotalMemory.Enabled = true;
					dCapacity = Convert.ToDouble(sCodeValue) / 1024;
					this.lblTotalMemory1.Text = dCapacity.ToString("N0", formatProvider) + " " + this.frmDeviceProp.CommonResources.GetString("mb");
				}
				else
				{
					this.lblTotalMemory1.Text = String.Empty;
					this.lblTotalMemory.Enabled = false;
				}
			}
		}
		#endregion
		/// <summary>
		/// Disposes the designer components, then lets the base class dispose the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
	    {
	    	if(disposing && (components != null))
	    	{
	    		components.Dispose();
	    	}
	    	base.Dispose(disposing);
	    }

		/// <summary>
		/// Creates the panel and labels, applies size, position and text from the resource file,
		/// and wires the three collapse events handled above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryResourceSection));
			this.cpnlSection = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.labelSDCardFreeSpaceValue = new System.Windows.Forms.Label();
			this.labelSDCardCapacityValue = new System.Windows.Forms.Label();
			this.labelSDCardFreeSpace = new System.Windows.Forms.Label();
			this.labelSDCardCapacity = new System.Windows.Forms.Label();
			this.lblBottom = new System.Windows.Forms.Label();
			this.lblMCFreeSize = new System.Windows.Forms.Label();
			this.lblROMCapacity1 = new System.Windows.Forms.Label();
			this.lblHDFreeSize = new System.Windows.Forms.Label();
			this.lblROMCapacity = new System.Windows.Forms.Label();
			this.lblRAM = new System.Windows.Forms.Label();
			this.lblRAMCapacity = new System.Windows.Forms.Label();
			this.lblHDCapacity1 = new System.Windows.Forms.Label();
			this.lblHDCapacity = new System.Windows.Forms.Label();
			this.lblRAM1 = new System.Windows.Forms.Label();
			this.lblMCFreeSize1 = new System.Windows.Forms.Label();
			this.lblHDFreeSize1 = new System.Windows.Forms.Label();
			this.lblRAMCapacity1 = new System.Windows.Forms.Label();
			this.lblTotalMemory1 = new System.Windows.Forms.Label();
			this.lblMCCapacity = new System.Windows.Forms.Label();
			this.lblMCCapacity1 = new System.Windows.Forms.Label();
			this.lblTotalMemory = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.pnlContent);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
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
			this.pnlContent.Controls.Add(this.labelSDCardFreeSpaceValue);
			this.pnlContent.Controls.Add(this.labelSDCardCapacityValue);
			this.pnlContent.Controls.Add(this.labelSDCardFreeSpace);
			this.pnlContent.Controls.Add(this.labelSDCardCapacity);
			this.pnlContent.Controls.Add(this.lblBottom);
			this.pnlContent.Controls.Add(this.lblMCFreeSize);
			this.pnlContent.Controls.Add(this.lblROMCapacity1);
			this.pnlContent.Controls.Add(this.lblHDFreeSize);
			this.pnlContent.Controls.Add(this.lblROMCapacity);
			this.pnlContent.Controls.Add(this.lblRAM);
			this.pnlContent.Controls.Add(this.lblRAMCapacity);
			this.pnlContent.Controls.Add(this.lblHDCapacity1);
			this.pnlContent.Controls.Add(this.lblHDCapacity);
			this.pnlContent.Controls.Add(this.lblRAM1);
			this.pnlContent.Controls.Add(this.lblMCFreeSize1);
			this.pnlContent.Controls.Add(this.lblHDFreeSize1);
			this.pnlContent.Controls.Add(this.lblRAMCapacity1);
			this.pnlContent.Controls.Add(this.lblTotalMemory1);
			this.pnlContent.Controls.Add(this.lblMCCapacity);
			this.pnlContent.Controls.Add(this.lblMCCapacity1);
			this.pnlContent.Controls.Add(this.lblTotalMemory);
			this.pnlContent.Name = "pnlContent";
			// 
			// labelSDCardFreeSpaceValue
			// 
			resources.ApplyResources(this.labelSDCardFreeSpaceValue, "labelSDCardFreeSpaceValue");
			this.labelSDCardFreeSpaceValue.Name = "labelSDCardFreeSpaceValue";
			// 
			// labelSDCardCapacityValue
			// 
			resources.ApplyResources(this.labelSDCardCapacityValue, "labelSDCardCapacityValue");
			this.labelSDCardCapacityValue.Name = "labelSDCardCapacityValue";
			// 
			// labelSDCardFreeSpace
			// 
			resources.ApplyResources(this.labelSDCardFreeSpace, "labelSDCardFreeSpace");
			this.labelSDCardFreeSpace.Name = "labelSDCardFreeSpace";
			// 
			// labelSDCardCapacity
			// 
			resources.ApplyResources(this.labelSDCardCapacity, "labelSDCardCapacity");
			this.labelSDCardCapacity.Name = "labelSDCardCapacity";
			// 
			// lblBottom
			// 
			resources.ApplyResources(this.lblBottom, "lblBottom");
			this.lblBottom.Name = "lblBottom";
			// 
			// lblMCFreeSize
			// 
			resources.ApplyResources(this.lblMCFreeSize, "lblMCFreeSize");
			this.lblMCFreeSize.Name = "lblMCFreeSize";
			// 
			// lblROMCapacity1
			// 
			resources.ApplyResources(this.lblROMCapacity1, "lblROMCapacity1");
			this.lblROMCapacity1.Name = "lblROMCapacity1";
			// 
			// lblHDFreeSize
			// 
			resources.ApplyResources(this.lblHDFreeSize, "lblHDFreeSize");
			this.lblHDFreeSize.Name = "lblHDFreeSize";
			// 
			// lblROMCapacity
			// 
			resources.ApplyResources(this.lblROMCapacity, "lblROMCapacity");
			this.lblROMCapacity.Name = "lblROMCapacity";
			// 
			// lblRAM
			// 
			resources.ApplyResources(this.lblRAM, "lblRAM");
			this.lblRAM.Name = "lblRAM";
			// 
			// lblRAMCapacity
			// 
			resources.ApplyResources(this.lblRAMCapacity, "lblRAMCapacity");
			this.lblRAMCapacity.Name = "lblRAMCapacity";
			// 
			// lblHDCapacity1
			// 
			resources.ApplyResources(this.lblHDCapacity1, "lblHDCapacity1");
			this.lblHDCapacity1.Name = "lblHDCapacity1";
			// 
			// lblHDCapacity
			// 
			resources.ApplyResources(this.lblHDCapacity, "lblHDCapacity");
			this.lblHDCapacity.Name = "lblHDCapacity";
			// 
			// lblRAM1
			// 
			resources.ApplyResources(this.lblRAM1, "lblRAM1");
			this.lblRAM1.Name = "lblRAM1";
			// 
			// lblMCFreeSize1
			// 
			resources.ApplyResources(this.lblMCFreeSize1, "lblMCFreeSize1");
			this.lblMCFreeSize1.Name = "lblMCFreeSize1";
			// 
			// lblHDFreeSize1
			// 
			resources.ApplyResources(this.lblHDFreeSize1, "lblHDFreeSize1");
			this.lblHDFreeSize1.Name = "lblHDFreeSize1";
			// 
			// lblRAMCapacity1
			// 
			resources.ApplyResources(this.lblRAMCapacity1, "lblRAMCapacity1");
			this.lblRAMCapacity1.Name = "lblRAMCapacity1";
			// 
			// lblTotalMemory1
			// 
			resources.ApplyResources(this.lblTotalMemory1, "lblTotalMemory1");
			this.lblTotalMemory1.Name = "lblTotalMemory1";
			// 
			// lblMCCapacity
			// 
			resources.ApplyResources(this.lblMCCapacity, "lblMCCapacity");
			this.lblMCCapacity.Name = "lblMCCapacity";
			// 
			// lblMCCapacity1
			// 
			resources.ApplyResources(this.lblMCCapacity1, "lblMCCapacity1");
			this.lblMCCapacity1.Name = "lblMCCapacity1";
			// 
			// lblTotalMemory
			// 
			resources.ApplyResources(this.lblTotalMemory, "lblTotalMemory");
			this.lblTotalMemory.Name = "lblTotalMemory";
			// 
			// MemoryResourceSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.DoubleBuffered = true;
			this.Name = "MemoryResourceSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
