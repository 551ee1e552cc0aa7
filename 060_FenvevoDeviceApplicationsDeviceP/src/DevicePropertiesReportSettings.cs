/*
 * A modal dialog that edits a ReportSettingsValue for a scheduled property report: the Shown
 * handler copies the object's fields into the controls, and OK copies them back. OK also validates
 * the e-mail list, report name and subject, then computes LastReport as the next run time for the
 * daily, weekly or monthly interval. The form shares the settings object with its caller, which
 * reads ReportSettings after the dialog closes with DialogResult.OK. Cancel, failed validation or
 * a declined empty-view warning leave DialogResult unset or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    /// <summary>
    /// The form to setup the property report
    /// </summary>
    public class DevicePropertiesReportSettings : Form
    {
       

        //a report that is in the making or edited
        private ReportSettingsValue reportSettings;
        /// <summary>
        /// Passes isNew as false, so the title uses the "edit" text.
        /// </summary>
        public DevicePropertiesReportSettings(ReportSettingsValue reportSettings)
            :this(reportSettings,false)
        {
           

        }
        //new report creation indicator
        bool IsNewReport = true;


        // The Mail List control value checker.
        private readonly MultiMailTextBoxCheker mailChecker = new MultiMailTextBoxCheker(',');
        // The checker for the report name and the e-mail subject.
        private readonly TextBoxValueCharSetChecker U2Checker = new TextBoxValueCharSetChecker( CharSets.CharPatterns.U1);

        public DevicePropertiesReportSettings(ReportSettingsValue reportSettings, bool isNew)
        {
            InitializeComponent();
            // The designer sets the picker to a custom format with up/down arrows, so it shows
            // only the time in the current culture's short time pattern.
            tPTime.CustomFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
            WindowManager.SetFormIcon(this);
            WindowManager.Instance().CenterFormTo(this, WorkbenchForm.Instance);
            // The null check comes after the form is built and centred, so a null argument still
            // throws before any settings are bound.
            if (reportSettings == null)
            {
                throw new ArgumentNullException("The ReportSettingsValue object can't be null.");
            }
            this.ReportSettings = reportSettings;
            // Index i-1 holds day i, so indices 0 to 30 mean days 1 to 31. The localized entry
            // added next sits at index 31, which btOk_Click reads as 32, the "last day of the
            // month" value.
            for (int i = 1; i < 32; i++)
            {
                cbDate.Items.Add(i.ToString());
            }
            cbDate.Items.Add(LocalizeManager.GetLocalized("last_day_of_the_month"));
            // The mail list is checked as comma-separated addresses, while the subject and report
            // name share one character-set checker.
            mailChecker.RegisterTextBox(tbEmail);
            U2Checker.RegisterTextBox(tbEmailSubject);
            U2Checker.RegisterTextBox(tbReportName);
            // The title combines the add or edit caption with the name of the view the report is
            // built on.
            this.Text = isNew ? LocalizeManager.GetLocalized("add_property_report_dialog") : LocalizeManager.GetLocalized("edit_property_report_dialog");
            this.Text += "-" + Data.ReportSettingsValue.GetViewName(reportSettings.ReportId); 
        }

        /// <summary>
        /// Settings for report
        /// </summary>
        public ReportSettingsValue ReportSettings
        {
            get
            {
                return reportSettings;
            }

            set
            {
                reportSettings = value;
            }
        }



        /// <summary>
        /// Checks if all data entered correctly
        /// then mark report as created/updated and ready for saving and close settings form.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                 
                ExportData.logger.Debug("DevicePropertiesReportSettings: Started");

                // These control-to-settings assignments run before validation, so they stay on the
                // shared object even when a check fails and the form remains open. The interval
                // and format indices are cast directly to enums, so the combo item order must
                // match the enum order.
                ReportSettings.ReportMode = (CounterReportMode)cbInterval.SelectedIndex;
                ReportSettings.Time = tPTime.Value;
                // DayOfWeek starts at Sunday as 0, so the weekday combo items must be listed
                // Sunday first.
                ReportSettings.WeekDay = (DayOfWeek)cbDay.SelectedIndex;
                // Index 31, the last-day entry, gives 32. MonthDay may be clamped later in the
                // monthly branch, while RealMonthDay keeps the raw choice used to restore the
                // combo.
                ReportSettings.MonthDay = cbDate.SelectedIndex + 1;                

                ReportSettings.EmailSubject = tbEmailSubject.Text;
                ReportSettings.FileFormat = (FileFormat)cbFormat.SelectedIndex;
                ReportSettings.RealMonthDay = this.cbDate.SelectedIndex + 1;

                // The && short-circuits, so the name and subject checker runs only if the mail
                // check passes. If either check fails, DialogResult is not set and the dialog
                // stays open.
                if (mailChecker.CheckAllAndAlarm(false) && U2Checker.CheckAllAndAlarm(false))
                {
                    ReportSettings.ReportName = tbReportName.Text;
                    ReportSettings.EmailAddresses = tbEmail.Text;
                    ReportSettings.EmailSubject = tbEmailSubject.Text;
                    int day = 0;
                    DateTime tmpDate = DateTime.Now;

                    // Maps Sunday from 0 to 7, so both values run from Monday as 1 to Sunday as 7
                    // and the weekly day difference never wraps through zero.
                    int monday = (int)(ReportSettings.WeekDay == DayOfWeek.Sunday ? DayOfWeek.Saturday + 1 : ReportSettings.WeekDay);
                    int curweek = (int)(DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? (DayOfWeek.Saturday + 1) : DateTime.Now.DayOfWeek);


                    if (ReportSettings.ReportMode == CounterReportMode.Daily)
                    {
                        // Today at the chosen hour and minute, moved one day ahead if that time of
                        // day has already passed. Seconds of the picker are dropped from the
                        // result but still take part in the comparison.
                        ReportSettings.LastReport = DateTime.Now.Date.AddHours(ReportSettings.Time.Hour).AddMinutes(ReportSettings.Time.Minute).AddDays(ReportSettings.Time.TimeOfDay < DateTime.Now.TimeOfDay ? 1 : 0);
                    }
                    else if (ReportSettings.ReportMode == CounterReportMode.Weekly)
                    {

                        // Example: a target of Friday (5) on a Wednesday (3) gives 2 days. A
                        // target of Monday (1) on a Wednesday gives 7-3+1 = 5. On the same
                        // weekday, a time still ahead keeps day at 0, while a time already reached
                        // gives 7.
                        if (monday > curweek)
                        {

                            day = monday - curweek;
                        }
                        else if ((monday == curweek && (ReportSettings.Time.TimeOfDay <= DateTime.Now.TimeOfDay)) || monday != curweek)
                        {
                            day = 7 - curweek + monday;
                        }
                        tmpDate = DateTime.Now.AddDays(day);
                        ReportSettings.LastReport = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, ReportSettings.Time.Hour, ReportSettings.Time.Minute, 0);
                    }
                    else if (ReportSettings.ReportMode == CounterReportMode.Monthly)
                    {
                        // Value 32 means the last day of the month. In the 30-day months and
                        // February, a smaller day that does not fit is clamped and written back to
                        // MonthDay; for example, 30 in a non-leap February becomes 28.
                        day = ReportSettings.RealMonthDay;
                        switch (DateTime.Now.Month)
                        {
                            case 2:
                            case 4:
                            case 6:
                            case 9:
                            case 11:
                                if ((day > DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month)) && day != 32)
                                {
                                    day = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                                    ReportSettings.MonthDay = day;
                                   
                                }
                                break;
                        }
                        if (day == 32)
                        {
                            day = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);                            
                        }
                        // The target moves to next month only when its day is before today's date.
                        // Example: on April 15 a day of 10 becomes May 10, and on April 20 the
                        // value 32 becomes April 30. Min then clamps the day to the length of the
                        // chosen month.
                        tmpDate = DateTime.Now.AddMonths(day < DateTime.Now.Day ? 1 : 0);
                        day = Math.Min(day, DateTime.DaysInMonth(tmpDate.Year, tmpDate.Month));
                        ReportSettings.LastReport = new DateTime(tmpDate.Year, tmpDate.Month, day, ReportSettings.Time.Hour, ReportSettings.Time.Minute, 0);
                    }
                    QuickView view = ReportSettingsValue.GetView(ReportSettings.ReportId);
                    // When the view has no items, the user is asked to confirm. Answering No
                    // returns without setting DialogResult, so the dialog stays open.
                    if (null!= view && view.ManagerView.DisplayItemTotalCount < 1)
                    {
                        // Right-to-left cultures get a message box with right alignment and RTL
                        // reading order.
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            if (MessageBox.Show(this, LocalizeManager.GetLocalized("message_view_have_no_items"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (MessageBox.Show(this, LocalizeManager.GetLocalized("message_view_have_no_items"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    // Setting DialogResult on a modal form closes it and reports OK to the caller.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged at debug level, and the dialog stays open with
                // DialogResult unset.
                ExportData.logger.Debug("DevicePropertiesReportSettings: Exception caught: ", ex);
            }
        }



        /// <summary>
        /// Fill all fields with required data, according to ReportSettings object
        /// </summary>
        private void CounterReportSettings_Shown(object sender, EventArgs e)
        {
            tbReportName.Text = ReportSettings.ReportName;
            cbInterval.SelectedIndex = (int)ReportSettings.ReportMode;
            tPTime.Value = ReportSettings.Time;
            cbDay.SelectedIndex = (int)ReportSettings.WeekDay;
            // Reverses the +1 mapping from btOk_Click, so a stored 32 selects the "last day of the
            // month" entry at index 31.
            cbDate.SelectedIndex =( ReportSettings.RealMonthDay -1);
            tbEmail.Text = ReportSettings.EmailAddresses;
            cbFormat.SelectedIndex = (int)ReportSettings.FileFormat;
            tbEmailSubject.Text = ReportSettings.EmailSubject; 
            // Brings the enabled state of the day and date combos into line with the loaded
            // interval.
            UpdateControls();
        }


        /// <summary>
        /// Updates enabled state for controls, according to report mode
        /// </summary>
        private void UpdateControls()
        {
            // The weekday combo is enabled only for interval index 1, and the date combo only for
            // index 2. Other indices leave both disabled.
            cbDay.Enabled = cbInterval.SelectedIndex == 1;
            cbDate.Enabled = cbInterval.SelectedIndex == 2;
        }

        /// <summary>
        /// Just update controls
        /// </summary>
        private void cbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Close window without applying settings
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // btCancel also has DialogResult.Cancel set in the designer and is the form's
            // CancelButton, so Esc ends the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        bool isAutomaticHelp = false;
        /// <summary>
        /// The help topic title comes from this form's type name, with the new or old naming chosen
        /// by whether the workbench help file is English or Japanese.
        /// </summary>
        private void CounterReportSettings_HelpRequested(object sender, HelpEventArgs hlpevent)
        {            
            if (!isAutomaticHelp)
            {
                if (WorkbenchForm.Instance.IsHelpFileENorJA)
                    Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
                else
                    Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; base.Dispose always
            // runs afterward.
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents using the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevicePropertiesReportSettings));
            this.tPTime = new System.Windows.Forms.DateTimePicker();
            this.tbEmailSubject = new System.Windows.Forms.TextBox();
            this.lblEmailSubject = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.cbDay = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.cbInterval = new System.Windows.Forms.ComboBox();
            this.tbReportName = new System.Windows.Forms.TextBox();
            this.lblReportName = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbDate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tPTime
            // 
            resources.ApplyResources(this.tPTime, "tPTime");
            this.tPTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tPTime.Name = "tPTime";
            this.tPTime.ShowUpDown = true;
            // 
            // tbEmailSubject
            // 
            resources.ApplyResources(this.tbEmailSubject, "tbEmailSubject");
            this.tbEmailSubject.Name = "tbEmailSubject";
            // 
            // lblEmailSubject
            // 
            resources.ApplyResources(this.lblEmailSubject, "lblEmailSubject");
            this.lblEmailSubject.Name = "lblEmailSubject";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // cbFormat
            // 
            resources.ApplyResources(this.cbFormat, "cbFormat");
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Items.AddRange(new object[] {
            resources.GetString("cbFormat.Items"),
            resources.GetString("cbFormat.Items1")});
            this.cbFormat.Name = "cbFormat";
            // 
            // cbDay
            // 
            resources.ApplyResources(this.cbDay, "cbDay");
            this.cbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDay.FormattingEnabled = true;
            this.cbDay.Items.AddRange(new object[] {
            resources.GetString("cbDay.Items"),
            resources.GetString("cbDay.Items1"),
            resources.GetString("cbDay.Items2"),
            resources.GetString("cbDay.Items3"),
            resources.GetString("cbDay.Items4"),
            resources.GetString("cbDay.Items5"),
            resources.GetString("cbDay.Items6")});
            this.cbDay.Name = "cbDay";
            // 
            // lblFormat
            // 
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Name = "lblFormat";
            // 
            // lblDay
            // 
            resources.ApplyResources(this.lblDay, "lblDay");
            this.lblDay.Name = "lblDay";
            // 
            // tbEmail
            // 
            resources.ApplyResources(this.tbEmail, "tbEmail");
            this.tbEmail.Name = "tbEmail";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // cbInterval
            // 
            resources.ApplyResources(this.cbInterval, "cbInterval");
            this.cbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterval.FormattingEnabled = true;
            this.cbInterval.Items.AddRange(new object[] {
            resources.GetString("cbInterval.Items"),
            resources.GetString("cbInterval.Items1"),
            resources.GetString("cbInterval.Items2")});
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.SelectedIndexChanged += new System.EventHandler(this.cbInterval_SelectedIndexChanged);
            // 
            // tbReportName
            // 
            resources.ApplyResources(this.tbReportName, "tbReportName");
            this.tbReportName.Name = "tbReportName";
            // 
            // lblReportName
            // 
            resources.ApplyResources(this.lblReportName, "lblReportName");
            this.lblReportName.Name = "lblReportName";
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // cbDate
            // 
            this.cbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDate.FormattingEnabled = true;
            resources.ApplyResources(this.cbDate, "cbDate");
            this.cbDate.Name = "cbDate";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // DevicePropertiesReportSettings
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDate);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tPTime);
            this.Controls.Add(this.tbEmailSubject);
            this.Controls.Add(this.lblReportName);
            this.Controls.Add(this.tbReportName);
            this.Controls.Add(this.lblEmailSubject);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.cbInterval);            
            this.Controls.Add(this.cbFormat);            
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.cbDay);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.tbEmail);            
            this.MaximizeBox = false;
            this.Name = "CounterReportSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.CounterReportSettings_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CounterReportSettings_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox tbReportName;
        private Label lblReportName;
        private ComboBox cbInterval;        
        private Label lblInterval;
        private Label lblTime;
        private Label lblDate;
        private ComboBox cbDay;        
        private Label lblDay;
        private TextBox tbEmail;       
        private TextBox tbEmailSubject;
        private Label lblEmailSubject;
        private ComboBox cbFormat;        
        private Label lblFormat;
        private DateTimePicker tPTime;
        private Button btOk;
        private Button btCancel;
        /// <summary>
        /// cbDate has no designer items; the constructor fills it at run time.
        /// </summary>
        private ComboBox cbDate;
        private Label label3;
        private Label label1;



    }

    
}
