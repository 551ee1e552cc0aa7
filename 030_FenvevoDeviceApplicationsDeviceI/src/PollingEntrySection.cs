/*
 * Shows and edits the polling settings of one device or of a list of devices: status polling in
 * seconds, counter polling in minutes and toner polling in minutes, each with an on/off box and an
 * interval. SetProperties must run first; it stores either the single device id or the id list and
 * loads the current values from DevicePolling.Manager. Event handlers record which controls the
 * user touched, and Save then writes all three items for a single device, or only the touched
 * values for a list. Each save stops the polling item, stores it and starts it again.
 */
namespace Fenvevo.Device.Applications.DeviceInfoPollingSettings
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Fenvevo.Core.Common.Gui;
	using Fenvevo.Core.Workbench;
	using Fenvevo.Device.Applications.CommonDeviceProperties;
	using Fenvevo.Device.Services.DeviceInfoPolling;
    using Fenvevo.Device.Services.DeviceInfoPolling.Api;
	using ICSharpCode.Core;

    /// <summary>
    /// PollingEntrySection class is section page of device poliing settings.
    /// </summary>
	public partial class PollingEntrySection : UserControl, IPropertiesSection
	{
		/// <summary>
		/// Views whose id starts with this prefix show only the status row; SetProperties hides the
		/// counter and toner rows for them.
		/// </summary>
		private const string VIEW_NAME_STARTS = "Account|AccountInfo_MV_Accounting_Devices";

		/// <summary>
		/// Set through Owner. NumericUpDownLostFocus casts it to IClosingDialog and uses its Text
		/// as the message box caption.
		/// </summary>
		private Form formProperty;
		private string deviceId;
		/// <summary>
		/// Used only when the properties carry no non-empty "deviceid"; Save treats the section as
		/// multi-device only while deviceId is null.
		/// </summary>
		private List<string> deviceIdList;

		/// <summary>
		/// These six flags record user edits for SaveMulti. loadMultiData clears them after filling
		/// the controls, because its own assignments raise the same CheckedChanged and ValueChanged
		/// events.
		/// </summary>
		private bool cbCounterChanged = false;
		private bool cbTonerChanged = false;
		private bool cbStatusChanged = false;
		private bool nStatusIntervalChanged = false;
		private bool nCounterIntervalChanged = false;
		private bool nTonerLevelIntervalChanged = false;

		/// <summary>
		/// Starts true and stays true unless a load reads the view's IsAnySelectedDeviceManaged
		/// property as false; when false, the whole row panel is disabled.
		/// </summary>
		private bool isManagedDevice = true;

		/// <summary>
		/// Constructor of PollingEntrySection class.
		/// </summary>
		public PollingEntrySection()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// Every interval box shares one handler that checks the typed text against the box's
			// range when focus leaves it.
			this.nCounterInterval.LostFocus += NumericUpDownLostFocus;
			this.nStatusInterval.LostFocus += NumericUpDownLostFocus;
			this.nTonerLevelInterval.LostFocus += NumericUpDownLostFocus;

			// Reading Handle creates the control's window handle during construction, so the
			// BeginInvoke call in NumericUpDownLostFocus has a handle to post to.
			var _dummyHandle = this.Handle;  // use a unknown problem ...
		}

        /// <summary>
        /// Get or Set Owner form of dialog.
        /// </summary>
        public object Owner
		{
			get {
                return formProperty;
			}

			set {
                // An explicit cast, so assigning a non-null value that is not a Form throws
                // InvalidCastException.
                formProperty = (Form)value;
			}
		}

        /// <summary>
        /// Get or Set Section Id.
        /// </summary>
        string sectionId = null;
		public string SectionId
		{
			get {
				return sectionId;	
			}

			set {
				sectionId = value;
			}
		}

        /// <summary>
        /// Get collapsiblePanel.
        /// </summary>
		public Panel SectionPanel
		{
			get {
                // The collapsible panel built in InitializeComponent is what the host shows, not
                // the user control itself.
                return cpPolling;
			}
		}

        /// <summary>
        /// Enable interface.
        /// </summary>
		public void Enable()
		{
		}

        /// <summary>
        /// Disable interface.
        /// </summary>
		public void Disable()
		{
		}

        /// <summary>
        /// RefreshPane interface.
        /// </summary>
		public bool RefreshPane()
		{
            return true;
		}

        /// <summary>
        /// Refresh interface.
        /// </summary>
		public bool Refresh()
		{
			return true;
		}

        /// <summary>
        /// Save interface.
        /// </summary>
        public bool Save()
        {
            // A single device wins over a list. Returns false when SetProperties stored neither an
            // id nor a list.
            if (this.deviceId != null)
                return this.SaveSingle();
            else if (this.deviceIdList != null)
                return this.SaveMulti();
            else
                return false;
        }

        public bool SaveSingle()
        {
            // Writes all three items whatever the user touched, since a single device has no mixed
            // values to preserve.
            if (this.deviceId == null)
                return false;

            // Status
            PollingItem item = new PollingItem(this.deviceId, "PID_STATUS");
            // Each item is built new with a single schedule in slot 0, running from now until
            // DateTime.MaxValue, with the box value truncated to int. For example, a status box
            // showing 30 becomes a 30 SECOND cycle.
            item.Enable = this.cbStatus.Checked;
            item.UseDefaultSchedule = false;
            item.SetSchedule(0, new ItemSchedule(DateTime.Now, DateTime.MaxValue, (int)this.nStatusInterval.Value, "SECOND"));

            // The item is stopped before saving and started afterwards, so the new schedule takes
            // effect through a restart.
            DevicePolling.Manager.Stop(this.deviceId, "PID_STATUS");
            DevicePolling.Manager.SavePollingItem(item);
            DevicePolling.Manager.Start(this.deviceId, "PID_STATUS", true);

            // Counter
            item = new PollingItem(this.deviceId, "PID_COUNTER");
            item.Enable = this.cbCounter.Checked;
            item.UseDefaultSchedule = false;
            // Counter and toner intervals are saved in MINUTE, unlike status, which uses SECOND;
            // the designer limits these two boxes to 1–10000 and the status box to 5–300.
            item.SetSchedule(0, new ItemSchedule(DateTime.Now, DateTime.MaxValue, (int)this.nCounterInterval.Value, "MINUTE"));

            DevicePolling.Manager.Stop(this.deviceId, "PID_COUNTER");
            DevicePolling.Manager.SavePollingItem(item);
            DevicePolling.Manager.Start(this.deviceId, "PID_COUNTER", true);

            // Toner
            item = new PollingItem(this.deviceId, "PID_TONER");
            item.Enable = this.cbToner.Checked;
            item.UseDefaultSchedule = false;
            item.SetSchedule(0, new ItemSchedule(DateTime.Now, DateTime.MaxValue, (int)this.nTonerLevelInterval.Value, "MINUTE"));

            DevicePolling.Manager.Stop(this.deviceId, "PID_TONER");
            DevicePolling.Manager.SavePollingItem(item);
            DevicePolling.Manager.Start(this.deviceId, "PID_TONER", true);

            return true;
        }

        public bool SaveMulti()
        {
            // Each setting is passed to saveMultiPollingItem as two codes. For enable, -1 keeps
            // every device's own state, 0 disables and 1 enables. For interval, -1 keeps every
            // device's own interval.
            if (this.deviceIdList == null)
                return false;

            int enable, interval;

            enable = -1;
            // An indeterminate box means the user left the mixed state in place, so enable stays
            // -1 even after a click. For example, a box changed from Indeterminate to Checked
            // gives enable = 1.
            if (cbStatusChanged && cbStatus.CheckState != CheckState.Indeterminate)
                enable = cbStatus.CheckState == CheckState.Unchecked ? 0 : 1;

            interval = -1;
            // Only an edited interval is applied to every device. Otherwise -1 lets each device
            // keep its own cycle duration, although the unit is still written as SECOND or MINUTE.
            if (nStatusIntervalChanged)
                interval = (int)nStatusInterval.Value;

            this.saveMultiPollingItem("PID_STATUS", enable, interval, "SECOND");

            enable = -1;
            if (cbCounterChanged && cbCounter.CheckState != CheckState.Indeterminate)
                enable = cbCounter.CheckState == CheckState.Unchecked ? 0 : 1;

            interval = -1;
            if (nCounterIntervalChanged)
                interval = (int)nCounterInterval.Value;

            this.saveMultiPollingItem("PID_COUNTER", enable, interval, "MINUTE");

            enable = -1;
            if (cbTonerChanged && cbToner.CheckState != CheckState.Indeterminate)
                enable = cbToner.CheckState == CheckState.Unchecked ? 0 : 1;

            interval = -1;
            if (nTonerLevelIntervalChanged)
                interval = (int)nTonerLevelInterval.Value;

            this.saveMultiPollingItem("PID_TONER", enable, interval, "MINUTE");

            return true;
        }
        /// <summary>
        /// GetErrorMessage interface.
        /// </summary>
		public string GetErrorMessage()
		{
			// This section reports no error text.
			return null;
		}

        /// <summary>
        /// SetProperties interface.
        /// </summary>
		public void SetProperties(IDictionary prop)
		{
			// A null dictionary leaves the section unloaded, so a later Save returns false.
			if (prop == null)
				return;

            this.deviceId = (string)prop["deviceid"];

            // A non-empty id selects single mode. Otherwise the "deviceidlist" entry is read, and
            // it is loaded only when it has at least one id.
            if (this.deviceId != null && this.deviceId.Length > 0)
            {
                this.loadData();
            }
            else
            {
                this.deviceIdList = (List<string>)prop["deviceidlist"];

                if (this.deviceIdList != null && this.deviceIdList.Count > 0)
                    this.loadMultiData();
            }

            // Hiding rows is checked after loading, so it applies to both single and multi mode.
            if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null)
            {
                if (WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith(VIEW_NAME_STARTS))
                {
                    this.pnlCounterPolling.Visible = false;
                    this.pnlTonerLevelPolling.Visible = false;
                    // Shrinks the panel to end just below the status row, with a 4-pixel margin,
                    // since the other two rows are hidden.
                    this.cpPolling.Height = flowLayoutPanel1.Top + pnlStatusPolling.Top + pnlStatusPolling.Height + 4;
                }
            }
        }

        /// <summary>
        /// GetProperties interface. not support.
        /// </summary>
        public IDictionary GetProperties()
		{
			// Callers must not ask this section for its properties; the call always throws.
			throw new NotImplementedException();
		}

        /// <summary>
        /// UpdatePanel interface.
        /// </summary>
		public void UpdatePanel()
		{
			// Turning AutoSize on with GrowAndShrink lets the panel fit its height to its
			// contents. The height is then kept and the original width restored with AutoSize off,
			// so only the height follows the contents.
			int width = cpPolling.Width;

			cpPolling.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			cpPolling.AutoSize = true;
            System.Drawing.Size sz = new System.Drawing.Size(width, cpPolling.Size.Height);

			cpPolling.AutoSize = false;
			cpPolling.Size = sz;
		}

		private void loadData()
		{
			if (this.deviceId == null)
				return;

			if (this.deviceId.Length == 0)
				return;

            try
            {
                // Only views whose id starts with "Account", ignoring case, are asked through
                // reflection for IsAnySelectedDeviceManaged. A missing property or any exception
                // leaves isManagedDevice unchanged.
                if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null &&
                    WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith("Account", StringComparison.CurrentCultureIgnoreCase))
                {
                    var form = WorkbenchForm.Instance.ActiveManagerView;
                    var propertyInfo = form.GetType().GetProperty("IsAnySelectedDeviceManaged");
                    if (propertyInfo != null)
                    {
                        isManagedDevice = (bool)propertyInfo.GetValue(form, null);
                    }
                }
            }
            catch
            {
            }
				
			// status

            this.cbStatus.Enabled = true;

            // A device with no stored status item shows an unchecked box and keeps the designer's
            // default interval.
            PollingItem item = DevicePolling.Manager.GetPollingItem(deviceId, "PID_STATUS");
            if (item != null)
            {
                ItemSchedule schedule = item.GetSchedule(0);
                this.cbStatus.Checked = item.Enable;
                this.nStatusInterval.Value = schedule.CycleDuration;
            }
            else
                this.cbStatus.Checked = false;

            // Set explicitly because CheckedChanged does not fire when Checked keeps its current
            // value, and the label and box would otherwise stay out of step with it.
            this.lbStatusInterval.Enabled = this.cbStatus.Checked;
            this.nStatusInterval.Enabled = this.cbStatus.Checked;

			// counter

            this.cbCounter.Enabled = true;

            item = DevicePolling.Manager.GetPollingItem(deviceId, "PID_COUNTER");
            if (item != null)
            {
                ItemSchedule schedule = item.GetSchedule(0);
                this.nCounterInterval.Value = schedule.CycleDuration;
                this.cbCounter.Checked = item.Enable;
            }
            else
                this.cbCounter.Checked = false;

            this.lbCounterInterval.Enabled = this.cbCounter.Checked;
            this.nCounterInterval.Enabled = this.cbCounter.Checked;

			// toner

            item = DevicePolling.Manager.GetPollingItem(deviceId, "PID_TONER");
            this.cbToner.Enabled = true;

            if (item != null)
            {
                ItemSchedule schedule = item.GetSchedule(0);
                this.nTonerLevelInterval.Value = schedule.CycleDuration;
                this.cbToner.Checked = item.Enable;
            }
            else
                this.cbToner.Checked = false;

            this.lbTonerLevelInterval.Enabled = this.cbToner.Checked;
            this.nTonerLevelInterval.Enabled = this.cbToner.Checked;
            // An unmanaged selection leaves every row visible but disabled.
            if (!isManagedDevice)
                this.flowLayoutPanel1.Enabled = false;
		}

        private void loadMultiData()
        {
            if (this.deviceIdList == null)
                return;

            if (this.deviceIdList.Count == 0)
                return;
            
            try
            {
                if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null &&
                    WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith("Account", StringComparison.CurrentCultureIgnoreCase))
                {
                    var form = WorkbenchForm.Instance.ActiveManagerView;
                    var propertyInfo = form.GetType().GetProperty("IsAnySelectedDeviceManaged");
                    if (propertyInfo != null)
                    {
                        isManagedDevice = (bool)propertyInfo.GetValue(form, null);
                    }
                }
            }
            catch
            {
            }

            // Reused for all three rows; getMultiCheckState overwrites it on each call.
            int interval = 0;

            // status

            this.cbStatus.Enabled = true;
            // Setting CheckState raises CheckedChanged, which updates the dependent controls and
            // sets the changed flag that is cleared at the end of this method.
            this.cbStatus.CheckState = this.getMultiCheckState("PID_STATUS", ref interval);

            // ThreeState is turned on only for mixed values, so the user can return the box to
            // Indeterminate and leave each device's state as it is.
            if (this.cbStatus.CheckState == CheckState.Indeterminate)
                this.cbStatus.ThreeState = true;

            // A value of -1 means the devices have different intervals, so the box is shown blank.
            // A value of -999 means no device had this item, so the designer's default stays.
            if (interval == -1)
                this.nStatusInterval.Text = string.Empty;
            else if (interval != -999)
                this.nStatusInterval.Value = interval;

            this.lbStatusInterval.Enabled = this.cbStatus.Checked;
            this.nStatusInterval.Enabled = this.cbStatus.Checked;

            // counter

            this.cbCounter.Enabled = true;
            this.cbCounter.CheckState = this.getMultiCheckState("PID_COUNTER", ref interval);

            if (this.cbCounter.CheckState == CheckState.Indeterminate)
                this.cbCounter.ThreeState = true;

            if (interval == -1)
                this.nCounterInterval.Text = string.Empty;
            else if (interval != -999)
                this.nCounterInterval.Value = interval;

            this.lbCounterInterval.Enabled = this.cbCounter.Checked;
            this.nCounterInterval.Enabled = this.cbCounter.Checked;

            // toner

            this.cbToner.Enabled = true;
            this.cbToner.CheckState = this.getMultiCheckState("PID_TONER", ref interval);

            if (this.cbToner.CheckState == CheckState.Indeterminate)
                this.cbToner.ThreeState = true;

            if (interval == -1)
                this.nTonerLevelInterval.Text = string.Empty;
            else if (interval != -999)
                this.nTonerLevelInterval.Value = interval;

            this.lbTonerLevelInterval.Enabled = this.cbToner.Checked;
            this.nTonerLevelInterval.Enabled = this.cbToner.Checked;

            this.cbCounterChanged = false;
            this.cbTonerChanged = false;
            this.cbStatusChanged = false;
            this.nStatusIntervalChanged = false;
            this.nCounterIntervalChanged = false;
            this.nTonerLevelIntervalChanged = false;

            if (!isManagedDevice)
                this.flowLayoutPanel1.Enabled = false;

        }

        #region event

		private void cpPolling_PanelExpanding(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Walks the device list and reports Checked if every device that has the item is enabled,
        /// Unchecked if none is, and Indeterminate if both kinds occur. Through interval it returns
        /// the shared cycle duration, -1 if durations differ, or -999 if no device has the item.
        /// </summary>
        private CheckState getMultiCheckState(string pollingid, ref int interval)
        {
            if (this.deviceIdList == null || pollingid == null)
                return CheckState.Unchecked;

            bool enable, disable;
            enable = disable = false;

            // The -999 sentinel marks that no duration has been seen yet. For example, durations
            // 10, 10, 20 turn it into 10, keep 10, then change it to -1.
            interval = -999;
            foreach (string deviceid in this.deviceIdList)
            {
                PollingItem item = DevicePolling.Manager.GetPollingItem(deviceid, pollingid);
                if (item != null)
                {
                    if (item.Enable == true)
                        enable = true;
                    else
                        disable = true;

                    ItemSchedule schedule = item.GetSchedule(0);

                    if (interval == -999)
                        interval = schedule.CycleDuration;
                    else if (interval != schedule.CycleDuration)
                        interval = -1;
                }

                // Once both states and differing durations have been found, further devices cannot
                // change the result, so the loop stops.
                if (enable && disable && interval == -1)
                    break;
            }

            // Devices without the item are ignored, so an empty result gives Unchecked.
            if (enable && disable)
                return CheckState.Indeterminate;
            else if (enable)
                return CheckState.Checked;

            return CheckState.Unchecked;
        }

        private void saveMultiPollingItem(string pollingid, int enable, int interval, string unit)
        {
            if (this.deviceIdList == null || pollingid == null || unit == null)
                return;

            foreach (string deviceid in this.deviceIdList)
            {
                // Devices that have no stored item for this id are skipped instead of created.
                PollingItem org = DevicePolling.Manager.GetPollingItem(deviceid, pollingid);
                PollingItem item = new PollingItem(deviceid, pollingid);
                if (org != null && item != null)
                {
                    if (enable == -1)
                        item.Enable = org.Enable;
                    else
                        item.Enable = enable == 0 ? false : true;

                    item.UseDefaultSchedule = false;

                    // With interval -1 each device keeps the duration of its own slot 0 schedule.
                    // The unit passed in is applied either way.
                    int intval = interval;
                    if (interval == -1)
                    {
                        ItemSchedule schedule = org.GetSchedule(0);
                        if (schedule != null)
                            intval = schedule.CycleDuration;
                    }

                    item.SetSchedule(0, new ItemSchedule(DateTime.Now, DateTime.MaxValue, intval, unit));

                    DevicePolling.Manager.Stop(deviceid, pollingid);
                    DevicePolling.Manager.SavePollingItem(item);
                    DevicePolling.Manager.Start(deviceid, pollingid, true);
                }
            }
        }

		/// <summary>
		/// Each checkbox handler keeps its label and interval box enabled only while the box is
		/// checked, and marks the change for SaveMulti.
		/// </summary>
		private void cbCounter_CheckedChanged(object sender, EventArgs e)
		{
			lbCounterInterval.Enabled = cbCounter.Checked;
			nCounterInterval.Enabled = cbCounter.Checked;

            this.cbCounterChanged = true;

            // Re-applied after each click so an unmanaged selection stays disabled.
            if (!isManagedDevice)
                this.flowLayoutPanel1.Enabled = false;
		}

		private void cbToner_CheckedChanged(object sender, EventArgs e)
		{
			lbTonerLevelInterval.Enabled = cbToner.Checked;
			nTonerLevelInterval.Enabled = cbToner.Checked;

            this.cbTonerChanged = true;

            if (!isManagedDevice)
                this.flowLayoutPanel1.Enabled = false;
		}

		private void cbStatus_CheckedChanged(object sender, EventArgs e)
		{
			nStatusInterval.Enabled = cbStatus.Checked;
			lbStatusInterval.Enabled = cbStatus.Checked;

            this.cbStatusChanged = true;

            if (!isManagedDevice)
                this.flowLayoutPanel1.Enabled = false;
		}

		/// <summary>
		/// Fires for programmatic changes as well, which is why loadMultiData resets these flags
		/// after filling the boxes.
		/// </summary>
		private void nStatusInterval_ValueChanged(object sender, EventArgs e)
		{
            this.nStatusIntervalChanged = true;
		}

        private void nCounterInterval_ValueChanged(object sender, EventArgs e)
        {
            this.nCounterIntervalChanged = true;
        }

        private void nTonerLevelInterval_ValueChanged(object sender, EventArgs e)
        {
            this.nTonerLevelIntervalChanged = true;
        }

        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            bool isInvalidValue = false;

            // isInvalidValue is set for a sender that is not a NumericUpDown, for blank text in
            // multi mode, and for text that parses to a value within Minimum..Maximum. Text that
            // fails to parse, or that lies outside the range, leaves it false.
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                // In multi mode a blank box is the mixed-interval display from loadMultiData, so
                // it is not rewritten.
                if (this.deviceIdList != null && nud.Text == "") {
                    isInvalidValue = true;
                }else{
                    decimal parsed;
                    try
                    {
                        parsed = decimal.Parse(nud.Text);
                        if (parsed >= nud.Minimum &&
                            parsed <= nud.Maximum)
                        {
                            isInvalidValue = true;
                        }
                    }
                    catch
                    {

                    }

                    // Rewrites the text to the control's current Value, so the box never keeps
                    // typed text that differs from Value.
                    nud.Text = nud.Value.ToString();
                }
            }
            else
            {
                isInvalidValue = true;
            }

            // While the flag is false the owner dialog is marked as showing a message box, and the
            // message is posted with BeginInvoke so it runs after this focus event has finished.
            // This requires Owner to be a Form that implements IClosingDialog.
            if(!isInvalidValue)
            {
                ((IClosingDialog)formProperty).IsMessageBoxShowed = true;
                MethodInvokerMaxMin method = ShowMessageNudInvalidValue;
                this.BeginInvoke(method, nud.Minimum, nud.Maximum, ((Form)this.Owner).Text, formProperty);
            }
        }

        public delegate void MethodInvokerMaxMin(decimal min, decimal max, string text, Control closingDialog);
        /// <summary>
        /// Shows the localized range message with min and max filled in, using right-to-left
        /// options when the current UI culture reads right to left. Afterwards it clears
        /// IsMessageBoxShowed on the dialog, if that dialog implements IClosingDialog.
        /// </summary>
        public static void ShowMessageNudInvalidValue(decimal min, decimal max, string caption, Control closingDialog)
        {
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) 
                MessageBox.Show(string.Format(LocalizeManager.GetLocalized("nudInvalidValue_params"), min, max), caption, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                MessageBox.Show(string.Format(LocalizeManager.GetLocalized("nudInvalidValue_params"), min, max), caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

            
            IClosingDialog v = closingDialog as IClosingDialog ;
            if (v != null)
                v.IsMessageBoxShowed = false;
                

        }

        #endregion
    }
}
