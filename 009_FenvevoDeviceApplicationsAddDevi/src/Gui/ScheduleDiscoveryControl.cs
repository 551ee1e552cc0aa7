/*
 * Edits when discovery runs: immediately, or daily, weekly or monthly at a chosen time. On load
 * the controls are set from the shared parameters. Back, Next and the custom button each call
 * FillParameters, which writes a new RecurrencePattern back into them. In scheduler mode this page
 * has no previous step and offers an apply button that saves the settings and closes the hosting
 * form.
 */
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    internal partial class ScheduleDiscoveryControl : BaseDiscoveryControl
    {
        public ScheduleDiscoveryControl()
        {
            InitializeComponent();

            // The current culture's short time pattern makes the up-down picker edit only the time
            // of day.
            timePicker.CustomFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;

            // The item at index i holds MonthDay(i + 1), and FillParameters relies on this to turn
            // the selected index back into a day number.
            for (int i = 1; i < 33; i++)
                comboBoxDaysOfMonth.Items.Add(new MonthDay(i));

            comboBoxDaysOfMonth.SelectedIndex = 0;


            // Settings are saved on both Back and Next, so the choices survive leaving the page in
            // either direction.
            BackClick += new EventHandler<EventArgs>(ScheduleDiscoveryDlg_BackClick);
            NextClick += new EventHandler<NextClickEventArgs>(ScheduleDiscoveryDlg_NextClick);
            CustomButtonClick += new EventHandler<EventArgs>(ScheduleDiscoveryControl_CustomButtonClick);
        }

        void ScheduleDiscoveryDlg_NextClick(object sender, NextClickEventArgs e)
        {
            FillParameters();
        }

        void ScheduleDiscoveryDlg_BackClick(object sender, EventArgs e)
        {
            FillParameters();
        }

        /// <summary>
        /// разложим переменные по полочкам, и готово
        /// </summary>
        void FillParameters()
        {
            if (parameters != null)
            {
                parameters.IsScheduled = radioButtonRecurrently.Checked;
                // Builds a fresh pattern each call. Mode falls through to Monthly when neither
                // Daily nor Weekly is checked, and day, weekday and time are stored whatever the
                // mode.
                RecurrencePattern recurrence = new RecurrencePattern();
                if (radioButtonDaily.Checked)
                    recurrence.Mode = RecurrencePattern.RecurrenceMode.Daily;
                else if (radioButtonWeekly.Checked)
                    recurrence.Mode = RecurrencePattern.RecurrenceMode.Weekly;
                else
                    recurrence.Mode = RecurrencePattern.RecurrenceMode.Monthly;

                recurrence.MonthDay = new MonthDay(comboBoxDaysOfMonth.SelectedIndex + 1);
                // The index is cast directly to Weekdays, so the weekday list order must match the
                // enum order; the third entry, for example, becomes (Weekdays)2.
                recurrence.Weekday = (RecurrencePattern.Weekdays)comboBoxDay.SelectedIndex;
                recurrence.Time = timePicker.Value;

                parameters.Recurrence = recurrence;
            }
        }

        void panelSeparator_Paint(object sender, PaintEventArgs e)
        {
            // A dark gray line one pixel in from the right edge, followed by a white line at the
            // edge, gives an etched vertical divider.
            using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.DarkGray, 1))
                e.Graphics.DrawLine(p, panelSeparator.Width - 2, 0, panelSeparator.Width - 2, panelSeparator.Height);

            using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.White, 1))
                e.Graphics.DrawLine(p, panelSeparator.Width - 1, 0, panelSeparator.Width - 1, panelSeparator.Height);
        }

        /// <summary>
        /// Wired to Immediately and the three frequency buttons. Recurrently shares panel1 with
        /// Immediately, so toggling it fires this handler through Immediately.
        /// </summary>
        void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Frequency and time are usable only for a recurring run; the day list also needs
            // Weekly and the date list needs Monthly.
            radioButtonDaily.Enabled = radioButtonRecurrently.Checked;
            radioButtonWeekly.Enabled = radioButtonRecurrently.Checked;
            radioButtonMonthly.Enabled = radioButtonRecurrently.Checked;
            labelTime.Enabled = radioButtonRecurrently.Checked;
            timePicker.Enabled = radioButtonRecurrently.Checked;

            labelDay.Enabled = !radioButtonDaily.Checked && radioButtonDaily.Enabled;
            comboBoxDay.Enabled = radioButtonWeekly.Checked &&  radioButtonDaily.Enabled;
            labelDate.Enabled = radioButtonMonthly.Checked && radioButtonMonthly.Enabled;
            comboBoxDaysOfMonth.Enabled = radioButtonMonthly.Checked && radioButtonMonthly.Enabled;
        }

        void ScheduleDiscoveryDlg_Shown(object sender, EventArgs e)
        {
            if (parameters != null)
            {
                radioButtonRecurrently.Checked = parameters.IsScheduled;
                radioButtonImmediately.Checked = !parameters.IsScheduled;
                // In scheduler or schedule-only mode the immediate option is disabled, so only the
                // recurring choice remains.
                radioButtonImmediately.Enabled = !parameters.IsSchedulerMode && !parameters.IsScheduleOnly;

                RecurrencePattern recurrence = parameters.Recurrence;
                if (recurrence != null)
                {
                    radioButtonDaily.Checked = recurrence.Mode.Equals(RecurrencePattern.RecurrenceMode.Daily);
                    radioButtonWeekly.Checked = recurrence.Mode.Equals(RecurrencePattern.RecurrenceMode.Weekly);
                    radioButtonMonthly.Checked = recurrence.Mode.Equals(RecurrencePattern.RecurrenceMode.Monthly);

                    // SelectedItem matches entries by equality, so the stored MonthDay must
                    // compare equal to one of the list's items to be selected.
                    comboBoxDaysOfMonth.SelectedItem = recurrence.MonthDay;
                    comboBoxDay.SelectedIndex = (int)(recurrence.Weekday);
                    timePicker.Value = recurrence.Time;
                }
            }
        }

        public override Type NextStepType
        {
            get 
            {
                // In scheduler mode Next opens the page for the current discovery mode, and any
                // mode other than LocalNetwork or ByAddress goes to the range page. Otherwise Next
                // opens the confirmation page.
                if (parameters.IsSchedulerMode)
                {
                    if (parameters.Mode == DiscoveryMode.LocalNetwork)
                        return typeof(LocalNetworkDiscoveryControl);
                    else if (parameters.Mode == DiscoveryMode.ByAddress)
                        return typeof(AddressDiscoveryControl);
                    else
                        return typeof(RangeDiscoveryControl);
                }
                else return typeof(ConfirmDiscoveryControl); 
            }
        }

        public override Type PreviousStepType
        {
            // Scheduler mode has no previous step, which makes this its first page.
            get { if (parameters.IsSchedulerMode) return null; else return typeof(CommunicationSettingsControl); }
        }


        public override bool CustomButtonVisible
        {
            get { return parameters.IsSchedulerMode; }
        }

        public override string CustomButtonText
        {
            get { return Resources.StringResource.APPLY_CHANGES_BUTTON_TEXT; }
        }

        /// <summary>
        /// Saves the settings and closes the parent form with OK, skipping the confirmation page.
        /// </summary>
        void ScheduleDiscoveryControl_CustomButtonClick(object sender, EventArgs e)
        {
            FillParameters();
            this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ParentForm.Close();
        }
    }
}
