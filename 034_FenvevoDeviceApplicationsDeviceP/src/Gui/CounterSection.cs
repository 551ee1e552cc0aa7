/*
 * Shows a device's page counters in a grouped list view inside a collapsible panel, with groups
 * for each function, each paper size, duplex, combine and scanned pages. Loading starts on the
 * first expansion, or when SetProperties is called, and runs through RefreshPane. RefreshPane
 * fills render_ht from cached data and then starts two asynchronous delegate jobs. One job
 * refreshes the polled counters; the other reads counters from the device controller one by one
 * under the owner's refreshSyncObject lock. Each callback marshals its results to the UI thread
 * with frmDeviceProp.Invoke: the polling handler only replaces render_ht, while the controller
 * handler rebuilds every column and row, reading render_ht as it stands at that moment. Cells show
 * counts with the UI culture's group separators, or a dash when a value is missing or null.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Client.Api;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core.Services.Messaging;
using log4net;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	/// <summary>
	/// Description of CounterSection.
	/// </summary>
	internal sealed partial class CounterSection : UserControl, IPropertiesSection
	{
		/// <summary>
		/// Text for a cell whose count is missing, null or unusable; GetCounterItem and the
		/// mono_now fallbacks use it, while other spots write the same "-" literal directly.
		/// </summary>
		private const string Dash = "-" ;

		/// <summary>
		/// Read synchronously in CounterSectionUpdateByDC; only the first element of its vector is
		/// used, and whether that vector exists decides if the overall total shows a value or a
		/// dash.
		/// </summary>
		private const int PropGenerationInfo = 2105152;
		/// <summary>
		/// These ids go through the polling path in RefreshPane, and their values are read back
		/// from render_ht by these int keys; controller results, by contrast, are keyed by the id's
		/// decimal string.
		/// </summary>
		private const int PropTotalCount = DeviceProperty.DEV_PAGECOUNT;
		private const int PropTotalBlackAndWhiteCount = 5037;
		private const int PropTotalSingleColorCount = 5038;
		private const int PropTotalFullColorCount = 5039;
		private const int PropCopierTotalCount = DeviceProperty.DEV_PRINTEDPAGECOPIERCOUNT;
		private const int PropPrinterTotalCount = DeviceProperty.DEV_PRINTEDPAGEPRINTERCOUNT;
		private const int PropFaxTotalCount = 5103;
		private const int PropScanTotalCount = 5105;
		private const int PropScanCopierCount = 5106;
		private const int PropScanOtherCount = 5107;

		/// <summary>
		/// Returned by SectionId and used as the name of the PollingRecord built in
		/// GetPropsByPolling.
		/// </summary>
		private string sId = "Counter";

		/// <summary>
		/// Set through Owner; RefreshPane, SetProperties and the expansion handlers return early
		/// while it is null.
		/// </summary>
		private SingleDevicePropDlg frmDeviceProp;
		/// <summary>
		/// Set by the first expansion that gets past the owner checks, so later expansions don't
		/// start another load.
		/// </summary>
		private bool bInitExpanded;
		
		/// <summary>
		/// Panel title as the designer resources set it; RefreshPane wraps it in the loading text,
		/// and CounterSectionUpdateByDC puts it back.
		/// </summary>
		private readonly string sDefTitle;
		/// <summary>
		/// UI culture of the constructing thread, captured once and used for all N0 number
		/// formatting in this class.
		/// </summary>
		private readonly IFormatProvider culture;
		/// <summary>
		/// Taken from the owner when Owner is set; GetPropsByDC reads it on a worker thread and
		/// CounterSectionUpdateByDC on the UI thread.
		/// </summary>
		private IDeviceController dc;

		/// <summary>
		/// Function row labels; their order (copier, printer, fax) is the index into every
		/// function-based value array and into mono_now.
		/// </summary>
		private readonly List<string> rowHeaders = new List<string>();
		/// <summary>
		/// Scan row labels; their order must match the order the scan group fills its value list:
		/// copier, fax, other, total.
		/// </summary>
		private readonly List<string> scanRowHeaders = new List<string>();
		/// <summary>
		/// Duplex row labels, in the same order as the three duplex counts added in
		/// CounterSectionUpdateByDC.
		/// </summary>
		private readonly List<string> duplexRowHeaders = new List<string>();
		/// <summary>
		/// Combine row labels, in the same order as the four combine counts added in
		/// CounterSectionUpdateByDC.
		/// </summary>
		private List<string> combineRowHeaders = new List<string>();

		/// <summary>
		/// Kept in fields so that each callback calls EndInvoke on the same delegate instance that
		/// RefreshPane called BeginInvoke on.
		/// </summary>
		private readonly DeviceControllerDelegate dcControllerDelegate;
		private readonly DevicePollingDelegate dpPollingDelegate;

		/// <summary>
		/// Polled values keyed by int property id. RefreshPane fills it from cached data and
		/// CounterSectionUpdateByPolling replaces it. CounterSectionUpdateByDC reads it for the
		/// function totals, the summary row and the scan group.
		/// </summary>
		private Hashtable render_ht;

		public CounterSection()
		{
			// Must run first, because sDefTitle below reads the panel title that the designer
			// resources apply.
			InitializeComponent();

			sDefTitle = cpnlSection.Text;
			
			dcControllerDelegate = GetPropsByDC;
			dpPollingDelegate = GetPropsByPolling;

			culture = Thread.CurrentThread.CurrentUICulture;

			// Labels are looked up once, in the current UI language; copier_row_title,
			// fax_row_title and total_row_title are reused across several lists.
			rowHeaders.Add(ResourceService.GetString("copier_row_title"));
			rowHeaders.Add(ResourceService.GetString("printer_row_title"));
			rowHeaders.Add(ResourceService.GetString("fax_row_title"));

			scanRowHeaders.Add(ResourceService.GetString("copier_row_title"));
			scanRowHeaders.Add(ResourceService.GetString("fax_row_title"));
			scanRowHeaders.Add(ResourceService.GetString("scaned_other"));
			scanRowHeaders.Add(ResourceService.GetString("total_row_title"));

			duplexRowHeaders.Add(ResourceService.GetString("1sided_row_title"));
			duplexRowHeaders.Add(ResourceService.GetString("2sided_row_title"));
			duplexRowHeaders.Add(ResourceService.GetString("total_row_title"));

			combineRowHeaders.Add(ResourceService.GetString("none_row_title"));
			combineRowHeaders.Add(ResourceService.GetString("2in1_row_title"));
			combineRowHeaders.Add(ResourceService.GetString("4in1_row_title"));
			combineRowHeaders.Add(ResourceService.GetString("total_row_title"));
		}

		/// <summary>
		/// True when the controller reported a non-null high-coverage full-color count. It switches
		/// the color columns from one full-color column to three coverage-level columns.
		/// PrepareCounterView reads this field, so it must be set before that call.
		/// </summary>
		bool coverageBase = false ;

		/// <summary>
		/// First element of the generation-info vector; it keeps its previous value when the latest
		/// read returned no vector.
		/// </summary>
		string deviceGeneration;
		
		#region member of IPropertiesSection

		/// <summary>
		/// SingleDevicePropDlg
		/// </summary>
		public object Owner
		{
			get {
				return frmDeviceProp; 
			}
			set 
			{
				// The cast throws InvalidCastException for any other type, and a null value throws
				// on the next line, so dc always comes from the dialog stored here.
				frmDeviceProp = (SingleDevicePropDlg)value;

				dc = frmDeviceProp.DeviceController;
			}
		}
		
		/// <summary>
		/// return the SectionID
		/// </summary>
		public string SectionId
		{
			get { return sId; }
			// The setter ignores its value, so the id stays at the field's initial value.
			set {  }
		}

		/// <summary>
		/// get Widget of this GUI Section
		/// </summary>
		public Panel SectionPanel
		{
			// Returns the collapsible panel itself, not this UserControl.
			get { return cpnlSection; }
		}

        /// <summary>
        /// Enable widget of this control
        /// </summary>
        public void Enable()
        {
            // Ends one refresh opened by panelRefreshStart; the polling path reaches it through
            // CounterSectionUpdateByPolling.
            frmDeviceProp.panelRefreshFinish();
        }

		/// <summary>
		/// Disable widget of this control
		/// </summary>
		public void Disable()
		{
		}

		/// <summary>
		/// update the GUI elements based on data in database
		/// </summary>
        public bool RefreshPane()
        {
            // With no owner there is neither a data source nor a dialog to report to, so nothing
            // loads and the method returns false.
            if (frmDeviceProp == null)
                return false;

            // Shows the localized loading text with the default title filled in;
            // CounterSectionUpdateByDC restores the plain title once data arrives.
            cpnlSection.Text = cpnlSection.Text = String.Format(ResourceService.GetString("loading_wait"), sDefTitle);

            // Ids served by the polling service; their values come back through
            // GenerateDataHashtable rather than from the device controller.
            List<int> lstPollingPropId = new List<int>() { PropTotalCount,
                                                  PropCopierTotalCount,
                                                  PropPrinterTotalCount,
                                                  PropFaxTotalCount,
                                                  PropTotalBlackAndWhiteCount,
                                                  PropTotalSingleColorCount,
                                                  PropTotalFullColorCount,
                                                  PropScanTotalCount,
                                                  PropScanCopierCount,
                                                  PropScanOtherCount};
            // Fills render_ht with the data the owner already holds, so the controller path has
            // polled values to show even if it finishes before the polling job.
            Hashtable ht = frmDeviceProp.GenerateDataHashtable(lstPollingPropId);

            render_ht = ht;

            // Checked after render_ht is set, so cached values remain in place when the device
            // can't be reached; in that case no background job starts.
            if (frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE)
				return false;

            try
            {
                // Each BeginInvoke has its own panelRefreshStart, so one RefreshPane opens two
                // refreshes that the two callback paths close separately.
                frmDeviceProp.panelRefreshStart();
                // Runs GetPropsByPolling on a thread-pool thread, and GetPropsByPollingCallback
                // runs when it ends; the IAsyncResult is not kept, because the callback receives
                // it.
                IAsyncResult ar = dpPollingDelegate.BeginInvoke(lstPollingPropId,
                    new AsyncCallback(GetPropsByPollingCallback),
                    null);
            }
            catch (Exception err)
            {
                // If the job could not be started, the refresh just opened is closed here, unless
                // the dialog is already disposed.
                if (!frmDeviceProp.IsDisposed)
                    frmDeviceProp.panelRefreshFinish();
                SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.RefreshPane()", err);
            }
            // Ids read directly from the device controller: per-paper-size and per-function
            // vectors, full-color coverage counts, the scanned fax count, and the duplex and
            // combine counters.
            List<int> lstPropId = new List<int>() { DeviceProperty.DEV_PAPERSIZENAME,
                                                    DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOUNT,
                                                    DeviceProperty.DEV_SCANNEDPAGEFAXCOUNT,
                                                    DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH,
                                                    DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE,
                                                    DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORLOW,
                                                    DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT,
                                                    DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEFULLCOLORCOUNT,
                                                    DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGESINGLECOLORCOUNT,
                                                    DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT,
                                                    DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT,
                                                    DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT,
                                                    DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT,
                                                    DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT,
                                                    DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT,
                                                    DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEBLACKANDWHITECOUNT,
                                                    DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEFULLCOLORCOUNT,
                                                    DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGESINGLECOLORCOUNT,
                                                    DeviceProperty.DEV_DUPLEXCOUNT1SIDED,
                                                    DeviceProperty.DEV_DUPLEXCOUNT2SIDED,
                                                    DeviceProperty.DEV_DUPLEXCOUNTTOTAL,
                                                    DeviceProperty.DEV_COMBINECOUNTNONE,
                                                    DeviceProperty.DEV_COMBINECOUNT2IN1,
                                                    DeviceProperty.DEV_COMBINECOUNT4IN1,
                                                    DeviceProperty.DEV_COMBINECOUNTTOTAL
                                                    };

            try
            {
                frmDeviceProp.panelRefreshStart();
                // Runs GetPropsByDC on a thread-pool thread; GetPropsByDCCallback converts its
                // results and renders the whole list.
                IAsyncResult ar = dcControllerDelegate.BeginInvoke(lstPropId,
                    new AsyncCallback(GetPropsByDCCallback),
                    null);
            }
            catch (Exception err)
            {
                if (!frmDeviceProp.IsDisposed)
                    frmDeviceProp.panelRefreshFinish();
                SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.RefreshPane()", err);
            }

            // True means both jobs were attempted, even if starting one of them threw and was
            // logged.
            return true;
		}

		/// <summary>
		/// save the GUI elemnts data in database 
		/// </summary>
		public bool Save()
		{
			// Writes nothing and always reports success.
			return true;
		}

		/// <summary>
		/// if error occurs when method Save is invoked, then get the error message
		/// </summary>
		public string GetErrorMessage()
		{
			// Always null, matching Save, which never fails.
			return null;
		}

		/// <summary>
		/// Set the property dictionary of current control
		/// refresh the current control's display and cache
		/// Note: this method is used by the GUI section manager, not the application!
		/// </summary>
		public void SetProperties(IDictionary prop)
		{
			// The prop argument is ignored: any call made while the owner exists and isn't
			// connecting triggers a full reload.
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
				return;
			
			RefreshPane();
		}

		/// <summary>
		/// Get the properties from the control panel.
		/// </summary>
		public IDictionary GetProperties()
		{
			// Always null.
			return null;
		}
		
		#endregion

		#region Event handler

		/// <summary>
		/// Collapsing needs no action.
		/// </summary>
		void CpnlSectionPanelCollapsing(object sender, EventArgs e)
		{
			
		}

		void cpnlSectionPanelExpanding(object sender, System.EventArgs e)
		{
			// Checked before bInitExpanded is set, so expanding while the owner is connecting
			// doesn't use up the first-load trigger.
			if(frmDeviceProp == null || frmDeviceProp.Connecting)
				return;

			if(!bInitExpanded)
			{
				// Set before loading, so the next expansion doesn't retry a load that failed or is
				// still running.
				bInitExpanded = true;
				SetProperties(null);
			}
			
		}

		void CpnlSectionPanelExpanded(object sender, EventArgs e)
		{
			// Same owner guard as the expanding handler.
			if(frmDeviceProp == null || frmDeviceProp.Connecting)
				return;
		
			// Reset the device image of the basic setting section
			if (frmDeviceProp.BasicSettingSection != null)
			{
				frmDeviceProp.BasicSettingSection.ResetPicDevice();
			}
		}

        /// <summary>
        /// Renders the whole counter list on the UI thread from the controller results in e and the
        /// polled values in render_ht. Columns are rebuilt first, and then rows are added group by
        /// group. Function rows follow the same presence checks PrepareCounterView uses for its
        /// columns. Any exception is logged, and the finally block always closes the refresh opened
        /// for the controller job.
        /// </summary>
        void CounterSectionUpdateByDC(object sender, GlobalEventArgs e)
        {
            bool isLoading = false;
            try
            {
                // Without a COLOR_MONO value the device counts as monochrome; only the text
                // "color", in any letter case, makes it a color device.
                string color_or_mono = "Monochrome";

                if (frmDeviceProp.DeviceDataRow["COLOR_MONO"] != null)
                    color_or_mono = frmDeviceProp.DeviceDataRow["COLOR_MONO"].ToString();

                bool isMonochrome = !color_or_mono.ToLower().Equals("color");

                // A synchronous controller call on the UI thread. A result that isn't a
                // RequestResult throws on this cast and goes to the catch below, so no rows are
                // built.
                RequestResult res = (RequestResult)dc.GetProperty(PropGenerationInfo);
                // A vector lets the summary row show the polled total through isLoading; without
                // one the list is disabled and the overall total shows a dash.
                if (null != res.VectorValue)
                {
                    deviceGeneration = res.VectorValue[0].ToString();
                    isLoading = true;
                }
                else
                    lvCounters.Enabled = false;

                // Reset on every render, so a device that stops reporting the high-coverage count
                // goes back to the single full-color column. The key can be present with a null
                // value when the device returned a negative count, and that also leaves
                // coverageBase false.
                coverageBase = false;
                if (e.GetProperties().Contains(DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH.ToString()))
                {
                    if (e[DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH.ToString()] != null)
                        coverageBase = true;
                }

                // Polled function totals in rowHeaders order; a missing key yields Dash, which
                // GetCounterItem passes through as "-".
                ArrayList mono_now = new ArrayList();
                Object obj_tmp = null;
                obj_tmp = render_ht.Contains(PropCopierTotalCount) ? render_ht[PropCopierTotalCount] : CounterSection.Dash;
                mono_now.Add(obj_tmp);
                obj_tmp = render_ht.Contains(PropPrinterTotalCount) ? render_ht[PropPrinterTotalCount] : CounterSection.Dash;
                mono_now.Add(obj_tmp);
                obj_tmp = render_ht.Contains(PropFaxTotalCount) ? render_ht[PropFaxTotalCount] : CounterSection.Dash;
                mono_now.Add(obj_tmp);

                // Data has arrived, so the loading title and update texts are removed and the
                // contents are shown.
                cpnlSection.Text = sDefTitle;
                cpnlSection.HideUpdatingTexts();
                cpnlSection.ShowContents();
                lblBottom.Hide();

                #region Counter
                // Builds the columns and sets column_cnt, which the duplex, combine and scan rows
                // need for padding.
                PrepareCounterView(e, deviceGeneration, isMonochrome);

                // The function group is always added, even when the device reported no
                // function-based values.
                ListViewGroup functionHeader = new ListViewGroup("FunctionHeader", ResourceService.GetString("function_group"));
                lvCounters.Groups.Add(functionHeader);

                int index = 0;
                foreach (string header in rowHeaders)
                {
                    // The item's own text stays empty and fills the narrow first column; the label
                    // goes in the second column.
                    ListViewItem newItem = new ListViewItem();
                    newItem.Group = functionHeader;
                    newItem.SubItems.Add(header);
                    // Color devices get per-function mono, full-color or coverage-level, and
                    // single-color cells; monochrome devices skip straight to the total.
                    if (!isMonochrome)
                    {
                        if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT))
                        {
                            // Each function-based value is an array with one entry per rowHeaders
                            // row, and GetCounterItem picks entry index from it.
                            newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT], index));
                        }
                        if (!coverageBase)
                        {
                            if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEFULLCOLORCOUNT))
                            {
                                newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEFULLCOLORCOUNT], index));
                            }
                        }
                        else
                        {
                            if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT))
                            {
                                newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT], index));
                            }
                            if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT))
                            {
                                newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT], index));
                            }
                            if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT))
                            {
                                newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT], index));
                            }
                        }
                        if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGESINGLECOLORCOUNT))
                        {
                            newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGESINGLECOLORCOUNT], index));
                        }
                    }
                    // The last cell is this function's polled total, taken from mono_now by the
                    // same index.
                    newItem.SubItems.Add(GetCounterItem(mono_now, index));
                    lvCounters.Items.Add(newItem);
                    ++index;
                }

                // Cells of the summary row, in column order: mono, full color or its three
                // coverage levels, single color, and then the overall total.
                List<string> sumMonoItemList = new List<string>();

                if (!isMonochrome)
                {
                    // A Hashtable returns null for a missing key, and GetCounterItem turns null
                    // into a dash.
                    sumMonoItemList.Add(GetCounterItem(render_ht[PropTotalBlackAndWhiteCount], 0));

                    if (coverageBase)
                    {
                        // These come from the controller as plain ints or null, so GetCounterItem
                        // returns the int's digits without group separators, or a dash for null.
                        sumMonoItemList.Add(GetCounterItem(e[""+DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORLOW], 0));
                        sumMonoItemList.Add(GetCounterItem(e[""+DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE], 0));
                        sumMonoItemList.Add(GetCounterItem(e[""+DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH], 0));
                    }
                    else
                    {
                        sumMonoItemList.Add(GetCounterItem(render_ht[PropTotalFullColorCount], 0));
                    }

                    sumMonoItemList.Add(GetCounterItem(render_ht[PropTotalSingleColorCount], 0));
                }
                // Without a generation vector the overall total shows a dash, even if render_ht
                // holds a value.
                if (isLoading)
                    sumMonoItemList.Add(GetCounterItem(render_ht[PropTotalCount], 0));
                else
                    sumMonoItemList.Add("-");

                // Like the function rows, the summary item leaves its text empty so the label
                // lands in the second column.
                ListViewItem sumMonoItem = new ListViewItem();
                sumMonoItem.SubItems.Add(ResourceService.GetString("total_row_title"));
                sumMonoItem.SubItems.AddRange(sumMonoItemList.ToArray());
                sumMonoItem.Group = functionHeader;
                lvCounters.Items.Add(sumMonoItem);

                index = 0;
                ArrayList sizes = new ArrayList();

                // With no paper-size list, sizes stays empty and the whole paper-size group is
                // skipped.
                if (e.GetProperties().Contains("" + DeviceProperty.DEV_PAPERSIZENAME))
                {
                    sizes = (ArrayList)e["" + DeviceProperty.DEV_PAPERSIZENAME];
                }
                if (sizes.Count > 0)
                {
                    ListViewGroup paperSizeHeader = new ListViewGroup("PaperSizeHeader", ResourceService.GetString("paper_size_group"));
                    lvCounters.Groups.Add(paperSizeHeader);

                    foreach (string size in sizes)
                    {
                        // Size names are shown in localized form, and index follows the list so
                        // each size picks the matching entry of every per-size array.
                        string localizedName = LocalizeManager.Instance.getLocalized(size);
                        ListViewItem newItem = new ListViewItem();
                        newItem.Group = paperSizeHeader;
                        newItem.SubItems.Add(localizedName);

                        if (!isMonochrome)
                        {
                            // Per-size values are arrays in the same order as the size names.
                            if (e.GetProperties().Contains(DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEBLACKANDWHITECOUNT + ""))
                            {
                                newItem.SubItems.Add(GetCounterItem(e[DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEBLACKANDWHITECOUNT + ""], index));
                            }
                            if (coverageBase)
                            {
                                if (e.GetProperties().Contains(DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT + ""))
                                {
                                    newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT],index));
                                }
                                if (e.GetProperties().Contains(DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT + ""))
                                {
                                    newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT],index));
                                }
                                if (e.GetProperties().Contains(DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT + ""))
                                {
                                    newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT],index));
                                }
                            }
                            else
                            {
                                if (e.GetProperties().Contains(DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEFULLCOLORCOUNT+""))
                                {
                                    newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEFULLCOLORCOUNT],index));
                                }
                            }
                            if (e.GetProperties().Contains(""+DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGESINGLECOLORCOUNT))
                            {
                                newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGESINGLECOLORCOUNT], index));
                            }
                        }
                        // The per-size total is added for both color and monochrome devices.
                        if (e.GetProperties().Contains(""+DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOUNT))
                        {
                            newItem.SubItems.Add(GetCounterItem(e[""+DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOUNT], index));
                        }
                        lvCounters.Items.Add(newItem);

                        ++index;
                    }
                }
                #endregion

                #region Duplex
                // The duplex group appears whenever the total key exists, even if its value was
                // set to null for a negative count.
                if (e.GetProperties().Contains("" + DeviceProperty.DEV_DUPLEXCOUNTTOTAL))
                {
                    List<string> lstStr = new List<string>();
                    // A value that is missing or null adds a dash, so lstStr always has one
                    // entry for each of the three duplex rows.
                    lstStr.Add(CountOrDash(e, DeviceProperty.DEV_DUPLEXCOUNT1SIDED));
                    lstStr.Add(CountOrDash(e, DeviceProperty.DEV_DUPLEXCOUNT2SIDED));
                    lstStr.Add(CountOrDash(e, DeviceProperty.DEV_DUPLEXCOUNTTOTAL));

                    ListViewGroup paperSizeHeader = new ListViewGroup("PaperSizeHeader", ResourceService.GetString("duplex_group_title"));
                    lvCounters.Groups.Add(paperSizeHeader);

                    index = 0;
                    foreach (string size in duplexRowHeaders)
                    {
                        ListViewItem newItem = new ListViewItem();
                        newItem.Group = paperSizeHeader;
                        newItem.SubItems.Add(size);
                        // Pads with empty cells up to index column_cnt, so the value lands in the
                        // last column, Total. For example, a color device with mono, full-color
                        // and single-color columns has 6 columns and a column_cnt of 5. The item
                        // then has 2 sub-items, three blanks make 5, and the value becomes
                        // sub-item 5.
                        if (newItem.SubItems.Count < column_cnt)
                        {
                            for (int i = newItem.SubItems.Count; i < column_cnt; i++)
                            {
                                newItem.SubItems.Add(string.Empty);
                            }
                        }
                        newItem.SubItems.Add(lstStr[index].ToString());
                        lvCounters.Items.Add(newItem);
                        index++;
                    }
                }
                #endregion

                #region Combine
                // Same layout as the duplex group, with four rows matching combineRowHeaders.
                if (e.GetProperties().Contains("" + DeviceProperty.DEV_COMBINECOUNTTOTAL))
                {
                    List<string> lstStr = new List<string>();
                    lstStr.Add(CountOrDash(e, DeviceProperty.DEV_COMBINECOUNTNONE));
                    lstStr.Add(CountOrDash(e, DeviceProperty.DEV_COMBINECOUNT2IN1));
                    lstStr.Add(CountOrDash(e, DeviceProperty.DEV_COMBINECOUNT4IN1));
                    lstStr.Add(CountOrDash(e, DeviceProperty.DEV_COMBINECOUNTTOTAL));

                    ListViewGroup paperSizeHeader = new ListViewGroup("PaperSizeHeader", ResourceService.GetString("combine_group_title"));
                    lvCounters.Groups.Add(paperSizeHeader);

                    index = 0;
                    foreach (string size in combineRowHeaders)
                    {
                        ListViewItem newItem = new ListViewItem();
                        newItem.Group = paperSizeHeader;
                        newItem.SubItems.Add(size);
                        // Same padding as in the duplex group, so the count sits under Total.
                        if (newItem.SubItems.Count < column_cnt)
                        {
                            for (int i = newItem.SubItems.Count; i < column_cnt; i++)
                            {
                                newItem.SubItems.Add(string.Empty);
                            }
                        }
                        newItem.SubItems.Add(lstStr[index].ToString());

                        lvCounters.Items.Add(newItem);
                        index++;
                    }
                }
                #endregion

                #region Scan
                // The scan group depends on the polling hashtable and not on the device
                // controller. Every missing scan value adds a dash, so lstStr lines up with the
                // four scanRowHeaders. A fax count that is present but null also adds a dash.
                if (render_ht.Contains(PropScanTotalCount))
                {
                    // Scan values in scanRowHeaders order; only the fax count comes from the
                    // controller, and the rest come from render_ht.
                    List<string> lstStr = new List<string>();
                    if (render_ht.Contains(PropScanCopierCount))
                    {
                        // Polled scan values are treated as single numbers; a value that can't
                        // convert to double throws, and the catch below logs it.
                        lstStr.Add(Convert.ToDouble(render_ht[PropScanCopierCount]).ToString("N0", culture));
                    }
                    else
                        lstStr.Add("-");
                    lstStr.Add(CountOrDash(e, DeviceProperty.DEV_SCANNEDPAGEFAXCOUNT));
                    if (render_ht.Contains(PropScanOtherCount))
                    {
                        lstStr.Add(Convert.ToDouble(render_ht[PropScanOtherCount]).ToString("N0", culture));
                    }
                    else
                        lstStr.Add("-");
                    if (render_ht.Contains(PropScanTotalCount))
                    {
                        lstStr.Add(Convert.ToDouble(render_ht[PropScanTotalCount]).ToString("N0", culture));
                    }
                    else
                        lstStr.Add("-");

                    ListViewGroup paperSizeHeader = new ListViewGroup("PaperSizeHeader", ResourceService.GetString("scaned_group_title"));
                    lvCounters.Groups.Add(paperSizeHeader);

                    index = 0;
                    foreach (string size in scanRowHeaders)
                    {
                        ListViewItem newItem = new ListViewItem();
                        newItem.Group = paperSizeHeader;
                        newItem.SubItems.Add(size);
                        if (newItem.SubItems.Count < column_cnt)
                        {
                            for (int i = newItem.SubItems.Count; i < column_cnt; i++)
                            {
                                newItem.SubItems.Add(string.Empty);
                            }
                        }
                        newItem.SubItems.Add(lstStr[index]);

                        lvCounters.Items.Add(newItem);
                        index++;
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                // Errors are only logged; rows added before the failure stay in the list.
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.CounterSection_UpdateByDC()", err);
            }
            finally
            {
                // Runs on every path through this handler, closing the refresh RefreshPane opened
                // for the controller job.
                frmDeviceProp.panelRefreshFinish();
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It only swaps in the new polled values, and the
        /// list shows them the next time CounterSectionUpdateByDC runs.
        /// </summary>
        void CounterSectionUpdateByPolling(object sender, GlobalEventArgs e)
        {
            render_ht = e["DataHashtable"] as Hashtable;

            // Closes the polling job's refresh.
            Enable();
        }

#endregion

        /// <summary>
        /// Runs on a worker thread and asks the controller for each id in turn. It holds the
        /// owner's refreshSyncObject, so the reads don't overlap the polling refresh or anything
        /// else locking that object. Results are keyed by the id's decimal string, and a result
        /// that isn't a RequestResult is stored as null. Failures are logged per id and the loop
        /// goes on, so one failing property doesn't stop the rest.
        /// </summary>
        private Hashtable GetPropsByDC(List<int> lstPropId)
        {
            Hashtable ht_tmp = new Hashtable();

            lock (frmDeviceProp.refreshSyncObject)
            {
                for (int i=0; i<lstPropId.Count; i++)
                {
                    try
                    {
                        Object result_tmp = dc.GetProperty(lstPropId[i]);

                        RequestResult res = result_tmp as RequestResult;
                        // Stored before the error check, so the callback also receives error
                        // results and decides per property whether to use them.
                        ht_tmp["" + lstPropId[i]] = res;
                        if (null != res)
                        {
                            if (res.isError())
                                SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i]
                                                      + ") RequestResult error : " + res.ErrorString);
                            continue;
                        }

                        // Other result types are only logged; their entry is already null.
                        ErrorResult errRes = result_tmp as ErrorResult;
                        if (null != errRes)
                            SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i]
                                                      + ") ErrorResult : " + errRes.ErrorString);
                    }
                    catch (DeviceControllerSystemErrorException err)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", err);
                    }
                    catch (DeviceControllerTimeoutException err)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", err);
                    }
                    catch (Exception err)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.GetPropsByDC(" + frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", err);
                    }
                }
            }

            return ht_tmp;
        }

        /// <summary>
        /// Runs on the worker thread when GetPropsByDC ends. It turns each RequestResult into an
        /// entry of a GlobalEventArgs and then runs CounterSectionUpdateByDC on the UI thread
        /// through frmDeviceProp.Invoke.
        /// </summary>
        private void GetPropsByDCCallback(IAsyncResult async)
        {
            // EndInvoke returns the hashtable from GetPropsByDC, or rethrows what that method
            // threw.
            Hashtable ht_tmp = dcControllerDelegate.EndInvoke(async);

            if (null != ht_tmp)
            {
                try
                {
                    GlobalEventArgs newArgs = new GlobalEventArgs("DevicePropCounter");
                    RequestResult req;

                    // Scalar counts follow one rule. A null result is only logged and an error
                    // result is skipped, so the key stays absent. A negative count stores null,
                    // which renders as a dash and keeps coverageBase false. For example,
                    // IntegerValue -1 stores null and 250 stores 250.
                    req = ht_tmp["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH is null");
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH] = null;
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH is less than 0");
                        }
                        else
                            newArgs["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORHIGH] = req.IntegerValue;
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE is null");
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE] = null;
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE is less than 0");
                        }
                        else
                            newArgs["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE] = req.IntegerValue;
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORLOW] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORLOW is null");
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORLOW] = null;
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORLOW is less than 0");
                        }
                        else
                            newArgs["" + DeviceProperty.DEV_PRINTEDPAGECOUNTFULLCOLORLOW] = req.IntegerValue;
                    }

                    // The paper-size names and per-size totals are passed on as vectors, and only
                    // when the vector itself isn't null.
                    req = ht_tmp["" + DeviceProperty.DEV_PAPERSIZENAME] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PAPERSIZENAME is null");
                    }
                    else if (!req.isError())
                    {
                        if (null == req.VectorValue)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_PAPERSIZENAME is null");
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_PAPERSIZENAME] = req.VectorValue;
                        }
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOUNT is null");
                    }
                    else if (!req.isError())
                    {
                        if (null == req.VectorValue)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOUNT is null");
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOUNT] = req.VectorValue;
                        }
                    }

                    // The scanned fax count follows the scalar rule: left out on error, null when
                    // negative.
                    req = ht_tmp["" + DeviceProperty.DEV_SCANNEDPAGEFAXCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_SCANNEDPAGEFAXCOUNT is null");
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_SCANNEDPAGEFAXCOUNT] = null;
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_SCANNEDPAGEFAXCOUNT] = req.IntegerValue;
                        }
                    }

                    // From here on, function-based and paper-size-based values go through
                    // getValue() whenever a RequestResult exists, even an error one, and
                    // GetCounterItem decides per cell whether the value is usable.
                    req = ht_tmp["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEFULLCOLORCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEFULLCOLORCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGESINGLECOLORCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEFULLCOLORCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGESINGLECOLORCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEBLACKANDWHITECOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEBLACKANDWHITECOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEBLACKANDWHITECOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEFULLCOLORCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEFULLCOLORCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGEFULLCOLORCOUNT] = req.getValue();
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGESINGLECOLORCOUNT] as RequestResult;
                    if (null == req)
                    {
                        SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGESINGLECOLORCOUNT is null");
                    }
                    else
                    {
                        newArgs["" + DeviceProperty.DEV_PAPERSIZEBASEPRINTEDPAGESINGLECOLORCOUNT] = req.getValue();
                    }

                    // Duplex and combine counts follow the scalar rule again: left out on null or
                    // error, null when negative.
                    req = ht_tmp["" + DeviceProperty.DEV_DUPLEXCOUNT1SIDED] as RequestResult;
                    if (null == req)
                    {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_DUPLEXCOUNT1SIDED is null");
                        }
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_DUPLEXCOUNT1SIDED] = null;
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_DUPLEXCOUNT1SIDED] = req.IntegerValue;
                        }
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_DUPLEXCOUNT2SIDED] as RequestResult;
                    if (null == req)
                    {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_DUPLEXCOUNT2SIDED is null");
                        }
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_DUPLEXCOUNT2SIDED] = null;
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_DUPLEXCOUNT2SIDED] = req.IntegerValue;
                        }
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_DUPLEXCOUNTTOTAL] as RequestResult;
                    if (null == req)
                    {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_DUPLEXCOUNTTOTAL is null");
                        }
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_DUPLEXCOUNTTOTAL] = null;
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_DUPLEXCOUNTTOTAL] = req.IntegerValue;
                        }
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_COMBINECOUNTNONE] as RequestResult;
                    if (null == req)
                    {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_COMBINECOUNTNONE is null");
                        }
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_COMBINECOUNTNONE] = null;
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_COMBINECOUNTNONE] = req.IntegerValue;
                        }
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_COMBINECOUNT2IN1] as RequestResult;
                    if (null == req)
                    {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_COMBINECOUNT2IN1 is null");
                        }
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_COMBINECOUNT2IN1] = null;
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_COMBINECOUNT2IN1] = req.IntegerValue;
                        }
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_COMBINECOUNT4IN1] as RequestResult;
                    if (null == req)
                    {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_COMBINECOUNT4IN1 is null");
                        }
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_COMBINECOUNT4IN1] = null;
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_COMBINECOUNT4IN1] = req.IntegerValue;
                        }
                    }

                    req = ht_tmp["" + DeviceProperty.DEV_COMBINECOUNTTOTAL] as RequestResult;
                    if (null == req)
                    {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        {
                            SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_COMBINECOUNTTOTAL is null");
                        }
                    }
                    else if (!req.isError())
                    {
                        if (0 > req.IntegerValue)
                        {
                            newArgs["" + DeviceProperty.DEV_COMBINECOUNTTOTAL] = null;
                        }
                        else
                        {
                            newArgs["" + DeviceProperty.DEV_COMBINECOUNTTOTAL] = req.IntegerValue;
                        }
                    }
                    
                    // Invoke blocks this worker thread until the UI thread has finished rendering;
                    // the handler closes the refresh itself.
                    frmDeviceProp.Invoke(new GlobalEventHandler(CounterSectionUpdateByDC), this, newArgs);
                }
                catch (Exception err)
                {
                    // A failure while converting or invoking still closes the refresh on the UI
                    // thread, unless the dialog is already disposed.
                    if (!frmDeviceProp.IsDisposed)
                        frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
                    SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.GetPropsByDCCallback()", err);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. It asks the polling manager to refresh the listed ids for this
        /// device, then reads the refreshed values back through GenerateDataHashtable.
        /// </summary>
        private Hashtable GetPropsByPolling(List<int> lstPollingPropId)
        {
            Fenvevo.Device.Services.DeviceInfoPolling.Api.PollingRecord record = new Fenvevo.Device.Services.DeviceInfoPolling.Api.PollingRecord(sId);

            for (int i = 0; i < lstPollingPropId.Count; i++)
            {
                record.AddProperty(lstPollingPropId[i], null);
            }

            // The same lock as GetPropsByDC, so the polling refresh and the controller reads never
            // run at the same time.
            lock (frmDeviceProp.refreshSyncObject)
            {
                DevicePolling.Manager.Refresh(frmDeviceProp.DeviceId, record);
            }

            return frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
        }

        private void GetPropsByPollingCallback(IAsyncResult async)
        {
            Hashtable htb;
            try
            {
                // EndInvoke rethrows any exception from GetPropsByPolling, which is reported
                // through panelRefreshFailed together with the exception.
                htb = dpPollingDelegate.EndInvoke(async);
            }
            catch (Exception err)
            {
                frmDeviceProp.panelRefreshFailed("DeviceProp.CounterSection.GetPropsByPolling()", err);
                return;
            }
            if (null != htb)
            {
                try
                {
                    GlobalEventArgs newArgs = new GlobalEventArgs("DevicePropCounter");
                    newArgs["DataHashtable"] = htb;

                    // The handler stores the new hashtable and closes the refresh on the UI
                    // thread.
                    frmDeviceProp.Invoke(new GlobalEventHandler(CounterSectionUpdateByPolling), this, newArgs);
                }
                catch (Exception err)
                {
                    if (!frmDeviceProp.IsDisposed)
                        frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
                    SingleDevicePropDlg.logger.Debug("DeviceProp.CounterSection.GetPropsByPolling()", err);
                }
            }
            else
            {
                Console.WriteLine("DevicePropCounter : Hashtable data null");
            }
        }

        /// <summary>
        /// Index of the last list column, Total; set by PrepareCounterView and used to pad the
        /// duplex, combine and scan rows.
        /// </summary>
        int column_cnt;
        /// <summary>
        /// Rebuilds the columns and clears the groups before each render. Columns are added under
        /// the same key checks the function rows use, so each function cell has a column. A color
        /// device gets mono, full color or three coverage levels, single color and Total; a
        /// monochrome device gets only Total. coverageBase must already be set.
        /// </summary>
        private void PrepareCounterView(GlobalEventArgs e, string deviceGeneration, bool isMonochrome)
        {
            lvCounters.Columns.Clear();
            lvCounters.Groups.Clear();

            lvCounters.Columns.Add(string.Empty, 10);   // add an empty column at left of table
            // Unlabeled column for the row label, which each item adds as its second sub-item.
            lvCounters.Columns.Add(string.Empty, 83);

            if (false == isMonochrome)
            {
                if (e.GetProperties().Contains("" + DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT))
                {
                    lvCounters.Columns.Add(ResourceService.GetString("counter_column_mono"), 80, HorizontalAlignment.Center);
                }
                if (coverageBase)
                {
                    if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT))
                    {
                        // One format string, filled with 1, 2 and 3, labels the low, middle and
                        // high coverage columns.
                        lvCounters.Columns.Add(string.Format(ResourceService.GetString("counter_column_full_color_level" ),1),
                            80, HorizontalAlignment.Center);
                    }
                    if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT))
                    {
                        lvCounters.Columns.Add(string.Format(ResourceService.GetString("counter_column_full_color_level"),2),
                            80, HorizontalAlignment.Center);
                    }
                    if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT))
                    {
                        lvCounters.Columns.Add(string.Format(ResourceService.GetString("counter_column_full_color_level"),3),
                            80, HorizontalAlignment.Center);
                    }
                }
                else
                {
                    if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGEFULLCOLORCOUNT))
                    {
                        // Formatted with an empty string, so any placeholder in the resource text
                        // is filled with nothing.
                        lvCounters.Columns.Add(string.Format(ResourceService.GetString("counter_column_full_color"),string.Empty),
                            90, HorizontalAlignment.Center);
                    }
                }
                if (e.GetProperties().Contains(""+DeviceProperty.DEV_FUNCTIONBASEPRINTEDPAGESINGLECOLORCOUNT))
                {
                    lvCounters.Columns.Add(ResourceService.GetString("counter_column_single_color"), 
                        80, HorizontalAlignment.Center);
                }

                lvCounters.Columns.Add(ResourceService.GetString("counter_column_total"), 
                    80, HorizontalAlignment.Center);
            }
            else
            {
                lvCounters.Columns.Add(ResourceService.GetString("counter_column_total"),
                    80, HorizontalAlignment.Center);
            }

            // For example, a monochrome device has three columns, so column_cnt is 2.
            column_cnt = lvCounters.Columns.Count - 1;
        }

        /// <summary>
        /// The count of one property of e, formatted for a table cell, or a dash when e lacks the
        /// property or its value is null.
        /// </summary>
        private string CountOrDash(GlobalEventArgs e, int propertyId)
        {
            // For example, 12345 gives "12,345" with an en-US UI culture; a value that can't
            // convert to double throws to the caller.
            if (e.GetProperties().Contains("" + propertyId) && e["" + propertyId] != null)
                return Convert.ToDouble(e["" + propertyId]).ToString("N0", culture);
            return "-";
        }

        /// <summary>
        /// Formats one counter cell from an ArrayList, another array, or a single value. For lists
        /// and arrays the entry at index is used; an index past the end or the text "-" or "-1"
        /// gives a dash, and other entries are formatted N0 in the captured culture. For example,
        /// the list {1234, -1} gives "1,234" at index 0 under en-US, and "-" at index 1 or 5.
        /// </summary>
        private string GetCounterItem(object array, int index)
        {
            System.Collections.ArrayList arrayList = array as System.Collections.ArrayList;
            if (null != arrayList && arrayList.Count > index)
            {
                // A null list entry is caught here, before ToString is called on it below.
                if (arrayList[index] == null)
                    return "-";
            }
            if (null != arrayList)
            {
                if (index < arrayList.Count)
                {
                    string txt = arrayList[index].ToString();
                    // Compared as text, so both the string "-" and the number -1 give a dash.
                    if (!"-".Equals(txt) && !"-1".Equals(txt))
                    {
                        return Convert.ToDouble(arrayList[index]).ToString("N0", culture);
                    }
                }
                return "-";
            }
            System.Array arry = array as System.Array;

            if (null != arry)
            {
                if (index < arry.Length)
                {
                    string txt = arry.GetValue(index).ToString();
                    if (!"-".Equals(txt) && !"-1".Equals(txt))
                    {
                        return Convert.ToDouble(arry.GetValue(index)).ToString("N0", culture);
                    }
                }
                return "-";
            }
            if (array != null)
            {
                //sometimes this is coming from a hashtable
                int iConvert;
                // Text such as "12.5", or a number beyond int range, fails to parse and shows as a
                // dash.
                bool bConve = int.TryParse(array.ToString(), out iConvert);
                if (bConve)
                {
                    // -1 is the only integer mapped to a dash; other values, negatives included,
                    // come back as plain digits without group separators.
                    if (!"-1".Equals(iConvert.ToString()))
                        return iConvert.ToString();
                }
                return CounterSection.Dash;
            }
            else
            {
                return CounterSection.Dash;
            }
        }

        /// <summary>
        /// Hides any control it handles whenever that control becomes visible, so the control stays
        /// hidden; a sender that isn't a Control is ignored.
        /// </summary>
        private void LblPrintedDuplex1VisibleChanged(object sender, EventArgs e)
        {
            Control lbl = sender as Control;
            if (null != lbl && lbl.Visible)
            {
                lbl.Visible = false;
            }
        }

    }
}
