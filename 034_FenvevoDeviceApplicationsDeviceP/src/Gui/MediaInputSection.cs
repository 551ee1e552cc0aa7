/*
 * Shows one device's input trays as a collapsible list in the properties dialog, loading them on
 * the panel's first expansion or whenever SetProperties is called. RefreshPane marks the dialog as
 * refreshing and starts GetPropsByDC on a background thread, which reads nine device properties
 * under the dialog's refresh lock. GetPropsByDCCallback, still off the UI thread, turns the
 * results into MediaInput rows in lstMediaInputs. It then uses the dialog's Invoke to rebuild the
 * list view on the UI thread through UpdateUI. Owner must be set before any refresh, since it
 * supplies both the dialog and the device controller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceProperties.Gui;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	/// <summary>	ìü óÕÉgÉåÉC ASʪä
	/// </summary>
	internal sealed partial class MediaInputSection : UserControl, IPropertiesSection
	{

		#region private member
		/// <summary>
		/// Returned by SectionId; its setter discards any assigned value.
		/// </summary>
		private string						sId = "MediaInput";
		private CollapsiblePanel			cpnlSection;
		private ListView					lvMediaInput;
		private	ColumnHeader				MediaSize;
		private	ColumnHeader				MediaType;
		private ColumnHeader				Capacity;
		private ColumnHeader				Level;
		private Label						lblBottom;
		private ColumnHeader				Tray;
		private Panel						pnlContent;
		private SingleDevicePropDlg			frmDeviceProp;
		/// <summary>
		/// Caption as applied from the designer resources, restored after a load because
		/// RefreshPane replaces the caption with a loading text.
		/// </summary>
		private string						sDefTitle;
		/// <summary>
		/// Filled on the worker thread in GetPropsByDCCallback and read on the UI thread in
		/// UpdateUI; the blocking Invoke between them keeps the two in order.
		/// </summary>
		private List<MediaInput>			lstMediaInputs;
		/// <summary>
		/// True when OSFeature reports theme support; UpdateUI uses it to choose between the
		/// grouped layout and the flat layout.
		/// </summary>
		private bool						bRunningXPOrLater;
		/// <summary>
		/// Ensures that only the first expansion of the panel starts a load.
		/// </summary>
		private bool						bInitExpanded = false;
		ILog								logger = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Device controller copied from the dialog when Owner is set; null until then.
		/// </summary>
		IDeviceController					dc;
		/// <summary>
		/// Wraps GetPropsByDC so it can be started with BeginInvoke and finished with EndInvoke in
		/// the callback.
		/// </summary>
		DeviceControllerDelegate			dcControllerDelegate;
		#endregion

		#region constructor
		public MediaInputSection()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			//-- ÉRÉìÉgÉçÅ[Éãò^ÇÃéÊìæ
			sDefTitle		= this.cpnlSection.Text;
			
			//-- üºÖÇép DC delegate Çê∂ê¨
			dcControllerDelegate		= new DeviceControllerDelegate(GetPropsByDC);
			
			lstMediaInputs = new List<MediaInput>();

			bRunningXPOrLater = System.Windows.Forms.OSFeature.Feature.IsPresent(System.Windows.Forms.OSFeature.Themes);

			// With theme support each tray becomes a group header, so the first (Tray) column is
			// hidden by a width of 0. Without it, the tray name stays in column 0, and fixed
			// widths replace a non-positive designer width.
			if(bRunningXPOrLater)
				lvMediaInput.Columns[0].Width = 0;
			else
			{
				if(!bRunningXPOrLater && lvMediaInput.Columns[0].Width <= 0)
				{
					lvMediaInput.Columns[0].Width = 120;
					lvMediaInput.Columns[1].Width = 80;
					lvMediaInput.Columns[2].Width = 100;
					lvMediaInput.Columns[3].Width = 70;
					lvMediaInput.Columns[4].Width = 70;
				}
			}
		}
		#endregion

		#region menber function for IProoertiesSection
		/// <summary>
		/// The setter casts to SingleDevicePropDlg, so any other type throws InvalidCastException.
		/// It also copies the dialog's DeviceController into dc.
		/// </summary>
		public	object		Owner
		{
			get { return this.frmDeviceProp; }
			set
			{
				this.frmDeviceProp = (SingleDevicePropDlg)value;
				dc = frmDeviceProp.DeviceController;
			}
		}
		public	string		SectionId	{ get{ return sId; } set{} }
		public	Panel		SectionPanel{ get { return cpnlSection; } }
		
		/// <summary>
		/// Closes the refresh state that RefreshPane opened with panelRefreshStart; it runs after
		/// each UI update attempt.
		/// </summary>
		public	void		Enable()
		{
			frmDeviceProp.panelRefreshFinish();
		}
		public	void		Disable()
		{
		}

		/// <summary>
		/// Starts an asynchronous load and returns at once. It returns false when there is no
		/// owner, and true once a fetch was attempted, even when starting it threw.
		/// </summary>
		public	bool		RefreshPane()
		{
			if(frmDeviceProp == null)							return false;
			
			// The caption shows the loading text built around the default title until UpdateUI or
			// UpdateSectionName restores sDefTitle.
			this.cpnlSection.Text = this.cpnlSection.Text		= string.Format(ResourceService.GetString("loading_wait"), sDefTitle);
			// In AccessMode.CONNECT_FAILURE no fetch is made: the list and view are emptied and false tells
			// the caller nothing is pending.
			if(frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE)
			{
				this.cpnlSection.Text = sDefTitle;
				//-- Ç±Ç±Ç≈ÇÕÅAó·äOÇîùÇØÇÈÇΩÇﬂë‘Ç¡Ç⁄å˚ÇµÇƒíºê⁄Ç´ÉäÉXÉgÇÃÉNÉäÉAÅïÉgÉåÉC ï\é¶ÇçXêV 
				lstMediaInputs.Clear();
				lvMediaInput.Items.Clear();
				return false;
			}

			//-- ëŒè€Ç∆Ç»ÇÈÉvÉçÉpÉeÉBÇìoò^ÇµÇƒÇ¢Ç≠
			List<int>	setProps = new List<int>();
			setProps.Add(5033);								// DEV_TRAY
			setProps.Add(5046);								// DEV_INPUTMODELNAME
			setProps.Add(5400);								// DEV_INPUTMEDIALVNUM
			setProps.Add(5422);								// DEV_INPUTMEDIALVNUM_Custom
			setProps.Add(5401);								// DEV_INPUTCAPACITY
			setProps.Add(5500);								// DEV_EXIST_MEDIA
			setProps.Add(5402);								// DEV_INPUTLVINFOLVSIZENAMES
			setProps.Add(5403);								// DEV_INPUTLVINFOLVNAMES
			setProps.Add(5404);								// DEV_INPUTLVINFOLVCUST
			try
			{
				// Opens the refresh state that the callback path later closes. If BeginInvoke
				// throws, the catch below closes it instead, unless the dialog is disposed.
				frmDeviceProp.panelRefreshStart();
				// The delegate runs GetPropsByDC on a thread-pool thread and calls
				// GetPropsByDCCallback there when done; no state object is passed.
				dcControllerDelegate.BeginInvoke(setProps, new AsyncCallback(GetPropsByDCCallback), null);
			}
			catch(Exception ex)
			{
				if(!frmDeviceProp.IsDisposed)
					frmDeviceProp.panelRefreshFinish();
				SingleDevicePropDlg.logger.Debug("DeviceProp.MediaInputSection.RefreshPane()", ex);
			}
			return true;
		}


		public	bool		Save()
		{
			return true;
		}
		public	string		GetErrorMessage()
		{
			return null;
		}

		/// <summary>
		/// The prop argument is ignored, and nothing is loaded while the dialog is still
		/// connecting.
		/// </summary>
		public	void		SetProperties(System.Collections.IDictionary prop)
		{
			if(frmDeviceProp == null || frmDeviceProp.Connecting)							return;
			
			RefreshPane();
		}
		public	System.Collections.IDictionary	GetProperties()
		{
			return null;
		}
		#endregion

		#region event handler
		private void cpnlSection_PanelCollapsing(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Loads on the first expansion only; later reloads come through SetProperties. While the
		/// dialog is connecting, the flag stays false, so a later expansion still loads.
		/// </summary>
		private void cpnlSection_PanelExpanding(object sender, System.EventArgs e)
		{
			if(frmDeviceProp == null || frmDeviceProp.Connecting)							return;

			if(!bInitExpanded)
			{
				bInitExpanded = true;
				SetProperties(null);
			}
		}
		/// <summary>
		/// Resets the basic settings picture and scrolls the dialog's properties panel until this
		/// section's bottom label is in view.
		/// </summary>
		private void cpnlSection_PanelExpanded(object sender, System.EventArgs e)
		{
			if(frmDeviceProp == null || frmDeviceProp.Connecting)							return;

			if(frmDeviceProp.BasicSettingSection != null) frmDeviceProp.BasicSettingSection.ResetPicDevice();
			frmDeviceProp.PropertiesPanel.ScrollControlIntoView(lblBottom);
		}
		
		/// <summary>
		/// Runs on the UI thread through Invoke. It reads the default input name from the event
		/// arguments, which lack it when the device did not return one, and rebuilds the list. The
		/// finally block always calls Enable, so the refresh state is closed even if UpdateUI
		/// throws.
		/// </summary>
		private void MediaInputSection_UpdateByDC(object sender, GlobalEventArgs e)
		{
			try
			{
				string			sDefInput;

				sDefInput = null;
				if(e.GetProperties().Contains(5046.ToString()))		sDefInput = e[5046.ToString()] as string;
				UpdateUI(sDefInput);
			}
			catch(Exception ex)
			{
				if(SingleDevicePropDlg.logger.IsDebugEnabled)	SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.MediaInputSection_UpdateByDC()", ex);
			}
			finally
			{
				Enable();
			}
		}

		/// <summary>
		/// Restores the default caption when no rows can be shown.
		/// </summary>
		private void MediaInputSection_UpdateSectionName(object sender, GlobalEventArgs e)
		{
			try
			{
				this.cpnlSection.Text = sDefTitle;
			}
			catch(Exception ex)
			{
				SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.MediaInputSection_UpdateSectionName()", ex);
			}
		}
		#endregion
		
		/// <summary>
		/// Runs on the worker thread while holding the dialog's refreshSyncObject, so it waits for
		/// any other holder of that lock. Each id is read in turn, and its string form is the key.
		/// A result that is not a RequestResult is stored as null. An id whose read throws is
		/// logged and left out. Hashtable indexing returns null for a missing key, so readers see
		/// both cases alike.
		/// </summary>
		private Hashtable GetPropsByDC(List<int> lstPropId)
		{
			Hashtable	retHash = new Hashtable();
			lock(frmDeviceProp.refreshSyncObject)
			{
				for(int i = 0; i < lstPropId.Count; i++)
				{
					try
					{
						object ret			= dc.GetProperty(lstPropId[i]);
						RequestResult rres	= ret as RequestResult;
						// Stored before the error check, so error results still reach the
						// callback.
						retHash[lstPropId[i].ToString()] = rres;
						if(rres != null)
						{
							if(rres.isError())	SingleDevicePropDlg.logger.Debug("DeviceProp.MediaInputSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i] + ") RequestResult error : " + rres.ErrorString);
						}
						else
						{
							ErrorResult		err	= ret as ErrorResult;
							if(err != null)		SingleDevicePropDlg.logger.Debug("DeviceProp.MediaInputSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i] + ") ErrorResult : " + err.ErrorString);
						}
					}
					catch(DeviceControllerSystemErrorException ex)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.MediaInputSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", ex);
					}
					catch(DeviceControllerTimeoutException ex)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.MediaInputSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", ex);
					}
					catch(Exception ex)
					{
						SingleDevicePropDlg.logger.Debug("DeviceProp.MediaInputSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", ex);
					}
				}
			}
			return retHash;
		}

		
		/// <summary>
		/// Maps a key to its display name by position: with keys [a, b] and names [x, y], "b" gives
		/// "y". An absent key, or a names list too short for the key's index, returns the key
		/// itself, so "b" with names [x] gives "b".
		/// </summary>
		private string GetMediaType(ArrayList mediaKeys,ArrayList mediaNames,string sType) {

			int keyPoint = mediaKeys.Contains(sType) ? mediaKeys.IndexOf(sType): -1;

			return (keyPoint == -1 || mediaNames.Count <= keyPoint) ? 
				sType : 
				mediaNames[keyPoint].ToString();
		}

		#region methods
		/// <summary>
		/// Runs on the thread-pool thread; EndInvoke returns GetPropsByDC's table. The length of
		/// the 5400 vector sets the number of rows. Each other vector supplies position i, or an
		/// empty string when it is missing, an error or too short. For example, 5400 with three
		/// entries and 5401 with two gives the third row an empty capacity.
		/// </summary>
		private void GetPropsByDCCallback(IAsyncResult async)
		{
			Hashtable		hRets				= this.dcControllerDelegate.EndInvoke(async);
			if(hRets != null)
			{
				try
				{
					// Cleared here, before the UI thread reads the list again through Invoke.
					lstMediaInputs.Clear();
					GlobalEventArgs e = new GlobalEventArgs("DevicePropMediaInput");
					
					RequestResult	rTray			= hRets[5033.ToString()]				as RequestResult;
					RequestResult	rInput			= hRets[5046.ToString()]				as RequestResult;
					// Only a non-null string is copied, so otherwise UpdateByDC finds no 5046 key.
					if(rInput != null && rInput.StringValue != null)		e[5046.ToString()] = rInput.StringValue;
					RequestResult	rMediaLvNum		= hRets[5400.ToString()]				as RequestResult;
					RequestResult	rCustomLvNum	= hRets[5422.ToString()]				as RequestResult;
					RequestResult	rCapacity		= hRets[5401.ToString()]				as RequestResult;
					RequestResult	rMediaSize		= hRets[5402.ToString()]				as RequestResult;
					RequestResult	rMediaName		= hRets[5403.ToString()]				as RequestResult;
					RequestResult	rMediaCust		= hRets[5404.ToString()]				as RequestResult;
					RequestResult	rMediaNames		= hRets[5500.ToString()]				as RequestResult;
					if(rMediaLvNum != null)
					{
						// A result without a vector ends the refresh: the caption is restored and
						// the refresh state closed, both on the UI thread through Invoke.
						if(rMediaLvNum.VectorValue == null)
						{
							System.Console.WriteLine("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_INPUTMODELNAME is null");
							SingleDevicePropDlg.logger.Debug("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_INPUTMODELNAME is null");
							frmDeviceProp.Invoke(new GlobalEventHandler(MediaInputSection_UpdateSectionName), new object[] {this, null});
							frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
							return;
						}
						for(int i = 0; i < rMediaLvNum.VectorValue.Count; i++)
						{
							string			tmp;
							
							string			strLvThreshold;
							if(rCapacity == null || (rCapacity as ErrorResult) != null || rCapacity.VectorValue == null || i >= rCapacity.VectorValue.Count)				tmp = string.Empty;
							else																								tmp = rCapacity.VectorValue[i].ToString();
							strLvThreshold = tmp;
							
							string			strMediaLvSizeNames;
							if(rMediaSize == null	|| (rMediaSize as ErrorResult) != null	|| rMediaSize.VectorValue == null || i >= rMediaSize.VectorValue.Count)						tmp = string.Empty;
							else																								tmp = rMediaSize.VectorValue[i].ToString();
							strMediaLvSizeNames = tmp;
							
							string			strMediaLvNames;
							if(rMediaName == null	|| (rMediaName as ErrorResult) != null	|| rMediaName.VectorValue == null || i >= rMediaName.VectorValue.Count)						tmp = string.Empty;
							else																								tmp = rMediaName.VectorValue[i].ToString();
							strMediaLvNames = tmp;
							
							string			strMediaLvNameCusts;
							if(rMediaCust == null	|| (rMediaCust as ErrorResult) != null	|| rMediaCust.VectorValue == null || i >= rMediaCust.VectorValue.Count)						tmp = string.Empty;
							else																								tmp = rMediaCust.VectorValue[i].ToString();
							strMediaLvNameCusts = tmp;
							
							// A size name that starts with CUSTOM in any letter case, such as
							// "Custom1", marks the row custom, and UpdateUI then shows its type
							// without localizing it.
							bool isCustomType = !string.IsNullOrEmpty(strMediaLvSizeNames) && strMediaLvSizeNames.ToUpper().StartsWith("CUSTOM") ? true : false;
							
							try {
							logger.DebugFormat("MediaInputSection.GetPropsByDCCallback() MediaInput sType[{1}]: {0} ({2})",strMediaLvSizeNames,i,isCustomType);
							
							// Entry 0 of the 5500 vector is read as the key list and entry 1 as
							// the name list. If either is missing, both become empty, and
							// GetMediaType returns the raw size name.
							ArrayList mediaKeys = (rMediaNames == null || rMediaNames.VectorValue == null) ? null : rMediaNames.VectorValue[0] as ArrayList;
							ArrayList mediaNames = (rMediaNames == null || rMediaNames.VectorValue == null) ? null : rMediaNames.VectorValue[1] as ArrayList;
							if(mediaKeys == null || mediaNames == null) { mediaKeys = new ArrayList(); mediaNames = new ArrayList(); }
							
							foreach(var key in mediaKeys){
								logger.DebugFormat("MediaInputSection.GetPropsByDCCallback() mediaKeys: {0}",key);	
							}
							
							foreach(var name in mediaNames){
								logger.DebugFormat("MediaInputSection.GetPropsByDCCallback() mediaNames: {0}",name);
							}
							
							// Arguments in order are: name from 5422 (null when missing, errored
							// or short), size from 5401, type from 5402 mapped through 5500, level
							// from 5403 and max from 5404.
							MediaInput	mIn = new MediaInput(frmDeviceProp, "input" + i, (rCustomLvNum == null || rCustomLvNum.isError() || rCustomLvNum.VectorValue == null || i >= rCustomLvNum.VectorValue.Count) ? null : (string)rCustomLvNum.VectorValue[i], strLvThreshold, GetMediaType(mediaKeys,mediaNames,strMediaLvSizeNames), strMediaLvNames, strMediaLvNameCusts, isCustomType);
							
							lstMediaInputs.Add(mIn);
							} catch(Exception ex) {
								logger.Debug("MediaInputSection.GetPropsByDCCallback()", ex);
							}
						}
						// Invoke blocks this thread until the UI update has finished.
						frmDeviceProp.Invoke(new GlobalEventHandler(MediaInputSection_UpdateByDC), new object[] {this, e});
					}
					else
					{
						// With no 5400 result, only the caption is restored.
						frmDeviceProp.Invoke(new GlobalEventHandler(MediaInputSection_UpdateSectionName), new object[] {this, null});
						System.Console.WriteLine("DeviceController RequestResult for DeviceProperty.DEV_INPUTMODELNAME is null");
						SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_INPUTMODELNAME is null");
					}
				}
				catch(Exception ex)
				{
					// On any other failure the refresh state is closed on the UI thread, unless
					// the dialog is already disposed.
					if(!frmDeviceProp.IsDisposed)				frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
					System.Console.WriteLine(ex.StackTrace);
					SingleDevicePropDlg.logger.Debug("DeviceProp.MediaInputSection.GetPropsByDCCallback()", ex);
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the list from lstMediaInputs on the UI thread. The row whose name equals
		/// sDefInput gets the localized default text, or " (Default)", appended. The section height
		/// works out to 47 plus h; with two rows, h = 22 + 116 + 16 = 154 and the height is 201.
		/// </summary>
		private void UpdateUI(string sDefInput)
		{
			this.cpnlSection.Text = this.sDefTitle;
			this.lvMediaInput.SuspendLayout();
			this.lvMediaInput.Groups.Clear();
			this.lvMediaInput.Items.Clear();
			int h = 22 + 58*lstMediaInputs.Count + 16;
			int def = 94;
			this.cpnlSection.Height = 47 + 94 + h - def;
			
			// Grouped layout: the group header carries the tray name, so the item text stays empty
			// under the hidden first column. The group key is the lowercase name with spaces
			// turned into underscores.
			if(bRunningXPOrLater)
			{
				for(int i = 0; i < this.lstMediaInputs.Count; i++)
				{
					string				sName				= (this.lstMediaInputs[i].Name == null ? string.Empty : this.lstMediaInputs[i].Name.ToLower().Replace(' ', '_'));
					string				sLocalizeString		= LocalizeManager.GetLocalized(this.lstMediaInputs[i].Name);
					if(string.IsNullOrEmpty(sLocalizeString))												sLocalizeString = this.lstMediaInputs[i].Name;
					if(sDefInput != null && this.lstMediaInputs[i].Name.Equals(sDefInput))
					{
						
						string			sDefault	= LocalizeManager.GetLocalized("default_text");
						if(!string.IsNullOrEmpty(sDefault))											sLocalizeString = sLocalizeString + " (" + sDefault + ")";
						else																		sLocalizeString += " (Default)";
					}
					
					ListViewGroup		lvGroup		= new ListViewGroup(sName, sLocalizeString);
					lvMediaInput.Groups.Add(lvGroup);
					
					ListViewItem		vItem		= new ListViewItem();
					vItem.Name						= "media" + i;
					vItem.Text						= string.Empty;
					// In this layout the size is passed through LocalizeManager; the flat layout
					// shows it as stored.
					vItem.SubItems.Add(LocalizeManager.GetLocalized(this.lstMediaInputs[i].Size));
					if(!this.lstMediaInputs[i].IsCustomType) {
						// Non-custom types are looked up by lowercase key with underscores, and
						// "color" maps to the key color_paper, so "Color" looks up color_paper and
						// "Plain Paper" looks up plain_paper. A missing translation falls back to
						// the stored type.
						string sType = (this.lstMediaInputs[i].Type.ToLower().Replace(' ', '_') == "color") ?
							"color_paper" : this.lstMediaInputs[i].Type.ToLower().Replace(' ', '_');
							sLocalizeString = LocalizeManager.GetLocalized(sType);
							if(string.IsNullOrEmpty(sLocalizeString))	sLocalizeString = this.lstMediaInputs[i].Type;
					    vItem.SubItems.Add(sLocalizeString);
					    } else
							vItem.SubItems.Add(this.lstMediaInputs[i].Type);
					// Max and Level go through MediaInput's getters, so codes become text such as
					// "?" or "75%".
					vItem.SubItems.Add(this.lstMediaInputs[i].Max);
					vItem.SubItems.Add(this.lstMediaInputs[i].Level);
					vItem.Group						= lvGroup;
					this.lvMediaInput.Items.Add(vItem);
				}
			}
			else
			{
				// Flat layout without themes: the localized name goes into the visible first
				// column instead of a group header.
				for(int i = 0; i < this.lstMediaInputs.Count; i++)
				{
					string		sName			= lstMediaInputs[i].Name.ToLower().Replace(' ', '_');
					string		sLocalizeString	= LocalizeManager.GetLocalized(sName);
					if(string.IsNullOrEmpty(sLocalizeString))														sLocalizeString = this.lstMediaInputs[i].Name;
					if(sDefInput != null && this.lstMediaInputs[i].Name.Equals(sDefInput))
					{
						string				sDefault	= LocalizeManager.GetLocalized("default_text");
						if(!string.IsNullOrEmpty(sDefault))													sLocalizeString = sLocalizeString + " (" + sDefault + ")";
						else																				sLocalizeString += " (Default)";
					}
					
					ListViewItem		vItem		= new ListViewItem();
					vItem.Name						= "media" + i;
					vItem.Text						= sLocalizeString;
					vItem.SubItems.Add(this.lstMediaInputs[i].Size);
					if(!this.lstMediaInputs[i].IsCustomType) {
						// Here "color" keeps its own key and is not mapped to color_paper.
						sName				= lstMediaInputs[i].Type.ToLower().Replace(' ', '_');
						sLocalizeString		= LocalizeManager.GetLocalized(sName);
						if(string.IsNullOrEmpty(sLocalizeString))											sLocalizeString = lstMediaInputs[i].Type;
					    vItem.SubItems.Add(sLocalizeString);
					    }
					else
						vItem.SubItems.Add(this.lstMediaInputs[i].Type);
					vItem.SubItems.Add(this.lstMediaInputs[i].Max);
					vItem.SubItems.Add(this.lstMediaInputs[i].Level);
					this.lvMediaInput.Items.Add(vItem);
				}
			}
			this.lvMediaInput.ResumeLayout();
		}
		#endregion
	}
}
