using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.CO2LogsController;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Core.Workbench;

using ICSharpCode.Core;

using log4net;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	/// <summary>
	/// CO2 Emission. 
	/// </summary>
	internal sealed partial class CO2EmissionChart : UserControl, IPropertiesSection
	{
		private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

		// Parent dialog reference and basic UI state
		private SingleDevicePropDlg frmDeviceProp;
		private bool bInitExpanded;
		private string sId = "CO2EmissionChart";
		private string sDefTitle;
		private string sErrorStringId;

		// Polling/helper fields used by device query sequence
		private DevicePollingDelegate dpPollingDelegate;
		private string yCaption = "";                         // Text for Y-axis unit
		private int month;                                   // Calculated in getXValuesInterval()
		private int year;                                    // Calculated in getXValuesInterval()
		private int _hoveredIndex = -1;

		// State and cached data between queries and render
		private bool _loading;                                 // guard while repopulating controls
		private string _seriesName = "CO2";
		private string _deviceId;           // set when current device changes
		private string _modelName;
		private IDeviceController _dc;      // optional, for ICO2LogsController path

		// Cached CO2 vs Month & CO2 vs Year data fetched from device
		private POWER_LOG_ENTRY[] _co2Month;                 // CO2 vs Month data
		private POWER_LOG_ENTRY[] _co2Year;                  // CO2 vs Year data

		// Cached Power vs Month & Power vs Year data fetched from device
		private POWER_LOG_ENTRY[] _powerMonth;               // Power vs Month data
		private POWER_LOG_ENTRY[] _powerYear;                // Power vs Year data

		private DateTime curDate;

		public CO2EmissionChart()
		{
			InitializeComponent();

			// The support check queries the device synchronously during construction and reads
			// SelectedItemIds[0], so a device must be selected before this control is created.
			if (isCO2EmissionsGraphSupported())
			{
				// sDefTitle keeps the designer's title. RefreshPane wraps it in the loading text
				// and later restores it.
				sDefTitle = cpnlSection.Text;
				// Scaling is turned off so the fixed pixel sizes set in formatControls (125×34
				// buttons, the 44 px button row) apply as given.
				AutoScaleMode = AutoScaleMode.None;
				dpPollingDelegate = new DevicePollingDelegate(GetPropsByPolling);

				formatControls();
			}
			else
			{
				// On this path only the panel is hidden, and dpPollingDelegate stays null.
				cpnlSection.Visible = false;
			}
		}

		#region IPropertiesSection implementation

		/// <summary>
		/// The setter casts, so only a SingleDevicePropDlg or null is accepted; other types throw
		/// InvalidCastException.
		/// </summary>
		public object Owner
		{
			get => frmDeviceProp;
			set => frmDeviceProp = (SingleDevicePropDlg)value;
		}

		/// <summary>
		/// The setter ignores its value, so the id is always "CO2EmissionChart".
		/// </summary>
		public string SectionId
		{
			get => sId;
			set { /* not used */ }
		}

		public Panel SectionPanel => cpnlSection;

		public void Enable()
		{
			frmDeviceProp.panelRefreshFinish();
		}

		public void Disable()
        {
			SectionPanel.Hide();
        }

		public void formatControls()
		{
			// Host + containers should always fill the collapsible panel
			cpnlSection.Dock = DockStyle.Fill;
			pnlContent.Dock = DockStyle.Fill;
			tableLayoutPanel1.Dock = DockStyle.Fill;

			// Ensure content is pushed below the sticky header at all times
			// - on first layout
			// - when title/bar height changes
			// - when collapsing/expanding
			ApplyHeaderOffsetToContent();

			// These handlers are added alongside the designer's handlers for the same events, and
			// a second call to formatControls would subscribe them twice.
			cpnlSection.PanelExpanded += (_, __) => ApplyHeaderOffsetToContent();
			cpnlSection.PanelExpanding += (_, __) => ApplyHeaderOffsetToContent();
			cpnlSection.PanelCollapsing += (_, __) => ApplyHeaderOffsetToContent();
			cpnlSection.SizeChanged += (_, __) => ApplyHeaderOffsetToContent();

			this.tableLayoutPanel1.ColumnStyles.Clear();
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F)); // Year
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F)); // Month
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F)); // Mode

			this.tableLayoutPanel1.RowStyles.Clear();
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));   // row0: selectors
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 82F));  // row1: chart
			// 44 px fits the 34 px buttons plus the flow panel's 6 px top and 2 px bottom margins:
			// 34 + 6 + 2 = 42.
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F)); // row2: flowButtons

			this.tableLayoutPanel1.Margin = Padding.Empty;
			this.tableLayoutPanel1.Padding = new Padding(8, 6, 8, 8);

			// Keep radio buttons on the same baseline and prevent wrapping
			this.flowButtons.WrapContents = false;
			// With RightToLeft the first button added, rbMonth, sits at the right edge and rbYear
			// to its left.
			this.flowButtons.FlowDirection = FlowDirection.RightToLeft;
			this.flowButtons.AutoSize = true;
			this.flowButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.flowButtons.Margin = new Padding(0, 6, 8, 2);
			this.flowButtons.Padding = Padding.Empty;

			this.rbMonth.Dock = DockStyle.None;
			this.rbYear.Dock = DockStyle.None;
			this.rbMonth.AutoSize = false;
			this.rbYear.AutoSize = false;
			this.rbMonth.Size = new Size(125, 34);
			this.rbYear.Size = new Size(125, 34);
			this.rbYear.Margin = new Padding(6, 0, 0, 0);
			this.rbMonth.Margin = new Padding(0);

			this.rbMonth.Appearance = Appearance.Button;
			this.rbYear.Appearance = Appearance.Button;

			// Fill vertically; they'll be vertically centered inside their column via layout padding
			this.cboYear.Dock = DockStyle.Fill;
			this.cboMonth.Dock = DockStyle.Fill;
			this.cboMode.Dock = DockStyle.Fill;

			// Tighten spacing around the chart so it not removed from the parent user control
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Padding = new Padding(8, 6, 8, 8);

			// Hover feedback on the chart columns
			chartCO2Emissions.MouseMove += chartCO2Emissions_MouseMove;
			chartCO2Emissions.MouseLeave += chartCO2Emissions_MouseLeave;
		}
		/// <summary>
		/// Applies an offset to the content panel so the content starts below the visible 
		/// header bar.
		/// This uses explicit knowledge of the panel's header height 
		/// rather than anchor/dock side assumptions.
		/// </summary>
		private void ApplyHeaderOffsetToContent()
		{
			// Base on the current title bar height, plus a little breathing space
			int headerOffset = EstimateHeaderHeight(cpnlSection) + 4;

			// Only touch if changed - avoids layout thrash
			var p = pnlContent.Padding;
			// Setting Padding relays out the panel and can raise SizeChanged, which calls this
			// again. Writing only on change keeps that from looping. A 15 px font gives 15 + 8 + 4
			// = 27 px of top padding.
			if (p.Top != headerOffset)
			{
				pnlContent.Padding = new Padding(p.Left, headerOffset, p.Right, p.Bottom);
			}
		}

		private static int EstimateHeaderHeight(Control c)
		{
			// TextRenderer gives a good baseline height for the given font.
			Size sz = TextRenderer.MeasureText(c.Text ?? string.Empty, c.Font);

			// Use the greater of measured text or the explicit line height of the font.
			int textBasedHeight = Math.Max(sz.Height, c.Font.Height);

			// Add some visual breathing space: +8px
			return textBasedHeight + 8;
		}

		/// <summary>
		/// Returns false only when there is no owner or no selected device. It also returns true
		/// after the catch below has run.
		/// </summary>
		public bool RefreshPane()
		{
			// Skip when there is no owner dialog
			if (frmDeviceProp == null)
			{
				return false;
			}

			// Show loading title while refreshing the device information
			cpnlSection.Text = string.Format(ResourceService.GetString("loading_wait"), sDefTitle);

			// The polling delegate's BeginInvoke runs the query on a thread-pool thread.
			// panelRefreshStart here is matched by panelRefreshFinish through Enable, through the
			// catch blocks, or in the no-device branch.
			try
			{
				// Begin global refresh state
				frmDeviceProp.panelRefreshStart();

				// Disable UI controls before data refresh
				disableControlsBeforeLoading();

				// Block event handlers from firing during initial load
				_loading = true;

				// Resolve selected device id
				var active = WorkbenchForm.Instance?.ActiveManagerView;
				var selected = active?.SelectedItemIds;
				// Only the first selected item is charted. _deviceId is then used by the
				// background query and by GetCO2EmissionsLogData.
				_deviceId = (selected != null && selected.Count > 0) ? selected[0] : null;

				// Stop if id is missing
				if (string.IsNullOrEmpty(_deviceId))
				{
					drawChart(false);				// render placeholder
					enableControlsAfterLoading();   // re-enable controls
					Enable();						// enable panel refresh
					isMonthSelectionEnabled();		// ensure proper control state

					// Restore title and return false to indicate incomplete load
					cpnlSection.Text = sDefTitle;
					return false;
				}

				// Resolve model name for controllers and queries
				_modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(_deviceId);

				// Cache device controller for ICO2LogsController usage
				_dc = frmDeviceProp?.DeviceController;

				// Start background polling to query device
				dpPollingDelegate.BeginInvoke(new List<int>(), GetPropsByPollingCallback, null);
			}
			catch (Exception e)
			{
				// Restore UI state on errors
				if (!frmDeviceProp.IsDisposed)
				{
					frmDeviceProp.panelRefreshFinish();
				}

				if (SingleDevicePropDlg.logger.IsDebugEnabled)
				{
					SingleDevicePropDlg.logger.Debug("DeviceProp.CO2EmissionChart.RefreshPane()", e);
				}
			}

			// Return true to signal async refresh started successfully
			return true;
		}

		/// <summary>
		/// Processes the asynchronous polling result, packages it into a GlobalEventArgs,
		/// and fires a CO2EmissionChart_UpdateByPolling event to the main form;
		/// called by the background worker when polling is done rendering the CO2 chart.
		/// </summary>
		private void GetPropsByPollingCallback(IAsyncResult async)
        {
            // EndInvoke completes the delegate call and returns its hashtable. It sits outside the
            // try because GetPropsByPolling catches its own exceptions and always returns a table.
            Hashtable dataReceived = dpPollingDelegate.EndInvoke(async);

            try
            {
                // Fire event to main form
                GlobalEventArgs e = new GlobalEventArgs("CO2EmissionChart");
                e["DataHashtable"] = dataReceived;

                // This callback runs on a pool thread, so the result reaches the UI thread through
                // the dialog's Invoke. The array supplies the sender and the event args.
                frmDeviceProp.Invoke(new GlobalEventHandler(CO2EmissionChart_UpdateByPolling), new object[] { this, e });
            }
            catch (Exception e)
            {
                if (!frmDeviceProp.IsDisposed)
                {
                    // panelRefreshFinish also touches the UI, so it is marshalled the same way.
                    frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
                }

                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.CO2EmissionChart.GetPropsByPollingCallback()", e);
                }
            }
        }

		/// <summary>
		/// Collects device properties off‑thread, marshals control reads 
		/// with Invoke, stores results in hashtable. Returns hashtable.
		/// Note: Complete call sequence is as follows:
		/// CO2EmissionChart:RefreshPane()
	    ///  -> dpPollingDelegate.BeginInvoke(new List<int>(), GetPropsByPollingCallback, null) 
		///      -> GetPropsByPolling(...) 
		///       -> GetPropsByPollingCallback(...) 
		///       -> CO2EmissionChart_UpdateByPolling(...)
		///         -> populateControls(...) 
		///         -> drawChart(bool) 
		///         -> chartCO2Emissions.Invalidate(); Update();
		/// </summary>
        private Hashtable GetPropsByPolling(List<int> requestIdList)
        {
            Hashtable ht = new Hashtable();
                        
            try
            {
                // Invoke on a disposed form would throw, so this returns early with the error in
                // the table.
                if (frmDeviceProp == null || frmDeviceProp.IsDisposed)
                {
					ht["error"] = new ObjectDisposedException("frmDeviceProp");
					return ht;
                }

				// Invoke() allows us to access Windows forms controls 
				// from non-UI thread:
				frmDeviceProp.Invoke(
					(MethodInvoker)(() =>
						{
							// The device reads and the login check run inside Invoke, that is on
							// the UI thread, and this worker blocks until they finish.
							var dev = frmDeviceProp.DeviceController;

							bool isLoggedIn = GuiCheckLogin.Login(_deviceId, GuiCheckLogin.LoginLevel.User);
							ht["isLoggedIn"] = isLoggedIn;

							// The keys written here are the ones read by populateControls and
							// CO2EmissionChart_UpdateByPolling, so renaming one means changing
							// both sides. The "as" cast leaves an entry null when the property is
							// not a RequestResult.
							ht["deviceCurrentDate"] = dev.GetProperty(60043) as RequestResult;
							ht["displayInfo"] = dev.GetProperty(60691) as RequestResult;
							ht["cumulativeUnit"] = dev.GetProperty(60692) as RequestResult;

							// This is the same property id the constructor checks. A first vector
							// value of "Yes" turns the chart on.
							ht["co2Supported"] = dev.GetProperty(2157890) as RequestResult;
						}
					)
				);
            }
            catch(Exception e)
            {
                // After an exception, entries written before it stay in the table, and readers
                // treat absent keys as null.
                ht["error"] = e;
            }
                        
            return ht;
        }

		/// <summary>
		/// Receives the hashtable from GetPropsByPolling and renders the CO2 chart.
        /// Reads values from hashtable via EndInvoke path on UI thread.
		/// Is responsible for adapting data from device to fit to a user-friendly graph.
        /// Called when background request and UI marshal both complete.
        /// </summary>
        private void CO2EmissionChart_UpdateByPolling(Object sender, GlobalEventArgs e)
        {
            var ht = (Hashtable)e["DataHashtable"] ?? new Hashtable();

            // Promote polled flags to local typed variables for later use
            bool isLoggedIn = (ht.ContainsKey("isLoggedIn") && ht["isLoggedIn"] is bool b) && b;

            var supported = ht["co2Supported"] as RequestResult;
            // This applies the same "Yes" rule as isCO2EmissionsGraphSupported, checked again
            // because the selected device may differ from the one checked in the constructor.
            var val = (supported?.VectorValue != null && supported.VectorValue.Count > 0)
				? supported.VectorValue[0]?.ToString()
				: null;

            // Hide section and exit if CO2 graph is not supported on this device
            if (!(!string.IsNullOrWhiteSpace(val) && val.Equals("Yes", StringComparison.OrdinalIgnoreCase)))
            {
                // Enable ends the refresh state that RefreshPane began with panelRefreshStart, so
                // this early exit must call it as well.
                cpnlSection.Visible = false;
                Enable();
                return;
            }

            // Populate region and redraw
            try
            {
                // Filling the combos and radio buttons raises their change handlers. _loading
                // makes them return, so the chart is drawn here rather than once per control.
                _loading = true;
                this.SuspendLayout();

                populateControls(ht);	// load CO2/power data + default selections
                // The caption must be computed before drawChart, which writes it into the header
                // annotation. The drawChart inside populateControls runs earlier and still uses
                // the previous caption.
                getYAxisLabel();		// update Y-axis unit label text
                drawChart(isLoggedIn);	// render chart according to login state
            }
            catch (Exception ex)
            {
                if (!frmDeviceProp.IsDisposed)
                {
                    frmDeviceProp.panelRefreshFinish();
                }

                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.CO2EmissionChart_UpdateByPolling()", ex);
                }
            }
            finally
            {
                // finally re-arms the handlers even after a failed populate.
                this.ResumeLayout(true);
                _loading = false;
            }

            enableControlsAfterLoading();
            Enable();                       // end global refresh state
			isMonthSelectionEnabled();		// apply month/year enable rules

			cpnlSection.Text = sDefTitle;	// restore default title
        }

		public bool Save()
		{
			return true;
		}

		public string GetErrorMessage()
		{
			return sErrorStringId;
		}

		/// <summary>
		/// prop is ignored; this only triggers RefreshPane, and does nothing while the dialog is
		/// connecting.
		/// </summary>
		public void SetProperties(IDictionary prop)
		{
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
			{
				return;
			}

			RefreshPane();
		}

		public IDictionary GetProperties() => null;

		#endregion

		#region Event handler

		/// <summary>
		/// No-op: user initiated collapse event intentionally left empty
		/// cpnlSection_PanelCollapsing
		/// </summary>
		private void cpnlSection_PanelCollapsing(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Triggers the very first RefreshPane() one time when the panel is expanded and the dialog 
		/// isn't connecting
        ///cpnlSection_PanelExpanding(...)
        /// -> SetProperties(null) 
        ///  -> RefreshPane() // start polling + populate
		/// </summary>
		private void cpnlSection_PanelExpanding(object sender, EventArgs e)
		{
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
			{
				return;
			}

			// This refreshes on the first expansion only; later expansions do not refresh here.
			if (!bInitExpanded)
			{
				bInitExpanded = true;
				SetProperties(null);
			}
		}

		/// <summary>
		/// Resets the device picture in Basic Settings when this panel finishes expanding
		/// (only if Basic Setting section exists).
		/// </summary>
		private void cpnlSection_PanelExpanded(object sender, EventArgs e)
		{
			if (frmDeviceProp == null || frmDeviceProp.Connecting)
			{
				return;
			}

			if (frmDeviceProp.BasicSettingSection != null)
			{
				frmDeviceProp.BasicSettingSection.ResetPicDevice();
			}
		}

		#endregion

		#region Functions for populating controls and data

		/// <summary>
		/// Populates CO2 control using hashtable. Loads CO2/Power datasets,
		/// fills year, month, mode combo-boxes, period ticker; then renders the chart
		/// (UI thread; used by CO2EmissionChart_UpdateByPolling).
		/// </summary>
		private void populateControls(Hashtable ht)
		{
			// Pull values from the hashtable of polled data
			var displayInfoResult = ht["displayInfo"] as RequestResult;		// mode: CO2 vs Power
			var cumulativeUnitResult = ht["cumulativeUnit"] as RequestResult;	// date view: Month vs Year
			// The device date must hold a value. It is parsed below with the current culture, and
			// a null or unparsable value throws out to CO2EmissionChart_UpdateByPolling's catch.
			var currentDateResult = ht["deviceCurrentDate"] as RequestResult;		// current date from printer

			// Parse device's current date, used to anchor year & month defaults
			curDate = DateTime.Parse(currentDateResult.getValue().ToString());

			// All four arrays are fetched before anything is shown. If one fails, the message is
			// shown, the table is disabled and the chart hidden, while arrays fetched before the
			// failure keep their new values.
			try
			{
				// Retrieve the device data for both CO2 and Power graphs over Month and Year
				// and Pull each dataset from printer/server
				_co2Month = GetCO2EmissionsLogData("CO2", "Month");
				_co2Year = GetCO2EmissionsLogData("CO2", "Year");
				_powerMonth = GetCO2EmissionsLogData("Power", "Month");
				_powerYear = GetCO2EmissionsLogData("Power", "Year");
			}
			catch (Exception ex)
			{
				// Notify user if CO2/Power log data is unavailable
                MessageBox.Show(
					ResourceService.GetString("Not_supported"),
					ResourceService.GetString("CO2_emission_chart"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);

				Log.Error("CO2EmissionChart.cs.populateControls(): ERROR " + ex.InnerException);
				tableLayoutPanel1.Enabled = false;
				chartCO2Emissions.Visible = false;
				return;

			}
			// Fill the Year dropdown from dataset or fallback to current year
			populateYearComboBox(curDate);

			// Fill Month dropdown (range for current year) and set selection
			populateMonthComboBox(curDate);

			// Populate Mode combo (CO2 vs Power) from displayInfo setting
			populateModeComboBoxFrom(displayInfoResult);

			// Select period buttons (Month vs Year) based on cumulative unit setting
			populatePeriodTickerFrom(cumulativeUnitResult);

			// Redraw
			drawChart(ht["isLoggedIn"] is bool loggedIn && loggedIn);
		}

		/// <summary>
		/// Populates 'CO2 vs Power' mode combo from 'displayInfo' flag.
		/// </summary>
		private void populateModeComboBoxFrom(RequestResult displayInfo)
		{
			// Detach and reload items quickly
			cboMode.DataSource = null;
			cboMode.BeginUpdate();
			try
			{
				cboMode.Items.Clear();

				// Index 0 must be the CO2 string and index 1 the power string, matching the
				// selection below and the text comparisons in populateChartData and getYAxisLabel.
				cboMode.Items.AddRange(
					new object[] {
						ResourceService.GetString("co2_co2_emission_estimate"),
						ResourceService.GetString("co2_power_consumption_estimate")
					}
				);

				if (displayInfo != null && !displayInfo.isError() && displayInfo.getValue() != null)
				{
					// Infer mode from flag text: contains 'CO2' or not
					string v = displayInfo.getValue().ToString();
					// The match is case-sensitive. Setting SelectedIndex raises
					// cboMode_SelectedIndexChanged, which _loading mutes.
					cboMode.SelectedIndex = v.Contains("CO2") ? 0 : 1;
				}
				else
				{
					cboMode.SelectedIndex = 0;  // default to CO2 emissions
				}
			}
			finally
			{
				cboMode.EndUpdate();
			}
		}

		/// <summary>
		/// Selects the period of time of the graphic. It could be a month
		/// or an entire year views.
		/// </summary>
		private void populatePeriodTickerFrom(RequestResult cumulative)
		{
			// Infer mode from flags: contains 'Month' True/False
			if (cumulative != null && !cumulative.isError() && cumulative.getValue() != null)
			{
				// The match is case-sensitive: only a value containing "Month" selects the month
				// view.
				if (cumulative.getValue().ToString().Contains("Month"))
				{
					rbMonth.Checked = true;		// month view
					rbYear.Checked = false;
				}
				else
				{
					rbYear.Checked = true;		// year view
					rbMonth.Checked = false;
				}
			}
			else
			{
				rbMonth.Checked = true;			// default: month view
				rbYear.Checked = false;
			}		
		}

		/// <summary>
		/// Draws chart using current inputs. Renders  by month/year; applies login state.
		/// Configures ChartArea/AxisX/AxisY, locks ranges, grids, series, and styling;
		/// </summary>
		private void drawChart(bool status)
		{
			// When status is false no data is drawn, and the series points are cleared.
			if (status)
			{
				// Defensive: ensure a ChartArea exists and normalize inner plot
				if (chartCO2Emissions == null || chartCO2Emissions.ChartAreas.Count == 0)
				{
					chartCO2Emissions.ChartAreas.Clear();
					chartCO2Emissions.ChartAreas.Add(new ChartArea("MainArea"));
				}
				var chartArea1 = chartCO2Emissions.ChartAreas[0];

				// Chart area border settings
				chartCO2Emissions.BackColor = Color.White;
				chartCO2Emissions.BorderlineColor = Color.Silver;
				chartCO2Emissions.BorderlineWidth = 1;
				chartCO2Emissions.BorderlineDashStyle = ChartDashStyle.Solid;
				chartCO2Emissions.Dock = DockStyle.Fill;
				chartCO2Emissions.Margin = new Padding(0, 0, 0, 6);

				// Reserve outside space for the Y‑axis title
				// Manual control over where the chart area lives inside the control now:
				chartArea1.Position.Auto = false;
				chartArea1.InnerPlotPosition.Auto = false;
				// The chart area fills the whole control, so percentages computed against the
				// chart's client size can go into InnerPlotPosition, which is relative to this
				// area, unchanged.
				chartArea1.Position = new ElementPosition(0f, 0f, 100f, 100f);

				// --- X-axis setup ---
				Axis chartAreaX = chartArea1.AxisX;
				chartAreaX.Enabled = AxisEnabled.True;
				chartAreaX.IsMarginVisible = false;			// ticks/labels align with columns
				chartAreaX.Minimum = 0.5;					// first category starts at 0.5
				// getXValuesInterval also sets the year and month fields that populateChartData
				// reads further down, so this call must stay ahead of it. The range runs from 0.5
				// to N+0.5 so that each column at an integer X gets a full slot: 0.5 to 30.5 for a
				// 30-day month, 0.5 to 12.5 for the year view.
				chartAreaX.Maximum = getXValuesInterval() + 0.5; // last category ends at N+0.5
				chartAreaX.IntervalType = DateTimeIntervalType.Number;
				chartAreaX.Interval = 1;

				// X labels: every column
				chartAreaX.LabelStyle.IntervalType = DateTimeIntervalType.Number;
				// The year view labels every month; the month view labels every second slot.
				chartAreaX.LabelStyle.Interval = rbYear.Checked ? 1 : 2; // decimate labels if near-monthly
				chartAreaX.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Number;
				chartAreaX.LabelStyle.IntervalOffset = 1;
				chartAreaX.LabelStyle.IsEndLabelVisible = true;
				chartAreaX.IsLabelAutoFit = false;						// keep full label strings visible
				chartAreaX.LabelStyle.Font =
					new Font("Segoe UI", 9F, FontStyle.Regular);		// Set X axis label font size

				// Hide default ticks/grid/line
				chartAreaX.MajorTickMark.Enabled = false;
				chartAreaX.MajorGrid.Enabled = false;
				chartAreaX.MinorGrid.Enabled = false;
				chartAreaX.LineColor = Color.Transparent;

				// --- Series setup ---
				var series1 = chartCO2Emissions.Series.FindByName(_seriesName);

				if (series1 == null)
				{
					series1 = chartCO2Emissions.Series.Add(_seriesName);
					series1.ChartArea = chartArea1.Name;
					series1.ChartType = SeriesChartType.Column;
					series1.Color = assignSeriesColor();
					series1.BorderWidth = 0;
					series1["PointWidth"] = "0.8";
				}
				else
				{
					series1.ChartArea = chartArea1.Name;
					series1.ChartType = SeriesChartType.Column;
					series1.Color = assignSeriesColor();
					series1.BorderWidth = 0;
					series1["PointWidth"] = "0.8";
				}

				series1.Points.Clear();
				// populateChartData, called next, sets PointWidth to 0.8 again. That later value
				// is the one in effect when the columns are drawn.
				series1["PointWidth"] = "0.6";
				series1.XValueType = ChartValueType.Int32;
				series1.IsXValueIndexed = false;

				// --- Populate selected graph dataset into chart series ---
				// The call populateChartData(year, month) returns the maximum Y value 
				// present in the underlying data used to render the bars. 
				var maxDataValue = populateChartData(year, month);

				// --- Y-axis setup ---
				Axis chartAreaY = chartArea1.AxisY;
				chartAreaY.Enabled = AxisEnabled.True;
				chartAreaY.Minimum = 0;

				// If we truly have no data and Y is starting from 0 then keep the Y axis minimum at 0
				if (_co2Month == null && _co2Year == null && _powerMonth == null && _powerYear == null)
				{
					ApplyNiceAxisUnified(chartArea1, null, 5, true);
				}
				// if we have a bar (y-value) present that is <= 1 then still keep minimum at 0
				else if (maxDataValue <= 1)
				{
					ApplyNiceAxisUnified(chartArea1, null, 5, true);
				}
				else
				{
					ApplyNiceAxisUnified(chartArea1, maxDataValue, 5, true);  // provide chart's max Y-value
				}

				chartAreaY.IsLabelAutoFit = false;											// show full strings like '5 000'
				chartAreaY.LabelStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular);  // Set Y axis label font size
				chartAreaY.LineColor = Color.Transparent;   // hide axis line

				// Hide default ticks; keep grid only
				chartAreaY.MajorTickMark.Enabled = false;
				chartAreaY.MinorTickMark.Enabled = false;

				// No native title; we'll draw it ourselves as a header
				chartAreaY.TitleAlignment = StringAlignment.Far;
				chartAreaY.TitleForeColor = Color.Black;

				// Left-side labels, dark colour
				chartAreaY.LabelStyle.Enabled = true;
				chartAreaY.LabelStyle.ForeColor = Color.Black;

				// Major grid (light gray horizontal lines)
				chartAreaY.MajorGrid.Enabled = true;
				chartAreaY.MajorGrid.LineColor = Color.FromArgb(230, 230, 230);
				chartAreaY.MajorGrid.LineWidth = 1;
				chartAreaY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;

				chartAreaY.MinorGrid.Enabled = false;

				// This is recalculated before measuring so the axis reflects the range just set.
				chartArea1.RecalculateAxesScale();

				// ------------------------------------
				// Reserve outside space for the Y gap
				// ------------------------------------
				SizeF wMax, wTitle;
				using (var g = chartCO2Emissions.CreateGraphics())
				{
					var font = (chartAreaY.LabelStyle != null && chartAreaY.LabelStyle.Font != null)
						? chartAreaY.LabelStyle.Font
						: chartCO2Emissions.Font;

					using (var bold = new System.Drawing.Font("Segoe UI", 9.0f, FontStyle.Bold))
					{
						var maxLabelText = GetWidestYAxisLabelText(chartAreaY);
						wMax = g.MeasureString(maxLabelText, font);
						wTitle = g.MeasureString(yCaption, bold);
					}
				}

				// Go from TLP‑space to control pixels first
				float controlW = Math.Max(1, chartCO2Emissions.ClientSize.Width);
				// ClientSize can be 0 before the first layout. Math.Max keeps the pixel-to-percent
				// divisions below finite.
				float controlH = Math.Max(1, chartCO2Emissions.ClientSize.Height);

				// Required pixels in control space
				float reqTopPx = (float)Math.Ceiling(wMax.Width) + 2f + 6f;  // + small breathing
				// reqTopPx is horizontal room for the widest Y label plus 8 px. It is divided by
				// the control width and used as the left inset, both here and for the header's X.
				// For example, a label 31.2 px wide gives 32 + 8 = 40 px, which is 8% of a 500 px
				// chart.
				float reqLeftPx = (float)Math.Ceiling(wMax.Height);
				float captionHeightPx = (float)Math.Ceiling(wTitle.Height);
				// This is the vertical room kept above the plot: one label height, 2 px, then the
				// caption height. With 15 px labels and a 16 px caption that makes 33 px, or 11%
				// of a 300 px chart. It becomes the top inset below.
				float bottomBlockPx = reqLeftPx + 2f + captionHeightPx;

				// Pixel→percent of the TLP box (strict mapping; no extra inflation)
				float topPercent = (reqTopPx / controlW) * 100f;
				float bottomPercent = (bottomBlockPx / controlH) * 100f;

				// Left gap the X‑labels need, measured from the actual header font
				int labelH = TextRenderer.MeasureText("30", chartAreaX.LabelStyle.Font).Height;
				float labelHeightPx = labelH > 0 ? labelH : chartAreaX.LabelStyle.Font.Height;
				float breathingRoomPx = 6f;                           // a little padding beneath the labels
				// This is the room kept below the plot for the X labels: label height + 4 + 6 px,
				// rounded up. A 15 px label gives 25 px, about 8.3% of a 300 px chart.
				float leftPercentNeededBelow = (float)Math.Ceiling((double)(labelHeightPx + 4f + breathingRoomPx)) / controlH * 100f;

				// Right-side breathing space
				float rightPercentNeeded = breathingRoomPx / controlW * 100f;

				// Compute final box size
				const float leftBase = 0f;
				const float topBase = 0f;
				float width = 100f;     // fill whole panel
				float height = 100f;

				// Apply inset on all 4 sides
				float left = leftBase + topPercent;			 // leave room for the big y label (right)
				float top = topBase + bottomPercent;		 // caption + breathing space
				// ElementPosition takes x, y, width and height, so right and bottom here are the
				// plot's width and height in percent, not its edges. With an 8% inset and 6 px of
				// breathing space on a 500 px chart, the width is 100 - 8 - 1.2 = 90.8.
				float right = width - topPercent - rightPercentNeeded;
				float bottom = height - bottomPercent - leftPercentNeededBelow;

				// A couple of sanity floors so the plot never collapses
				if (right < 5) right = 5;
				if (bottom < 5) bottom = 5;

				// Now assign per‑side margins: left extra for labels, top extra for caption
				chartArea1.InnerPlotPosition = new ElementPosition(left, top, right, bottom);

				//-----------------------------------
				// Chart area size will adapt annotation
				chartCO2Emissions.Legends.Clear();
				chartArea1.RecalculateAxesScale();

				// Redraw once the TLP has real sizes so the Y‑title can be placed using TLP measurements
				chartCO2Emissions.Invalidate();
				// Update paints now, not on a later message-loop pass, so the chart is laid out
				// before the header is placed.
				chartCO2Emissions.Update();

				// Remove previous header if it exists
				for (int i = chartCO2Emissions.Annotations.Count - 1; i >= 0; i--)
				{
					// The loop walks backwards so that RemoveAt does not shift an unchecked
					// annotation under the index. Only annotations named "YAxisHeader", the name
					// used for the header below, are removed.
					if (chartCO2Emissions.Annotations[i].Name == "YAxisHeader")
					{
						chartCO2Emissions.Annotations.RemoveAt(i);
					}
				}

				// Build header text
				float plotLeftGlobal = chartArea1.Position.X + chartArea1.InnerPlotPosition.X;
				float plotTopGlobal = chartArea1.Position.Y + chartArea1.InnerPlotPosition.Y;

				float headerHeightPercent = (reqLeftPx + 2f + captionHeightPx)			// extra areas caption/labels
											/ controlH * 100f;

				var header = new TextAnnotation()
				{
					Name = "YAxisHeader",
					Text = yCaption,
					Font = new Font("Segoe UI", 9f, FontStyle.Bold),
					ForeColor = Color.DimGray,
					AxisX = null,               // no axis binding: pure header
					AxisY = null,
					IsSizeAlwaysRelative = false,
					ClipToChartArea = string.Empty, // draw outside the ChartArea
					Alignment = ContentAlignment.MiddleLeft,
					BackColor = Color.Transparent,
					Width = (float)Math.Ceiling(wTitle.Width) + 8f,
					Height = captionHeightPx + 2f
				};
				// The header's X subtracts the same percentage that was added as the left inset.
				// An 8% inset gives 8 - 8 = 0, the chart's left edge above the Y labels.
				header.X = plotLeftGlobal - (reqTopPx / controlW) * 100f;
				header.Y = plotTopGlobal - headerHeightPercent - 12f / controlH * 100f;

				// If UI culture is RTL, apply matching RTL rendering
				if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
				{
					// renderRTLChart reads the InnerPlotPosition.Y set above, so the left-to-right
					// layout must be applied first. It then replaces the inner plot with a
					// mirrored one, which plotRightGlobal below reads.
					renderRTLChart();

					// Mirror placement to the RIGHT side
					float plotRightGlobal = chartArea1.Position.X + chartArea1.InnerPlotPosition.X + chartArea1.InnerPlotPosition.Width;
					var xPercentNeeded = breathingRoomPx / controlW * 100f;
					header.Font = new System.Drawing.Font("Segoe UI", 6.0f, FontStyle.Bold);
					header.Alignment = ContentAlignment.MiddleRight;
					// The cap at 96% keeps the right-aligned header's start point inside the
					// chart.
					header.X = Math.Min(96f, plotRightGlobal + xPercentNeeded - 2);	// pad a wee bit
				}

				// Add header annotation
				chartCO2Emissions.Annotations.Add(header);

				// Redraw once the TLP has real sizes so the Y‑title can be placed using TLP measurements
				chartCO2Emissions.Invalidate();
				chartCO2Emissions.Update();
			}
			else
			{
				chartCO2Emissions.Series.FindByName(_seriesName)?.Points.Clear();
				chartCO2Emissions.Invalidate();
			}
		}

		/// <summary>
		/// Builds and renders series data from POWER_LOG_ENTRY; supports month and year
        /// modes; aggregates by day/month; scales values to kilo units in the year view;
        /// sets PointWidth, tooltips; tracks max y
		/// </summary>
        private double populateChartData(int year, int month)
        {
            // Cache month and year for later use
            var selYear = year;
            // selMonth must be 1 to 12, even in the year view, because DaysInMonth below throws
            // ArgumentOutOfRangeException otherwise.
            var selMonth = month;

            // Start from cached arrays, never from properties
            POWER_LOG_ENTRY[] source = Array.Empty<POWER_LOG_ENTRY>();

            // Normalize combo text to avoid null compare surprises
            string modeText = cboMode?.Text ?? string.Empty;

			// Get names for usage in combo box selections: CO2 && Power
			string co2Name = ResourceService.GetString("co2_co2_emission_estimate") ?? string.Empty;
			string powerName = ResourceService.GetString("co2_power_consumption_estimate") ?? string.Empty;

			// CO2 mode with month view
			if (modeText.Equals(co2Name) && rbMonth.Checked)
			{
				// The mode is found by comparing the combo text with the same resource strings
				// loaded into cboMode. If it equals neither, source stays empty and every bar
				// plots as 0.
				source = (_co2Month ?? Array.Empty<POWER_LOG_ENTRY>())
					.Where(e => e?.date != null && e.date.year == selYear && e.date.month == selMonth)
					.ToArray();
			}
			// CO2 mode with year view
			else if (modeText.Equals(co2Name) && rbYear.Checked)
			{
				source = (_co2Year ?? Array.Empty<POWER_LOG_ENTRY>())
					.Where(e => e?.date != null && e.date.year == selYear)
					.ToArray();
			}
			// Power mode with month view
			else if (modeText.Equals(powerName) && rbMonth.Checked)
			{
				source = (_powerMonth ?? Array.Empty<POWER_LOG_ENTRY>())
					.Where(e => e?.date != null && e.date.year == selYear && e.date.month == selMonth)
					.ToArray();
			}
			// Power mode with year view
			else if (modeText.Equals(powerName) && rbYear.Checked)
			{
				source = (_powerYear ?? Array.Empty<POWER_LOG_ENTRY>())
					.Where(e => e?.date != null && e.date.year == selYear)
					.ToArray();
			}

			// Valid values only
			var valid = source.Where(e => e != null).ToArray();

			// Series and chart areas setup
			if (chartCO2Emissions == null)
			{
				throw new InvalidOperationException("chartCO2Emissions is not initialized.");
			}

			if (chartCO2Emissions.ChartAreas.Count == 0)
			{
				chartCO2Emissions.ChartAreas.Add(new ChartArea("MainArea"));
			}
			// This repeats drawChart's area and series setup so the method does not depend on
			// drawChart having run first.
			var chartArea1 = chartCO2Emissions.ChartAreas[0];

			var series1 = chartCO2Emissions.Series.FindByName(_seriesName);

			if (series1 == null)
			{
				series1 = chartCO2Emissions.Series.Add(_seriesName);
				series1.ChartArea = chartArea1.Name;
				series1.ChartType = SeriesChartType.Column;
				series1.BorderWidth = 0;
				series1["PointWidth"] = "0.8";
			}
			else
			{
				series1.ChartArea = chartArea1.Name;
				series1.ChartType = SeriesChartType.Column;
				series1.BorderWidth = 0;
				series1["PointWidth"] = "0.8";
			}

			// Calcutales days in the selected month. If the month is January, it will return 31 days
			var intDaysMonth = DateTime.DaysInMonth(selYear, selMonth);

			// Start fresh every time so switching Year->Month doesn't keep old points
			series1.Points.Clear();

			// The value that represents the highest bar in the chart
			double dblSeriesMax = 0;
			// The month view keeps base units (g, Wh). Every day from 1 to N gets a point and
			// missing days plot as 0, so the X positions always match the axis range. Entries for
			// the same day are summed, and entries whose day exceeds the month length are not
			// drawn.
			if (rbMonth.Checked)
			{
				// Group by day-of-month, summing the power values
				var byDay = valid
					.Where(e => e != null && e.date != null)
					.GroupBy(e => e.date.day)
					.ToDictionary(g => g.Key, g => (double)g.Sum(x => x.power));

				for (int d = 1; d <= intDaysMonth; d++)
				{
					double raw = byDay.TryGetValue(d, out double v) ? v : 0.0;
					if (raw < 0) raw = 0;   // clamp negatives

					// Add a point
					int idx = series1.Points.AddXY(d, raw);
					series1.Points[idx].ToolTip = raw.ToString("N0");
					if (raw > dblSeriesMax)
					{
						dblSeriesMax = raw;
					}
				}
			}
			else
			{
				// Group by month (1..12), summing the power values
				var byMonth = valid
					.Where(e => e != null && e.date != null)
					.GroupBy(e => e.date.month)
					.ToDictionary(g => g.Key, g => (double)g.Sum(x => x.power));

				// In the year view each month's total becomes kilo units with one decimal,
				// matching the kg and kWh captions from getYAxisLabel. For example, 12,345 becomes
				// 12.3 and 2,500 becomes 2.5; the tooltip then reads "12.3" and "2.5", while 3.0
				// would read "3".
				for (int m = 1; m <= 12; m++)
				{
					double raw = byMonth.TryGetValue(m, out double v) ? v : 0.0;
					if (raw < 0) raw = 0;   // clamp negatives

					// Convert to kilo units with one decimal
					double rounded = Math.Round(raw / 1000.0, 1, MidpointRounding.AwayFromZero);

					// Add a point
					int idx = series1.Points.AddXY(m, rounded);
					// Show the decimal only when needed
					series1.Points[idx].ToolTip =
						(rounded == Math.Truncate(rounded))
						? rounded.ToString("N0")
						: rounded.ToString("N1");
					// The maximum is tracked on the rounded value so that the Y scale fits the
					// bars actually drawn.
					if (rounded > dblSeriesMax)
					{
						dblSeriesMax = rounded;
					}
				}
			}
			// This value drives ApplyNiceAxisUnified in drawChart; it is 0 when every value is 0.
			return dblSeriesMax;
		}

		/// <summary>
		/// Makes a right to left view of the graph
		/// </summary>
		private void renderRTLChart()
        {
			if (chartCO2Emissions == null || chartCO2Emissions.ChartAreas.Count == 0)
			{
				return;
			}

			var chartArea1 = chartCO2Emissions.ChartAreas[0];

			// Shortcuts to axes
			var axisX = chartArea1.AxisX;
			var axisY = chartArea1.AxisY;

			// Mirror X-axis for RTL so Jan sits on the right
			axisX.IsReversed = true;

			// Normalize the inner plot to keep the Y-axis on the right edge
			float w = Math.Max(1, chartCO2Emissions.ClientSize.Width);
			float h = Math.Max(1, chartCO2Emissions.ClientSize.Height);

			// Measure the widest Y label used by this axis at the control's scale
			float yLabelWidthPx;
			using (var g = chartCO2Emissions.CreateGraphics())
			{
				var font = axisY.LabelStyle?.Font ?? chartCO2Emissions.Font;
				string yMaxStr = GetWidestYAxisLabelText(axisY);
				yLabelWidthPx = g.MeasureString(yMaxStr, font).Width;
			}

			// Pixel space: original inner plot in px
			int bottomLabel = TextRenderer.MeasureText("30", axisX.LabelStyle.Font).Height;
			float labelHeightPx = bottomLabel > 0 ? bottomLabel : axisX.LabelStyle.Font.Height;

			float stackingAreasHeight = 6f;		// upper pixel reserved for labeling strings
			float leftAreasWidth = stackingAreasHeight;        // left pixel reserved for breathing space

			// The Y labels move to the right edge, so their width plus 2 + 6 px is reserved there,
			// e.g. 32 + 8 = 40 px.
			float rightNeededPx = (float)Math.Ceiling(yLabelWidthPx) + 2 + leftAreasWidth;  // Y-number + breathing space
			float bottomNeededPx = labelHeightPx + 4f + stackingAreasHeight;     // X labels + breathing space

			// Current global plot top at % from control height
			float plotTopGlobalPx = (chartArea1.InnerPlotPosition.Y / 100f) * h;

			// Convert pixel needs into % of the control's client area
			float leftNeeded = (leftAreasWidth / w) * 100f;
			float rightNeeded = (rightNeededPx / w) * 100f;
			// The top goes from percent to pixels and back, so it stays at the value drawChart
			// set. Only left, width and height are recomputed.
			float topKeep = (plotTopGlobalPx / h) * 100f;
			float bottomNeeded = (bottomNeededPx / h) * 100f;

			// Mirror the inner plot: left margin, right width, keep top/bottom
			float left = leftNeeded;
			float top = topKeep;
			// This is the width after both side reserves. On a 500 px chart: 100 - 1.2 - 8 = 90.8.
			float right = 100f - leftNeeded - rightNeeded;
			float bottom = 100f - bottomNeeded - topKeep;

			// Safety floor so the plot never collapses
			if (right < 5f) right = 5f;
			if (bottom < 5f) bottom = 5f;

			// Apply mirrored area
			chartArea1.InnerPlotPosition = new ElementPosition(left, top, right, bottom);
			chartCO2Emissions.Invalidate();
		}
		#endregion

		#region Helper functions not pre-implemented in CommonDeviceProperties library

		/// <summary>
		/// Disables UI controls while data is being refreshed
		/// </summary>
		private void disableControlsBeforeLoading()
		{
			cboMonth.Enabled = false;
			cboMode.Enabled = false;
			cboYear.Enabled = false;
			rbMonth.Enabled = false;
			rbYear.Enabled = false;
		}

		/// <summary>
		/// Populates cboYear once per data refresh using values from the CO2 logs.
		/// Fills cboYear from CO2 logs, sets default to current year if present, else first item
		/// - Pulls distinct years from _co2Month (fallback to the given date's year).
		/// - Rebinds cboYear with BeginUpdate/EndUpdate.
		/// - Selects current year if available, otherwise first valid year.
		/// - Leaves _loading untouched; caller is responsible for suppression.
		/// </summary>
		private void populateYearComboBox(DateTime curDate)
		{
			// Build descending unique years from monthly log data (fallback to the given year)
			var years = (_co2Month ?? Array.Empty<POWER_LOG_ENTRY>())
				.Where(e => e?.date != null)
				.Select(e => e.date.year)
				.Distinct()
				.OrderByDescending(yr => yr)
				.DefaultIfEmpty(curDate.Year)
				.ToList();

			// Rebind cboYear with new data in a no‑flicker way
			cboYear.DataSource = null;
			cboYear.BeginUpdate();
			try
			{
				cboYear.Items.Clear();
				// Years come only from _co2Month, newest first. With no data the list holds just
				// curDate.Year, so it is never empty.
				cboYear.DataSource = years;
			}
			finally
			{
				cboYear.EndUpdate();
			}

			// Prefer current year as default if present, else first item
			var y = DateTime.Now.Year;
			if (cboYear.Items.Count == 0)
			{
				return;
			}
			// The items are ints, so the lookup matches their displayed digits.
			int idx = cboYear.FindStringExact(y.ToString());

			// The default is the local clock's year when the logs contain it, otherwise the newest
			// year.
			cboYear.SelectedIndex = (idx >= 0) ? idx : 0;
		}

		/// <summary>
		/// Populates cboMonth with months of the selected year, sets default to current month.
		/// Fills cboMonth from co2Month (POWER_LOG_ENTRY[]) for the selected year
		/// and sets the default selection to the current system month if present, else the first item.
		/// </summary>
		private void populateMonthComboBox(DateTime curDate)
		{
			// The unboxing cast needs a boxed int to be selected. populateYearComboBox always
			// leaves one selected, because its list is never empty.
			int selectedYear = (int)cboYear.SelectedItem;

			// Collect distinct months for the selected year from monthly history
			var monthValues = (_co2Month ?? Array.Empty<POWER_LOG_ENTRY>())
				.Where(e => e?.date != null && e.date.year == selectedYear)
				.Select(e => e.date.month)
				.Distinct()
				.OrderByDescending(m => m)			// newest first
				.DefaultIfEmpty(curDate.Month)		// fallback to current month
				.Where(m => m >= 1 && m <= 12)
				.Select(m =>
				{
					// Month text lookup from resources
					string k = GetMonthResourceKey(m);
					return new MonthItem
					{
						Value = m,
						Text = (k != null)
							? ResourceService.GetString(k)  // "January"
							: m.ToString()					// numeric fallback
					};
				})
				.ToList();

			cboMonth.BeginUpdate();
			try
			{
				// Clear any previous bindings to avoid display coercion
				cboMonth.DataSource = null;
				// Items cannot be changed while a DataSource is bound, so the binding is dropped
				// first.
				cboMonth.Items.Clear();

				// Bind to numeric Value, display localized Text
				cboMonth.DisplayMember = nameof(MonthItem.Text);
				cboMonth.ValueMember = nameof(MonthItem.Value);
				// Binding selects the first item and raises SelectedIndexChanged, whose handler
				// redraws unless _loading is set.
				cboMonth.DataSource = monthValues;

				if (cboMonth.Items.Count == 0)
                {
					cboMonth.SelectedIndex = -1;
					return;
                }

				// Restore default selection by current system month
				string currentMonthKey = GetMonthResourceKey(System.DateTime.Now.Month);
				string currentMonthText = (currentMonthKey != null) ? ResourceService.GetString(currentMonthKey) : null;
				// The default follows the local clock's month, not curDate. If that month has no
				// data, the first item, the newest month, is selected.
				int idx = !string.IsNullOrEmpty(currentMonthText) ? cboMonth.FindStringExact(currentMonthText) : -1;

				cboMonth.SelectedIndex = (idx >= 0) ? idx : 0;
			}
			finally
			{
				cboMonth.EndUpdate();
			}
		}

		/// <summary>
		/// Chooses a Y-axis range that feels pleasant and easy to read.
		/// Small data (≤ 10) → multiples of 4.
		/// Medium data (≤ 1000) → multiples of 20 starting at 0.
		/// Big data (> 1000) → use nice magnitude steps (1, 2, 4, 5, 10 × 10^n).
		/// Always spreads ticks evenly so you can eyeball values quickly.
		/// </summary>
		private static void ApplyNiceAxisUnified(ChartArea area, double? dataMax, int tickCount = 5, bool startAtZero = true)
		{
			if (area == null)
			{
				throw new ArgumentNullException(nameof(area));
			}

			var yAxis = area.AxisY;
			yAxis.Enabled = AxisEnabled.True;

			// Fewer than two ticks would leave no interval to divide the range by.
			tickCount = Math.Max(2, tickCount);           // at least 0..1
			int tickIntervals = tickCount - 1;            // evenly‑spaced major ticks
			double minValue = startAtZero ? 0 : 0;      // enforce zero floor visually

			// A null dataMax is how drawChart asks for the fixed 0..1 scale.
			double maxData = dataMax ?? 0;

			// If no data or very small, still show a clean 0..1 scale
			if (maxData <= 1)
			{
				// With tickCount 5 the ticks are 0, 0.25, 0.5, 0.75 and 1. The format prints zero
				// as "0" and other values with one to three decimals.
				yAxis.Minimum = 0;
				yAxis.Maximum = 1;
				yAxis.Interval = 1.0 / tickIntervals;

				yAxis.IsLabelAutoFit = false;
				yAxis.LabelStyle.Format = "0.0##;-0.0##;0";
				return;
			}

			// Determine a nice maximum based on magnitude
			double niceMax;
			// Worked values: 7 becomes 8 with ticks every 2, 130 becomes 140 with ticks every 35,
			// and 3,500 becomes 4,000 with ticks every 1,000. niceMax is always split into
			// tickCount - 1 equal steps, so a step need not be round (140 / 4 = 35).
			if (maxData <= 10)
			{
				// Small values look nicer in steps of 4
				niceMax = CeilToStep(maxData, 4);
			}
			else if (maxData <= 1000)
			{
				// Medium values: use steps of 20
				niceMax = CeilToStep(maxData, 20);
			}
			else
			{
				// Bigger values: choose 1–2–4–5–10 * 10^n step
				niceMax = CeilToNiceMagnitude(maxData);
			}

			// Set and let ticks be evenly distributed
			yAxis.Minimum = minValue;
			yAxis.Maximum = niceMax;
			yAxis.Interval = (niceMax - minValue) / tickIntervals;

			// Helps prevent samll values from shrinking the ticks, e.g. 0 500 400 to just 0 
			yAxis.IsLabelAutoFit = false;

			// Formatting
			yAxis.LabelStyle.Format = "N0";
		}

		/// <summary>
		/// Rounds up to the next multiple of 'step'.
		/// </summary>
		private static double CeilToStep(double value, double step)
		{
			if (step <= 0)
			{
				step = 1;
			}

			// For 130 with step 20, ceil(6.5) = 7 gives 140. An exact multiple is returned
			// unchanged.
			return Math.Ceiling(value / step) * step;
		}

		/// <summary>
		/// Rounds up to the next "nice" magnitude (using steps like 1, 2, 4, 5),
		/// so big numbers end at neat points (e.g., 20000, 50000, 100000).
		/// </summary>
		private static double CeilToNiceMagnitude(double value)
		{
			// Log10 is undefined for 0 and negative values, hence the early return.
			if (value <= 0)
			{
				return 1;
			}

			// For very large values, skip the magnitude steps and jump by 100000s
			if (value >= 100_000)
			{
				// From 100,000 up, values round to whole 100,000s, e.g. 250,000 becomes 300,000.
				return CeilToStep(value, 100_000);
			}

			// For 3,500 the power is 1,000 and the exponent 3.5, which rounds up to 4, giving
			// 4,000. For 5,200 the exponent 5.2 rounds up to 10, giving 10,000. An exact 2,000
			// stays 2,000.
			double power = Math.Pow(10, Math.Floor(Math.Log10(value)));   // 10^k
			double exponent = value / power;

			double niceExponent =
				exponent <= 1 ? 1 :
				exponent <= 2 ? 2 :
				exponent <= 4 ? 4 :
				exponent <= 5 ? 5 : 10;  // If we would need 10, we roll to next power anyway

			return niceExponent * power;
		}

		/// <summary>
		/// Returns the culture-invariant translation key for the given month number (1-12), so the value can be resolved via resource service
		/// i.e.: 1 -> ResourceService.GetString("co2_jan") -> "January";    2 -> ResourceService.GetString("co2_feb") -> "February"
		/// </summary>
		private static string GetMonthResourceKey(int month)
        {
            switch (month)
            {
                case 1: return "co2_jan";
                case 2: return "co2_feb";
                case 3: return "co2_mar";
                case 4: return "co2_apr";
                case 5: return "co2_may";
                case 6: return "co2_jun";
                case 7: return "co2_jul";
                case 8: return "co2_aug";
                case 9: return "co2_sep";
                case 10: return "co2_oct";
                case 11: return "co2_nov";
                case 12: return "co2_dec";
                default: return null;
            }
        }

        /// <summary>
        /// Maps a localized month displayed on the UI (e.g., “Αύγουστος”) to its 1–12 number
        /// by comparing against the localized strings; lets code filter chart data by month (not by display text).
        /// </summary>
        private static int GetMonthFromLocalizedText(string monthText)
        {
            // Returns 0 for blank or unmatched text. The comparison is exact and ordinal, against
            // the current resource strings.
            if (string.IsNullOrWhiteSpace(monthText))
            {
	            return 0;
            }

			// Compare against all the localized strings corresponding to months
			if (monthText == ResourceService.GetString("co2_jan")) return 1;
			if (monthText == ResourceService.GetString("co2_feb")) return 2;
			if (monthText == ResourceService.GetString("co2_mar")) return 3;
			if (monthText == ResourceService.GetString("co2_apr")) return 4;
			if (monthText == ResourceService.GetString("co2_may")) return 5;
			if (monthText == ResourceService.GetString("co2_jun")) return 6;
			if (monthText == ResourceService.GetString("co2_jul")) return 7;
			if (monthText == ResourceService.GetString("co2_aug")) return 8;
			if (monthText == ResourceService.GetString("co2_sep")) return 9;
			if (monthText == ResourceService.GetString("co2_oct")) return 10;
			if (monthText == ResourceService.GetString("co2_nov")) return 11;
			if (monthText == ResourceService.GetString("co2_dec")) return 12;

            // 0 = invalid; month not recognized in the selected language
			return 0;
		}

		/// <summary>
		/// Re-enables UI controls once the data refresh is complete
		/// </summary>
		private void enableControlsAfterLoading()
		{
			cboMonth.Enabled = true;
			cboMode.Enabled = true;
			cboYear.Enabled = true;
			rbMonth.Enabled = true;
			rbYear.Enabled = true;
		}

		/// <summary>
		/// Sets and displays y-Axis Label based on Mode (i.e. CO2 or Power) and time period (Month or Year)
		/// </summary>
		private void getYAxisLabel()
		{
			// The two leading spaces are part of yCaption, so drawChart's header width measurement
			// includes them.
			string padding = "  ";		// helps pad bar chart axis

			// Setup Y axis label via combo box selections
			if (cboMode.Text.Equals(ResourceService.GetString("co2_co2_emission_estimate")))
			{
				// Mode CO2 && period Monthly
				if (rbMonth.Checked)
				{
					// The month view plots raw sums and the year view divides by 1000 in
					// populateChartData, which is why the units step from g to kg and from Wh to
					// kWh.
					yCaption = padding + ResourceService.GetString("co2_g");
				}
				// Mode CO2 && period Yearly
				else
				{
					yCaption = padding + ResourceService.GetString("co2_kg");
				}
			}
			else
			{
				// Mode Power && period Monthly
				if (rbMonth.Checked)
				{
					yCaption = padding + ResourceService.GetString("co2_wh");
				}
				// Mode Power && period Yearly
				else
				{
					yCaption = padding + ResourceService.GetString("co2_kwh");
				}
			}
		}

		/// <summary>
		/// Determines if the Month drop-down box is enabled based on the
		/// Month or year radio button selection
		/// If radio button Year is true, the Month drop down box should be
		/// disabled since we have one set of data for an entire year.
		/// </summary>
		private void isMonthSelectionEnabled()
        {
			// If neither button is checked, cboMonth keeps its current state.
			if (rbMonth.Checked)
			{
				cboMonth.Enabled = true;
				return;
			}
			else if (rbYear.Checked)
			{
				cboMonth.Enabled = false;
			}
		}

		/// <summary>
		/// Widest Y-axis label: evaluate every tick (adjusted by label format) and returns the 
		/// widest string considering that the visible labels are formatted differently, since <see cref="ApplyNiceAxisUnified(ChartArea, double?, int, bool)"/> 
		/// applies the unified axis formatting.
		/// </summary>
		private static string GetWidestYAxisLabelText(Axis axisY)
		{
			// Pull the axis configuration so we can replicate the exact tick sequence.
			double axisMin = axisY.Minimum;
			double axisMax = axisY.Maximum;
			// An interval of 0 falls back to five equal steps across the range.
			double interval = axisY.Interval > 0 ? axisY.Interval : (axisMax - axisMin) / 5.0;

			// Avoid silly loops in the rare case an invalid interval sneaks through.
			if (interval <= 0)
			{
				interval = 1;
			}

			List<string> allTicks = new List<string>();

			// Respect the axis label format (e.g., “N0” prints 3000, not 3000.0)
			string numFmt = axisY.LabelStyle?.Format;

			// Each tick is a sample of the final visual strings.
			for (double tick = axisMin; tick <= axisMax + 0.000000001; tick += interval)
			{
				// The small epsilon keeps the last tick when repeated addition of the interval
				// drifts slightly past axisMax. The widest label is chosen by character count, not
				// by measured pixels. With "N0" and 0 to 4,000 in steps of 1,000, it is "4,000"
				// under an en-US culture.
				allTicks.Add(string.IsNullOrEmpty(numFmt) ? tick.ToString() : tick.ToString(numFmt));
			}

			// Pick the longest one — this keeps the entire axis area width aligned.
			return allTicks
				.OrderByDescending(s => s.Length)
				.FirstOrDefault() ?? "0";
		}

		/// <summary>
		/// Determines series color based on Y axis mode
		/// </summary>
		public Color assignSeriesColor()
		{
			Color color;

			// Any mode text other than the CO2 string gets the power colour.
			if (cboMode.Text.Equals(ResourceService.GetString("co2_co2_emission_estimate")))
			{
				color = Color.FromArgb(96, 147, 242);
			}
			else
			{
				color = Color.FromArgb(55, 160, 20);
			}

			return color;
		}

		/// <summary>
		/// This function parses the cboYear combobox
		/// to return the currently active year and  month 
		/// for the graph title.
		/// It also returns the number of days within the 
		/// current month and year for the X-axis values
		/// </summary>
		public int getXValuesInterval()
		{
			// Prefer the chosen values while we're loading; they're not updated yet
			// since -- _loading = true -- is currently set and therefore event handers are supressed.
			// now-playing or previously selected year from combo-box
			if (cboYear != null && cboYear.SelectedItem != null && int.TryParse(cboYear.SelectedItem.ToString(), out year))
			{
				year = Convert.ToInt32(cboYear.SelectedItem);
			}
			else
			{
				// Without a selected year this falls back to the local clock's year, not to the
				// device date held in curDate.
				year = System.DateTime.Now.Year;
			}

			// now-playing or previously selected month from combo-box
			if (cboMonth != null && cboMonth.SelectedIndex >= 0)
			{
				// The month is recovered from the displayed text, not from SelectedValue. Each
				// item's Text must therefore equal one of the co2_jan to co2_dec resource strings,
				// because DaysInMonth below accepts only 1 to 12.
				month = GetMonthFromLocalizedText(cboMonth.Text);
			}
			else
			{
				month = System.DateTime.Now.Month;
			}

			// calculate days in the month for proper labels
			int numOfDaysInMonth = DateTime.DaysInMonth(year, month);

			// 12 months in one year
			int numOfMonths = 12;

			// Yearly graph: return month's number
			if (rbYear.Checked)
			{
				// The result is the number of X slots: 12 in the year view, otherwise the days of
				// the selected month, e.g. 29 for February in a leap year.
				return numOfMonths;
			}
			else
			{
				return numOfDaysInMonth;
			}
		}

		#endregion

		#region Event handlers for CO2 consumption

		private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_loading)
			{
				return;
			}

            // Always update the y-axis and the month date dropdown box with new data
            getYAxisLabel();
			// Months are listed per year, so a year change rebuilds the month list before drawing.
			populateMonthComboBox(curDate);
			drawChart(true);
		}

		private void cboMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_loading)
			{
				return;
			}

			getYAxisLabel();
			drawChart(true);
		}

		/// <summary>
		/// Update Y axis label if mode combobox changed
		/// </summary>
		private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_loading)
			{
				return;
			}

			// When selected mode changes update Y-axis label help string
			getYAxisLabel();
			drawChart(true);
		}

		private void rbYear_CheckedChanged(object sender, EventArgs e)
		{
			if (_loading)
			{
				return;
			}

			// Switching the period raises CheckedChanged on both buttons, so this sequence runs
			// twice for one click.
			isMonthSelectionEnabled();
			getYAxisLabel();
			drawChart(true);
		}

		private void rbMonth_CheckedChanged(object sender, EventArgs e)
		{
			if (_loading)
			{
				return;
			}

			isMonthSelectionEnabled();
			getYAxisLabel();
			drawChart(true);
		}

		private void chartCO2Emissions_MouseMove(object sender, MouseEventArgs e)
		{
			// Guard against non columns
			var series = chartCO2Emissions?.Series?.FindByName(_seriesName);
			// Only the series named by _seriesName is tracked; the designer's Series1 is ignored.
			if (series == null ||
				series.ChartType != SeriesChartType.Column ||
				series.Points.Count == 0)
			{
				chartCO2Emissions.Cursor = Cursors.Default;
				return;
			}

			// Resolve what was hit under the cursor
			var hit = chartCO2Emissions.HitTest(e.X, e.Y);

			// Clickable feedback
			bool onPoint = (hit.ChartElementType == ChartElementType.DataPoint);
			chartCO2Emissions.Cursor = onPoint ? Cursors.Hand : Cursors.Default;

			// -1 means no point is hovered. The stored index can outlive a redraw that clears and
			// refills the points, for example from 31 day columns to 12 month columns, hence the
			// bounds check below.
			int newIndex = onPoint ? hit.PointIndex : -1;

			// No changes, bail
			if (newIndex == _hoveredIndex)
			{
				return;
			}

			// Restore old point
			if (_hoveredIndex >= 0 && _hoveredIndex < series.Points.Count)
			{
				var oldPt = series.Points[_hoveredIndex];
				oldPt.BackHatchStyle = ChartHatchStyle.None;
				oldPt.BackSecondaryColor = Color.Empty;
			}

			_hoveredIndex = newIndex;

			// Highlight new
			if (_hoveredIndex >= 0)
			{
				var newPt = series.Points[_hoveredIndex];
				newPt.BackHatchStyle = ChartHatchStyle.Percent50;
				newPt.BackSecondaryColor = Color.FromArgb(200, Color.Black);
			}

			// Force redraw
			chartCO2Emissions.Invalidate();
		}

		private void chartCO2Emissions_MouseLeave(object sender, EventArgs e)
		{
			var series = chartCO2Emissions?.Series?.FindByName(_seriesName);
			if (series == null)
			{
				return;
			}

			// Restore previous hovered point if any
			if (_hoveredIndex >= 0 && _hoveredIndex < series.Points.Count)
			{
				var oldPt = series.Points[_hoveredIndex];
				oldPt.BackHatchStyle = ChartHatchStyle.None;
				oldPt.BackSecondaryColor = Color.Empty;
			}
			_hoveredIndex = -1;

			chartCO2Emissions.Cursor = Cursors.Default;
			chartCO2Emissions.Invalidate();
		}
		#endregion

		#region Query CO2 consumption from Connected Printer

		/// <summary>
		/// Indicates whether the current device supports CO2 graphs,
		/// by driving the process of creating a new device controller instance,
		/// then retrieving the common command to determine whether CO2 report
		/// is supported by the current device. 
		/// </summary>
		public bool isCO2EmissionsGraphSupported()
		{
			bool isSupported = false;

			// Dummy retrieve to load printer model into appropriate dll 
			ModelHandler.getModelHandler();	

			// Obtain the device Id of the current/selected printer
			var wb = WorkbenchForm.Instance;						// WorkbenchForm contains the device controller
			var active = wb.ActiveManagerView;						// ListView of devices retrieved from the Control Center:
			// This throws if nothing is selected, and only the first selected item is checked.
			string deviceId = active.SelectedItemIds[0];			// Id assigned to the device-item on that listview selected
			string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);  // model of selected device

			IDeviceController devController =   // device controller type that depends on printer model
                DeviceController.GetController(modelName);          // to obtain the current device-controller

			// Query the devce to retrieve common device command data
			RequestResult getSysCPReply = (RequestResult)devController.GetProperty(2157890);

			// Guard against null/empty so we never call .ToString() on null
			string result = null;
			if (getSysCPReply?.VectorValue != null && getSysCPReply.VectorValue.Count > 0 && getSysCPReply.VectorValue[0] != null)
			{
				result = getSysCPReply.VectorValue[0].ToString();
			}

			// Verify whether CO2 emissions graph is supported for the current device
			if (!string.IsNullOrWhiteSpace(result) && result.Equals("Yes", StringComparison.OrdinalIgnoreCase))
			{
				isSupported = true;
			}

			return isSupported;
		}

		/// <summary>
		/// Responsible to create a new device controller instance,
		/// then retrieve the actual CO2 data for CO2 over Month, Power over Month,
		/// CO2 over Year, Power over Year
		/// </summary>
		public POWER_LOG_ENTRY[] GetCO2EmissionsLogData(string powerView, string dateView)
		{
			string correctModelName = DeviceInfoMemoryDB.GetCorrectModelName(_deviceId);
			ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(_deviceId);

			// A new controller is built on every call, so populateControls' four calls create four
			// of them. Exceptions from here reach its catch.
			ICO2LogsController dcCO2Logs = new CO2LogsController(correctModelName, connInfo.GetAdaptorParams());

			return dcCO2Logs.GetCO2EmissionsLogData(powerView, dateView);
		}

		/// <summary>
		/// Responsible to query the device and pull the parameter needed by the
		/// CO2EmissionChart class. (to determine whether device is logged - in or not)
		/// </summary>
		public bool isDeviceLoggedIn()
		{
			// Load printer model into appropriate DLL
			ModelHandler.getModelHandler();

			// Retrieve the device Id and model for the item on the active managed view (listview)
			var wb = WorkbenchForm.Instance;				// WorkbenchForm contains the device controller
			var active = wb.ActiveManagerView;				// ListView of printers retrieved from the Control Center
			string deviceId = active.SelectedItemIds[0];	// Id assigned to the printer-item on that listview
			string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);  // model of selected printer

            // Determine if current device is logged-in so that corrosponding data can be displayed
            bool isLoggedIn = true;
			if (!GuiCheckLogin.Login(deviceId, GuiCheckLogin.LoginLevel.User))
			{
				isLoggedIn = false;
			}
			
			return isLoggedIn;
		}
		#endregion

		/// <summary>
		/// Month entry bound to the month combo box: numeric value with localized text.
		/// </summary>
		private sealed class MonthItem
		{
			/// <summary>
			/// DisplayMember and ValueMember refer to these properties via nameof, so a rename
			/// stays consistent.
			/// </summary>
			public int Value { get; set; }

			public string Text { get; set; }
		}
	}
}
