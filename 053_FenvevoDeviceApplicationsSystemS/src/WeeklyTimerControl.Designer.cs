namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    using System;
    using System.Windows.Forms;
    
    partial class WeeklyTimerControl
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeeklyTimerControl));

            this.panelWeeklyTimer = new System.Windows.Forms.Panel();
            this.panelDayOfTheWeek = new System.Windows.Forms.Panel();
            this.labelDayOfTheWeek = new System.Windows.Forms.Label();
            this.panelPowerOn = new System.Windows.Forms.Panel();
            this.radioButtonPowerOnOff = new System.Windows.Forms.RadioButton();
            this.radioButtonPowerOnOn = new System.Windows.Forms.RadioButton();
            this.labelPowerOn = new System.Windows.Forms.Label();
            this.panelOnTimerTime = new System.Windows.Forms.Panel();
            this.dateTimePickerOnTimer = new System.Windows.Forms.DateTimePicker();
            this.labelOnTimerTime = new System.Windows.Forms.Label();
            this.panelPowerOff = new System.Windows.Forms.Panel();
            this.radioButtonPowerOffOff = new System.Windows.Forms.RadioButton();
            this.radioButtonPowerOffOn = new System.Windows.Forms.RadioButton();
            this.labelPowerOff = new System.Windows.Forms.Label();
            this.panelOffTimerTime = new System.Windows.Forms.Panel();
            this.dateTimePickerOffTimer = new System.Windows.Forms.DateTimePicker();
            this.labelOffTimerTime = new System.Windows.Forms.Label();
            this.panelWeeklyTimer.SuspendLayout();
            this.panelDayOfTheWeek.SuspendLayout();
            this.panelPowerOn.SuspendLayout();
            this.panelOnTimerTime.SuspendLayout();
            this.panelPowerOff.SuspendLayout();
            this.panelOffTimerTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWeeklyTimer
            // 
            resources.ApplyResources(this.panelWeeklyTimer, "panelWeeklyTimer");
            this.panelWeeklyTimer.BackColor = System.Drawing.Color.White;
            this.panelWeeklyTimer.Controls.Add(this.panelDayOfTheWeek);
            this.panelWeeklyTimer.Controls.Add(this.panelPowerOn);
            this.panelWeeklyTimer.Controls.Add(this.panelOnTimerTime);
            this.panelWeeklyTimer.Controls.Add(this.panelPowerOff);
            this.panelWeeklyTimer.Controls.Add(this.panelOffTimerTime);
            this.panelWeeklyTimer.Name = "panelWeeklyTimer";
            // 
            // panelDayOfTheWeek
            // 
            this.panelDayOfTheWeek.BackColor = System.Drawing.Color.Transparent;
            this.panelDayOfTheWeek.Controls.Add(this.labelDayOfTheWeek);
            resources.ApplyResources(this.panelDayOfTheWeek, "panelDayOfTheWeek");
            this.panelDayOfTheWeek.Name = "panelDayOfTheWeek";
            // 
            // labelDayOfTheWeek
            // 
            resources.ApplyResources(this.labelDayOfTheWeek, "labelDayOfTheWeek");
            this.labelDayOfTheWeek.Name = "labelDayOfTheWeek";
            // 
            // panelPowerOn
            // 
            this.panelPowerOn.BackColor = System.Drawing.Color.Transparent;
            this.panelPowerOn.Controls.Add(this.radioButtonPowerOnOff);
            this.panelPowerOn.Controls.Add(this.radioButtonPowerOnOn);
            this.panelPowerOn.Controls.Add(this.labelPowerOn);
            resources.ApplyResources(this.panelPowerOn, "panelPowerOn");
            this.panelPowerOn.Name = "panelPowerOn";
            // 
            // radioButtonPowerOnOff
            // 
            resources.ApplyResources(this.radioButtonPowerOnOff, "radioButtonPowerOnOff");
            this.radioButtonPowerOnOff.Name = "radioButtonPowerOnOff";
            this.radioButtonPowerOnOff.TabStop = true;
            this.radioButtonPowerOnOff.UseVisualStyleBackColor = true;
            this.radioButtonPowerOnOff.CheckedChanged += new System.EventHandler(this.RadioButtonPowerOnOffCheckedChanged);
            // 
            // radioButtonPowerOnOn
            // 
            resources.ApplyResources(this.radioButtonPowerOnOn, "radioButtonPowerOnOn");
            this.radioButtonPowerOnOn.Name = "radioButtonPowerOnOn";
            this.radioButtonPowerOnOn.TabStop = true;
            this.radioButtonPowerOnOn.UseVisualStyleBackColor = true;
            this.radioButtonPowerOnOn.CheckedChanged += new System.EventHandler(this.RadioButtonPowerOnOffCheckedChanged);
            // 
            // labelPowerOn
            // 
            resources.ApplyResources(this.labelPowerOn, "labelPowerOn");
            this.labelPowerOn.Name = "labelPowerOn";
            // 
            // panelOnTimerTime
            // 
            this.panelOnTimerTime.BackColor = System.Drawing.Color.Transparent;
            this.panelOnTimerTime.Controls.Add(this.dateTimePickerOnTimer);
            this.panelOnTimerTime.Controls.Add(this.labelOnTimerTime);
            resources.ApplyResources(this.panelOnTimerTime, "panelOnTimerTime");
            this.panelOnTimerTime.Name = "panelOnTimerTime";
            // 
            // dateTimePickerOnTimer
            // 
            resources.ApplyResources(this.dateTimePickerOnTimer, "dateTimePickerOnTimer");
            this.dateTimePickerOnTimer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOnTimer.Name = "dateTimePickerOnTimer";
            this.dateTimePickerOnTimer.ShowUpDown = true;
            // 
            // labelOnTimerTime
            // 
            resources.ApplyResources(this.labelOnTimerTime, "labelOnTimerTime");
            this.labelOnTimerTime.Name = "labelOnTimerTime";
            // 
            // panelPowerOff
            // 
            this.panelPowerOff.BackColor = System.Drawing.Color.Transparent;
            this.panelPowerOff.Controls.Add(this.radioButtonPowerOffOff);
            this.panelPowerOff.Controls.Add(this.radioButtonPowerOffOn);
            this.panelPowerOff.Controls.Add(this.labelPowerOff);
            resources.ApplyResources(this.panelPowerOff, "panelPowerOff");
            this.panelPowerOff.Name = "panelPowerOff";
            // 
            // radioButtonPowerOffOff
            // 
            resources.ApplyResources(this.radioButtonPowerOffOff, "radioButtonPowerOffOff");
            this.radioButtonPowerOffOff.Name = "radioButtonPowerOffOff";
            this.radioButtonPowerOffOff.TabStop = true;
            this.radioButtonPowerOffOff.UseVisualStyleBackColor = true;
            this.radioButtonPowerOffOff.CheckedChanged += new System.EventHandler(this.RadioButtonPowerOnOffCheckedChanged);
            // 
            // radioButtonPowerOffOn
            // 
            resources.ApplyResources(this.radioButtonPowerOffOn, "radioButtonPowerOffOn");
            this.radioButtonPowerOffOn.Name = "radioButtonPowerOffOn";
            this.radioButtonPowerOffOn.TabStop = true;
            this.radioButtonPowerOffOn.UseVisualStyleBackColor = true;
            this.radioButtonPowerOffOn.CheckedChanged += new System.EventHandler(this.RadioButtonPowerOnOffCheckedChanged);
            // 
            // labelPowerOff
            // 
            resources.ApplyResources(this.labelPowerOff, "labelPowerOff");
            this.labelPowerOff.Name = "labelPowerOff";
            // 
            // panelOffTimerTime
            // 
            this.panelOffTimerTime.BackColor = System.Drawing.Color.Transparent;
            this.panelOffTimerTime.Controls.Add(this.dateTimePickerOffTimer);
            this.panelOffTimerTime.Controls.Add(this.labelOffTimerTime);
            resources.ApplyResources(this.panelOffTimerTime, "panelOffTimerTime");
            this.panelOffTimerTime.Name = "panelOffTimerTime";
            // 
            // dateTimePickerOffTimer
            // 
            resources.ApplyResources(this.dateTimePickerOffTimer, "dateTimePickerOffTimer");
            this.dateTimePickerOffTimer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOffTimer.Name = "dateTimePickerOffTimer";
            this.dateTimePickerOffTimer.ShowUpDown = true;
            // 
            // labelOffTimerTime
            // 
            resources.ApplyResources(this.labelOffTimerTime, "labelOffTimerTime");
            this.labelOffTimerTime.Name = "labelOffTimerTime";
            // 
            // WeeklyTimerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelWeeklyTimer);
            this.Name = "WeeklyTimerControl";
            resources.ApplyResources(this, "$this");
            this.panelWeeklyTimer.ResumeLayout(false);
            this.panelDayOfTheWeek.ResumeLayout(false);
            this.panelDayOfTheWeek.PerformLayout();
            this.panelPowerOn.ResumeLayout(false);
            this.panelPowerOn.PerformLayout();
            this.panelOnTimerTime.ResumeLayout(false);
            this.panelOnTimerTime.PerformLayout();
            this.panelPowerOff.ResumeLayout(false);
            this.panelPowerOff.PerformLayout();
            this.panelOffTimerTime.ResumeLayout(false);
            this.panelOffTimerTime.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelWeeklyTimer;
        private System.Windows.Forms.Panel panelDayOfTheWeek;
        private System.Windows.Forms.Panel panelPowerOn;
        private System.Windows.Forms.RadioButton radioButtonPowerOnOff;
        private System.Windows.Forms.RadioButton radioButtonPowerOnOn;
        private System.Windows.Forms.Label labelPowerOn;
        private System.Windows.Forms.Panel panelOnTimerTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerOnTimer;
        private System.Windows.Forms.Label labelOnTimerTime;
        private System.Windows.Forms.Panel panelPowerOff;
        private System.Windows.Forms.RadioButton radioButtonPowerOffOff;
        private System.Windows.Forms.RadioButton radioButtonPowerOffOn;
        private System.Windows.Forms.Label labelPowerOff;
        private System.Windows.Forms.Panel panelOffTimerTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerOffTimer;
        private System.Windows.Forms.Label labelOffTimerTime;
        private Label labelDayOfTheWeek;
        #endregion
    }
}
