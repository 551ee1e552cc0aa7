namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class DataSanitization
    {
        /// <summary>
        /// Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождает используемые ресурсы
        /// </summary>
        /// <param name="disposing">Признак освобождения управляемых ресурсов</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSanitization));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlScheduleASanitizationTime = new System.Windows.Forms.Panel();
            this.rdBtnReserveASanitizationTimeOff = new System.Windows.Forms.RadioButton();
            this.rdBtnReserveASanitizationTimeOn = new System.Windows.Forms.RadioButton();
            this.lblScheduleASanitizationTime = new System.Windows.Forms.Label();
            this.pnlReserveTimeYear = new System.Windows.Forms.Panel();
            this.numericUpDownYear = new System.Windows.Forms.NumericUpDown();
            this.lblYear = new System.Windows.Forms.Label();
            this.pnlReserveTimeMonth = new System.Windows.Forms.Panel();
            this.numericUpDownMonth = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlReserveTimeDay = new System.Windows.Forms.Panel();
            this.numericUpDownDay = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlReserveTimeHour = new System.Windows.Forms.Panel();
            this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlDeviceUserAfterSanitization = new System.Windows.Forms.Panel();
            this.rdBtnDeviceUseAfterSanitizationOff = new System.Windows.Forms.RadioButton();
            this.rdBtnDeviceUseAfterSanitizationOn = new System.Windows.Forms.RadioButton();
            this.lblDeviceUseAfterSanitization = new System.Windows.Forms.Label();
            this.pnlDataOverwriteMethod = new System.Windows.Forms.Panel();
            this.comboBoxDataOverwriteMethod = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblDataOverwriteMethod = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlScheduleASanitizationTime.SuspendLayout();
            this.pnlReserveTimeYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).BeginInit();
            this.pnlReserveTimeMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonth)).BeginInit();
            this.pnlReserveTimeDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).BeginInit();
            this.pnlReserveTimeHour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
            this.pnlDeviceUserAfterSanitization.SuspendLayout();
            this.pnlDataOverwriteMethod.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlScheduleASanitizationTime);
            this.flowPanel.Controls.Add(this.pnlReserveTimeYear);
            this.flowPanel.Controls.Add(this.pnlReserveTimeMonth);
            this.flowPanel.Controls.Add(this.pnlReserveTimeDay);
            this.flowPanel.Controls.Add(this.pnlReserveTimeHour);
            this.flowPanel.Controls.Add(this.pnlDeviceUserAfterSanitization);
            this.flowPanel.Controls.Add(this.pnlDataOverwriteMethod);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlScheduleASanitizationTime
            // 
            this.pnlScheduleASanitizationTime.Controls.Add(this.rdBtnReserveASanitizationTimeOff);
            this.pnlScheduleASanitizationTime.Controls.Add(this.rdBtnReserveASanitizationTimeOn);
            this.pnlScheduleASanitizationTime.Controls.Add(this.lblScheduleASanitizationTime);
            resources.ApplyResources(this.pnlScheduleASanitizationTime, "pnlScheduleASanitizationTime");
            this.pnlScheduleASanitizationTime.Name = "pnlScheduleASanitizationTime";
            // 
            // rdBtnReserveASanitizationTimeOff
            // 
            resources.ApplyResources(this.rdBtnReserveASanitizationTimeOff, "rdBtnReserveASanitizationTimeOff");
            this.rdBtnReserveASanitizationTimeOff.Name = "rdBtnReserveASanitizationTimeOff";
            this.rdBtnReserveASanitizationTimeOff.TabStop = true;
            this.rdBtnReserveASanitizationTimeOff.Tag = "Off";
            this.rdBtnReserveASanitizationTimeOff.UseVisualStyleBackColor = true;
            this.rdBtnReserveASanitizationTimeOff.CheckedChanged += new System.EventHandler(this.rdBtnReserveASanitizationTimeOn_CheckedChanged);
            // 
            // rdBtnReserveASanitizationTimeOn
            // 
            resources.ApplyResources(this.rdBtnReserveASanitizationTimeOn, "rdBtnReserveASanitizationTimeOn");
            this.rdBtnReserveASanitizationTimeOn.Name = "rdBtnReserveASanitizationTimeOn";
            this.rdBtnReserveASanitizationTimeOn.TabStop = true;
            this.rdBtnReserveASanitizationTimeOn.Tag = "On";
            this.rdBtnReserveASanitizationTimeOn.UseVisualStyleBackColor = true;
            this.rdBtnReserveASanitizationTimeOn.CheckedChanged += new System.EventHandler(this.rdBtnReserveASanitizationTimeOn_CheckedChanged);
            // 
            // lblScheduleASanitizationTime
            // 
            resources.ApplyResources(this.lblScheduleASanitizationTime, "lblScheduleASanitizationTime");
            this.lblScheduleASanitizationTime.Name = "lblScheduleASanitizationTime";
            // 
            // pnlReserveTimeYear
            // 
            this.pnlReserveTimeYear.Controls.Add(this.numericUpDownYear);
            this.pnlReserveTimeYear.Controls.Add(this.lblYear);
            resources.ApplyResources(this.pnlReserveTimeYear, "pnlReserveTimeYear");
            this.pnlReserveTimeYear.Name = "pnlReserveTimeYear";
            // 
            // numericUpDownYear
            // 
            resources.ApplyResources(this.numericUpDownYear, "numericUpDownYear");
            this.numericUpDownYear.Maximum = new decimal(new int[] { 2037, 0, 0, 0 });
            this.numericUpDownYear.Minimum = new decimal(new int[] { 2017, 0, 0, 0 });
            this.numericUpDownYear.Name = "numericUpDownYear";
            this.numericUpDownYear.Value = new decimal(new int[] { 2017, 0, 0, 0 });
            this.numericUpDownYear.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // lblYear
            // 
            resources.ApplyResources(this.lblYear, "lblYear");
            this.lblYear.Name = "lblYear";
            // 
            // pnlReserveTimeMonth
            // 
            this.pnlReserveTimeMonth.Controls.Add(this.numericUpDownMonth);
            this.pnlReserveTimeMonth.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlReserveTimeMonth, "pnlReserveTimeMonth");
            this.pnlReserveTimeMonth.Name = "pnlReserveTimeMonth";
            // 
            // numericUpDownMonth
            // 
            resources.ApplyResources(this.numericUpDownMonth, "numericUpDownMonth");
            this.numericUpDownMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericUpDownMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMonth.Name = "numericUpDownMonth";
            this.numericUpDownMonth.Value = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericUpDownMonth.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlReserveTimeDay
            // 
            this.pnlReserveTimeDay.Controls.Add(this.numericUpDownDay);
            this.pnlReserveTimeDay.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlReserveTimeDay, "pnlReserveTimeDay");
            this.pnlReserveTimeDay.Name = "pnlReserveTimeDay";
            // 
            // numericUpDownDay
            // 
            resources.ApplyResources(this.numericUpDownDay, "numericUpDownDay");
            this.numericUpDownDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDownDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownDay.Name = "numericUpDownDay";
            this.numericUpDownDay.Value = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownDay.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlReserveTimeHour
            // 
            this.pnlReserveTimeHour.Controls.Add(this.numericUpDownHour);
            this.pnlReserveTimeHour.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlReserveTimeHour, "pnlReserveTimeHour");
            this.pnlReserveTimeHour.Name = "pnlReserveTimeHour";
            // 
            // numericUpDownHour
            // 
            resources.ApplyResources(this.numericUpDownHour, "numericUpDownHour");
            this.numericUpDownHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDownHour.Name = "numericUpDownHour";
            this.numericUpDownHour.Value = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDownHour.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlDeviceUserAfterSanitization
            // 
            this.pnlDeviceUserAfterSanitization.Controls.Add(this.rdBtnDeviceUseAfterSanitizationOff);
            this.pnlDeviceUserAfterSanitization.Controls.Add(this.rdBtnDeviceUseAfterSanitizationOn);
            this.pnlDeviceUserAfterSanitization.Controls.Add(this.lblDeviceUseAfterSanitization);
            resources.ApplyResources(this.pnlDeviceUserAfterSanitization, "pnlDeviceUserAfterSanitization");
            this.pnlDeviceUserAfterSanitization.Name = "pnlDeviceUserAfterSanitization";
            // 
            // rdBtnDeviceUseAfterSanitizationOff
            // 
            resources.ApplyResources(this.rdBtnDeviceUseAfterSanitizationOff, "rdBtnDeviceUseAfterSanitizationOff");
            this.rdBtnDeviceUseAfterSanitizationOff.Name = "rdBtnDeviceUseAfterSanitizationOff";
            this.rdBtnDeviceUseAfterSanitizationOff.TabStop = true;
            this.rdBtnDeviceUseAfterSanitizationOff.Tag = "Off";
            this.rdBtnDeviceUseAfterSanitizationOff.UseVisualStyleBackColor = true;
            // 
            // rdBtnDeviceUseAfterSanitizationOn
            // 
            resources.ApplyResources(this.rdBtnDeviceUseAfterSanitizationOn, "rdBtnDeviceUseAfterSanitizationOn");
            this.rdBtnDeviceUseAfterSanitizationOn.Name = "rdBtnDeviceUseAfterSanitizationOn";
            this.rdBtnDeviceUseAfterSanitizationOn.TabStop = true;
            this.rdBtnDeviceUseAfterSanitizationOn.Tag = "On";
            this.rdBtnDeviceUseAfterSanitizationOn.UseVisualStyleBackColor = true;
            // 
            // lblDeviceUseAfterSanitization
            // 
            resources.ApplyResources(this.lblDeviceUseAfterSanitization, "lblDeviceUseAfterSanitization");
            this.lblDeviceUseAfterSanitization.Name = "lblDeviceUseAfterSanitization";
            // 
            // pnlDataOverwriteMethod
            // 
            this.pnlDataOverwriteMethod.Controls.Add(this.comboBoxDataOverwriteMethod);
            this.pnlDataOverwriteMethod.Controls.Add(this.lblDataOverwriteMethod);
            resources.ApplyResources(this.pnlDataOverwriteMethod, "pnlDataOverwriteMethod");
            this.pnlDataOverwriteMethod.Name = "pnlDataOverwriteMethod";
            // 
            // comboBoxDataOverwriteMethod
            // 
            this.comboBoxDataOverwriteMethod.AllowDrop = true;
            this.comboBoxDataOverwriteMethod.DataSourceExt = null;
            this.comboBoxDataOverwriteMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataOverwriteMethod.FormattingEnabled = true;
            this.comboBoxDataOverwriteMethod.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxDataOverwriteMethod, "comboBoxDataOverwriteMethod");
            this.comboBoxDataOverwriteMethod.Name = "comboBoxDataOverwriteMethod";
            this.comboBoxDataOverwriteMethod.SelectedIndexExt = -1;
            this.comboBoxDataOverwriteMethod.SelectedLSItem = null;
            this.comboBoxDataOverwriteMethod.SelectedLSString = null;
            // 
            // lblDataOverwriteMethod
            // 
            resources.ApplyResources(this.lblDataOverwriteMethod, "lblDataOverwriteMethod");
            this.lblDataOverwriteMethod.Name = "lblDataOverwriteMethod";
            // 
            // DataSanitization
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cpnlSection);
            this.Name = "DataSanitization";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlScheduleASanitizationTime.ResumeLayout(false);
            this.pnlScheduleASanitizationTime.PerformLayout();
            this.pnlReserveTimeYear.ResumeLayout(false);
            this.pnlReserveTimeYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).EndInit();
            this.pnlReserveTimeMonth.ResumeLayout(false);
            this.pnlReserveTimeMonth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonth)).EndInit();
            this.pnlReserveTimeDay.ResumeLayout(false);
            this.pnlReserveTimeDay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).EndInit();
            this.pnlReserveTimeHour.ResumeLayout(false);
            this.pnlReserveTimeHour.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
            this.pnlDeviceUserAfterSanitization.ResumeLayout(false);
            this.pnlDeviceUserAfterSanitization.PerformLayout();
            this.pnlDataOverwriteMethod.ResumeLayout(false);
            this.pnlDataOverwriteMethod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlScheduleASanitizationTime;
        private System.Windows.Forms.RadioButton rdBtnReserveASanitizationTimeOff;
        private System.Windows.Forms.RadioButton rdBtnReserveASanitizationTimeOn;
        private System.Windows.Forms.Label lblScheduleASanitizationTime;
        private System.Windows.Forms.Panel pnlReserveTimeYear;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Panel pnlDeviceUserAfterSanitization;
        private System.Windows.Forms.Label lblDeviceUseAfterSanitization;
        private System.Windows.Forms.RadioButton rdBtnDeviceUseAfterSanitizationOff;
        private System.Windows.Forms.RadioButton rdBtnDeviceUseAfterSanitizationOn;
        private System.Windows.Forms.NumericUpDown numericUpDownYear;
        private System.Windows.Forms.Panel pnlReserveTimeMonth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlReserveTimeDay;
        private System.Windows.Forms.NumericUpDown numericUpDownDay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlReserveTimeHour;
        private System.Windows.Forms.NumericUpDown numericUpDownHour;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownMonth;
        private System.Windows.Forms.Panel pnlDataOverwriteMethod;
        private System.Windows.Forms.Label lblDataOverwriteMethod;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxDataOverwriteMethod;
    }
}
