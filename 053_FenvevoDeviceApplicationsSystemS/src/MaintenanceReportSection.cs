/*
 * Builds the Windows Forms settings section for maintenance reports: equipment ID, recipient
 * addresses, subject, a scheduled sending interval and maintenance notification options, all
 * inside one collapsible panel. InitSectionEntity ties most setting panels to property IDs through
 * their Tag. The scheduled-sending property is rendered and read by hand. RenderPropertyValue
 * spreads one MaintenanceMailSendingIntervalSetting over the interval combo, twelve month check
 * boxes, the day and hour controls, and GetPropertyValue rebuilds it from them. Any edit to those
 * controls flags the property as changed and notifies an owning SectionsDialog. FinishLoading then
 * sets which notification settings are enabled, using the send-mode property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// Section control for the maintenance-report settings, kept in a collapsible panel whose flow
    /// panel holds one sub-panel per setting.
    /// </summary>
    public class MaintenanceReportSection : PropSectionControl
    {
        #region Property identifiers

        /// <summary>
        /// Property identifiers, compared with PropertyEntity.PropertyID and passed to
        /// GetPropertyById and SetPropertyEnabled.
        /// </summary>
        private const int PN_Maint_A_R_EQUIPMENTID = 31550;
        private const int PN_Maint_A_R_ADDR = 31551;
        private const int PN_Maint_A_R_SUBJECT = 31552;
        private const int PN_Maint_A_R_ANALYZE_MAIL_SEND = 31553;
        private const int PN_Maint_A_R_MTK_REPL_POPUP = 60307;
        private const int PN_Maint_A_R_MTIME_REPL_POPUP = 60308;
        private const int PN_Maint_A_R_MTIME_REPL_POPUP_LOW = 60309;
        /// <summary>
        /// Send-mode property, read only in UpdateControlStatesOnFinishLoading; no panel is tagged
        /// with it.
        /// </summary>
        private const int PN_Maint_A_R_SEND_MODE = 60321;

        /// <summary>
        /// Keys into the Values dictionary of the scheduled-sending property: interval choices,
        /// day-of-month range, weekday choices and every-N-hours range, all read in
        /// FillScheduledIntervalControls.
        /// </summary>
        private const int V_Maint_A_R_ANALYZE_MAIL_SEND_INTERVAL = 2128705;
        private const int V_Maint_A_R_ANALYZE_MAIL_SEND_DAY = 2128707;
        private const int V_Maint_A_R_ANALYZE_MAIL_SEND_DAYOFWEEK = 2128708;
        private const int V_Maint_A_R_ANALYZE_MAIL_SEND_HOUR = 2128710;

        #endregion

        #region Private properties

        /// <summary>
        /// Backs SectionId; starts as "MaintenanceReport" and the setter may replace it.
        /// </summary>
        private string _sectionId;

        /// <summary>
        /// Produces the SectionEntity for this section from InitSectionEntity.
        /// </summary>
        private readonly MaintenanceReportSectionEntityBuilder _sectionEntityBuilder;

        /// <summary>
        /// Text-box checkers: the A1 character-set checker for the subject, the equipment-ID
        /// checker and the multi-address checker for the recipients.
        /// </summary>
        private readonly TextBoxValueCharSetChecker _a1Checker;        
        private readonly EquipmentIdTextboxChecker _u7Checker;
        private readonly MultiMailTextBoxChecker _mailChecker;
        #endregion

        #region Constructor

        public MaintenanceReportSection()
        {
            _sectionId = "MaintenanceReport";
            _sectionEntityBuilder = new MaintenanceReportSectionEntityBuilder();

            _a1Checker = new TextBoxValueCharSetChecker(CharPatterns.A1);
            _u7Checker = new EquipmentIdTextboxChecker();
            _mailChecker = new MultiMailTextBoxChecker();

            // Creates every control, so registering checkers and handlers on those controls must
            // come after it.
            InitializeComponent();

            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

            InitValueCheckers();

            InitEventHandlers();

            // The schedule panels start disabled until RenderScheduledIntervalSetting finds a
            // setting or multi-set style.
            EnableScheduledIntervalControls(false);
        }

        #endregion

        #region Public overrides

        public override string SectionId
        {
            get { return _sectionId; }
            set { _sectionId = value; }
        }

        /// <summary>
        /// The collapsible panel is the section's outer panel, and flowPanel is the container of
        /// the per-setting panels.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }
        #endregion

        #region Protected implementation

       
        /// <summary>
        /// Init value checkers.
        /// </summary>
        private void InitValueCheckers()
        {
            // Each checker is first told which text box it validates and then handed to the
            // section through AddValueChecker.
            _u7Checker.RegisterTextBox(txtbxEquipmentID);
            _a1Checker.RegisterTextBox(txtbxSubject);

            AddValueChecker(_u7Checker);
            AddValueChecker(_a1Checker);


            _mailChecker.RegisterTextBox(txtbxRecipientEmailAddress);
            AddValueChecker(_mailChecker);
        }

        /// <summary>
        /// Init event handlers.
        /// </summary>
        private void InitEventHandlers()
        {
            numDayOfMonth.LostFocus += NumericUpDownLostFocus;
            numEveryHour.LostFocus += NumericUpDownLostFocus; 
        }

        /// <summary>
        /// Init section entity object
        /// </summary>
        /// <returns></returns>
        protected override SectionEntity InitSectionEntity()
        {
            // Tags link each setting panel to its property ID. The schedule panels get no tag
            // here, since the overrides below render and read the scheduled-sending property.
            pnlEquipmentId.Tag = PN_Maint_A_R_EQUIPMENTID;
            pnlRecipientEmailAddress.Tag = PN_Maint_A_R_ADDR;
            pnlSubject.Tag = PN_Maint_A_R_SUBJECT;
            pnlMaintenanceKitReplacementNotif.Tag = PN_Maint_A_R_MTK_REPL_POPUP;
            pnlMaintenanceTimeAlert.Tag = PN_Maint_A_R_MTIME_REPL_POPUP;
            pnlMaintenanceTimeDetectLvl.Tag = PN_Maint_A_R_MTIME_REPL_POPUP_LOW;

            // The entity layout depends on MultiSetStyle, which is passed on to the builder.
            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Only the scheduled-sending property is drawn here; every other ID goes to the base
            // renderer.
            if (property.PropertyID == PN_Maint_A_R_ANALYZE_MAIL_SEND)
            {
                // ThreeState lets SetMonthCheckboxState show Indeterminate for months whose flag
                // is null, and GetValueFromCheckbox turns that state back into null.
                if (MultiSetStyle)
                {
                    // need for coorect working "MixedStatesCheckedChanged" Change Event

                    checkBoxJanuary.ThreeState = true;
                    checkBoxFebruary.ThreeState = true;
                    checkBoxMarch.ThreeState = true;
                    checkBoxApril.ThreeState = true;
                    checkBoxMay.ThreeState = true;
                    checkBoxJune.ThreeState = true;
                    checkBoxJuly.ThreeState = true;
                    checkBoxAugust.ThreeState = true;
                    checkBoxSeptember.ThreeState = true;
                    checkBoxOctober.ThreeState = true;
                    checkBoxNovember.ThreeState = true;
                    checkBoxDecember.ThreeState = true;
                }
                // The cast expects a MultiListPropertyEntity; any other entity type throws
                // InvalidCastException.
                RenderScheduledIntervalSetting((MultiListPropertyEntity)property);
            }
            else
            {
                base.RenderPropertyValue(property);
            }
        }

        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Mirrors RenderPropertyValue: the scheduled-sending value is rebuilt from the
            // controls, and the base class reads the others.
            if (property.PropertyID == PN_Maint_A_R_ANALYZE_MAIL_SEND)
            {
                return GetScheduledIntervalValue();
            }
            else
            {
                return base.GetPropertyValue(property);
            }
        }
        /// <summary>
        /// Builds the setting from the current controls. The interval falls back to "None" with no
        /// selection, the numeric boxes are cast to uint, and the time is the combo index, e.g.
        /// picking "05:00" stores ScheduledTime 5.
        /// </summary>
        private object GetScheduledIntervalValue()
        {
            var setting = new MaintenanceMailSendingIntervalSetting
            {
                ScheduledReportInterval = cmbxScheduledReportInterval.SelectedItem != null ? ((LocalizedString)cmbxScheduledReportInterval.SelectedItem).Original : "None"
            };
            // Months are reset and then copied from a fresh snapshot of the twelve check boxes, so
            // undecided months in multi-set mode come through as null.
            setting.ScheduledMonths.Reset();
            setting.ScheduledMonths.Copy(GetScheduledMonths());
            setting.ScheduledDayOfMonth = (uint)numDayOfMonth.Value;
            // Needs a selected weekday; FillScheduledIntervalControls selects the first entry when
            // the property has no setting.
            setting.ScheduledDayOfWeek = ((LocalizedString)cmbxDayOfWeek.SelectedItem).Original;
            setting.ScheduledTime = (uint)cmbxTime.SelectedIndex;
            setting.ScheduledEveryHour = (uint)numEveryHour.Value;
            return setting;
        }
        private void RenderScheduledIntervalSetting(MultiListPropertyEntity property)
        {
            // The schedule controls are enabled in multi-set mode or when the property holds a
            // setting.
            MaintenanceMailSendingIntervalSetting value = property.Value as MaintenanceMailSendingIntervalSetting;
            EnableScheduledIntervalControls(MultiSetStyle || value != null);
            FillScheduledIntervalControls(property);

            // Marked rendered and unchanged after filling, which clears any change flag the
            // value-changed handlers raised while the controls were being set.
            property.IsPropertyRendered = true;
            property.IsChanged = false;
        }
        /// <summary>
        /// Fills every schedule control from the property's Values lists and its current setting,
        /// then subscribes the controls to ScheduledIntervalValueChanged. With no Values it skips
        /// the fill but still subscribes.
        /// </summary>
        private void FillScheduledIntervalControls(MultiListPropertyEntity property)
        {
            if (property != null && property.Values != null && property.Values.Count > 0)
            {
                // setting is null when Value is not a MaintenanceMailSendingIntervalSetting; each
                // control then gets an empty text, an Indeterminate box or its first choice.
                MaintenanceMailSendingIntervalSetting setting = property.Value as MaintenanceMailSendingIntervalSetting;

                LocalizeManager.Instance.setComboBoxValues(cmbxScheduledReportInterval, property.Values[V_Maint_A_R_ANALYZE_MAIL_SEND_INTERVAL],
                    setting != null ? setting.ScheduledReportInterval : null);

                // A null month sets Indeterminate in multi-set mode and otherwise leaves the box
                // as it was.
                SetMonthCheckboxState(checkBoxJanuary, setting != null ? setting.ScheduledMonths.January : null);
                SetMonthCheckboxState(checkBoxFebruary, setting != null ? setting.ScheduledMonths.February : null);
                SetMonthCheckboxState(checkBoxMarch, setting != null ? setting.ScheduledMonths.March : null);
                SetMonthCheckboxState(checkBoxApril, setting != null ? setting.ScheduledMonths.April : null);
                SetMonthCheckboxState(checkBoxMay, setting != null ? setting.ScheduledMonths.May : null);
                SetMonthCheckboxState(checkBoxJune, setting != null ? setting.ScheduledMonths.June : null);
                SetMonthCheckboxState(checkBoxJuly, setting != null ? setting.ScheduledMonths.July : null);
                SetMonthCheckboxState(checkBoxAugust, setting != null ? setting.ScheduledMonths.August : null);
                SetMonthCheckboxState(checkBoxSeptember, setting != null ? setting.ScheduledMonths.September : null);
                SetMonthCheckboxState(checkBoxOctober, setting != null ? setting.ScheduledMonths.October : null);
                SetMonthCheckboxState(checkBoxNovember, setting != null ? setting.ScheduledMonths.November : null);
                SetMonthCheckboxState(checkBoxDecember, setting != null ? setting.ScheduledMonths.December : null);

                // Index 0 holds the minimum and index 1 the maximum as strings, parsed with the
                // current culture; e.g. ["1","28"] limits the box to 1 through 28.
                List<string> numericInfo = property.Values[V_Maint_A_R_ANALYZE_MAIL_SEND_DAY];
                numDayOfMonth.Minimum = decimal.Parse(numericInfo[0]);
                numDayOfMonth.Maximum = decimal.Parse(numericInfo[1]);
                numDayOfMonth.Increment = 1;
                if (setting != null)
                {
                    // Value is set before Text. NumericUpDown throws ArgumentOutOfRangeException
                    // if the stored day lies outside Minimum..Maximum.
                    numDayOfMonth.Value = setting.ScheduledDayOfMonth;
                    numDayOfMonth.Text = setting != null ? setting.ScheduledDayOfMonth.ToString(CultureInfo.InvariantCulture) : null;
                }
                else
                {
                    // Blank text shows an empty box while Value keeps its earlier number.
                    numDayOfMonth.Text = null;
                }

                LocalizeManager.Instance.setComboBoxValues(cmbxDayOfWeek, property.Values[V_Maint_A_R_ANALYZE_MAIL_SEND_DAYOFWEEK],
                    setting != null ? setting.ScheduledDayOfWeek : null);
                // With no setting the first weekday is selected, so reading the value back finds a
                // weekday.
                if (setting == null) cmbxDayOfWeek.SelectedIndex = 0;

                // The 24 entries "00:00" to "23:00" are rebuilt on each fill between BeginUpdate
                // and EndUpdate, so the list is not redrawn after every item. The entry's index is
                // the stored hour.
                cmbxTime.BeginUpdate();
                cmbxTime.Items.Clear();

                for (int i = 0; i <= 23; ++i)
                {
                    cmbxTime.Items.Add(string.Format("{0}:00", i.ToString("00")));
                }

                // A stored hour past the last entry falls back to index 0, e.g. ScheduledTime 30
                // selects "00:00".
                cmbxTime.SelectedIndex = setting != null && setting.ScheduledTime < cmbxTime.Items.Count ? (int)setting.ScheduledTime : 0;
                cmbxTime.EndUpdate();

                // The every-N-hours range comes from its own Values entry, minimum at index 0 and
                // maximum at index 1, and is handled like the day of month.
                numericInfo = property.Values[V_Maint_A_R_ANALYZE_MAIL_SEND_HOUR];
                numEveryHour.Minimum = decimal.Parse(numericInfo[0]);
                numEveryHour.Maximum = decimal.Parse(numericInfo[1]);
                numEveryHour.Increment = 1;
                if (setting != null)
                {
                    numEveryHour.Value = setting.ScheduledEveryHour;
                    numEveryHour.Text = setting != null ? setting.ScheduledEveryHour.ToString(CultureInfo.InvariantCulture) : null;
                }
                else
                {
                    numEveryHour.Text = null;
                }

            }

            // Handlers are attached only after filling, so the first fill raises no change
            // notifications. Each call to this method adds one more subscription per control.
            cmbxScheduledReportInterval.SelectedValueChanged += ScheduledIntervalValueChanged; ;
            checkBoxJanuary.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxFebruary.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxMarch.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxApril.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxMay.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxJune.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxJuly.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxAugust.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxSeptember.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxOctober.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxNovember.CheckedChanged += ScheduledIntervalValueChanged;
            checkBoxDecember.CheckedChanged += ScheduledIntervalValueChanged;
            numDayOfMonth.ValueChanged += ScheduledIntervalValueChanged;
            cmbxDayOfWeek.SelectedValueChanged += ScheduledIntervalValueChanged;
            cmbxTime.SelectedValueChanged += ScheduledIntervalValueChanged;
            numEveryHour.ValueChanged += ScheduledIntervalValueChanged;
        }

        /// <summary>
        /// Maps a stored month flag onto a check box: true gives Checked and false gives Unchecked.
        /// Null gives Indeterminate only in multi-set mode.
        /// </summary>
        private void SetMonthCheckboxState(CheckBox checkBox, bool? value)
        {
            if (value != null)
            {
                checkBox.CheckState = value.Value == true ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                if (MultiSetStyle)
                {
                    checkBox.CheckState = CheckState.Indeterminate;
                }
            }
        }
        private void EnableScheduledIntervalControls(bool enabling)
        {
            // All six schedule panels are switched together: the constructor turns them off and
            // rendering turns them on.
            pnlScheduledReportInterval.Enabled = pnlMonth.Enabled = pnlDayOfMonth.Enabled = pnlDayOfWeek.Enabled =
                pnlTime.Enabled = pnlEveryHour.Enabled = enabling;
        }
        /// <summary>
        /// Wired to SelectedIndexChanged in InitializeComponent. It switches every dependent panel
        /// off and then turns on only those the interval uses. For example, "Weekly" enables the
        /// weekday and time panels, and an unlisted value such as "None" leaves them all off.
        /// </summary>
        private void cmbxScheduledReportInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlTime.Enabled = pnlEveryHour.Enabled = false;
            pnlDayOfWeek.Enabled = pnlDayOfMonth.Enabled = pnlMonth.Enabled = false;

            // The match uses the untranslated Original text, not the displayed string.
            switch (((LocalizedString)cmbxScheduledReportInterval.SelectedItem).Original)
            {
                case "Monthly":
                    pnlMonth.Enabled = pnlDayOfMonth.Enabled = pnlTime.Enabled = true;
                    break;
                case "Weekly":
                    pnlDayOfWeek.Enabled = pnlTime.Enabled = true;
                    break;
                case "Daily":
                    pnlTime.Enabled = true;
                    break;
                case "Hourly":
                    pnlEveryHour.Enabled = true;
                    break;
                default:
                    break;
            }
        }
       /// <summary>
       /// Flags the scheduled-sending property as changed after any schedule edit. It does nothing
       /// if the property is missing, and it notifies the dialog only when Owner is a
       /// SectionsDialog.
       /// </summary>
       private void ScheduledIntervalValueChanged(object sender, EventArgs e)
        {
            // Work around:
            // enable application button.
            PropertyEntity propEntity = GetPropertyById(PN_Maint_A_R_ANALYZE_MAIL_SEND);
            if (propEntity != null)
            {
                propEntity.IsChanged = true;
                SectionsDialog containerControl = this.Owner as SectionsDialog;
                if (containerControl != null)
                {
                    containerControl.NotifyAboutPropertyChanged(propEntity);
                }
            }
        }
       private void RadioMaintenanceTimeAlertChanged(object sender, EventArgs e)
        {
            // The detection-level panel can be used only while the On radio is checked. Both
            // radios call this on CheckedChanged, and FinishLoading calls it once to set the
            // starting state.
            pnlMaintenanceTimeDetectLvl.Enabled = radioBtnMaintenanceTimeOn.Checked;
        }
        #endregion
        #region Public overrides / Methods

        public override void FinishLoading()
        {
            base.FinishLoading();

            // Invoke runs the state updates on the control's UI thread when FinishLoading is
            // called from another thread.
            if (InvokeRequired)
            {
                Invoke(new UpdateControlStatesDelegate(UpdateControlStatesOnFinishLoading));
            }
            else
            {
                UpdateControlStatesOnFinishLoading();
            }
            if (InvokeRequired)
            {
                // The two null arguments fill the handler's sender and e parameters.
                Invoke(new EventHandler(RadioMaintenanceTimeAlertChanged), null, null);
            }
            else
            {
                RadioMaintenanceTimeAlertChanged(null, null);
            }
        }
        private ScheduledMonths GetScheduledMonths()
        {
            // Snapshot of the twelve month check boxes in calendar order, each read through
            // GetValueFromCheckbox.
            return new ScheduledMonths
            {
                January = GetValueFromCheckbox(this.checkBoxJanuary),
                February = GetValueFromCheckbox(this.checkBoxFebruary),
                March = GetValueFromCheckbox(this.checkBoxMarch),
                April = GetValueFromCheckbox(this.checkBoxApril),
                May = GetValueFromCheckbox(this.checkBoxMay),
                June = GetValueFromCheckbox(this.checkBoxJune),
                July = GetValueFromCheckbox(this.checkBoxJuly),
                August = GetValueFromCheckbox(this.checkBoxAugust),
                September = GetValueFromCheckbox(this.checkBoxSeptember),
                October = GetValueFromCheckbox(this.checkBoxOctober),
                November = GetValueFromCheckbox(this.checkBoxNovember),
                December = GetValueFromCheckbox(this.checkBoxDecember)
            };
        }

        /// <summary>
        /// In multi-set mode Indeterminate reads as null. Otherwise only Checked reads as true, so
        /// Indeterminate counts as false.
        /// </summary>
        private bool? GetValueFromCheckbox(CheckBox chk)
        {
            if (MultiSetStyle)
            {
                if (chk.CheckState != CheckState.Indeterminate)
                {
                    return chk.CheckState == CheckState.Checked;
                }
                return null;
            }
            return chk.CheckState == CheckState.Checked;
        }

        public void EnabledApplyButton(KeyEventArgs e)
        {
            // Key codes 48-57 are Keys.D0 to D9 and 96-105 are Keys.NumPad0 to NumPad9. Only
            // typing a digit flags the property the way ScheduledIntervalValueChanged does; keys
            // such as Backspace do not.
            if ((Convert.ToInt32(e.KeyCode) >= 48 && Convert.ToInt32(e.KeyCode) <= 57) ||
                    (Convert.ToInt32(e.KeyCode) >= 96 && Convert.ToInt32(e.KeyCode) <= 105))
            {
                // Work around:
                // enable application button.
                PropertyEntity propEntity = GetPropertyById(PN_Maint_A_R_ANALYZE_MAIL_SEND);
                if (propEntity != null)
                {
                    propEntity.IsChanged = true;
                    SectionsDialog containerControl = this.Owner as SectionsDialog;
                    if (containerControl != null)
                    {
                        containerControl.NotifyAboutPropertyChanged(propEntity);
                    }
                }
            }
        }

        /// <summary>
        /// KeyUp reports typed digits even before the NumericUpDown commits its text and raises
        /// ValueChanged.
        /// </summary>
        private void numDayOfMonth_KeyUp(object sender, KeyEventArgs e)
        {
            EnabledApplyButton(e);
        }

        private void numEveryHour_KeyUp(object sender, KeyEventArgs e)
        {
            EnabledApplyButton(e);
        }

        private delegate void UpdateControlStatesDelegate();

        public void UpdateControlStatesOnFinishLoading()
        {
            // The notification properties are disabled unless the send mode holds a non-zero
            // entry. For example, {0,0} or a Value that is not an ArrayList disables them, while
            // {0,2} leaves them alone. This method never enables them, and nothing happens in
            // multi-set mode or when the send-mode property is missing.
            bool Analyze_Mail_Send_Disabled = true;
            ArrayList analyseMailSend = new ArrayList();

            PropertyEntity analyze_Mail_Send = GetPropertyById(PN_Maint_A_R_SEND_MODE);

            if (analyze_Mail_Send != null)
            {
                analyseMailSend = analyze_Mail_Send.Value as ArrayList;

                if (analyseMailSend != null)
                {
                    // Each element is unboxed as Int32, so any other boxed numeric type throws
                    // InvalidCastException.
                    foreach (object o in analyseMailSend)
                    {
                        // Assumes that 0 always coresponds to "Not used" seetting.
                        if ((((System.Int32)(o)) != 0))
                        {
                            Analyze_Mail_Send_Disabled = false;
                            break;
                        }
                    }
                }

                if (Analyze_Mail_Send_Disabled == true
                && MultiSetStyle == false)
                {
                    SetPropertyEnabled(PN_Maint_A_R_MTK_REPL_POPUP, false);
                    SetPropertyEnabled(PN_Maint_A_R_MTIME_REPL_POPUP, false);
                    SetPropertyEnabled(PN_Maint_A_R_MTIME_REPL_POPUP_LOW, false);
                }
            }
        }        
        /// <summary>
        /// Draws an item of the maintenance kit replacement combo box and shows
        /// the text of the selected item as a tooltip while the list is dropped down.
        /// </summary>
        /// <param name="sender"> Combo box being drawn </param>
        /// <param name="e"></param>
        private void cmbIndvAddSharing_DrawItem(object sender, DrawItemEventArgs e)
        {
            // If the index is negative, there is no item to draw.
            if (e.Index < 0)
            {
                return;
            }

            // Get the item text from our ComboBox via the index
            String itemText = cmbxMaintenanceKitReplacementNotif.GetItemText(cmbxMaintenanceKitReplacementNotif.Items[e.Index]);

            // Background, then text, then focus rectangle, so the highlight lies under the text
            // and the focus cue on top.
            e.DrawBackground();

            // Set up a TextFormatFlags value for drawing our item
            // text.
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;

            // Align the text to the right for right-to-left cultures.
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // For right-to-left UI cultures the text is right-aligned and drawn right to left;
                // Default adds no flags, which leaves it left-aligned.
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            else
            {
                flags |= TextFormatFlags.Default;
            }
            TextRenderer.DrawText(e.Graphics, itemText, e.Font,
                e.Bounds, cmbxMaintenanceKitReplacementNotif.ForeColor, flags);

            // The tooltip shows only for the highlighted item while the list is open, at the
            // item's lower-right corner, for 3000 ms. The handlers below hide it earlier.
            if (cmbxMaintenanceKitReplacementNotif.DroppedDown
                && ((e.State & DrawItemState.Selected) == DrawItemState.Selected))
            {
                toolTip1.Show(itemText, this.cmbxMaintenanceKitReplacementNotif, e.Bounds.Right, e.Bounds.Bottom, 3000);
            }
            e.DrawFocusRectangle();
        }
        #region FW Size issue - Fixed Description List box shows 2 scroll bars
        /// <summary>
        /// This handler and the four below each hide the item tooltip, so it does not stay after
        /// the list closes or the pointer or focus moves away.
        /// </summary>
        private void cmbxMaintenanceKitReplacementNotif_DropDownClosed_1(object sender, EventArgs e)
        {
            toolTip1.Hide(this.cmbxMaintenanceKitReplacementNotif);
        }

        private void cmbxMaintenanceKitReplacementNotif_MouseLeave_1(object sender, EventArgs e)
        {
            toolTip1.Hide(this.cmbxMaintenanceKitReplacementNotif);
        }

        private void cpnlSection_Click_1(object sender, EventArgs e)
        {
            toolTip1.Hide(this.cmbxMaintenanceKitReplacementNotif);
        }

        private void cpnlSection_Leave_1(object sender, EventArgs e)
        {
            toolTip1.Hide(this.cmbxMaintenanceKitReplacementNotif);
        }

        private void cpnlSection_Activated_1(object sender, EventArgs e)
        {
            toolTip1.Hide(this.cmbxMaintenanceKitReplacementNotif);
            // Activation also moves focus to the notification panel.
            pnlMaintenanceKitReplacementNotif.Focus();
        }
        /// <summary>
        /// Fixed 10908 -> FW:Settings Menu>LuO of Plate is smaller pasted twice-move window.
        /// </summary>
        private void cpnlSection_SizeChanged_1(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                // Moves focus to the notification panel after a resize.
                pnlMaintenanceKitReplacementNotif.Focus();
            }
        }

        public FormWindowState WindowState { get; private set; }

        private void cmbxMaintenanceKitReplacementNotif_MouseMove(object sender, MouseEventArgs e)
        {
            // While the list is closed, hovering shows the selected text as a tooltip at the
            // combo's lower-right corner for 3000 ms, so text too long for the box can be read.
            if (!cmbxMaintenanceKitReplacementNotif.DroppedDown)
            {
                var textValue = this.cmbxMaintenanceKitReplacementNotif.Text;
                this.toolTip1.Show(textValue, this.cmbxMaintenanceKitReplacementNotif, this.cmbxMaintenanceKitReplacementNotif.Width, this.cmbxMaintenanceKitReplacementNotif.Height, 3000);
            }
        }
        #endregion


        #endregion
        #region Control initialize Code

        /// <summary>
        /// Container that owns the tooltip and the collapsible panel created in
        /// InitializeComponent, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlEquipmentId;
        private System.Windows.Forms.TextBox txtbxEquipmentID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlRecipientEmailAddress;
        private System.Windows.Forms.TextBox txtbxRecipientEmailAddress;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlSubject;
        private System.Windows.Forms.TextBox txtbxSubject;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel pnlScheduledReportInterval;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbxScheduledReportInterval;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlDayOfMonth;
        /// <summary>
        /// Minimum and Maximum are set when the property is rendered, from the Values list under
        /// the day-of-month key.
        /// </summary>
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numDayOfMonth;
        private System.Windows.Forms.Label lblTonerLevel;
        private System.Windows.Forms.Panel pnlDayOfWeek;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbxDayOfWeek;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlTime;
        /// <summary>
        /// Holds 24 hour entries, and the selected index is stored as ScheduledTime.
        /// </summary>
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbxTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlEveryHour;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numEveryHour;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlMonth;
        /// <summary>
        /// Months sit in a grid of 4 columns and 3 rows, filled column by column: January to March
        /// in column 0, through October to December in column 3.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpnlMonthes;
        private System.Windows.Forms.CheckBox checkBoxJanuary;
        private System.Windows.Forms.CheckBox checkBoxFebruary;
        private System.Windows.Forms.CheckBox checkBoxMarch;
        private System.Windows.Forms.CheckBox checkBoxApril;
        private System.Windows.Forms.CheckBox checkBoxMay;
        private System.Windows.Forms.CheckBox checkBoxJune;
        private System.Windows.Forms.CheckBox checkBoxJuly;
        private System.Windows.Forms.CheckBox checkBoxAugust;
        private System.Windows.Forms.CheckBox checkBoxSeptember;
        private System.Windows.Forms.CheckBox checkBoxDecember;
        private System.Windows.Forms.CheckBox checkBoxOctober;
        private System.Windows.Forms.CheckBox checkBoxNovember;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlMaintenanceKitReplacementNotif;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbxMaintenanceKitReplacementNotif;
        private System.Windows.Forms.Label lblMaintenanceKitReplacementNotif;
        private System.Windows.Forms.Panel pnlMaintenanceTimeDetectLvl;
        /// <summary>
        /// InitializeComponent sets both the minimum and the starting value to 5.
        /// </summary>
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numericUpDownMaintenanceTimeDetectLvl;
        private System.Windows.Forms.Label lblMaintenanceTimeDetectLvl;
        private System.Windows.Forms.Panel pnlMaintenanceTimeAlert;
        private System.Windows.Forms.RadioButton radioBtnMaintenanceTimeOff;
        private System.Windows.Forms.RadioButton radioBtnMaintenanceTimeOn;
        private System.Windows.Forms.Label lblMaintenanceTimeAlert;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.EventHandler Activated;

        /// <summary>
        /// Release all resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, and with it the tooltip and the collapsible panel,
            // before the base control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceReportSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlEquipmentId = new System.Windows.Forms.Panel();
            this.txtbxEquipmentID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlRecipientEmailAddress = new System.Windows.Forms.Panel();
            this.txtbxRecipientEmailAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.txtbxSubject = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlScheduledReportInterval = new System.Windows.Forms.Panel();
            this.cmbxScheduledReportInterval = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlMonth = new System.Windows.Forms.Panel();
            this.tlpnlMonthes = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxJanuary = new System.Windows.Forms.CheckBox();
            this.checkBoxFebruary = new System.Windows.Forms.CheckBox();
            this.checkBoxMarch = new System.Windows.Forms.CheckBox();
            this.checkBoxApril = new System.Windows.Forms.CheckBox();
            this.checkBoxMay = new System.Windows.Forms.CheckBox();
            this.checkBoxJune = new System.Windows.Forms.CheckBox();
            this.checkBoxJuly = new System.Windows.Forms.CheckBox();
            this.checkBoxAugust = new System.Windows.Forms.CheckBox();
            this.checkBoxSeptember = new System.Windows.Forms.CheckBox();
            this.checkBoxDecember = new System.Windows.Forms.CheckBox();
            this.checkBoxOctober = new System.Windows.Forms.CheckBox();
            this.checkBoxNovember = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlDayOfMonth = new System.Windows.Forms.Panel();
            this.numDayOfMonth = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblTonerLevel = new System.Windows.Forms.Label();
            this.pnlDayOfWeek = new System.Windows.Forms.Panel();
            this.cmbxDayOfWeek = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.cmbxTime = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlEveryHour = new System.Windows.Forms.Panel();
            this.numEveryHour = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlMaintenanceKitReplacementNotif = new System.Windows.Forms.Panel();
            this.cmbxMaintenanceKitReplacementNotif = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblMaintenanceKitReplacementNotif = new System.Windows.Forms.Label();
            this.pnlMaintenanceTimeAlert = new System.Windows.Forms.Panel();
            this.radioBtnMaintenanceTimeOff = new System.Windows.Forms.RadioButton();
            this.radioBtnMaintenanceTimeOn = new System.Windows.Forms.RadioButton();
            this.lblMaintenanceTimeAlert = new System.Windows.Forms.Label();
            this.pnlMaintenanceTimeDetectLvl = new System.Windows.Forms.Panel();
            this.numericUpDownMaintenanceTimeDetectLvl = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblMaintenanceTimeDetectLvl = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlEquipmentId.SuspendLayout();
            this.pnlRecipientEmailAddress.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.pnlScheduledReportInterval.SuspendLayout();
            this.pnlMonth.SuspendLayout();
            this.tlpnlMonthes.SuspendLayout();
            this.pnlDayOfMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDayOfMonth)).BeginInit();
            this.pnlDayOfWeek.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlEveryHour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEveryHour)).BeginInit();
            this.pnlMaintenanceKitReplacementNotif.SuspendLayout();
            this.pnlMaintenanceTimeAlert.SuspendLayout();
            this.pnlMaintenanceTimeDetectLvl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaintenanceTimeDetectLvl)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlEquipmentId);
            this.flowPanel.Controls.Add(this.pnlRecipientEmailAddress);
            this.flowPanel.Controls.Add(this.pnlSubject);
            this.flowPanel.Controls.Add(this.pnlScheduledReportInterval);
            this.flowPanel.Controls.Add(this.pnlMonth);
            this.flowPanel.Controls.Add(this.pnlDayOfMonth);
            this.flowPanel.Controls.Add(this.pnlDayOfWeek);
            this.flowPanel.Controls.Add(this.pnlTime);
            this.flowPanel.Controls.Add(this.pnlEveryHour);
            this.flowPanel.Controls.Add(this.pnlMaintenanceKitReplacementNotif);
            this.flowPanel.Controls.Add(this.pnlMaintenanceTimeAlert);
            this.flowPanel.Controls.Add(this.pnlMaintenanceTimeDetectLvl);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlEquipmentId
            // 
            this.pnlEquipmentId.Controls.Add(this.txtbxEquipmentID);
            this.pnlEquipmentId.Controls.Add(this.label6);
            resources.ApplyResources(this.pnlEquipmentId, "pnlEquipmentId");
            this.pnlEquipmentId.Name = "pnlEquipmentId";
            // 
            // txtbxEquipmentID
            // 
            resources.ApplyResources(this.txtbxEquipmentID, "txtbxEquipmentID");
            this.txtbxEquipmentID.Name = "txtbxEquipmentID";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // pnlRecipientEmailAddress
            // 
            this.pnlRecipientEmailAddress.Controls.Add(this.txtbxRecipientEmailAddress);
            this.pnlRecipientEmailAddress.Controls.Add(this.label5);
            this.pnlRecipientEmailAddress.Controls.Add(this.label13);
            resources.ApplyResources(this.pnlRecipientEmailAddress, "pnlRecipientEmailAddress");
            this.pnlRecipientEmailAddress.Name = "pnlRecipientEmailAddress";
            // 
            // txtbxRecipientEmailAddress
            // 
            resources.ApplyResources(this.txtbxRecipientEmailAddress, "txtbxRecipientEmailAddress");
            this.txtbxRecipientEmailAddress.Name = "txtbxRecipientEmailAddress";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // pnlSubject
            // 
            this.pnlSubject.Controls.Add(this.txtbxSubject);
            this.pnlSubject.Controls.Add(this.label14);
            resources.ApplyResources(this.pnlSubject, "pnlSubject");
            this.pnlSubject.Name = "pnlSubject";
            // 
            // txtbxSubject
            // 
            resources.ApplyResources(this.txtbxSubject, "txtbxSubject");
            this.txtbxSubject.Name = "txtbxSubject";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // pnlScheduledReportInterval
            // 
            this.pnlScheduledReportInterval.Controls.Add(this.cmbxScheduledReportInterval);
            this.pnlScheduledReportInterval.Controls.Add(this.label10);
            resources.ApplyResources(this.pnlScheduledReportInterval, "pnlScheduledReportInterval");
            this.pnlScheduledReportInterval.Name = "pnlScheduledReportInterval";
            // 
            // cmbxScheduledReportInterval
            // 
            this.cmbxScheduledReportInterval.DataSourceExt = null;
            this.cmbxScheduledReportInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxScheduledReportInterval.FormattingEnabled = true;
            this.cmbxScheduledReportInterval.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbxScheduledReportInterval, "cmbxScheduledReportInterval");
            this.cmbxScheduledReportInterval.Name = "cmbxScheduledReportInterval";
            this.cmbxScheduledReportInterval.SelectedIndexExt = -1;
            this.cmbxScheduledReportInterval.SelectedLSItem = null;
            this.cmbxScheduledReportInterval.SelectedLSString = null;
            this.cmbxScheduledReportInterval.SelectedIndexChanged += new System.EventHandler(this.cmbxScheduledReportInterval_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pnlMonth
            // 
            this.pnlMonth.Controls.Add(this.tlpnlMonthes);
            this.pnlMonth.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlMonth, "pnlMonth");
            this.pnlMonth.Name = "pnlMonth";
            // 
            // tlpnlMonthes
            // 
            resources.ApplyResources(this.tlpnlMonthes, "tlpnlMonthes");
            this.tlpnlMonthes.Controls.Add(this.checkBoxJanuary, 0, 0);
            this.tlpnlMonthes.Controls.Add(this.checkBoxFebruary, 0, 1);
            this.tlpnlMonthes.Controls.Add(this.checkBoxMarch, 0, 2);
            this.tlpnlMonthes.Controls.Add(this.checkBoxApril, 1, 0);
            this.tlpnlMonthes.Controls.Add(this.checkBoxMay, 1, 1);
            this.tlpnlMonthes.Controls.Add(this.checkBoxJune, 1, 2);
            this.tlpnlMonthes.Controls.Add(this.checkBoxJuly, 2, 0);
            this.tlpnlMonthes.Controls.Add(this.checkBoxAugust, 2, 1);
            this.tlpnlMonthes.Controls.Add(this.checkBoxSeptember, 2, 2);
            this.tlpnlMonthes.Controls.Add(this.checkBoxDecember, 3, 2);
            this.tlpnlMonthes.Controls.Add(this.checkBoxOctober, 3, 0);
            this.tlpnlMonthes.Controls.Add(this.checkBoxNovember, 3, 1);
            this.tlpnlMonthes.Name = "tlpnlMonthes";
            // 
            // checkBoxJanuary
            // 
            resources.ApplyResources(this.checkBoxJanuary, "checkBoxJanuary");
            this.checkBoxJanuary.Name = "checkBoxJanuary";
            this.checkBoxJanuary.UseVisualStyleBackColor = true;
            // 
            // checkBoxFebruary
            // 
            resources.ApplyResources(this.checkBoxFebruary, "checkBoxFebruary");
            this.checkBoxFebruary.Name = "checkBoxFebruary";
            this.checkBoxFebruary.UseVisualStyleBackColor = true;
            // 
            // checkBoxMarch
            // 
            resources.ApplyResources(this.checkBoxMarch, "checkBoxMarch");
            this.checkBoxMarch.Name = "checkBoxMarch";
            this.checkBoxMarch.UseVisualStyleBackColor = true;
            // 
            // checkBoxApril
            // 
            resources.ApplyResources(this.checkBoxApril, "checkBoxApril");
            this.checkBoxApril.Name = "checkBoxApril";
            this.checkBoxApril.UseVisualStyleBackColor = true;
            // 
            // checkBoxMay
            // 
            resources.ApplyResources(this.checkBoxMay, "checkBoxMay");
            this.checkBoxMay.Name = "checkBoxMay";
            this.checkBoxMay.UseVisualStyleBackColor = true;
            // 
            // checkBoxJune
            // 
            resources.ApplyResources(this.checkBoxJune, "checkBoxJune");
            this.checkBoxJune.Name = "checkBoxJune";
            this.checkBoxJune.UseVisualStyleBackColor = true;
            // 
            // checkBoxJuly
            // 
            resources.ApplyResources(this.checkBoxJuly, "checkBoxJuly");
            this.checkBoxJuly.Name = "checkBoxJuly";
            this.checkBoxJuly.UseVisualStyleBackColor = true;
            // 
            // checkBoxAugust
            // 
            resources.ApplyResources(this.checkBoxAugust, "checkBoxAugust");
            this.checkBoxAugust.Name = "checkBoxAugust";
            this.checkBoxAugust.UseVisualStyleBackColor = true;
            // 
            // checkBoxSeptember
            // 
            resources.ApplyResources(this.checkBoxSeptember, "checkBoxSeptember");
            this.checkBoxSeptember.Name = "checkBoxSeptember";
            this.checkBoxSeptember.UseVisualStyleBackColor = true;
            // 
            // checkBoxDecember
            // 
            resources.ApplyResources(this.checkBoxDecember, "checkBoxDecember");
            this.checkBoxDecember.Name = "checkBoxDecember";
            this.checkBoxDecember.UseVisualStyleBackColor = true;
            // 
            // checkBoxOctober
            // 
            resources.ApplyResources(this.checkBoxOctober, "checkBoxOctober");
            this.checkBoxOctober.Name = "checkBoxOctober";
            this.checkBoxOctober.UseVisualStyleBackColor = true;
            // 
            // checkBoxNovember
            // 
            resources.ApplyResources(this.checkBoxNovember, "checkBoxNovember");
            this.checkBoxNovember.Name = "checkBoxNovember";
            this.checkBoxNovember.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlDayOfMonth
            // 
            this.pnlDayOfMonth.Controls.Add(this.numDayOfMonth);
            this.pnlDayOfMonth.Controls.Add(this.lblTonerLevel);
            resources.ApplyResources(this.pnlDayOfMonth, "pnlDayOfMonth");
            this.pnlDayOfMonth.Name = "pnlDayOfMonth";
            // 
            // numDayOfMonth
            // 
            this.numDayOfMonth.Format = null;
            resources.ApplyResources(this.numDayOfMonth, "numDayOfMonth");
            this.numDayOfMonth.Name = "numDayOfMonth";
            this.numDayOfMonth.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numDayOfMonth_KeyUp);
            // 
            // lblTonerLevel
            // 
            resources.ApplyResources(this.lblTonerLevel, "lblTonerLevel");
            this.lblTonerLevel.Name = "lblTonerLevel";
            // 
            // pnlDayOfWeek
            // 
            this.pnlDayOfWeek.Controls.Add(this.cmbxDayOfWeek);
            this.pnlDayOfWeek.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlDayOfWeek, "pnlDayOfWeek");
            this.pnlDayOfWeek.Name = "pnlDayOfWeek";
            // 
            // cmbxDayOfWeek
            // 
            this.cmbxDayOfWeek.DataSourceExt = null;
            this.cmbxDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxDayOfWeek.FormattingEnabled = true;
            this.cmbxDayOfWeek.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbxDayOfWeek, "cmbxDayOfWeek");
            this.cmbxDayOfWeek.Name = "cmbxDayOfWeek";
            this.cmbxDayOfWeek.SelectedIndexExt = -1;
            this.cmbxDayOfWeek.SelectedLSItem = null;
            this.cmbxDayOfWeek.SelectedLSString = null;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.cmbxTime);
            this.pnlTime.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlTime, "pnlTime");
            this.pnlTime.Name = "pnlTime";
            // 
            // cmbxTime
            // 
            this.cmbxTime.DataSourceExt = null;
            this.cmbxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxTime.FormattingEnabled = true;
            this.cmbxTime.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbxTime, "cmbxTime");
            this.cmbxTime.Name = "cmbxTime";
            this.cmbxTime.SelectedIndexExt = -1;
            this.cmbxTime.SelectedLSItem = null;
            this.cmbxTime.SelectedLSString = null;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlEveryHour
            // 
            this.pnlEveryHour.Controls.Add(this.numEveryHour);
            this.pnlEveryHour.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlEveryHour, "pnlEveryHour");
            this.pnlEveryHour.Name = "pnlEveryHour";
            // 
            // numEveryHour
            // 
            this.numEveryHour.Format = null;
            resources.ApplyResources(this.numEveryHour, "numEveryHour");
            this.numEveryHour.Name = "numEveryHour";
            this.numEveryHour.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numEveryHour_KeyUp);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlMaintenanceKitReplacementNotif
            // 
            this.pnlMaintenanceKitReplacementNotif.Controls.Add(this.cmbxMaintenanceKitReplacementNotif);
            this.pnlMaintenanceKitReplacementNotif.Controls.Add(this.lblMaintenanceKitReplacementNotif);
            resources.ApplyResources(this.pnlMaintenanceKitReplacementNotif, "pnlMaintenanceKitReplacementNotif");
            this.pnlMaintenanceKitReplacementNotif.Name = "pnlMaintenanceKitReplacementNotif";
            // 
            // cmbxMaintenanceKitReplacementNotif
            // 
            this.cmbxMaintenanceKitReplacementNotif.DataSourceExt = null;
            this.cmbxMaintenanceKitReplacementNotif.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbxMaintenanceKitReplacementNotif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxMaintenanceKitReplacementNotif.FormattingEnabled = true;
            this.cmbxMaintenanceKitReplacementNotif.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbxMaintenanceKitReplacementNotif, "cmbxMaintenanceKitReplacementNotif");
            this.cmbxMaintenanceKitReplacementNotif.Name = "cmbxMaintenanceKitReplacementNotif";
            this.cmbxMaintenanceKitReplacementNotif.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbIndvAddSharing_DrawItem);
            this.cmbxMaintenanceKitReplacementNotif.SelectedIndexExt = -1;
            this.cmbxMaintenanceKitReplacementNotif.SelectedLSItem = null;
            this.cmbxMaintenanceKitReplacementNotif.SelectedLSString = null;
            this.cmbxMaintenanceKitReplacementNotif.DropDownClosed += new System.EventHandler(this.cmbxMaintenanceKitReplacementNotif_DropDownClosed_1);
            this.cmbxMaintenanceKitReplacementNotif.MouseLeave += new System.EventHandler(this.cmbxMaintenanceKitReplacementNotif_MouseLeave_1);
            this.cmbxMaintenanceKitReplacementNotif.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbxMaintenanceKitReplacementNotif_MouseMove);
            // 
            // lblMaintenanceKitReplacementNotif
            // 
            resources.ApplyResources(this.lblMaintenanceKitReplacementNotif, "lblMaintenanceKitReplacementNotif");
            this.lblMaintenanceKitReplacementNotif.Name = "lblMaintenanceKitReplacementNotif";
            // 
            // pnlMaintenanceTimeAlert
            // 
            this.pnlMaintenanceTimeAlert.BackColor = System.Drawing.Color.Transparent;
            this.pnlMaintenanceTimeAlert.Controls.Add(this.radioBtnMaintenanceTimeOff);
            this.pnlMaintenanceTimeAlert.Controls.Add(this.radioBtnMaintenanceTimeOn);
            this.pnlMaintenanceTimeAlert.Controls.Add(this.lblMaintenanceTimeAlert);
            resources.ApplyResources(this.pnlMaintenanceTimeAlert, "pnlMaintenanceTimeAlert");
            this.pnlMaintenanceTimeAlert.Name = "pnlMaintenanceTimeAlert";
            // 
            // radioBtnMaintenanceTimeOff
            // 
            resources.ApplyResources(this.radioBtnMaintenanceTimeOff, "radioBtnMaintenanceTimeOff");
            this.radioBtnMaintenanceTimeOff.Name = "radioBtnMaintenanceTimeOff";
            this.radioBtnMaintenanceTimeOff.TabStop = true;
            this.radioBtnMaintenanceTimeOff.Tag = "Off";
            this.radioBtnMaintenanceTimeOff.UseVisualStyleBackColor = true;
            this.radioBtnMaintenanceTimeOff.CheckedChanged += new System.EventHandler(this.RadioMaintenanceTimeAlertChanged);
            // 
            // radioBtnMaintenanceTimeOn
            // 
            resources.ApplyResources(this.radioBtnMaintenanceTimeOn, "radioBtnMaintenanceTimeOn");
            this.radioBtnMaintenanceTimeOn.Name = "radioBtnMaintenanceTimeOn";
            this.radioBtnMaintenanceTimeOn.TabStop = true;
            this.radioBtnMaintenanceTimeOn.Tag = "On";
            this.radioBtnMaintenanceTimeOn.UseVisualStyleBackColor = true;
            this.radioBtnMaintenanceTimeOn.CheckedChanged += new System.EventHandler(this.RadioMaintenanceTimeAlertChanged);
            // 
            // lblMaintenanceTimeAlert
            // 
            resources.ApplyResources(this.lblMaintenanceTimeAlert, "lblMaintenanceTimeAlert");
            this.lblMaintenanceTimeAlert.Name = "lblMaintenanceTimeAlert";
            // 
            // pnlMaintenanceTimeDetectLvl
            // 
            this.pnlMaintenanceTimeDetectLvl.BackColor = System.Drawing.Color.Transparent;
            this.pnlMaintenanceTimeDetectLvl.Controls.Add(this.numericUpDownMaintenanceTimeDetectLvl);
            this.pnlMaintenanceTimeDetectLvl.Controls.Add(this.lblMaintenanceTimeDetectLvl);
            resources.ApplyResources(this.pnlMaintenanceTimeDetectLvl, "pnlMaintenanceTimeDetectLvl");
            this.pnlMaintenanceTimeDetectLvl.Name = "pnlMaintenanceTimeDetectLvl";
            // 
            // numericUpDownMaintenanceTimeDetectLvl
            // 
            this.numericUpDownMaintenanceTimeDetectLvl.Format = null;
            resources.ApplyResources(this.numericUpDownMaintenanceTimeDetectLvl, "numericUpDownMaintenanceTimeDetectLvl");
            this.numericUpDownMaintenanceTimeDetectLvl.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownMaintenanceTimeDetectLvl.Name = "numericUpDownMaintenanceTimeDetectLvl";
            this.numericUpDownMaintenanceTimeDetectLvl.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblMaintenanceTimeDetectLvl
            // 
            resources.ApplyResources(this.lblMaintenanceTimeDetectLvl, "lblMaintenanceTimeDetectLvl");
            this.lblMaintenanceTimeDetectLvl.Name = "lblMaintenanceTimeDetectLvl";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cpnlSection);
            this.Name = "MaintenanceReportSection";
            this.Activated += new System.EventHandler(this.cpnlSection_Activated_1);
            this.SizeChanged += new System.EventHandler(this.cpnlSection_SizeChanged_1);
            this.Click += new System.EventHandler(this.cpnlSection_Click_1);
            this.Leave += new System.EventHandler(this.cpnlSection_Leave_1);
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlEquipmentId.ResumeLayout(false);
            this.pnlEquipmentId.PerformLayout();
            this.pnlRecipientEmailAddress.ResumeLayout(false);
            this.pnlRecipientEmailAddress.PerformLayout();
            this.pnlSubject.ResumeLayout(false);
            this.pnlSubject.PerformLayout();
            this.pnlScheduledReportInterval.ResumeLayout(false);
            this.pnlScheduledReportInterval.PerformLayout();
            this.pnlMonth.ResumeLayout(false);
            this.pnlMonth.PerformLayout();
            this.tlpnlMonthes.ResumeLayout(false);
            this.tlpnlMonthes.PerformLayout();
            this.pnlDayOfMonth.ResumeLayout(false);
            this.pnlDayOfMonth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDayOfMonth)).EndInit();
            this.pnlDayOfWeek.ResumeLayout(false);
            this.pnlDayOfWeek.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlEveryHour.ResumeLayout(false);
            this.pnlEveryHour.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEveryHour)).EndInit();
            this.pnlMaintenanceKitReplacementNotif.ResumeLayout(false);
            this.pnlMaintenanceKitReplacementNotif.PerformLayout();
            this.pnlMaintenanceTimeAlert.ResumeLayout(false);
            this.pnlMaintenanceTimeAlert.PerformLayout();
            this.pnlMaintenanceTimeDetectLvl.ResumeLayout(false);
            this.pnlMaintenanceTimeDetectLvl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaintenanceTimeDetectLvl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
