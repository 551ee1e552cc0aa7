namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	partial class SIEMLogSection
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlTLSmode;
		private System.Windows.Forms.Label lblServerTLSversion;
		private System.Windows.Forms.Panel pnlSyslogProtocolMode;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxSyslogProtocolMode;
		private System.Windows.Forms.Label lblSyslogProtocolSetting;
		private System.Windows.Forms.Panel pnlSyslog;
		private System.Windows.Forms.RadioButton radioSyslog_Off;
		private System.Windows.Forms.Label lblSyslog;
		private System.Windows.Forms.RadioButton radioSyslog_On;
		private System.Windows.Forms.Panel pnlSyslogServerName;
		private System.Windows.Forms.TextBox tbxSyslogServerName;
		private System.Windows.Forms.Label lblSyslogServerSettings;
		private System.Windows.Forms.Panel pnlSyslogPortNumber;
		private System.Windows.Forms.NumericUpDown numSyslogPortNumber;
		private System.Windows.Forms.Label lblSyslogPortSetting;
		private System.Windows.Forms.Panel pnlFacilityNumber;
		private System.Windows.Forms.Label lblFacilityNumber;
		private System.Windows.Forms.Panel pnlRangeOfSeverity;
		private System.Windows.Forms.Label lblRangeOfSeverity;
		private System.Windows.Forms.RadioButton radioTLS_Off;
		private System.Windows.Forms.RadioButton radioTLS_On;
		private System.Windows.Forms.NumericUpDown numFacilityNumber;
		private System.Windows.Forms.NumericUpDown numRangeOfSeverity;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SIEMLogSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlSyslog = new System.Windows.Forms.Panel();
			this.radioSyslog_Off = new System.Windows.Forms.RadioButton();
			this.lblSyslog = new System.Windows.Forms.Label();
			this.radioSyslog_On = new System.Windows.Forms.RadioButton();
			this.pnlSyslogServerName = new System.Windows.Forms.Panel();
			this.tbxSyslogServerName = new System.Windows.Forms.TextBox();
			this.lblSyslogServerSettings = new System.Windows.Forms.Label();
			this.pnlSyslogPortNumber = new System.Windows.Forms.Panel();
			this.numSyslogPortNumber = new System.Windows.Forms.NumericUpDown();
			this.lblSyslogPortSetting = new System.Windows.Forms.Label();
			this.pnlSyslogProtocolMode = new System.Windows.Forms.Panel();
			this.comboBoxSyslogProtocolMode = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.lblSyslogProtocolSetting = new System.Windows.Forms.Label();
			this.pnlTLSmode = new System.Windows.Forms.Panel();
			this.radioTLS_Off = new System.Windows.Forms.RadioButton();
			this.lblServerTLSversion = new System.Windows.Forms.Label();
			this.radioTLS_On = new System.Windows.Forms.RadioButton();
			this.pnlFacilityNumber = new System.Windows.Forms.Panel();
			this.numFacilityNumber = new System.Windows.Forms.NumericUpDown();
			this.lblFacilityNumber = new System.Windows.Forms.Label();
			this.pnlRangeOfSeverity = new System.Windows.Forms.Panel();
			this.numRangeOfSeverity = new System.Windows.Forms.NumericUpDown();
			this.lblRangeOfSeverity = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlSyslog.SuspendLayout();
			this.pnlSyslogServerName.SuspendLayout();
			this.pnlSyslogPortNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSyslogPortNumber)).BeginInit();
			this.pnlSyslogProtocolMode.SuspendLayout();
			this.pnlTLSmode.SuspendLayout();
			this.pnlFacilityNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFacilityNumber)).BeginInit();
			this.pnlRangeOfSeverity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRangeOfSeverity)).BeginInit();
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
			this.flowPanel.Controls.Add(this.pnlSyslog);
			this.flowPanel.Controls.Add(this.pnlSyslogServerName);
			this.flowPanel.Controls.Add(this.pnlSyslogPortNumber);
			this.flowPanel.Controls.Add(this.pnlSyslogProtocolMode);
			this.flowPanel.Controls.Add(this.pnlTLSmode);
			this.flowPanel.Controls.Add(this.pnlFacilityNumber);
			this.flowPanel.Controls.Add(this.pnlRangeOfSeverity);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlSyslog
			// 
			this.pnlSyslog.Controls.Add(this.radioSyslog_Off);
			this.pnlSyslog.Controls.Add(this.lblSyslog);
			this.pnlSyslog.Controls.Add(this.radioSyslog_On);
			resources.ApplyResources(this.pnlSyslog, "pnlSyslog");
			this.pnlSyslog.Name = "pnlSyslog";
			// 
			// radioSyslog_Off
			// 
			resources.ApplyResources(this.radioSyslog_Off, "radioSyslog_Off");
			this.radioSyslog_Off.Name = "radioSyslog_Off";
			this.radioSyslog_Off.Tag = "OFF";
			this.radioSyslog_Off.UseVisualStyleBackColor = true;
			// 
			// lblSyslog
			// 
			resources.ApplyResources(this.lblSyslog, "lblSyslog");
			this.lblSyslog.Name = "lblSyslog";
			// 
			// radioSyslog_On
			// 
			resources.ApplyResources(this.radioSyslog_On, "radioSyslog_On");
			this.radioSyslog_On.Name = "radioSyslog_On";
			this.radioSyslog_On.Tag = "ON";
			this.radioSyslog_On.UseVisualStyleBackColor = true;
			this.radioSyslog_On.CheckedChanged += new System.EventHandler(this.radioSyslog_On_CheckedChanged);
			// 
			// pnlSyslogServerName
			// 
			this.pnlSyslogServerName.Controls.Add(this.tbxSyslogServerName);
			this.pnlSyslogServerName.Controls.Add(this.lblSyslogServerSettings);
			resources.ApplyResources(this.pnlSyslogServerName, "pnlSyslogServerName");
			this.pnlSyslogServerName.Name = "pnlSyslogServerName";
			// 
			// tbxSyslogServerName
			// 
			this.tbxSyslogServerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbxSyslogServerName, "tbxSyslogServerName");
			this.tbxSyslogServerName.Name = "tbxSyslogServerName";
			// 
			// lblSyslogServerSettings
			// 
			resources.ApplyResources(this.lblSyslogServerSettings, "lblSyslogServerSettings");
			this.lblSyslogServerSettings.Name = "lblSyslogServerSettings";
			// 
			// pnlSyslogPortNumber
			// 
			this.pnlSyslogPortNumber.Controls.Add(this.numSyslogPortNumber);
			this.pnlSyslogPortNumber.Controls.Add(this.lblSyslogPortSetting);
			resources.ApplyResources(this.pnlSyslogPortNumber, "pnlSyslogPortNumber");
			this.pnlSyslogPortNumber.Name = "pnlSyslogPortNumber";
			// 
			// numSyslogPortNumber
			// 
			resources.ApplyResources(this.numSyslogPortNumber, "numSyslogPortNumber");
			this.numSyslogPortNumber.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numSyslogPortNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numSyslogPortNumber.Name = "numSyslogPortNumber";
			this.numSyslogPortNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblSyslogPortSetting
			// 
			resources.ApplyResources(this.lblSyslogPortSetting, "lblSyslogPortSetting");
			this.lblSyslogPortSetting.Name = "lblSyslogPortSetting";
			// 
			// pnlSyslogProtocolMode
			// 
			this.pnlSyslogProtocolMode.Controls.Add(this.comboBoxSyslogProtocolMode);
			this.pnlSyslogProtocolMode.Controls.Add(this.lblSyslogProtocolSetting);
			resources.ApplyResources(this.pnlSyslogProtocolMode, "pnlSyslogProtocolMode");
			this.pnlSyslogProtocolMode.Name = "pnlSyslogProtocolMode";
			// 
			// comboBoxSyslogProtocolMode
			// 
			this.comboBoxSyslogProtocolMode.DataSourceExt = null;
			this.comboBoxSyslogProtocolMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSyslogProtocolMode.FormattingEnabled = true;
			this.comboBoxSyslogProtocolMode.IsMultiSetStyle = false;
			resources.ApplyResources(this.comboBoxSyslogProtocolMode, "comboBoxSyslogProtocolMode");
			this.comboBoxSyslogProtocolMode.Name = "comboBoxSyslogProtocolMode";
			this.comboBoxSyslogProtocolMode.SelectedIndexExt = -1;
			this.comboBoxSyslogProtocolMode.SelectedLSItem = null;
			this.comboBoxSyslogProtocolMode.SelectedLSString = null;
			this.comboBoxSyslogProtocolMode.SelectedIndexChanged += new System.EventHandler(this.radioSyslog_On_CheckedChanged);
			// 
			// lblSyslogProtocolSetting
			// 
			resources.ApplyResources(this.lblSyslogProtocolSetting, "lblSyslogProtocolSetting");
			this.lblSyslogProtocolSetting.Name = "lblSyslogProtocolSetting";
			// 
			// pnlTLSmode
			// 
			this.pnlTLSmode.Controls.Add(this.radioTLS_Off);
			this.pnlTLSmode.Controls.Add(this.lblServerTLSversion);
			this.pnlTLSmode.Controls.Add(this.radioTLS_On);
			resources.ApplyResources(this.pnlTLSmode, "pnlTLSmode");
			this.pnlTLSmode.Name = "pnlTLSmode";
			// 
			// radioTLS_Off
			// 
			resources.ApplyResources(this.radioTLS_Off, "radioTLS_Off");
			this.radioTLS_Off.Name = "radioTLS_Off";
			this.radioTLS_Off.Tag = "OFF";
			this.radioTLS_Off.UseVisualStyleBackColor = true;
			// 
			// lblServerTLSversion
			// 
			resources.ApplyResources(this.lblServerTLSversion, "lblServerTLSversion");
			this.lblServerTLSversion.Name = "lblServerTLSversion";
			// 
			// radioTLS_On
			// 
			resources.ApplyResources(this.radioTLS_On, "radioTLS_On");
			this.radioTLS_On.Name = "radioTLS_On";
			this.radioTLS_On.Tag = "ON";
			this.radioTLS_On.UseVisualStyleBackColor = true;
			// 
			// pnlFacilityNumber
			// 
			this.pnlFacilityNumber.Controls.Add(this.numFacilityNumber);
			this.pnlFacilityNumber.Controls.Add(this.lblFacilityNumber);
			resources.ApplyResources(this.pnlFacilityNumber, "pnlFacilityNumber");
			this.pnlFacilityNumber.Name = "pnlFacilityNumber";
			// 
			// numFacilityNumber
			// 
			resources.ApplyResources(this.numFacilityNumber, "numFacilityNumber");
			this.numFacilityNumber.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.numFacilityNumber.Name = "numFacilityNumber";
			// 
			// lblFacilityNumber
			// 
			resources.ApplyResources(this.lblFacilityNumber, "lblFacilityNumber");
			this.lblFacilityNumber.Name = "lblFacilityNumber";
			// 
			// pnlRangeOfSeverity
			// 
			this.pnlRangeOfSeverity.Controls.Add(this.numRangeOfSeverity);
			this.pnlRangeOfSeverity.Controls.Add(this.lblRangeOfSeverity);
			resources.ApplyResources(this.pnlRangeOfSeverity, "pnlRangeOfSeverity");
			this.pnlRangeOfSeverity.Name = "pnlRangeOfSeverity";
			// 
			// numRangeOfSeverity
			// 
			resources.ApplyResources(this.numRangeOfSeverity, "numRangeOfSeverity");
			this.numRangeOfSeverity.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
			this.numRangeOfSeverity.Name = "numRangeOfSeverity";
			// 
			// lblRangeOfSeverity
			// 
			resources.ApplyResources(this.lblRangeOfSeverity, "lblRangeOfSeverity");
			this.lblRangeOfSeverity.Name = "lblRangeOfSeverity";
			// 
			// SIEMLogSection
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cpnlSection);
			this.Name = "SIEMLogSection";
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlSyslog.ResumeLayout(false);
			this.pnlSyslog.PerformLayout();
			this.pnlSyslogServerName.ResumeLayout(false);
			this.pnlSyslogServerName.PerformLayout();
			this.pnlSyslogPortNumber.ResumeLayout(false);
			this.pnlSyslogPortNumber.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSyslogPortNumber)).EndInit();
			this.pnlSyslogProtocolMode.ResumeLayout(false);
			this.pnlSyslogProtocolMode.PerformLayout();
			this.pnlTLSmode.ResumeLayout(false);
			this.pnlTLSmode.PerformLayout();
			this.pnlFacilityNumber.ResumeLayout(false);
			this.pnlFacilityNumber.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFacilityNumber)).EndInit();
			this.pnlRangeOfSeverity.ResumeLayout(false);
			this.pnlRangeOfSeverity.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRangeOfSeverity)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
