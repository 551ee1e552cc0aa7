using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class WeeklyTimerSettingsSection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeeklyTimerSettingsSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelWeeklyTimer = new System.Windows.Forms.Panel();
            this.radioButtonWeeklyTimerOff = new System.Windows.Forms.RadioButton();
            this.radioButtonWeeklyTimerOn = new System.Windows.Forms.RadioButton();
            this.labelWeeklyTimer = new System.Windows.Forms.Label();
            this.panelSchedule = new System.Windows.Forms.Panel();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.panelDaysOfTheWeek = new System.Windows.Forms.Panel();
            this.weeklyTimerControlSaturday = new WeeklyTimerControl();
            this.weeklyTimerControlFriday = new WeeklyTimerControl();
            this.weeklyTimerControlThursday = new WeeklyTimerControl();
            this.weeklyTimerControlWednesday = new WeeklyTimerControl();
            this.weeklyTimerControlTuesday = new WeeklyTimerControl();
            this.weeklyTimerControlMonday = new WeeklyTimerControl();
            this.weeklyTimerControlSunday = new WeeklyTimerControl();
            this.panelRetrySettings = new System.Windows.Forms.Panel();
            this.labelRetry = new System.Windows.Forms.Label();
            this.panelRetryTimes = new System.Windows.Forms.Panel();
            this.comboBoxRetryTimes = new ComboBoxExt();
            this.panelRetryTimesValue = new System.Windows.Forms.Panel();
            this.lblNumTimes = new System.Windows.Forms.Label();
            this.numericUpDownRetryTimesValue = new System.Windows.Forms.NumericUpDown();
            this.labelRetryTimes = new System.Windows.Forms.Label();
            this.panelRetryInterval = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownRetryInterval = new System.Windows.Forms.NumericUpDown();
            this.labelRetryInterval = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelWeeklyTimer.SuspendLayout();
            this.panelSchedule.SuspendLayout();
            this.panelDaysOfTheWeek.SuspendLayout();
            this.panelRetrySettings.SuspendLayout();
            this.panelRetryTimes.SuspendLayout();
            this.panelRetryTimesValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetryTimesValue)).BeginInit();
            this.panelRetryInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetryInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.panelWeeklyTimer);
            this.flowPanel.Controls.Add(this.panelSchedule);
            this.flowPanel.Controls.Add(this.panelDaysOfTheWeek);
            this.flowPanel.Controls.Add(this.panelRetrySettings);
            this.flowPanel.Controls.Add(this.panelRetryTimes);
            this.flowPanel.Controls.Add(this.panelRetryTimesValue);
            this.flowPanel.Controls.Add(this.panelRetryInterval);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelWeeklyTimer
            // 
            this.panelWeeklyTimer.BackColor = System.Drawing.Color.Transparent;
            this.panelWeeklyTimer.Controls.Add(this.radioButtonWeeklyTimerOff);
            this.panelWeeklyTimer.Controls.Add(this.radioButtonWeeklyTimerOn);
            this.panelWeeklyTimer.Controls.Add(this.labelWeeklyTimer);
            resources.ApplyResources(this.panelWeeklyTimer, "panelWeeklyTimer");
            this.panelWeeklyTimer.Name = "panelWeeklyTimer";
            // 
            // radioButtonWeeklyTimerOff
            // 
            resources.ApplyResources(this.radioButtonWeeklyTimerOff, "radioButtonWeeklyTimerOff");
            this.radioButtonWeeklyTimerOff.Name = "radioButtonWeeklyTimerOff";
            this.radioButtonWeeklyTimerOff.TabStop = true;
            this.radioButtonWeeklyTimerOff.Tag = "Off";
            this.radioButtonWeeklyTimerOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonWeeklyTimerOn
            // 
            resources.ApplyResources(this.radioButtonWeeklyTimerOn, "radioButtonWeeklyTimerOn");
            this.radioButtonWeeklyTimerOn.Name = "radioButtonWeeklyTimerOn";
            this.radioButtonWeeklyTimerOn.TabStop = true;
            this.radioButtonWeeklyTimerOn.Tag = "On";
            this.radioButtonWeeklyTimerOn.UseVisualStyleBackColor = true;
            // 
            // labelWeeklyTimer
            // 
            resources.ApplyResources(this.labelWeeklyTimer, "labelWeeklyTimer");
            this.labelWeeklyTimer.Name = "labelWeeklyTimer";
            // 
            // panelSchedule
            // 
            this.panelSchedule.BackColor = System.Drawing.Color.Transparent;
            this.panelSchedule.Controls.Add(this.labelSchedule);
            resources.ApplyResources(this.panelSchedule, "panelSchedule");
            this.panelSchedule.Name = "panelSchedule";
            // 
            // labelSchedule
            // 
            resources.ApplyResources(this.labelSchedule, "labelSchedule");
            this.labelSchedule.Name = "labelSchedule";
            // 
            // panelDaysOfTheWeek
            // 
            resources.ApplyResources(this.panelDaysOfTheWeek, "panelDaysOfTheWeek");
            this.panelDaysOfTheWeek.BackColor = System.Drawing.Color.Transparent;
            this.panelDaysOfTheWeek.Controls.Add(this.weeklyTimerControlSaturday);
            this.panelDaysOfTheWeek.Controls.Add(this.weeklyTimerControlFriday);
            this.panelDaysOfTheWeek.Controls.Add(this.weeklyTimerControlThursday);
            this.panelDaysOfTheWeek.Controls.Add(this.weeklyTimerControlWednesday);
            this.panelDaysOfTheWeek.Controls.Add(this.weeklyTimerControlTuesday);
            this.panelDaysOfTheWeek.Controls.Add(this.weeklyTimerControlMonday);
            this.panelDaysOfTheWeek.Controls.Add(this.weeklyTimerControlSunday);
            this.panelDaysOfTheWeek.Name = "panelDaysOfTheWeek";
            // 
            // weeklyTimerControlSaturday
            // 
            this.weeklyTimerControlSaturday.BackColor = System.Drawing.Color.Transparent;
            this.weeklyTimerControlSaturday.DayOfTheWeek = "Saturday";
            this.weeklyTimerControlSaturday.isChanged = false;
            this.weeklyTimerControlSaturday.isMultisetStyle = false;
            resources.ApplyResources(this.weeklyTimerControlSaturday, "weeklyTimerControlSaturday");
            this.weeklyTimerControlSaturday.Name = "weeklyTimerControlSaturday";
            // 
            // weeklyTimerControlFriday
            // 
            this.weeklyTimerControlFriday.BackColor = System.Drawing.Color.Transparent;
            this.weeklyTimerControlFriday.DayOfTheWeek = "Friday";
            this.weeklyTimerControlFriday.isChanged = false;
            this.weeklyTimerControlFriday.isMultisetStyle = false;
            resources.ApplyResources(this.weeklyTimerControlFriday, "weeklyTimerControlFriday");
            this.weeklyTimerControlFriday.Name = "weeklyTimerControlFriday";
            // 
            // weeklyTimerControlThursday
            // 
            this.weeklyTimerControlThursday.BackColor = System.Drawing.Color.Transparent;
            this.weeklyTimerControlThursday.DayOfTheWeek = "Thursday";
            this.weeklyTimerControlThursday.isChanged = false;
            this.weeklyTimerControlThursday.isMultisetStyle = false;
            resources.ApplyResources(this.weeklyTimerControlThursday, "weeklyTimerControlThursday");
            this.weeklyTimerControlThursday.Name = "weeklyTimerControlThursday";
            // 
            // weeklyTimerControlWednesday
            // 
            this.weeklyTimerControlWednesday.BackColor = System.Drawing.Color.Transparent;
            this.weeklyTimerControlWednesday.DayOfTheWeek = "Wednesday";
            this.weeklyTimerControlWednesday.isChanged = false;
            this.weeklyTimerControlWednesday.isMultisetStyle = false;
            resources.ApplyResources(this.weeklyTimerControlWednesday, "weeklyTimerControlWednesday");
            this.weeklyTimerControlWednesday.Name = "weeklyTimerControlWednesday";
            // 
            // weeklyTimerControlTuesday
            // 
            this.weeklyTimerControlTuesday.BackColor = System.Drawing.Color.Transparent;
            this.weeklyTimerControlTuesday.DayOfTheWeek = "Tuesday";
            this.weeklyTimerControlTuesday.isChanged = false;
            this.weeklyTimerControlTuesday.isMultisetStyle = false;
            resources.ApplyResources(this.weeklyTimerControlTuesday, "weeklyTimerControlTuesday");
            this.weeklyTimerControlTuesday.Name = "weeklyTimerControlTuesday";
            // 
            // weeklyTimerControlMonday
            // 
            this.weeklyTimerControlMonday.BackColor = System.Drawing.Color.Transparent;
            this.weeklyTimerControlMonday.DayOfTheWeek = "Monday";
            this.weeklyTimerControlMonday.isChanged = false;
            this.weeklyTimerControlMonday.isMultisetStyle = false;
            resources.ApplyResources(this.weeklyTimerControlMonday, "weeklyTimerControlMonday");
            this.weeklyTimerControlMonday.Name = "weeklyTimerControlMonday";
            // 
            // weeklyTimerControlSunday
            // 
            this.weeklyTimerControlSunday.BackColor = System.Drawing.Color.Transparent;
            this.weeklyTimerControlSunday.DayOfTheWeek = "Sunday";
            this.weeklyTimerControlSunday.isChanged = false;
            this.weeklyTimerControlSunday.isMultisetStyle = false;
            resources.ApplyResources(this.weeklyTimerControlSunday, "weeklyTimerControlSunday");
            this.weeklyTimerControlSunday.Name = "weeklyTimerControlSunday";
            // 
            // panelRetrySettings
            // 
            this.panelRetrySettings.BackColor = System.Drawing.Color.Transparent;
            this.panelRetrySettings.Controls.Add(this.labelRetry);
            resources.ApplyResources(this.panelRetrySettings, "panelRetrySettings");
            this.panelRetrySettings.Name = "panelRetrySettings";
            // 
            // labelRetry
            // 
            resources.ApplyResources(this.labelRetry, "labelRetry");
            this.labelRetry.Name = "labelRetry";
            // 
            // panelRetryTimes
            // 
            this.panelRetryTimes.BackColor = System.Drawing.Color.Transparent;
            this.panelRetryTimes.Controls.Add(this.comboBoxRetryTimes);
            resources.ApplyResources(this.panelRetryTimes, "panelRetryTimes");
            this.panelRetryTimes.Name = "panelRetryTimes";
            // 
            // comboBoxRetryTimes
            // 
            this.comboBoxRetryTimes.DataSourceExt = null;
            this.comboBoxRetryTimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRetryTimes.FormattingEnabled = true;
            this.comboBoxRetryTimes.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxRetryTimes, "comboBoxRetryTimes");
            this.comboBoxRetryTimes.Name = "comboBoxRetryTimes";
            this.comboBoxRetryTimes.SelectedIndexExt = -1;
            this.comboBoxRetryTimes.SelectedLSItem = null;
            this.comboBoxRetryTimes.SelectedLSString = null;
            this.comboBoxRetryTimes.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRetryTimesSelectedIndexChanged);
            // 
            // panelRetryTimesValue
            // 
            this.panelRetryTimesValue.BackColor = System.Drawing.Color.Transparent;
            this.panelRetryTimesValue.Controls.Add(this.lblNumTimes);
            this.panelRetryTimesValue.Controls.Add(this.numericUpDownRetryTimesValue);
            this.panelRetryTimesValue.Controls.Add(this.labelRetryTimes);
            resources.ApplyResources(this.panelRetryTimesValue, "panelRetryTimesValue");
            this.panelRetryTimesValue.Name = "panelRetryTimesValue";
            // 
            // lblNumTimes
            // 
            resources.ApplyResources(this.lblNumTimes, "lblNumTimes");
            this.lblNumTimes.Name = "lblNumTimes";
            // 
            // numericUpDownRetryTimesValue
            // 
            resources.ApplyResources(this.numericUpDownRetryTimesValue, "numericUpDownRetryTimesValue");
            this.numericUpDownRetryTimesValue.Name = "numericUpDownRetryTimesValue";
            // 
            // labelRetryTimes
            // 
            resources.ApplyResources(this.labelRetryTimes, "labelRetryTimes");
            this.labelRetryTimes.Name = "labelRetryTimes";
            // 
            // panelRetryInterval
            // 
            this.panelRetryInterval.BackColor = System.Drawing.Color.Transparent;
            this.panelRetryInterval.Controls.Add(this.label2);
            this.panelRetryInterval.Controls.Add(this.numericUpDownRetryInterval);
            this.panelRetryInterval.Controls.Add(this.labelRetryInterval);
            resources.ApplyResources(this.panelRetryInterval, "panelRetryInterval");
            this.panelRetryInterval.Name = "panelRetryInterval";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDownRetryInterval
            // 
            this.numericUpDownRetryInterval.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownRetryInterval.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.numericUpDownRetryInterval, "numericUpDownRetryInterval");
            this.numericUpDownRetryInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDownRetryInterval.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownRetryInterval.Name = "numericUpDownRetryInterval";
            this.numericUpDownRetryInterval.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownRetryInterval.Leave += new System.EventHandler(this.NumericUpDownLostFocus);
            // 
            // labelRetryInterval
            // 
            resources.ApplyResources(this.labelRetryInterval, "labelRetryInterval");
            this.labelRetryInterval.Name = "labelRetryInterval";
            // 
            // WeeklyTimerSettingsSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "WeeklyTimerSettingsSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.flowPanel.PerformLayout();
            this.panelWeeklyTimer.ResumeLayout(false);
            this.panelWeeklyTimer.PerformLayout();
            this.panelSchedule.ResumeLayout(false);
            this.panelSchedule.PerformLayout();
            this.panelDaysOfTheWeek.ResumeLayout(false);
            this.panelRetrySettings.ResumeLayout(false);
            this.panelRetrySettings.PerformLayout();
            this.panelRetryTimes.ResumeLayout(false);
            this.panelRetryTimesValue.ResumeLayout(false);
            this.panelRetryTimesValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetryTimesValue)).EndInit();
            this.panelRetryInterval.ResumeLayout(false);
            this.panelRetryInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetryInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel panelRetryTimesValue;
        private System.Windows.Forms.NumericUpDown numericUpDownRetryTimesValue;
        private System.Windows.Forms.Panel panelRetryInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownRetryInterval;
        private System.Windows.Forms.Label labelRetryInterval;
        private System.Windows.Forms.Panel panelSchedule;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Panel panelDaysOfTheWeek;
        private System.Windows.Forms.Panel panelRetrySettings;
        private System.Windows.Forms.Label labelRetry;
        private System.Windows.Forms.Panel panelRetryTimes;
        private System.Windows.Forms.Label labelRetryTimes;
        private ComboBoxExt comboBoxRetryTimes;
        private WeeklyTimerControl weeklyTimerControlSunday;
        private WeeklyTimerControl weeklyTimerControlMonday;
        private WeeklyTimerControl weeklyTimerControlTuesday;
        private WeeklyTimerControl weeklyTimerControlFriday;
        private WeeklyTimerControl weeklyTimerControlThursday;
        private WeeklyTimerControl weeklyTimerControlWednesday;
        private WeeklyTimerControl weeklyTimerControlSaturday;
        private System.Windows.Forms.Panel panelWeeklyTimer;
        private System.Windows.Forms.Label labelWeeklyTimer;
        private System.Windows.Forms.RadioButton radioButtonWeeklyTimerOff;
        private System.Windows.Forms.RadioButton radioButtonWeeklyTimerOn;
        private System.Windows.Forms.Label lblNumTimes;
        private System.Windows.Forms.Label label2;
    }
}
