/*
 * Shows a collapsible settings section for a weekly on/off timer with retry options. The
 * constructor builds the designer controls and maps upper-case day names to seven day controls.
 * InitSectionEntity tags the panels with property IDs and gets the section entity from the
 * builder. Rendering the day-of-the-week property hands each day control its matching timer entry;
 * GetPropertyValue gathers the entries back into an array, and in multi-set mode it drops the
 * parts that a control reports as preset. An edit in any day control marks that one shared
 * property as changed and notifies the owning SectionsDialog, while the retry controls are enabled
 * and checked by their own handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.Helpers;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public partial class WeeklyTimerSettingsSection : PropSectionControl
    {
        #region Constants and Fields

        /// <summary>
        /// Returned by SectionId as this section's identifier.
        /// </summary>
        private const string _sectionId = "Weekly timer settings";

        private readonly WeeklyTimerSectionEntityBuilder _sectionEntityBuilder;

        /// <summary>
        /// The keys serve two roles: they are matched, ignoring case, against entry day names when
        /// rendering, and they are written as DayOfTheWeek into each collected entry.
        /// </summary>
        private readonly Dictionary<string, IWeeklyTimerControl> _weeklyTimerControls;

        private readonly ILog _logger;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WeeklyTimerSettingsSection"/> class.
        /// </summary>
        public WeeklyTimerSettingsSection()
        {
            this._logger = LogManager.GetLogger("fenvevo.log");

            this._sectionEntityBuilder = new WeeklyTimerSectionEntityBuilder();
            this._weeklyTimerControls = new Dictionary<string, IWeeklyTimerControl>();

            // Must run before the map is filled and before PanelExpanding is hooked, because the
            // day controls and cpnlSection are created inside InitializeComponent and are null
            // until then.
            this.InitializeComponent();

            this.cpnlSection.PanelExpanding += this.cpnlSection_OnPanelExpanding;

            this._weeklyTimerControls.Add("SUNDAY", this.weeklyTimerControlSunday);
            this._weeklyTimerControls.Add("MONDAY", this.weeklyTimerControlMonday);
            this._weeklyTimerControls.Add("TUESDAY", this.weeklyTimerControlTuesday);
            this._weeklyTimerControls.Add("WEDNESDAY", this.weeklyTimerControlWednesday);
            this._weeklyTimerControls.Add("THURSDAY", this.weeklyTimerControlThursday);
            this._weeklyTimerControls.Add("FRIDAY", this.weeklyTimerControlFriday);
            this._weeklyTimerControls.Add("SATURDAY", this.weeklyTimerControlSaturday);
        }

        #endregion

        #region Properties

        public override string SectionId
        {
            get { return _sectionId; }
        }

        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        #endregion

        #region Public methods

        public override void Collapse(bool isCollapsed)
        {
            this.cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Each panel's Tag records the property ID it displays; the designer sets no tags, so
            // they are set here before the builder is called.
            this.panelWeeklyTimer.Tag = UIProperty.KMWS_WEEKLYTIMER; //0x7538
            this.panelRetryTimes.Tag = UIProperty.KMWS_WEEKLYTIMER_CONTINUE_TO_RETRY; //0x7535
            this.panelRetryTimesValue.Tag = UIProperty.KMWS_WEEKLYTIMER_RETRY_TIMES; //0x7536
            this.panelRetryInterval.Tag = UIProperty.KMWS_WEEKLYTIMER_RETRY_INTERVAL; //0x7537
            return this._sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Only the day-of-the-week property needs custom rendering, because its value is a
            // collection spread over seven controls; every other ID goes to the base class.
            switch (property.PropertyID)
            {
                    //Weekly timer day of the week
                case UIProperty.KMWS_WEEKLYTIMER_DAY_OF_THE_WEEK: //0x7530:
                    this.RenderPropertyWeeklyTimerDayOfTheWeek(property);
                    break;
                default:
                    base.RenderPropertyValue(property);
                    break;
            }
        }

        private void RenderPropertyWeeklyTimerDayOfTheWeek(PropertyEntity property)
        {
            var energySavingTimers = property.Value as IEnumerable;
            if (energySavingTimers != null)
            {
                // Copying into a list allows List.Find for each day; the foreach cast expects
                // every element to be an EnergySavingTimer, and null elements are skipped by the
                // Find predicate.
                var copyTimers = new List<EnergySavingTimer>();
                foreach (EnergySavingTimer entry in energySavingTimers)
                {
                    copyTimers.Add(entry);
                }

                try
                {
                    foreach (string weekType in this._weeklyTimerControls.Keys)
                    {
                        IWeeklyTimerControl control = this._weeklyTimerControls[weekType];

                        // Example: an entry with DayOfTheWeek "monday" matches key "MONDAY"
                        // because the comparison ignores case; with duplicates the first match
                        // wins, and with no match the control receives null.
                        EnergySavingTimer timerSettings = copyTimers.Find(entry => entry != null && string.Compare(entry.DayOfTheWeek, weekType, true) == 0);
                        // Detaching while SetValue runs keeps the programmatic update from firing
                        // ValueChanged and marking the property as edited; removing first also
                        // keeps a repeated render from subscribing twice.
                        control.PropertyValueChanged -= this.ValueChanged;
                        control.SetValue(timerSettings, this.MultiSetStyle, property.Access);
                        control.PropertyValueChanged += this.ValueChanged;
                    }
                    // Reached only if every control accepted its value; an exception stops the
                    // loop, is logged, and leaves both flags as they were.
                    property.IsPropertyRendered = true;
                    property.IsChanged = false;
                }
                catch (Exception ex)
                {
                    this._logger.Error("WeeklyTimerSettingsSection.RenderPropertyValue: ", ex);
                }
            }
            else if (this.MultiSetStyle)
            {
                foreach (string weekType in this._weeklyTimerControls.Keys)
                {
                    IWeeklyTimerControl control = this._weeklyTimerControls[weekType];
                    control.PropertyValueChanged -= this.ValueChanged;
                    control.SetValue(null, this.MultiSetStyle, property.Access);
                    control.PropertyValueChanged += this.ValueChanged;
                }
                property.IsPropertyRendered = true;
                property.IsChanged = false;
            }
        }

        protected override object GetPropertyValue(PropertyEntity property)
        {
            object value;
            switch (property.PropertyID)
            {
                // All five timer IDs return the same array, built from the day controls.
                case UIProperty.KMWS_WEEKLYTIMER_DAY_OF_THE_WEEK: //0x7530:
                case UIProperty.KMWS_WEEKLYTIMER_ON_TIMER: //0x7531:
                case UIProperty.KMWS_WEEKLYTIMER_ON_TIMER_TIME: //0x7532:
                case UIProperty.KMWS_WEEKLYTIMER_OFF_TIMER: //0x7533:
                case UIProperty.KMWS_WEEKLYTIMER_OFF_TIMER_TIME: //0x7534:
                    var timerSettings = new List<EnergySavingTimer>();
                    foreach (string key in this._weeklyTimerControls.Keys)
                    {
                        IWeeklyTimerControl control = this._weeklyTimerControls[key];
                        var timerSettingsDay = control.GetValue();
                        if (this.MultiSetStyle)
                        {
                            // A day whose on and off parts are both preset is left out of the
                            // array; a day with one preset part keeps only the other part.
                            // Example: on preset only gives OnTimerEnabled and OnTimerTime null,
                            // with the off values kept.
                            if (control.isPowerOnStatePreset && control.isPowerOffStatePreset)
                            {
                                continue;
                            }

                            if (control.isPowerOnStatePreset)
                            {
                                timerSettingsDay.OnTimerEnabled = null;
                                timerSettingsDay.OnTimerTime = null;
                            }
                            if (control.isPowerOffStatePreset)
                            {
                                timerSettingsDay.OffTimerEnabled = null;
                                timerSettingsDay.OffTimerTime = null;
                            }
                        }
                        // The map key replaces whatever day name GetValue returned, so every
                        // collected entry carries the upper-case name.
                        timerSettingsDay.DayOfTheWeek = key;
                        timerSettings.Add(timerSettingsDay);
                    }
                    value = timerSettings.ToArray();
                    break;
                default:
                    value = base.GetPropertyValue(property);
                    break;
            }
            return value;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            // A change in any of the seven controls is recorded on this single property, because
            // all the days share it.
            PropertyEntity property = this.GetPropertyById(UIProperty.KMWS_WEEKLYTIMER_DAY_OF_THE_WEEK);
            if (property != null)
            {
                property.IsChanged = true;
                property.IsPropertyRendered = true;
                var sectionDialog = this.Owner as SectionsDialog;
                if (sectionDialog != null)
                {
                    sectionDialog.NotifyAboutPropertyChanged(property);
                }
            }
        }

        private void ComboBoxRetryTimesSelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControlStates();
        }

        private void UpdateControlStates()
        {
            // Invoke runs the update on the thread that owns the controls when the call comes from
            // another thread.
            if (this.comboBoxRetryTimes.InvokeRequired)
            {
                this.Invoke(new Action(this.UpdatedControlsInternal));
            }
            else
            {
                this.UpdatedControlsInternal();
            }
        }

        private void UpdatedControlsInternal()
        {
            bool enableValueUpDown = false;
            var item = this.comboBoxRetryTimes.SelectedItem as LocalizedString;
            if (item != null && item.Original != null)
            {
                // Compares the item's Original string with the constant, not its displayed text.
                enableValueUpDown = item.Original.Equals(OriginalStringConstant.LimitedRetriesOnly);
            }
            // Retry times is enabled only if limited retries is selected and the property is
            // already enabled. Choosing any other option disables it, and a disabled property
            // stays disabled.
            this.SetPropertyEnabled(UIProperty.KMWS_WEEKLYTIMER_RETRY_TIMES, enableValueUpDown && this.IsPropertyEnabled(this.GetPropertyById(UIProperty.KMWS_WEEKLYTIMER_RETRY_TIMES)));
        }

        public override void FinishLoading()
        {
            base.FinishLoading();
            // Runs after base loading so that the enabled state of retry times matches the loaded
            // combo box selection.
            this.UpdateControlStates();
        }

        private void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            // The designer wires only numericUpDownRetryInterval to this handler: range 10 to 60,
            // step 10.
            var nud = (NumericUpDown) sender;
            if (nud != null)
            {
                if (nud.Minimum <= nud.Value && nud.Value <= nud.Maximum)
                {
                    // Example: 30 passes and returns; 25 is in range, but 25 % 10 = 5, so it falls
                    // through. An Increment of 0 skips the step check.
                    if (nud.Increment == 0 || nud.Value%nud.Increment == 0)
                    {
                        return;
                    }
                }
                ((IClosingDialog)this.Owner).IsMessageBoxShowed = true;
                // The message showing the minimum, maximum and owner title is queued with
                // BeginInvoke, so it appears after this handler returns. The invalid value is
                // replaced by the maximum right away, so 25 becomes 60.
                this.BeginInvoke(new MethodInvokerMaxMin(ShowMessageNudInvalidValue), nud.Minimum, nud.Maximum, ((Form)this.Owner).Text, this.Owner);
                nud.Value = nud.Maximum;
            }
        }
        #endregion
    }
}
