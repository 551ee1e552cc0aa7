/*
 * Edits one weekly power-timer entry: an on-timer and an off-timer, each made of an On/Off radio
 * pair and a time picker inside its own panel. SetValue loads an EnergySavingTimer into these
 * controls, and GetValue reads them back into a new EnergySavingTimer, or returns null while the
 * control is disabled. Every radio change goes through UpdateControlStates, which enables or
 * disables the matching time panel and sets the changed flag. In multiset mode a group with
 * neither radio checked counts as a preset state, and SetValue leaves such a group alone once the
 * control has been changed.
 */
namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Controllers.DeviceController.Types;
    using Fenvevo.Device.Services.DeviceSettings;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Пользовательский автоматизированный компонент управления таймером расписания
    /// включения и выключения устройства. 
    /// </summary>
    public partial class WeeklyTimerControl : UserControl, IWeeklyTimerControl
    {
        #region Declaration
        /// <summary>
        /// Флаг, устаналвиающий был ли компонент изменен для мультинастроек
        /// </summary>
        private bool changed = false;

        /// <summary>
        /// Флаг, устаналвиающий мультинастройки
        /// </summary>
        private bool multiset = false;

        /// <summary>
        /// Формат представления времени для компонента. В соответствии с
        /// протоколом оно должно быть в виде H:mm
        /// </summary>
        private string UIdateFormat = "H:mm";

        /// <summary>
        /// True when neither radio of the on-group is checked, which is the state SetValue produces
        /// for a null entry.
        /// </summary>
        public bool isPowerOnStatePreset
        {
            get 
            {
                return (!radioButtonPowerOnOn.Checked) && (!radioButtonPowerOnOff.Checked);
            }
        }
        public bool isPowerOffStatePreset
        {
            get
            {
                return (!radioButtonPowerOffOn.Checked) && (!radioButtonPowerOffOff.Checked);
            }
        }

        /// <summary>
        /// There is no backing delegate: each subscriber is attached to all six editors. Switching
        /// a radio pair raises CheckedChanged on both buttons, so one user click can call a
        /// subscriber twice.
        /// </summary>
        public event EventHandler PropertyValueChanged
        {
            add
            {
                this.radioButtonPowerOnOn.CheckedChanged += value;
                this.radioButtonPowerOnOff.CheckedChanged += value;
                this.dateTimePickerOnTimer.ValueChanged += value;
                this.radioButtonPowerOffOn.CheckedChanged += value;
                this.radioButtonPowerOffOff.CheckedChanged += value;
                this.dateTimePickerOffTimer.ValueChanged += value;
            }
            remove
            {
                this.radioButtonPowerOnOn.CheckedChanged -= value;
                this.radioButtonPowerOnOff.CheckedChanged -= value;
                this.dateTimePickerOnTimer.ValueChanged -= value;
                this.radioButtonPowerOffOn.CheckedChanged -= value;
                this.radioButtonPowerOffOff.CheckedChanged -= value;
                this.dateTimePickerOffTimer.ValueChanged -= value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// SetValue(entry, multiSetMode, accessLevel) also overwrites this flag on every call.
        /// </summary>
        public bool isMultisetStyle
        {
            get { return multiset; }
            set { multiset = value; }
        }

        /// <summary>
        /// UpdateControlStates sets this to true on any radio change; only callers clear it,
        /// through this setter.
        /// </summary>
        public bool isChanged
        {
            get { return changed; }
            set { changed = value; }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Устанавиливает названия дней недели. В ресурсах должны содержаться
        /// в виде строки с пробелами, например:
        /// Воскресенье Понедельник Вторник Среда Четверг Пятница Суббота
        /// </summary>
        [Description("Setup day of the week")]
        [Category("User control properties")]
        public string DayOfTheWeek
        {
            get
            {
                return this.labelDayOfTheWeek.Text;
            }
            set
            {
                // The text shown is the localized form of value; Format only turns that result
                // into a string.
                this.labelDayOfTheWeek.Text = String.Format("{0}",(LocalizeManager.GetLocalized(value)));  
            }
        }
        #endregion

        public WeeklyTimerControl()
        {
            InitializeComponent();
        }

        #region Public Methods
        /// <summary>
        /// Метод установки свойств компонента
        /// </summary>
        /// <param name="entry"></param>
        public void SetValue(EnergySavingTimer entry)
        {
            // Defaults to single-setting mode with read-write access.
            this.SetValue(entry, false, PropertyEntity.PropertyAccess.ReadWrite);
        }

        public void SetValue(EnergySavingTimer entry, bool multiSetMode, PropertyEntity.PropertyAccess accessLevel)
        {
            // Stored before the radios are changed below, so UpdateControlStates, fired by those
            // Checked assignments, already sees the new mode.
            this.multiset = multiSetMode;

            // A null entry clears both radio groups to the preset state and sets both pickers to
            // the current time.
            if (entry == null)
            {
                // если мультинастройки, тогда контрол доступен.
                this.Enabled = multiSetMode;

                // Clearing a radio that was checked raises CheckedChanged, so UpdateControlStates
                // runs and sets changed to true.
                this.radioButtonPowerOnOn.Checked = this.radioButtonPowerOnOff.Checked = false;
                this.radioButtonPowerOffOn.Checked = this.radioButtonPowerOffOff.Checked = false;
                this.dateTimePickerOnTimer.Enabled = true;
                this.dateTimePickerOffTimer.Enabled = true;

                // The round trip through the short time string drops the seconds, so 14:37:52
                // becomes 14:37 on today's date.
                String tempvalue = DateTime.Now.ToShortTimeString();
                dateTimePickerOnTimer.Value = DateTime.Parse(tempvalue);
                dateTimePickerOffTimer.Value = DateTime.Parse(tempvalue);
            }
            else
            {
                // Only ReadWrite access leaves the control enabled; any other access level
                // disables it, and GetValue then returns null.
                this.Enabled = accessLevel.Equals(PropertyEntity.PropertyAccess.ReadWrite);
                
                // обновление - проверяем пресет включения на выбранность

                if (isMultisetStyle)
                {
                    // A group is refreshed unless it is still in the preset state after a change.
                    // Example: with changed true, an on-group with no radio checked gives false
                    // and stays blank, while an off-group with Off checked gives true and is
                    // updated.
                    bool updateOnGroup = !isPowerOnStatePreset || !isChanged;
                    bool updateOffGroup = !isPowerOffStatePreset || !isChanged;
                    if (updateOnGroup || updateOffGroup)
                    {
                        // A null OnTimerEnabled leaves the whole on-group, time included, as it
                        // is.
                        if (updateOnGroup && entry.OnTimerEnabled.HasValue)
                        {
                            this.radioButtonPowerOnOn.Checked = castTimerStateToBool(entry.OnTimerEnabled);
                            this.radioButtonPowerOnOff.Checked = !(castTimerStateToBool(entry.OnTimerEnabled));
                            // ParseExact with "H:mm" accepts "7:05" as 7:05 on today's date; any
                            // other form throws FormatException.
                            dateTimePickerOnTimer.Value = DateTime.ParseExact(entry.OnTimerTime, UIdateFormat, new CultureInfo("en"));
                        }
                        if (updateOffGroup && entry.OffTimerEnabled.HasValue)
                        {
                            this.radioButtonPowerOffOn.Checked = castTimerStateToBool(entry.OffTimerEnabled);
                            this.radioButtonPowerOffOff.Checked = !(castTimerStateToBool(entry.OffTimerEnabled));
                            dateTimePickerOffTimer.Value = DateTime.ParseExact(entry.OffTimerTime, UIdateFormat, new CultureInfo("en"));
                        }
                    }                    
                }
                else
                {
                                        
                                // значения ставятся даже при отключении турн он/оф таймера

                                this.radioButtonPowerOnOn.Checked = castTimerStateToBool(entry.OnTimerEnabled);
                                // A null OnTimerEnabled becomes false through
                                // castTimerStateToBool, so the Off radio ends up checked.
                                this.radioButtonPowerOnOff.Checked = !(castTimerStateToBool(entry.OnTimerEnabled));
                                dateTimePickerOnTimer.Value = DateTime.ParseExact(entry.OnTimerTime, UIdateFormat, new CultureInfo("en"));

                                this.radioButtonPowerOffOn.Checked = castTimerStateToBool(entry.OffTimerEnabled);
                                this.radioButtonPowerOffOff.Checked = !(castTimerStateToBool(entry.OffTimerEnabled));
                                dateTimePickerOffTimer.Value = DateTime.ParseExact(entry.OffTimerTime, UIdateFormat, new CultureInfo("en"));                               
                }
            }
        }

        public EnergySavingTimer GetValue()
        {
            // Control.Enabled also reports false when a parent is disabled, so disabling the whole
            // control through SetValue makes this return null.
            if (!this.panelWeeklyTimer.Enabled)
            {
                return null;
            }

            // The enabled flags come from the On radios only, so a preset group with neither radio
            // checked yields false. The times are the pickers' Text, in the custom format set for
            // the pickers from resources.
            EnergySavingTimer weeklyTimer = new EnergySavingTimer
            {
                OnTimerEnabled = this.radioButtonPowerOnOn.Checked,
                OnTimerTime = this.dateTimePickerOnTimer.Text,
                OffTimerEnabled = this.radioButtonPowerOffOn.Checked,
                OffTimerTime = this.dateTimePickerOffTimer.Text
            };

            return weeklyTimer;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Обработчик события CheckedChanged переключателей включения и выключения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButtonPowerOnOffCheckedChanged(object sender, System.EventArgs e)
        {
            // The sender is passed through so that only its group is recalculated in multiset
            // mode.
            this.UpdateControlStates(sender);
        }
        #endregion

        #region Control state updates
        /// <summary>
        /// Обновление элементов управления
        /// </summary>
        ///  <param name="sender"></param>
        private void UpdateControlStates(object sender)
        {
            // Only the four radio buttons are wired to this handler; any other sender type would
            // make the cast throw.
            RadioButton sndr = (RadioButton)sender;

            // если мультинастройки - то обновляется только группа отправителя,
            // иначе - обе группы.

            bool isPowerOnTimerRadioDisableConditionIsMet = false;

            // With a null sender the flag stays false and the off-group is the one treated as the
            // sender's group.
            if (sndr != null)
            {
                switch (sndr.Name)
                {
                    case "radioButtonPowerOnOn":
                    case "radioButtonPowerOnOff":
                        isPowerOnTimerRadioDisableConditionIsMet = true;
                        break;

                    case "radioButtonPowerOffOn":
                    case "radioButtonPowerOffOff":
                        isPowerOnTimerRadioDisableConditionIsMet = false;
                        break;
                }
            }
            // In multiset mode only the sender's group is recalculated; otherwise both groups are.
            if (isMultisetStyle)
            {
                if (isPowerOnTimerRadioDisableConditionIsMet)
                {
                    bool isPreSetRadioButtonState = ((!this.radioButtonPowerOnOn.Checked) && (!this.radioButtonPowerOnOff.Checked));
                    // The time panel stays enabled when On is checked or when neither radio is
                    // checked; only a checked Off disables it.
                    this.panelOnTimerTime.Enabled = ((this.radioButtonPowerOnOn.Checked) ? true : isPreSetRadioButtonState);
                }
                else
                {
                    bool isPreSetRadioButtonState = ((!this.radioButtonPowerOffOn.Checked) && (!this.radioButtonPowerOffOff.Checked));
                    this.panelOffTimerTime.Enabled = ((this.radioButtonPowerOffOn.Checked) ? true : isPreSetRadioButtonState);
                }
            }
            else
            {
                // Same rule as in multiset mode, applied to the on-group and then the off-group.
                bool isPreSetRadioButtonState = ((!this.radioButtonPowerOnOn.Checked) && (!this.radioButtonPowerOnOff.Checked));
                this.panelOnTimerTime.Enabled = ((this.radioButtonPowerOnOn.Checked) ? true : isPreSetRadioButtonState);

                isPreSetRadioButtonState = ((!this.radioButtonPowerOffOn.Checked) && (!this.radioButtonPowerOffOff.Checked));
                this.panelOffTimerTime.Enabled = ((this.radioButtonPowerOffOn.Checked) ? true : isPreSetRadioButtonState);
            }

            // This is set for programmatic Checked changes too, including those made inside
            // SetValue.
            changed = true;
        }

        /// <summary>
        /// A missing timer state is treated as off.
        /// </summary>
        private bool castTimerStateToBool(bool? st)
        {
            if (st.HasValue) { return (bool)st; }
            return false;
        }
        #endregion
    }
}
