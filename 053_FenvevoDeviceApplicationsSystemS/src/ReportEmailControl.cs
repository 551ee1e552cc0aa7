/*
 * Holds the editing panel for one numbered report-email setting and moves data in both directions
 * between a ReportEmailSetting and its controls. The owner first builds the control, may call
 * SetSupportedValues so only device-supported items and choices are offered, then calls
 * ShowReportEmailSetting to load values and later GetReportEmailSetting to read them back into the
 * same object. In multi-set mode check boxes gain a third, indeterminate state and blank numeric
 * fields are accepted, so that "leave unchanged" can be expressed as null. The scheduled-interval
 * combo box enables or disables the month, day, time and hour fields, and a lost-focus check keeps
 * the numeric fields inside their ranges.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    using CommonDeviceProperties;
    using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
    using Controllers.DeviceController.Types;
    using Resources;

    public partial class ReportEmailControl : UserControl
    {
        /// <summary>
        /// Filled by SetSupportedValues; ShowScheduledReportInterval and ShowScheduledDayOfWeek
        /// read their combo-box choice lists from it, so those lists depend on supported values
        /// having been set first.
        /// </summary>
        private readonly ReportEmailSupportedValues _reportEmailSupportedValues = new ReportEmailSupportedValues();

        /// <summary>
        /// The setting being edited. ShowReportEmailSetting replaces it, GetReportEmailSetting
        /// creates it when null and then overwrites its fields in place, and it may be null between
        /// those calls, which is why several readers use ?. on it.
        /// </summary>
        private ReportEmailSetting _reportEmailSetting;

        /// <summary>
        /// The number put into the header label by ShowHeaderTitle, both at construction and each
        /// time a setting is shown.
        /// </summary>
        private readonly uint _settingNumber;

        /// <summary>
        /// Character-set checker registered on the recipient address box in
        /// InitializeControlCheckers; exposed through A1Checker so the owner can query it.
        /// </summary>
        private readonly TextBoxValueCharSetChecker _a1Checker = new TextBoxValueCharSetChecker(CharPatterns.None);
        public TextBoxValueCharSetChecker A1Checker
        {
            get { return _a1Checker; }
        }

        /// <summary>
        /// Second checker on the same recipient address box, exposed through MailChecker; both
        /// checkers watch that one text box.
        /// </summary>
        private readonly MailTextBoxCheker _mailChecker = new MailTextBoxCheker();
        public MailTextBoxCheker MailChecker
        {
            get { return _mailChecker; }
        }

        /// <summary>
        /// Switches the control between single and multi-set behaviour: three-state check boxes,
        /// null results for indeterminate boxes, and tolerance of blank numeric fields on lost
        /// focus.
        /// </summary>
        public bool IsMultiSet { get; set; }

        // 値変更のイベント
        public event EventHandler ValueChanged
        {
            // The event keeps no delegate of its own: each handler is attached straight to the
            // change event of every input control, so the sender a subscriber receives is the
            // individual control, not this one. Numeric fields use TextChanged so typing raises it
            // before the value is committed. The remove block must list the same controls, or a
            // removed handler would keep firing for the ones left out.
            add
            {
                // テキスト
                this.textBoxRecipientEmailAddress.TextChanged += value;
                this.textBoxSubject.TextChanged += value;

                // チェックボックス
                this.checkBoxAddPaper.CheckedChanged += value;
                this.checkBoxAddToner.CheckedChanged += value;
                this.checkBoxCoverOpen.CheckedChanged += value;
                this.checkBoxPaperJam.CheckedChanged += value;
                this.checkBoxLowToner.CheckedChanged += value;
                this.checkBoxFullWasteTonerBox.CheckedChanged += value;
                this.checkBoxAlmostFullWasteTonerBox.CheckedChanged += value;
                this.checkBoxAllOtherErrors.CheckedChanged += value;
                this.checkBoxNotifyWhenSanitizationStarts.CheckedChanged += value;
                this.checkBoxSyslogRecordsKeptAlert.CheckedChanged += value;
                this.checkBoxDetectUnknownProgTamper.CheckedChanged += value;
                this.checkBoxMaintenanceTime.CheckedChanged += value;
                this.checkBoxMaintenanceTimeSoon.CheckedChanged += value;
                this.checkBoxNotifyTheLatestFirmware.CheckedChanged += value;
                this.checkBoxNotifyTheLatestApplication.CheckedChanged += value;
                this.numericUpDownEventReportInterval.TextChanged += value;

                // チェックボックス
                this.checkBoxCounterStatus.CheckedChanged += value;

                // combobox
                this.comboBoxScheduledReportInterval.SelectedValueChanged += value;
                this.checkBoxJanuary.CheckedChanged += value;
                this.checkBoxFebruary.CheckedChanged += value;
                this.checkBoxMarch.CheckedChanged += value;
                this.checkBoxApril.CheckedChanged += value;
                this.checkBoxMay.CheckedChanged += value;
                this.checkBoxJune.CheckedChanged += value;
                this.checkBoxJuly.CheckedChanged += value;
                this.checkBoxAugust.CheckedChanged += value;
                this.checkBoxSeptember.CheckedChanged += value;
                this.checkBoxOctober.CheckedChanged += value;
                this.checkBoxNovember.CheckedChanged += value;
                this.checkBoxDecember.CheckedChanged += value;

                this.numericUpDownDayOfMonth.TextChanged += value;
                this.comboBoxDayOfWeek.SelectedValueChanged += value;
                this.comboBoxTime.SelectedValueChanged += value;
                this.numericUpDownHour.TextChanged += value;
            }

            // Mirrors add control by control; detaching a handler that was never attached to a
            // control does nothing there.
            remove
            {
                // テキスト
                this.textBoxRecipientEmailAddress.TextChanged -= value;
                this.textBoxSubject.TextChanged -= value;

                // チェックボックス
                this.checkBoxAddPaper.CheckedChanged -= value;
                this.checkBoxAddToner.CheckedChanged -= value;
                this.checkBoxCoverOpen.CheckedChanged -= value;
                this.checkBoxPaperJam.CheckedChanged -= value;
                this.checkBoxLowToner.CheckedChanged -= value;
                this.checkBoxFullWasteTonerBox.CheckedChanged -= value;
                this.checkBoxAlmostFullWasteTonerBox.CheckedChanged -= value;
                this.checkBoxAllOtherErrors.CheckedChanged -= value;
                this.checkBoxNotifyWhenSanitizationStarts.CheckedChanged -= value;
                this.checkBoxSyslogRecordsKeptAlert.CheckedChanged -= value;
                this.checkBoxDetectUnknownProgTamper.CheckedChanged -= value;
                this.checkBoxMaintenanceTime.CheckedChanged -= value;
                this.checkBoxMaintenanceTimeSoon.CheckedChanged -= value;
                this.checkBoxNotifyTheLatestFirmware.CheckedChanged -= value;
                this.checkBoxNotifyTheLatestApplication.CheckedChanged -= value;
                this.numericUpDownEventReportInterval.TextChanged -= value;

                // チェックボックス
                this.checkBoxCounterStatus.CheckedChanged -= value;

                // combobox
                this.comboBoxScheduledReportInterval.SelectedValueChanged -= value;
                this.checkBoxJanuary.CheckedChanged -= value;
                this.checkBoxFebruary.CheckedChanged -= value;
                this.checkBoxMarch.CheckedChanged -= value;
                this.checkBoxApril.CheckedChanged -= value;
                this.checkBoxMay.CheckedChanged -= value;
                this.checkBoxJune.CheckedChanged -= value;
                this.checkBoxJuly.CheckedChanged -= value;
                this.checkBoxAugust.CheckedChanged -= value;
                this.checkBoxSeptember.CheckedChanged -= value;
                this.checkBoxOctober.CheckedChanged -= value;
                this.checkBoxNovember.CheckedChanged -= value;
                this.checkBoxDecember.CheckedChanged -= value;

                this.numericUpDownDayOfMonth.TextChanged -= value;
                this.comboBoxDayOfWeek.SelectedValueChanged -= value;
                this.comboBoxTime.SelectedValueChanged -= value;
                this.numericUpDownHour.TextChanged -= value;
            }
        }

        /// <summary>
        /// Single-setting form: forwards with isMultiSet set to false.
        /// </summary>
        public ReportEmailControl(ReportEmailSetting reportEmailSetting, uint settingNumber) : this(reportEmailSetting, settingNumber, false)
        {
        }

        /// <summary>
        /// Setting and number are stored before InitializeComponent, but nothing that touches
        /// controls may run until InitializeComponent has created them.
        /// </summary>
        public ReportEmailControl(ReportEmailSetting reportEmailSetting, uint settingNumber, bool isMultiSet)
        {
            _reportEmailSetting = reportEmailSetting;
            _settingNumber = settingNumber;
            IsMultiSet = isMultiSet;

            // Order matters: controls are created first, then checkers and the time list are
            // attached to them, then the header text is formatted, and finally the lost-focus
            // handlers are hooked.
            InitializeComponent();
            InitializeControlCheckers();
            PopulateComboboxTime();
            ShowHeaderTitle(settingNumber);
            InitializeEventHandlers();
        }

        /// <summary>
        /// Both checkers are registered on the recipient address only; the subject box gets no
        /// checker here.
        /// </summary>
        private void InitializeControlCheckers()
        {
            this._a1Checker.RegisterTextBox(this.textBoxRecipientEmailAddress);

            this._mailChecker.RegisterTextBox(this.textBoxRecipientEmailAddress);
        }

        /// <summary>
        /// The three numeric fields share one lost-focus handler, which reads the field from the
        /// sender argument.
        /// </summary>
        private void InitializeEventHandlers()
        {
            numericUpDownEventReportInterval.LostFocus += NumericUpDownLostFocus;
            numericUpDownDayOfMonth.LostFocus += NumericUpDownLostFocus;
            numericUpDownHour.LostFocus += NumericUpDownLostFocus;
        }

        /// <summary>
        /// Walks up parent links to the topmost ancestor and returns its Text, used as the caption
        /// of the invalid-value message. Needs this control to already have a parent.
        /// </summary>
        private string GetDialogHeader()
        {
            Control c = this.Parent;
            while (c.Parent != null)
            {
                c = c.Parent;
            }

            return c.Text;
        }

        /// <summary>
        /// Loads the device's supported values and applies them to the controls: supported check
        /// boxes in both item tables, numeric field settings, and the interval and weekday combo
        /// boxes with the current setting's value preselected, or null when no setting is loaded
        /// yet.
        /// </summary>
        public void SetSupportedValues(Dictionary<int, List<string>> values)
        {
            this._reportEmailSupportedValues.Init(values);

            // With no supported values at all the controls keep their designer state and nothing
            // further is rendered.
            if (!this._reportEmailSupportedValues.ContainsValues)
            {
                return;
            }
            this._reportEmailSupportedValues.EnableSupportedCheckBoxes(this.tableLayoutPanelEventReportItems, ReportEmailSupportedType.EVENT_REPORT_ITEMS);
            this._reportEmailSupportedValues.RenderNumericUpDownValue(this.numericUpDownEventReportInterval, ReportEmailSupportedType.EVENT_REPORT_INTERVAL);
            this._reportEmailSupportedValues.EnableSupportedCheckBoxes(this.tableLayoutPanelScheduledReportItems, ReportEmailSupportedType.SCHEDULED_REPORT_ITEMS);
            this._reportEmailSupportedValues.RenderComboboxValue(this.comboBoxScheduledReportInterval, ReportEmailSupportedType.SCHEDULED_REPORT_INTERVAL, this._reportEmailSetting?.ScheduledReportInterval);
            this._reportEmailSupportedValues.RenderNumericUpDownValue(this.numericUpDownDayOfMonth, ReportEmailSupportedType.SCHEDULED_DAY_OF_MONTH);
            this._reportEmailSupportedValues.RenderComboboxValue(this.comboBoxDayOfWeek, ReportEmailSupportedType.SCHEDULED_DAY_OF_WEEK, this._reportEmailSetting?.ScheduledDayOfWeek);
            this._reportEmailSupportedValues.RenderNumericUpDownValue(this.numericUpDownHour, ReportEmailSupportedType.SCHEDULED_EVERY_HOUR);
        }

        /// <summary>
        /// Fills the time list with the 24 whole hours, so an item's index equals its hour: index 7
        /// is "07:00". GetScheduledTime and ShowScheduledTime rely on that equality.
        /// BeginUpdate/EndUpdate keep the list from redrawing once per added item.
        /// </summary>
        private void PopulateComboboxTime()
        {
            this.comboBoxTime.BeginUpdate();
            this.comboBoxTime.Items.Clear();
            for (int i = 0; i <= 23; i++)
            {
                this.comboBoxTime.Items.Add($"{i:00}:00");
            }
            this.comboBoxTime.SelectedIndex = 0;
            this.comboBoxTime.EndUpdate();
        }

        /// <summary>
        /// Runs the action on the control's UI thread: synchronously through Invoke when called
        /// from another thread, directly otherwise.
        /// </summary>
        public void InvokeIfRequired(MethodInvoker action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Toggles whole groups. The month label and month grid are not touched here; their own
        /// Enabled flags come from the interval handler, and a child control is effectively enabled
        /// only when both it and its container are enabled.
        /// </summary>
        public void EnableControl(bool enabled)
        {
            this.tableLayoutPanelGeneral.Enabled = enabled;
            this.tableLayoutPanelEventReport.Enabled = enabled;
            this.labelScheduledReportItems.Enabled = enabled;
            this.checkBoxCounterStatus.Enabled = enabled;
            this.labelScheduledReportInterval.Enabled = enabled;
            this.comboBoxScheduledReportInterval.Enabled = enabled;
            this.tableLayoutPanelDay.Enabled = enabled;
        }

        /// <summary>
        /// Blanks only the displayed text; each Value stays as it was. A blank field passes the
        /// lost-focus check only in multi-set mode.
        /// </summary>
        private void ClearNumericUpDownText()
        {
            this.numericUpDownEventReportInterval.Text = null;
            this.numericUpDownDayOfMonth.Text = null;
            this.numericUpDownHour.Text = null;
        }

        /// <summary>
        /// Writes the control state back into the stored setting object and returns that same
        /// instance, so a caller that passed a setting to the constructor or to
        /// ShowReportEmailSetting sees it modified.
        /// </summary>
        public ReportEmailSetting GetReportEmailSetting()
        {
            // Created on demand when nothing was shown before, so the method always returns an
            // object.
            if (_reportEmailSetting == null)
            {
                _reportEmailSetting = new ReportEmailSetting();
            }

            _reportEmailSetting.RecipientEmailAddress = GetRecipientEmail();
            _reportEmailSetting.Subject = GetSubject();
            // Each item group is reset before Copy, so fields that the fresh group from the getter
            // leaves unset end up in the reset state instead of keeping earlier values.
            _reportEmailSetting.EventReportItems.Reset();
            _reportEmailSetting.EventReportItems.Copy(GetEventReportItems());
            // Numeric values are decimals with no fractional digits; the casts to uint are safe
            // within the designer ranges (0–10000, 1–31, 1–24) and index 0–23 for the time.
            _reportEmailSetting.EventReportInterval = (uint)GetEventReportInterval();
            _reportEmailSetting.ScheduledReportItems.Reset();
            _reportEmailSetting.ScheduledReportItems.Copy(GetScheduledReportItems());
            _reportEmailSetting.ScheduledReportInterval = GetScheduledReportInterval();
            _reportEmailSetting.ScheduledMonths.Reset();
            _reportEmailSetting.ScheduledMonths.Copy(GetScheduledMonth());
            _reportEmailSetting.ScheduledDayOfMonth = (uint)GetScheduledDayOfMonth();
            _reportEmailSetting.ScheduledDayOfWeek = GetScheduledDayOfWeek();
            _reportEmailSetting.ScheduledTime = (uint)GetScheduledTime();
            _reportEmailSetting.ScheduledEveryHour = (uint)GetScheduledEveryHour();
            return _reportEmailSetting;
        }

        private string GetRecipientEmail()
        {
            return this.textBoxRecipientEmailAddress.Text;
        }

        private string GetSubject()
        {
            return textBoxSubject.Text;
        }

        /// <summary>
        /// Builds a fresh item set and fills only boxes that are enabled and not indeterminate. For
        /// example, a box disabled because the device does not support it, or left mixed in
        /// multi-set mode, is skipped, so that property keeps whatever a new EventReportItems
        /// holds.
        /// </summary>
        private EventReportItems GetEventReportItems()
        {
            EventReportItems eventReportItems = new EventReportItems();

            if (checkBoxAddPaper.CheckState != CheckState.Indeterminate && checkBoxAddPaper.Enabled)
            {
                eventReportItems.AddPaper = checkBoxAddPaper.CheckState == CheckState.Checked;
            }

            if (checkBoxAddToner.CheckState != CheckState.Indeterminate && checkBoxAddToner.Enabled)
            {
                eventReportItems.AddToner = checkBoxAddToner.CheckState == CheckState.Checked;
            }

            if (checkBoxCoverOpen.CheckState != CheckState.Indeterminate && checkBoxCoverOpen.Enabled)
            {
                eventReportItems.CoverOpen = checkBoxCoverOpen.CheckState == CheckState.Checked;
            }

            if (checkBoxPaperJam.CheckState != CheckState.Indeterminate && checkBoxPaperJam.Enabled)
            {
                eventReportItems.PaperJam = checkBoxPaperJam.CheckState == CheckState.Checked;
            }

            if (checkBoxLowToner.CheckState != CheckState.Indeterminate && checkBoxLowToner.Enabled)
            {
                eventReportItems.LowToner = checkBoxLowToner.CheckState == CheckState.Checked;
            }
            if (checkBoxFullWasteTonerBox.CheckState != CheckState.Indeterminate && checkBoxFullWasteTonerBox.Enabled)
            {
                eventReportItems.FullWasteTonerBox = checkBoxFullWasteTonerBox.CheckState == CheckState.Checked;
            }
            if (checkBoxAlmostFullWasteTonerBox.CheckState != CheckState.Indeterminate && checkBoxAlmostFullWasteTonerBox.Enabled)
            {
                eventReportItems.AlmostFullWasteTonerBox = checkBoxAlmostFullWasteTonerBox.CheckState == CheckState.Checked;
            }

            if (checkBoxAllOtherErrors.CheckState != CheckState.Indeterminate && checkBoxAllOtherErrors.Enabled)
            {
                eventReportItems.AllOtherErrors = checkBoxAllOtherErrors.CheckState == CheckState.Checked;
            }

            if (checkBoxNotifyWhenSanitizationStarts.CheckState != CheckState.Indeterminate && checkBoxNotifyWhenSanitizationStarts.Enabled)
            {
                eventReportItems.NotifyWhenSanitizationStarts = checkBoxNotifyWhenSanitizationStarts.CheckState == CheckState.Checked;
            }
            if (checkBoxSyslogRecordsKeptAlert.CheckState != CheckState.Indeterminate && checkBoxSyslogRecordsKeptAlert.Enabled)
            {
                eventReportItems.SyslogRecordsKeptAlert = checkBoxSyslogRecordsKeptAlert.CheckState == CheckState.Checked;
            }
            if (checkBoxDetectUnknownProgTamper.CheckState != CheckState.Indeterminate && checkBoxDetectUnknownProgTamper.Enabled)
            {
                eventReportItems.DetectUnknownProgTamper = checkBoxDetectUnknownProgTamper.CheckState == CheckState.Checked;
            }
            if (checkBoxMaintenanceTime.CheckState != CheckState.Indeterminate && checkBoxMaintenanceTime.Enabled)
            {
                eventReportItems.MaintenanceTime = checkBoxMaintenanceTime.CheckState == CheckState.Checked;
            }
            if (checkBoxMaintenanceTimeSoon.CheckState != CheckState.Indeterminate && checkBoxMaintenanceTimeSoon.Enabled)
            {
                eventReportItems.MaintenanceTimeSoon = checkBoxMaintenanceTimeSoon.CheckState == CheckState.Checked;
            }
            if (checkBoxNotifyTheLatestFirmware.CheckState != CheckState.Indeterminate && checkBoxNotifyTheLatestFirmware.Enabled)
            {
                eventReportItems.NotifyTheLatestFirmware = checkBoxNotifyTheLatestFirmware.CheckState == CheckState.Checked;
            }
            if (checkBoxNotifyTheLatestApplication.CheckState != CheckState.Indeterminate && checkBoxNotifyTheLatestApplication.Enabled)
            {
                eventReportItems.NotifyTheLatestApplication = checkBoxNotifyTheLatestApplication.CheckState == CheckState.Checked;
            }

            return eventReportItems;
        }

        /// <summary>
        /// Reads Value, not Text, so a blank field still yields its last committed number.
        /// </summary>
        private decimal GetEventReportInterval()
        {
            return numericUpDownEventReportInterval.Value;
        }

        /// <summary>
        /// Unlike GetEventReportItems, the scheduled items and months go through
        /// getValueFromCheckbox, which does not look at Enabled.
        /// </summary>
        private ScheduledReportItems GetScheduledReportItems()
        {
            return new ScheduledReportItems
            {
                CounterStatus = getValueFromCheckbox(checkBoxCounterStatus)
            };
        }

        /// <summary>
        /// Returns the untranslated text of the selection, which is what the setting stores, or
        /// "None" when nothing is selected. Every item is cast to LocalizedString, so the combo box
        /// must be filled only with that type.
        /// </summary>
        private string GetScheduledReportInterval()
        {
            if (comboBoxScheduledReportInterval.SelectedItem == null)
            {
                return "None";
            }
            return ((LocalizedString)comboBoxScheduledReportInterval.SelectedItem).Original;
        }

        private ScheduledMonths GetScheduledMonth()
        {
            return new ScheduledMonths
            {
                January = getValueFromCheckbox(checkBoxJanuary),
                February = getValueFromCheckbox(checkBoxFebruary),
                March = getValueFromCheckbox(checkBoxMarch),
                April = getValueFromCheckbox(checkBoxApril),
                May = getValueFromCheckbox(checkBoxMay),
                June = getValueFromCheckbox(checkBoxJune),
                July = getValueFromCheckbox(checkBoxJuly),
                August = getValueFromCheckbox(checkBoxAugust),
                September = getValueFromCheckbox(checkBoxSeptember),
                October = getValueFromCheckbox(checkBoxOctober),
                November = getValueFromCheckbox(checkBoxNovember),
                December = getValueFromCheckbox(checkBoxDecember)
            };
        }

        private decimal GetScheduledDayOfMonth()
        {
            return numericUpDownDayOfMonth.Value;
        }

        private string GetScheduledDayOfWeek()
        {
            if (comboBoxDayOfWeek.SelectedItem == null)
            {
                // With nothing selected the stored weekday is kept as it was.
                return _reportEmailSetting?.ScheduledDayOfWeek;
            }
            return ((LocalizedString)comboBoxDayOfWeek.SelectedItem).Original;
        }

        /// <summary>
        /// The selected index is the hour itself because of how PopulateComboboxTime fills the
        /// list; -1 would come back if nothing were selected.
        /// </summary>
        private int GetScheduledTime()
        {
            return comboBoxTime.SelectedIndex;
        }

        private decimal GetScheduledEveryHour()
        {
            return numericUpDownHour.Value;
        }

        /// <summary>
        /// Loads a setting into the controls; a null setting clears them instead. The header is
        /// refreshed first, and the stored reference is replaced before any Show helper runs, since
        /// they all read the field.
        /// </summary>
        public void ShowReportEmailSetting(ReportEmailSetting reportEmailSetting)
        {
            ShowHeaderTitle(_settingNumber);
            _reportEmailSetting = reportEmailSetting;

            // ThreeState is only ever switched on here, never back off, and it applies to the
            // event items, months and counter box; user clicks on these boxes can then also cycle
            // through indeterminate.
            if (IsMultiSet)
            {
                //Event Report
                this.checkBoxAddPaper.ThreeState = true;
                this.checkBoxAddToner.ThreeState = true;
                this.checkBoxCoverOpen.ThreeState = true;
                this.checkBoxPaperJam.ThreeState = true;
                this.checkBoxLowToner.ThreeState = true;
                this.checkBoxFullWasteTonerBox.ThreeState = true;
                this.checkBoxAlmostFullWasteTonerBox.ThreeState = true;
                this.checkBoxAllOtherErrors.ThreeState = true;
                this.checkBoxNotifyWhenSanitizationStarts.ThreeState = true;
                this.checkBoxSyslogRecordsKeptAlert.ThreeState = true;
                this.checkBoxDetectUnknownProgTamper.ThreeState = true;
                this.checkBoxMaintenanceTime.ThreeState = true;
                this.checkBoxMaintenanceTimeSoon.ThreeState = true;
                this.checkBoxNotifyTheLatestFirmware.ThreeState = true;
                this.checkBoxNotifyTheLatestApplication.ThreeState = true;

                //Scheduled Report
                this.checkBoxFebruary.ThreeState = true;
                this.checkBoxMarch.ThreeState = true;
                this.checkBoxJanuary.ThreeState = true;
                this.checkBoxMay.ThreeState = true;
                this.checkBoxApril.ThreeState = true;
                this.checkBoxJune.ThreeState = true;
                this.checkBoxAugust.ThreeState = true;
                this.checkBoxJuly.ThreeState = true;
                this.checkBoxSeptember.ThreeState = true;
                this.checkBoxNovember.ThreeState = true;
                this.checkBoxOctober.ThreeState = true;
                this.checkBoxDecember.ThreeState = true;

                //Scheduled Report Items
                this.checkBoxCounterStatus.ThreeState = true;
            }

            // Null setting: texts are emptied, time goes to 00:00 and numeric fields are blanked.
            // The combo boxes for interval and weekday are left as they are.
            if (_reportEmailSetting == null)
            {
                this.textBoxRecipientEmailAddress.Text = string.Empty;
                this.textBoxSubject.Text = string.Empty;

                // Guard for an empty time list, where setting index 0 would throw.
                if (this.comboBoxTime.Items.Count > 0)
                {
                    this.comboBoxTime.SelectedIndex = 0;
                }

                // Multi-set marks everything mixed; single mode only unchecks the months and
                // leaves event items and the counter box in their current state.
                if (IsMultiSet)
                {
                    SetAllEventReportItemsToIndeterminateState();
                }
                else
                {
                    this.checkBoxFebruary.Checked = false;
                    this.checkBoxMarch.Checked = false;
                    this.checkBoxJanuary.Checked = false;
                    this.checkBoxMay.Checked = false;
                    this.checkBoxApril.Checked = false;
                    this.checkBoxJune.Checked = false;
                    this.checkBoxAugust.Checked = false;
                    this.checkBoxJuly.Checked = false;
                    this.checkBoxSeptember.Checked = false;
                    this.checkBoxNovember.Checked = false;
                    this.checkBoxOctober.Checked = false;
                    this.checkBoxDecember.Checked = false;
                }

                ClearNumericUpDownText();

                return;
            }

            ShowRecipientEmail();
            ShowSubject();
            ShowEventReportItems();
            ShowEventReportInterval();
            ShowScheduledReportItems();
            ShowScheduledReportInterval();
            ShowScheduledMonth();
            ShowScheduledDayOfMonth();
            ShowScheduledDayOfWeek();
            ShowScheduledTime();
            ShowScheduledEveryHour();
        }

        /// <summary>
        /// The label's resource text is the format pattern, with {0} taking the number: a pattern
        /// such as "Setting {0}" with number 2 gives "Setting 2". The result replaces the pattern,
        /// so later calls format the already numbered text.
        /// </summary>
        private void ShowHeaderTitle(uint number)
        {
            this.labelReportEmailSettingHeader.Text = string.Format(this.labelReportEmailSettingHeader.Text, number);
        }

        private void ShowRecipientEmail()
        {
            this.textBoxRecipientEmailAddress.Text = this._reportEmailSetting.RecipientEmailAddress;
        }

        private void ShowSubject()
        {
            this.textBoxSubject.Text = this._reportEmailSetting.Subject;
        }

        /// <summary>
        /// A known value sets Checked or Unchecked. A null value marks the box indeterminate only
        /// in multi-set mode; in single mode the box keeps its current state.
        /// </summary>
        private void SetCheckBoxForPresetState(CheckBox checkBox, bool? value)
        {
            if (value.HasValue)
            {
                checkBox.CheckState = value.Value ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                if (IsMultiSet)
                {
                    checkBox.CheckState = CheckState.Indeterminate;
                }
            }
        }

        /// <summary>
        /// Same as SetCheckBoxForPresetState, except a disabled (unsupported) item is not marked
        /// indeterminate, which matches GetEventReportItems ignoring disabled boxes.
        /// </summary>
        private void SetEventReportItemCheckBox(CheckBox checkBox, bool? value)
        {
            if (value.HasValue)
            {
                checkBox.CheckState = value.Value ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                if (IsMultiSet)
                {
                    // Enabled here is the box's own flag as set through the supported values, not
                    // a parent container's state.
                    if (checkBox.Enabled)
                    {
                        checkBox.CheckState = CheckState.Indeterminate;
                    }
                }
            }

        }

        private void ShowEventReportItems()
        {
            SetEventReportItemCheckBox(this.checkBoxAddPaper, _reportEmailSetting.EventReportItems.AddPaper);
            SetEventReportItemCheckBox(this.checkBoxAddToner, _reportEmailSetting.EventReportItems.AddToner);
            SetEventReportItemCheckBox(this.checkBoxCoverOpen, _reportEmailSetting.EventReportItems.CoverOpen);
            SetEventReportItemCheckBox(this.checkBoxPaperJam, _reportEmailSetting.EventReportItems.PaperJam);
            SetEventReportItemCheckBox(this.checkBoxLowToner, _reportEmailSetting.EventReportItems.LowToner);
            SetEventReportItemCheckBox(this.checkBoxFullWasteTonerBox, _reportEmailSetting.EventReportItems.FullWasteTonerBox);
            SetEventReportItemCheckBox(this.checkBoxAlmostFullWasteTonerBox, _reportEmailSetting.EventReportItems.AlmostFullWasteTonerBox);
            SetEventReportItemCheckBox(this.checkBoxAllOtherErrors, _reportEmailSetting.EventReportItems.AllOtherErrors);
            SetEventReportItemCheckBox(this.checkBoxNotifyWhenSanitizationStarts, _reportEmailSetting.EventReportItems.NotifyWhenSanitizationStarts);
            SetEventReportItemCheckBox(this.checkBoxSyslogRecordsKeptAlert, _reportEmailSetting.EventReportItems.SyslogRecordsKeptAlert);
            SetEventReportItemCheckBox(this.checkBoxDetectUnknownProgTamper, _reportEmailSetting.EventReportItems.DetectUnknownProgTamper);
            SetEventReportItemCheckBox(this.checkBoxMaintenanceTime, _reportEmailSetting.EventReportItems.MaintenanceTime);
            SetEventReportItemCheckBox(this.checkBoxMaintenanceTimeSoon, _reportEmailSetting.EventReportItems.MaintenanceTimeSoon);
            SetEventReportItemCheckBox(this.checkBoxNotifyTheLatestFirmware, _reportEmailSetting.EventReportItems.NotifyTheLatestFirmware);
            SetEventReportItemCheckBox(this.checkBoxNotifyTheLatestApplication, _reportEmailSetting.EventReportItems.NotifyTheLatestApplication);
        }

        /// <summary>
        /// Marks every event item, month and the counter box as mixed through the two setters; the
        /// event items again stay untouched when disabled.
        /// </summary>
        private void SetAllEventReportItemsToIndeterminateState()
        {
            SetEventReportItemCheckBox(this.checkBoxAddPaper, null);
            SetEventReportItemCheckBox(this.checkBoxAddToner, null);
            SetEventReportItemCheckBox(this.checkBoxCoverOpen, null);
            SetEventReportItemCheckBox(this.checkBoxPaperJam, null);
            SetEventReportItemCheckBox(this.checkBoxLowToner, null);
            SetEventReportItemCheckBox(this.checkBoxFullWasteTonerBox, null);
            SetEventReportItemCheckBox(this.checkBoxAlmostFullWasteTonerBox, null);
            SetEventReportItemCheckBox(this.checkBoxAllOtherErrors, null);
            SetEventReportItemCheckBox(this.checkBoxNotifyWhenSanitizationStarts, null);
            SetEventReportItemCheckBox(this.checkBoxSyslogRecordsKeptAlert, null);
            SetEventReportItemCheckBox(this.checkBoxDetectUnknownProgTamper, null);
            SetEventReportItemCheckBox(this.checkBoxMaintenanceTime, null);
            SetEventReportItemCheckBox(this.checkBoxMaintenanceTimeSoon, null);
            SetEventReportItemCheckBox(this.checkBoxNotifyTheLatestFirmware, null);
            SetEventReportItemCheckBox(this.checkBoxNotifyTheLatestApplication, null);

            SetCheckBoxForPresetState(checkBoxFebruary, null);
            SetCheckBoxForPresetState(checkBoxMarch, null);
            SetCheckBoxForPresetState(checkBoxJanuary, null);
            SetCheckBoxForPresetState(checkBoxMay, null);
            SetCheckBoxForPresetState(checkBoxApril, null);
            SetCheckBoxForPresetState(checkBoxJune, null);
            SetCheckBoxForPresetState(checkBoxJuly, null);
            SetCheckBoxForPresetState(checkBoxSeptember, null);
            SetCheckBoxForPresetState(checkBoxNovember, null);
            SetCheckBoxForPresetState(checkBoxOctober, null);
            SetCheckBoxForPresetState(checkBoxDecember, null);
            SetCheckBoxForPresetState(checkBoxAugust, null);
            SetCheckBoxForPresetState(checkBoxCounterStatus, null);
        }

        /// <summary>
        /// The Value setter throws ArgumentOutOfRangeException when the stored number lies outside
        /// the field's range (0–10000 in the designer unless supported values change it).
        /// </summary>
        private void ShowEventReportInterval()
        {
            numericUpDownEventReportInterval.Value = _reportEmailSetting.EventReportInterval;
            // Text is written as well so the shown digits match the stored number even when the
            // field was blanked earlier by ClearNumericUpDownText.
            numericUpDownEventReportInterval.Text = _reportEmailSetting.EventReportInterval.ToString(CultureInfo.InvariantCulture);
        }

        private void ShowScheduledReportItems()
        {
            SetCheckBoxForPresetState(this.checkBoxCounterStatus, _reportEmailSetting.ScheduledReportItems.CounterStatus);
        }

        /// <summary>
        /// Keeps each supported interval value that equals one of five known resource strings and
        /// hands that list, with the stored interval preselected, to LocalizeManager. Values
        /// matching none of them are dropped, and the list keeps the order of the supported values.
        /// </summary>
        private void ShowScheduledReportInterval()
        {
            List<string> scheduledReportIntervalValues = new List<string>();
            // Comparison uses the en-US resource texts regardless of the UI culture, because
            // supported values and stored settings use those untranslated texts.
            CultureInfo cultureInfo = new CultureInfo("en-US");
            ResourceManager resource = new ResourceManager(StringResource.ResourceManager.BaseName, Assembly.GetExecutingAssembly());
            foreach (string value in _reportEmailSupportedValues.GetScheduledReportIntervalValues())
            {
                // Each match adds the resource string, which equals the supported value just
                // compared.
                if (Equals(resource.GetString("report_email_none", cultureInfo), value))
                {
                    scheduledReportIntervalValues.Add(resource.GetString("report_email_none", cultureInfo));
                }
                if (Equals(resource.GetString("report_email_daily", cultureInfo), value))
                {
                    scheduledReportIntervalValues.Add(resource.GetString("report_email_daily", cultureInfo));
                }
                if (Equals(resource.GetString("report_email_hourly", cultureInfo), value))
                {
                    scheduledReportIntervalValues.Add(resource.GetString("report_email_hourly", cultureInfo));
                }
                if (Equals(resource.GetString("report_email_monthly", cultureInfo), value))
                {
                    scheduledReportIntervalValues.Add(resource.GetString("report_email_monthly", cultureInfo));
                }
                if (Equals(resource.GetString("report_email_weekly", cultureInfo), value))
                {
                    scheduledReportIntervalValues.Add(resource.GetString("report_email_weekly", cultureInfo));
                }
            }
            // Reads the stored interval directly, so this runs only on the non-null path of
            // ShowReportEmailSetting.
            LocalizeManager.Instance.setComboBoxValues(this.comboBoxScheduledReportInterval, scheduledReportIntervalValues, _reportEmailSetting.ScheduledReportInterval);
        }


        /// <summary>
        /// In multi-set mode an indeterminate box gives null, meaning "leave unchanged"; otherwise
        /// true for Checked and false for Unchecked. In single mode only Checked gives true, so an
        /// indeterminate box there counts as false.
        /// </summary>
        private bool? getValueFromCheckbox(CheckBox chk)
        {
            if (IsMultiSet)
            {
                if (chk.CheckState != CheckState.Indeterminate)
                {
                    return chk.CheckState == CheckState.Checked;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return chk.CheckState == CheckState.Checked;
            }
        }

        /// <summary>
        /// One call per month; Enabled is not checked, so the months take indeterminate in
        /// multi-set mode even while the month grid is disabled.
        /// </summary>
        private void ShowScheduledMonth()
        {
            SetCheckBoxForPresetState(this.checkBoxFebruary, _reportEmailSetting.ScheduledMonths.February);
            SetCheckBoxForPresetState(this.checkBoxMarch, _reportEmailSetting.ScheduledMonths.March);
            SetCheckBoxForPresetState(this.checkBoxJanuary, _reportEmailSetting.ScheduledMonths.January);
            SetCheckBoxForPresetState(this.checkBoxMay, _reportEmailSetting.ScheduledMonths.May);
            SetCheckBoxForPresetState(this.checkBoxApril, _reportEmailSetting.ScheduledMonths.April);
            SetCheckBoxForPresetState(this.checkBoxJune, _reportEmailSetting.ScheduledMonths.June);
            SetCheckBoxForPresetState(this.checkBoxJuly, _reportEmailSetting.ScheduledMonths.July);
            SetCheckBoxForPresetState(this.checkBoxSeptember, _reportEmailSetting.ScheduledMonths.September);
            SetCheckBoxForPresetState(this.checkBoxNovember, _reportEmailSetting.ScheduledMonths.November);
            SetCheckBoxForPresetState(this.checkBoxOctober, _reportEmailSetting.ScheduledMonths.October);
            SetCheckBoxForPresetState(this.checkBoxDecember, _reportEmailSetting.ScheduledMonths.December);
            SetCheckBoxForPresetState(this.checkBoxAugust, _reportEmailSetting.ScheduledMonths.August);
        }

        /// <summary>
        /// Day of month is limited to 1–31, so a stored 0 or 32 makes the Value setter throw.
        /// </summary>
        private void ShowScheduledDayOfMonth()
        {
            numericUpDownDayOfMonth.Value = _reportEmailSetting.ScheduledDayOfMonth;
            numericUpDownDayOfMonth.Text = _reportEmailSetting.ScheduledDayOfMonth.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The weekday list comes from the supported values, with the stored weekday preselected.
        /// </summary>
        private void ShowScheduledDayOfWeek()
        {
            var scheduledDayOfWeekValues = _reportEmailSupportedValues.GetScheduledDayOfWeekValues();
            LocalizeManager.Instance.setComboBoxValues(this.comboBoxDayOfWeek, scheduledDayOfWeekValues, _reportEmailSetting.ScheduledDayOfWeek);
        }

        private void ShowScheduledTime()
        {
            // The uint is compared with the item count of 24: a stored 9 selects "09:00", while 24
            // or more falls back to index 0.
            this.comboBoxTime.SelectedIndex = _reportEmailSetting.ScheduledTime < this.comboBoxTime.Items.Count ? (int)_reportEmailSetting.ScheduledTime : 0;
        }

        /// <summary>
        /// Hour interval is limited to 1–24; a stored 0 makes the Value setter throw.
        /// </summary>
        private void ShowScheduledEveryHour()
        {
            numericUpDownHour.Value = _reportEmailSetting.ScheduledEveryHour;
            numericUpDownHour.Text = _reportEmailSetting.ScheduledEveryHour.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Wired in the designer, so it also runs when code refills or reselects the interval list.
        /// Month intervals enable the month grid and day of month, weekly ones the weekday, and
        /// month, week and day intervals share the time of day; the every-hour field depends on
        /// IsTime only.
        /// </summary>
        private void ComboBoxScheduledReportIntervalSelectedIndexChanged(object sender, EventArgs e)
        {
            var interval = GetScheduledReportInterval();

            labelMonth.Enabled = ScheduledReportIntervalHelper.IsMonth(interval);
            tableLayoutPanelMonth.Enabled = ScheduledReportIntervalHelper.IsMonth(interval);

            labelDayOfMonth.Enabled = ScheduledReportIntervalHelper.IsMonth(interval);
            numericUpDownDayOfMonth.Enabled = ScheduledReportIntervalHelper.IsMonth(interval);

            labelDayOfWeek.Enabled = ScheduledReportIntervalHelper.IsWeek(interval);
            comboBoxDayOfWeek.Enabled = ScheduledReportIntervalHelper.IsWeek(interval);

            // Time of day is needed by three kinds of interval, hence the combined test.
            labelTime.Enabled = ScheduledReportIntervalHelper.IsMonth(interval) || ScheduledReportIntervalHelper.IsWeek(interval) || ScheduledReportIntervalHelper.IsDay(interval);
            comboBoxTime.Enabled = ScheduledReportIntervalHelper.IsMonth(interval) || ScheduledReportIntervalHelper.IsWeek(interval) || ScheduledReportIntervalHelper.IsDay(interval);

            labelEveryHour.Enabled = ScheduledReportIntervalHelper.IsTime(interval);
            numericUpDownHour.Enabled = ScheduledReportIntervalHelper.IsTime(interval);
        }

        /// <summary>
        /// Accepts the typed text when it parses within the field's Minimum–Maximum range, or when
        /// it is blank in multi-set mode. Otherwise the text reverts to the last committed Value
        /// and a message with the allowed range is shown.
        /// </summary>
        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            // 数値入力欄からフォーカスを外したとき、入力値のチェックを行う
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                // 入力内容チェック（アプリのフォーカス喪失時）
                bool chkBlank = IsMultiSet && string.IsNullOrEmpty(nud.Text);
                decimal value;
                // TryParse uses the current culture. Example for the hour field (1–24): typing
                // "30" fails the range test, so the text returns to the previous Value and the
                // message reports 1 and 24.
                bool chkMinMax = decimal.TryParse(nud.Text, out value) && (nud.Minimum <= value && value <= nud.Maximum);
                // In single mode a blank field fails TryParse, so it is always restored to a
                // number.
                if (!chkBlank && !chkMinMax)
                {
                    // テキストボックス内容を元に戻す。
                    nud.Text = nud.Value.ToString(CultureInfo.InvariantCulture);
                    // ユーザメッセージ表示
                    this.BeginInvoke(new PropSectionControl.MethodInvokerMaxMin(PropSectionControl.ShowMessageNudInvalidValue), nud.Minimum, nud.Maximum, GetDialogHeader(), this);
                }
            }

        }
    }
}
