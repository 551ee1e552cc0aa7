/*
 * Shows device alerts in a collapsible properties section: a description, troubleshooting text, an
 * "n of m" index and previous/next buttons. Setting Owner binds the section to the dialog and its
 * device controller. RefreshPane runs GetPropsByDC asynchronously through a delegate; it reloads
 * the dialog's shared Device3DData under refreshSyncObject. GetPropsByDCCallback then marshals the
 * result onto the dialog's UI thread, where DeviceAlertSection_UpdateByDC calls UpdateAlertText.
 * The bNewModule flag chooses the display mode: indexed err/advice resource strings, or title/body
 * resource ids.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.QuaroRen;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.DeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	internal sealed class DeviceAlertSection : UserControl, IPropertiesSection
	{
		/// <summary>
		/// Returned by SectionId; the SectionId setter discards any assigned value.
		/// </summary>
		private string					sId								= "DeviceAlert";
		private	SingleDevicePropDlg		frmDeviceProp = null;
		private IDeviceController		dc = null;
		/// <summary>
		/// The same delegate instance is used for BeginInvoke in RefreshPane and for EndInvoke in
		/// GetPropsByDCCallback, so it is created once in the constructor.
		/// </summary>
		private DeviceControllerDelegate	dcControllerDelegate;
		/// <summary>
		/// Set on the first real expansion so that PanelExpanding calls SetProperties only once.
		/// </summary>
		private bool					bInitExpanded					= false;

		public DeviceAlertSection()
		{
			InitializeComponent();

			dcControllerDelegate = new DeviceControllerDelegate(GetPropsByDC);
			
			txtAlertDescription.Text = "";
			txtTroubleshooting.Text = "";
			lblAlertIdx.Text = String.Format(LocalizeManager.GetLocalized("{0} of {1}"), 0, 0);
		}
		#region IPropertiesSection Members
		
		public Object Owner 
		{
			get
			{
				return frmDeviceProp;
			}
			set
			{
				// The cast throws for any value that is not a SingleDevicePropDlg. A null value
				// passes the cast, then fails when DeviceController is read on the next line.
				frmDeviceProp = (SingleDevicePropDlg)value;
				dc = frmDeviceProp.DeviceController;
				
				RequestResult nRet;
				if(dc != null)
				{
					// The returned value is cast to RequestResult. A StringValue of "NotSupported"
					// hides the section panel, and any other reply shows it. Without a controller,
					// visibility is left unchanged.
					nRet = (RequestResult)dc.GetProperty(1054379);
					if(nRet != null && String.Equals(nRet.StringValue, "NotSupported"))
					{
						SectionPanel.Hide();
					}
					else
					{
						SectionPanel.Show();
					}
				}
			}
		}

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

		public Panel SectionPanel
		{
			get
			{
				return cpnlSection;
			}
		}

		/// <summary>
		/// Any missing data, new-module mode or an empty alert list disables both buttons.
		/// Otherwise the index decides: with 3 alerts, nAlertIdx 0 disables Previous only and
		/// nAlertIdx 2 disables Next only.
		/// </summary>
		public void Enable()
		{
			if(frmDeviceProp.Device3DData == null)
			{
				Disable();
				return;
			}
			if(frmDeviceProp.Device3DData.bNewModule)
			{
				Disable();
				return;
			}
			if(frmDeviceProp.Device3DData.lstAlertTables == null)
			{
				Disable();
				return;
			}
			if(frmDeviceProp.Device3DData.lstAlertTables.Count <= 0)
			{
				Disable();
				return;
			}

			if(frmDeviceProp.Device3DData.nAlertIdx <= 0)
			{
				btnPrevious.Enabled	= false;
			}
			else
			{
				btnPrevious.Enabled	= true;
			}
			
			if(frmDeviceProp.Device3DData.nAlertIdx >= frmDeviceProp.Device3DData.lstAlertTables.Count - 1)
			{
				btnNext.Enabled		= false;
			}
			else
			{
				btnNext.Enabled		= true;
			}
		}

		public void Disable()
		{
			btnPrevious.Enabled = false;
			btnNext.Enabled		= false;
		}

		/// <summary>
		/// Returns false with no owner, or in read-only mode after clearing the texts. Returns true
		/// without loading while the basic setting section is expanded. Otherwise it starts the
		/// async load and returns true, even if starting the load threw.
		/// </summary>
		public bool RefreshPane()
		{	
			if(frmDeviceProp == null)
			{
				return false;
			}
			// The buttons stay disabled during the reload; UpdateAlertText re-enables them through
			// Enable once the new data is shown.
			Disable();
			if(frmDeviceProp.AccessMode == AccessMode.READ_ONLY)
			{
				txtAlertDescription.Text = "";
				txtTroubleshooting.Text = "";
				Console.WriteLine("DeviceProp.DeviceAlertSection.RefreshPane() set lblAlertIdx.Text to 0");
				lblAlertIdx.Text = String.Format(LocalizeManager.GetLocalized("{0} of {1}"), 0, 0);
				return false;
			}
			if(!((CollapsiblePanel)frmDeviceProp.BasicSettingSection.SectionPanel).Collapsed)
			{
				return true;
			}
			try
			{
				List<int>	lstPropId = new List<int>();
				// Every start must be paired with panelRefreshFinish, or with panelRefreshFailed
				// from the callback. The finish comes from DeviceAlertSection_UpdateByDC or from
				// the catch blocks here and in the callback.
				frmDeviceProp.panelRefreshStart();
				// GetPropsByDC never reads this empty list, and no state object is passed to the
				// callback.
				dcControllerDelegate.BeginInvoke(lstPropId, new AsyncCallback(GetPropsByDCCallback), null);
			}
			catch(Exception e)
			{
				if(!frmDeviceProp.IsDisposed)
				{
					frmDeviceProp.panelRefreshFinish();
				}
				if(SingleDevicePropDlg.logger.IsDebugEnabled)
				{
					SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.RefreshPane()", e);
				}
			}
			return true;
		}
		
		/// <summary>
		/// The section only displays data, so Save always reports success, GetErrorMessage returns
		/// null and GetProperties returns null.
		/// </summary>
		public bool Save()
		{
			return true;
		}

		public string GetErrorMessage()
		{
			return null;
		}

		/// <summary>
		/// The prop argument is never read; PanelExpanding calls this method with null.
		/// </summary>
		public void SetProperties(IDictionary prop)
		{
			Console.WriteLine("DeviceProp.DeviceAlertSection.SetProperties()");
			if(frmDeviceProp == null || frmDeviceProp.AccessMode == AccessMode.READ_ONLY)
			{
				txtAlertDescription.Text = "";
				txtTroubleshooting.Text = "";
				Console.WriteLine("DeviceProp.DeviceAlertSection.SetProperties() set lblAlertIdx.Text to 0");
				lblAlertIdx.Text = String.Format(LocalizeManager.GetLocalized("{0} of {1}"), 0, 0);
				Disable();
			}
			else
			{
				UpdateAlertText();
			}

			// Only expands the section, never collapses it. Old-module mode needs a non-empty
			// alert table list, and new-module mode needs a non-empty sBlnTitleID.
			if(frmDeviceProp == null || frmDeviceProp.Device3DData == null || !frmDeviceProp.Device3DData.bNewModule)
			{
				if(frmDeviceProp != null && frmDeviceProp.Device3DData != null && frmDeviceProp.Device3DData.lstAlertTables != null && frmDeviceProp.Device3DData.lstAlertTables.Count > 0)
				{
					((CollapsiblePanel)SectionPanel).Collapsed = false;
				}
			}
			else
			{
				if(frmDeviceProp != null && frmDeviceProp.Device3DData  != null &&frmDeviceProp.Device3DData.sBlnTitleID != null && frmDeviceProp.Device3DData.sBlnTitleID != "")
				{
					((CollapsiblePanel)SectionPanel).Collapsed = false;
				}
			}
			
		}

		public IDictionary GetProperties()
		{
			return null;
		}

		#endregion

		void cpnlSection_PanelCollapsing(object sender, EventArgs e)
		{
		}

		void cpnlSection_PanelExpanding(object sender, EventArgs e)
		{
			// Leaving bInitExpanded false here means an expansion during connection is retried on
			// the next expansion.
			if(frmDeviceProp == null || frmDeviceProp.Connecting)
			{
				return;
			}
			if(!bInitExpanded)
			{
				bInitExpanded = true;
				SetProperties(null);
			}
		}

		void cpnlSection_PanelExpanded(object sender, EventArgs e)
		{
		}

		void DeviceAlertSection_UpdateByDC(Object sender, GlobalEventArgs e)
		{
			try
			{
				Console.WriteLine("DeviceProp.DeviceAlertSection.DeviceAlertSection_UpdateByDC()");
				// The key is present only when GetPropsByDC found a changed alert string;
				// otherwise the text is left as it was.
				if(e.GetProperties().Contains("Device3DData"))
				{
					UpdateAlertText();
				}
			}
			catch(Exception ex)
			{
				if(SingleDevicePropDlg.logger.IsDebugEnabled)
				{
					SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.DeviceAlertSection_UpdateByDC()", ex);
				}
			}
			finally
			{
				// Runs even when nothing changed or updating threw, closing the panelRefreshStart
				// from RefreshPane.
				frmDeviceProp.panelRefreshFinish();
			}
		}
		
		void btnPrevious_Click(object sender, EventArgs e)
		{
			try
			{
				// There is no lower bound check here; it relies on Enable having disabled Previous
				// at index 0.
				frmDeviceProp.Device3DData.nAlertIdx--;
				
				Console.WriteLine(frmDeviceProp.Device3DData.nAlertIdx + "/" + frmDeviceProp.Device3DData.lstAlertTables.Count);
				frmDeviceProp.ObjectQuaroRen.Render3DAlert(frmDeviceProp.Device3DData);
				UpdateAlertText();
			}
			catch(Exception ex)
			{
				// Walks to the innermost exception so the logged stack trace comes from the root
				// failure.
				while(ex.InnerException != null)
				{
					ex = ex.InnerException;
				}
				if(SingleDevicePropDlg.logger.IsDebugEnabled)
				{
					SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.btnPrevious_Click() Error call stack = " + ex.StackTrace);
				}
			}
		}

		void btnNext_Click(object sender, EventArgs e)
		{
			try
			{
				// There is no upper bound check here. Render3DAlert runs with the incremented
				// index, and UpdateAlertText afterwards pulls a too-large index back to the last
				// table.
				frmDeviceProp.Device3DData.nAlertIdx++;
				Console.WriteLine(frmDeviceProp.Device3DData.nAlertIdx + "/" + frmDeviceProp.Device3DData.lstAlertTables.Count);
				frmDeviceProp.ObjectQuaroRen.Render3DAlert(frmDeviceProp.Device3DData);
				UpdateAlertText();
			}
			catch(Exception ex)
			{
				while(ex.InnerException != null)
				{
					ex = ex.InnerException;
				}
				if(SingleDevicePropDlg.logger.IsDebugEnabled)
				{
					SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.btnNext_Click() Error call stack = " + ex.StackTrace);
				}
			}
		}
		#region GetPropsByDC
		/// <summary>
		/// Runs on a worker thread and only marks whether the alert changed. It captures
		/// AlertString, reloads basic and alert data, sets nColorSet and validates the alert tables
		/// against the 3D window. It then puts Device3DData into the result only if AlertString
		/// differs; otherwise it returns an empty table.
		/// </summary>
		private Hashtable GetPropsByDC(List<int> lstPropId)
		{
			//Get properties for current DC
			Hashtable	nResultTable = new Hashtable();

				String	preAlert = frmDeviceProp.Device3DData.AlertString;
				
				lock(frmDeviceProp.refreshSyncObject)
				{
					// Each load holds refreshSyncObject separately, so other holders of that lock
					// can run between the basic load and the alert load.
					frmDeviceProp.ObjectQuaroRen.Load3DBasicData(frmDeviceProp.DeviceId, frmDeviceProp.ModelName, dc, frmDeviceProp.Device3DData, null);
				}
				frmDeviceProp.Device3DData.nColorSet = frmDeviceProp.ObjectQuaroRen.GetColorValue(frmDeviceProp.ModelName);
				lock(frmDeviceProp.refreshSyncObject)
				{
					frmDeviceProp.ObjectQuaroRen.Load3DAlertData(frmDeviceProp.DeviceId, dc, frmDeviceProp.Device3DData, "");
				}

				if(SingleDevicePropDlg.logger.IsDebugEnabled)
				{
					SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.GetPropsByDC() Device3DData = " + frmDeviceProp.Device3DData);
				}
				Console.WriteLine("DeviceProp.DeviceAlertSection.GetPropsByDC() Device3DData = " + frmDeviceProp.Device3DData);
				
					Int32 nWnd	= frmDeviceProp.BasicSettingSection.GetDevice3DWndHandle();
					frmDeviceProp.ObjectQuaroRen.ValidateAlertTables(nWnd, frmDeviceProp.Device3DData);
					String	posAlert = frmDeviceProp.Device3DData.AlertString;

					if(SingleDevicePropDlg.logger.IsDebugEnabled)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.GetPropsByDC() Alert = " + posAlert);
					}

					// Compared with String.Equals; an unchanged string leaves the table empty, so
					// DeviceAlertSection_UpdateByDC skips UpdateAlertText.
					if(!posAlert.Equals(preAlert))
					{
						nResultTable["Device3DData"]	= frmDeviceProp.Device3DData;
					}

			return nResultTable;
		}
		#endregion
		/// <summary>
		/// Runs on a worker thread. EndInvoke rethrows anything GetPropsByDC threw; that is
		/// reported through panelRefreshFailed, nResultTable stays null and nothing further runs.
		/// </summary>
		void GetPropsByDCCallback(IAsyncResult async)
		{
			Hashtable nResultTable = null;
			try
			{
				nResultTable = dcControllerDelegate.EndInvoke(async);
			}
			catch(Exception ex)
			{
				frmDeviceProp.panelRefreshFailed("DeviceProp.DeviceAlertSection.GetPropsByDCCallback()", ex);
			}
			if(nResultTable != null)
			{
				try
				{
					GlobalEventArgs		e = new GlobalEventArgs("DevicePropDeviceAlert");
					if(nResultTable.Contains("Device3DData"))
					{
						e["Device3DData"]			= nResultTable["Device3DData"];
					}

					// Invoke runs DeviceAlertSection_UpdateByDC on the dialog's UI thread and
					// waits for it, since controls may only be touched there.
					frmDeviceProp.Invoke(new GlobalEventHandler(DeviceAlertSection_UpdateByDC), this, e);
				}
				catch(Exception ex)
				{
					// Finishing the refresh is also marshalled to the UI thread, and is skipped
					// when the dialog is already disposed.
					if(!frmDeviceProp.IsDisposed)
					{
						frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
					}
					if(SingleDevicePropDlg.logger.IsDebugEnabled)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.GetPropsByDCCallback()", ex);
					}
				}
			}
		}

		/// <summary>
		/// Old-module mode needs a non-empty lstAlertTables; otherwise it shows "0 of 0" and the
		/// no-alert message. New-module mode also needs a non-empty lstStatusCode and sBlnTitleID;
		/// otherwise the label is blank and both buttons are hidden. Each failed check returns
		/// early with the buttons disabled.
		/// </summary>
		private void UpdateAlertText()
		{
			String		strResult;
			
			if(frmDeviceProp.Device3DData == null || !frmDeviceProp.Device3DData.bNewModule)
			{
				if(frmDeviceProp.Device3DData == null || frmDeviceProp.Device3DData.lstAlertTables == null || frmDeviceProp.Device3DData.lstAlertTables.Count <= 0)
				{
					Console.WriteLine("DeviceProp.DeviceAlertSection.UpdateAlertText() set lblAlertIdx.Text to 0");
					if(SingleDevicePropDlg.logger.IsDebugEnabled)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.UpdateAlertText() No alert");
					}
					lblAlertIdx.Text = String.Format(LocalizeManager.GetLocalized("{0} of {1}"), 0, 0);
					txtAlertDescription.Text = ResourceService.GetString("msg_no_alert");
					txtTroubleshooting.Text = "";
					Disable();
					return;
				}
			}
			else
			{
				if(frmDeviceProp.Device3DData == null || frmDeviceProp.Device3DData.lstStatusCode == null || frmDeviceProp.Device3DData.lstStatusCode.Count <= 0 || frmDeviceProp.Device3DData.sBlnTitleID == null || frmDeviceProp.Device3DData.sBlnTitleID == "")
				{
					Console.WriteLine("DeviceProp.DeviceAlertSection.UpdateAlertText() set lblAlertIdx.Text to 0");
					if(SingleDevicePropDlg.logger.IsDebugEnabled)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.UpdateAlertText() No alert");
					}
					lblAlertIdx.Text = "";
					txtAlertDescription.Text = ResourceService.GetString("msg_no_alert");
					txtTroubleshooting.Text = "";
					Disable();
					btnPrevious.Visible = false;
					btnNext.Visible=false;
					return;
				}

				if(frmDeviceProp.Device3DData == null || frmDeviceProp.Device3DData.lstAlertTables == null || frmDeviceProp.Device3DData.lstAlertTables.Count <= 0)
				{
					Console.WriteLine("DeviceProp.DeviceAlertSection.UpdateAlertText() set lblAlertIdx.Text to 0");
					if(SingleDevicePropDlg.logger.IsDebugEnabled)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.UpdateAlertText() No alert");
					}
					lblAlertIdx.Text = "";
					txtAlertDescription.Text = ResourceService.GetString("msg_no_alert");
					txtTroubleshooting.Text = "";
					Disable();
					btnPrevious.Visible = false;
					btnNext.Visible=false;
					return;
				}
			}

			if(!frmDeviceProp.Device3DData.bNewModule)
			{
				// The loop only lowers the index. For example, nAlertIdx 4 with 3 tables steps
				// down to 2 and the label reads "3 of 3". The list is known to be non-empty here,
				// so the loop ends.
				while(frmDeviceProp.Device3DData.nAlertIdx + 1 > frmDeviceProp.Device3DData.lstAlertTables.Count)
				{
					frmDeviceProp.Device3DData.nAlertIdx--;
				}
				lblAlertIdx.Text = String.Format(LocalizeManager.GetLocalized("{0} of {1}"), frmDeviceProp.Device3DData.nAlertIdx + 1, frmDeviceProp.Device3DData.lstAlertTables.Count);
			}
			else
			{
				lblAlertIdx.Text = "";
				btnPrevious.Visible = false;
				btnNext.Visible=false;
			}

			if(!frmDeviceProp.Device3DData.bNewModule)
			{
				// A value of -1 blanks both texts. Any other n selects the resource keys "err"+n
				// and "advice"+n, so 7 gives "err7" and "advice7".
				if(frmDeviceProp.Device3DData.nAlertStringIdx == -1)
				{
					if(SingleDevicePropDlg.logger.IsDebugEnabled)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.DeviceAlertSection.UpdateAlertText() nAlertStringIdx == -1");
					}
					txtAlertDescription.Text = "";
					txtTroubleshooting.Text = "";
				}
				else
				{
					strResult = LocalizeManager.GetLocalized("err" + frmDeviceProp.Device3DData.nAlertStringIdx);
					txtAlertDescription.Text = strResult;
			
					strResult = LocalizeManager.GetLocalized("advice" + frmDeviceProp.Device3DData.nAlertStringIdx);
					txtTroubleshooting.Text = strResult;
				}
			}
			else
			{
				String		strValue;
				if(frmDeviceProp.Device3DData.sBlnTitleID == null)
				{
					txtAlertDescription.Text = "";
				}
				else
				{
					strValue		= LocalizeManager.GetLocalized(frmDeviceProp.Device3DData.sBlnTitleID);
					txtAlertDescription.Text = strValue;
				}
			
				if(frmDeviceProp.Device3DData.sBlnBodyID == null)
				{
					txtTroubleshooting.Text = "";
				}
				else
				{
					strValue		= LocalizeManager.GetLocalized(frmDeviceProp.Device3DData.sBlnBodyID);
					// A body id containing "_BTN" is treated as a format string, and its {0} is
					// filled with the localized sButtonID.
					if(frmDeviceProp.Device3DData.sBlnBodyID.Contains("_BTN"))
					{
						strValue = String.Format(strValue, LocalizeManager.GetLocalized(frmDeviceProp.Device3DData.sButtonID));
					}
					txtTroubleshooting.Text = strValue;
				}
			}

			// Runs last so the button state reflects the clamped index; in new-module mode Enable
			// disables both buttons.
			Enable();
		}

		#region Windows Forms Designer generated code

		/// <summary>
		/// Child controls created in InitializeComponent; SectionPanel exposes cpnlSection.
		/// </summary>
		private CollapsiblePanel		cpnlSection;
		private Label					lblTroubleshooting;
		private Label					lblAlertDescription;
		private TextBox					txtAlertDescription;
		private TextBox					txtTroubleshooting;
		private Label					lblAlertIdx;
		private Button					btnNext;
		private Button					btnPrevious;
		private Label					lblBottom;
		private Panel					pnlContent;
		private IContainer				components = null;

		/// <summary>
		/// Disposes the designer component container before the base control disposes its children.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree with layout and text taken from the resources, and starts with
		/// cpnlSection expanded. It wires the expand/collapse events to the handlers above and the
		/// button clicks to alert stepping.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceAlertSection));
			this.cpnlSection = new CollapsiblePanel();
			this.pnlContent = new Panel();
			this.lblBottom = new Label();
			this.btnPrevious = new Button();
			this.lblAlertIdx = new Label();
			this.lblAlertDescription = new Label();
			this.txtTroubleshooting = new TextBox();
			this.btnNext = new Button();
			this.txtAlertDescription = new TextBox();
			this.lblTroubleshooting = new Label();
			this.cpnlSection.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.SuspendLayout();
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
			this.pnlContent.Controls.Add(this.lblBottom);
			this.pnlContent.Controls.Add(this.btnPrevious);
			this.pnlContent.Controls.Add(this.lblAlertIdx);
			this.pnlContent.Controls.Add(this.lblAlertDescription);
			this.pnlContent.Controls.Add(this.txtTroubleshooting);
			this.pnlContent.Controls.Add(this.btnNext);
			this.pnlContent.Controls.Add(this.txtAlertDescription);
			this.pnlContent.Controls.Add(this.lblTroubleshooting);
			this.pnlContent.Name = "pnlContent";
			// 
			// lblBottom
			// 
			resources.ApplyResources(this.lblBottom, "lblBottom");
			this.lblBottom.Name = "lblBottom";
			// 
			// btnPrevious
			// 
			resources.ApplyResources(this.btnPrevious, "btnPrevious");
			this.btnPrevious.BackColor = SystemColors.ButtonFace;
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.UseVisualStyleBackColor = false;
			this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
			// 
			// lblAlertIdx
			// 
			resources.ApplyResources(this.lblAlertIdx, "lblAlertIdx");
			this.lblAlertIdx.Name = "lblAlertIdx";
			// 
			// lblAlertDescription
			// 
			resources.ApplyResources(this.lblAlertDescription, "lblAlertDescription");
			this.lblAlertDescription.Name = "lblAlertDescription";
			// 
			// txtTroubleshooting
			// 
			resources.ApplyResources(this.txtTroubleshooting, "txtTroubleshooting");
			this.txtTroubleshooting.BackColor = Color.White;
			this.txtTroubleshooting.Name = "txtTroubleshooting";
			this.txtTroubleshooting.ReadOnly = true;
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.BackColor = SystemColors.ButtonFace;
			this.btnNext.Name = "btnNext";
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			// 
			// txtAlertDescription
			// 
			resources.ApplyResources(this.txtAlertDescription, "txtAlertDescription");
			this.txtAlertDescription.BackColor = Color.White;
			this.txtAlertDescription.Name = "txtAlertDescription";
			this.txtAlertDescription.ReadOnly = true;
			// 
			// lblTroubleshooting
			// 
			resources.ApplyResources(this.lblTroubleshooting, "lblTroubleshooting");
			this.lblTroubleshooting.Name = "lblTroubleshooting";
			// 
			// DeviceAlertSection
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.DoubleBuffered = true;
			this.Name = "DeviceAlertSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
