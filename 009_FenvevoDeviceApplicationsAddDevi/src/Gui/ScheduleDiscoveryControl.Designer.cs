namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
	partial class ScheduleDiscoveryControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelPrompt;
		private System.Windows.Forms.RadioButton radioButtonRecurrently;
		private System.Windows.Forms.RadioButton radioButtonImmediately;
		private System.Windows.Forms.Panel panelSeparator;
		private System.Windows.Forms.RadioButton radioButtonWeekly;
		private System.Windows.Forms.RadioButton radioButtonDaily;
		private System.Windows.Forms.RadioButton radioButtonMonthly;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelTime;
		private System.Windows.Forms.DateTimePicker timePicker;
		private System.Windows.Forms.ComboBox comboBoxDay;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Label labelDay;
		private System.Windows.Forms.ComboBox comboBoxDaysOfMonth;

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleDiscoveryControl));
			this.labelPrompt = new System.Windows.Forms.Label();
			this.radioButtonImmediately = new System.Windows.Forms.RadioButton();
			this.radioButtonRecurrently = new System.Windows.Forms.RadioButton();
			this.panelSeparator = new System.Windows.Forms.Panel();
			this.radioButtonMonthly = new System.Windows.Forms.RadioButton();
			this.radioButtonDaily = new System.Windows.Forms.RadioButton();
			this.radioButtonWeekly = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.timePicker = new System.Windows.Forms.DateTimePicker();
			this.labelTime = new System.Windows.Forms.Label();
			this.labelDay = new System.Windows.Forms.Label();
			this.labelDate = new System.Windows.Forms.Label();
			this.comboBoxDay = new System.Windows.Forms.ComboBox();
			this.comboBoxDaysOfMonth = new System.Windows.Forms.ComboBox();
			this.panelCenter.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTopCaption
			// 
			resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
			// 
			// panelCenter
			// 
			this.panelCenter.Controls.Add(this.comboBoxDaysOfMonth);
			this.panelCenter.Controls.Add(this.comboBoxDay);
			this.panelCenter.Controls.Add(this.labelDate);
			this.panelCenter.Controls.Add(this.labelDay);
			this.panelCenter.Controls.Add(this.labelTime);
			this.panelCenter.Controls.Add(this.timePicker);
			this.panelCenter.Controls.Add(this.panel1);
			this.panelCenter.Controls.Add(this.radioButtonWeekly);
			this.panelCenter.Controls.Add(this.radioButtonDaily);
			this.panelCenter.Controls.Add(this.radioButtonMonthly);
			this.panelCenter.Controls.Add(this.panelSeparator);
			this.panelCenter.Controls.Add(this.labelPrompt);
			resources.ApplyResources(this.panelCenter, "panelCenter");
			// 
			// labelTopDescription
			// 
			resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
			// 
			// labelPrompt
			// 
			resources.ApplyResources(this.labelPrompt, "labelPrompt");
			this.labelPrompt.Name = "labelPrompt";
			// 
			// radioButtonImmediately
			// 
			resources.ApplyResources(this.radioButtonImmediately, "radioButtonImmediately");
			this.radioButtonImmediately.Checked = true;
			this.radioButtonImmediately.Name = "radioButtonImmediately";
			this.radioButtonImmediately.TabStop = true;
			this.radioButtonImmediately.UseVisualStyleBackColor = true;
			this.radioButtonImmediately.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonRecurrently
			// 
			resources.ApplyResources(this.radioButtonRecurrently, "radioButtonRecurrently");
			this.radioButtonRecurrently.Name = "radioButtonRecurrently";
			this.radioButtonRecurrently.UseVisualStyleBackColor = true;
			// 
			// panelSeparator
			// 
			resources.ApplyResources(this.panelSeparator, "panelSeparator");
			this.panelSeparator.Name = "panelSeparator";
			this.panelSeparator.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSeparator_Paint);
			// 
			// radioButtonMonthly
			// 
			resources.ApplyResources(this.radioButtonMonthly, "radioButtonMonthly");
			this.radioButtonMonthly.Name = "radioButtonMonthly";
			this.radioButtonMonthly.TabStop = true;
			this.radioButtonMonthly.UseVisualStyleBackColor = true;
			this.radioButtonMonthly.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonDaily
			// 
			resources.ApplyResources(this.radioButtonDaily, "radioButtonDaily");
			this.radioButtonDaily.Checked = true;
			this.radioButtonDaily.Name = "radioButtonDaily";
			this.radioButtonDaily.TabStop = true;
			this.radioButtonDaily.UseVisualStyleBackColor = true;
			this.radioButtonDaily.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonWeekly
			// 
			resources.ApplyResources(this.radioButtonWeekly, "radioButtonWeekly");
			this.radioButtonWeekly.Name = "radioButtonWeekly";
			this.radioButtonWeekly.TabStop = true;
			this.radioButtonWeekly.UseVisualStyleBackColor = true;
			this.radioButtonWeekly.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.radioButtonRecurrently);
			this.panel1.Controls.Add(this.radioButtonImmediately);
			this.panel1.Name = "panel1";
			// 
			// timePicker
			// 
			resources.ApplyResources(this.timePicker, "timePicker");
			this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.timePicker.Name = "timePicker";
			this.timePicker.ShowUpDown = true;
			// 
			// labelTime
			// 
			resources.ApplyResources(this.labelTime, "labelTime");
			this.labelTime.Name = "labelTime";
			// 
			// labelDay
			// 
			resources.ApplyResources(this.labelDay, "labelDay");
			this.labelDay.Name = "labelDay";
			// 
			// labelDate
			// 
			resources.ApplyResources(this.labelDate, "labelDate");
			this.labelDate.Name = "labelDate";
			// 
			// comboBoxDay
			// 
			this.comboBoxDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxDay, "comboBoxDay");
			this.comboBoxDay.FormattingEnabled = true;
			this.comboBoxDay.Items.AddRange(new object[] {
            resources.GetString("comboBoxDay.Items"),
            resources.GetString("comboBoxDay.Items1"),
            resources.GetString("comboBoxDay.Items2"),
            resources.GetString("comboBoxDay.Items3"),
            resources.GetString("comboBoxDay.Items4"),
            resources.GetString("comboBoxDay.Items5"),
            resources.GetString("comboBoxDay.Items6")});
			this.comboBoxDay.Name = "comboBoxDay";
			// 
			// comboBoxDaysOfMonth
			// 
			this.comboBoxDaysOfMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxDaysOfMonth, "comboBoxDaysOfMonth");
			this.comboBoxDaysOfMonth.FormattingEnabled = true;
			this.comboBoxDaysOfMonth.Name = "comboBoxDaysOfMonth";
			// 
			// ScheduleDiscoveryControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "ScheduleDiscoveryControl";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.ScheduleDiscoveryDlg_Shown);
			this.panelCenter.ResumeLayout(false);
			this.panelCenter.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
