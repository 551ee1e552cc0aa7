namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class ReportEmailControl
    {
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を  
        /// コード エディタで変更しないでください。 
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEmailControl));
            this.labelRecipientEmailAddress = new System.Windows.Forms.Label();
            this.textBoxRecipientEmailAddress = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelEventReportItems = new System.Windows.Forms.Label();
            this.checkBoxAddPaper = new System.Windows.Forms.CheckBox();
            this.checkBoxAddToner = new System.Windows.Forms.CheckBox();
            this.checkBoxCoverOpen = new System.Windows.Forms.CheckBox();
            this.checkBoxPaperJam = new System.Windows.Forms.CheckBox();
            this.numericUpDownEventReportInterval = new System.Windows.Forms.NumericUpDown();
            this.labelEventReportInterval = new System.Windows.Forms.Label();
            this.labelScheduledReportItems = new System.Windows.Forms.Label();
            this.labelScheduledReportInterval = new System.Windows.Forms.Label();
            this.checkBoxCounterStatus = new System.Windows.Forms.CheckBox();
            this.labelMonth = new System.Windows.Forms.Label();
            this.comboBoxScheduledReportInterval = new System.Windows.Forms.ComboBox();
            this.labelDayOfMonth = new System.Windows.Forms.Label();
            this.numericUpDownDayOfMonth = new System.Windows.Forms.NumericUpDown();
            this.labelReportEmailSettingHeader = new System.Windows.Forms.Label();
            this.checkBoxFebruary = new System.Windows.Forms.CheckBox();
            this.checkBoxMarch = new System.Windows.Forms.CheckBox();
            this.checkBoxJanuary = new System.Windows.Forms.CheckBox();
            this.checkBoxMay = new System.Windows.Forms.CheckBox();
            this.checkBoxApril = new System.Windows.Forms.CheckBox();
            this.checkBoxJune = new System.Windows.Forms.CheckBox();
            this.checkBoxAugust = new System.Windows.Forms.CheckBox();
            this.checkBoxJuly = new System.Windows.Forms.CheckBox();
            this.checkBoxSeptember = new System.Windows.Forms.CheckBox();
            this.checkBoxNovember = new System.Windows.Forms.CheckBox();
            this.checkBoxOctober = new System.Windows.Forms.CheckBox();
            this.checkBoxDecember = new System.Windows.Forms.CheckBox();
            this.labelDayOfWeek = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelEveryHour = new System.Windows.Forms.Label();
            this.comboBoxDayOfWeek = new System.Windows.Forms.ComboBox();
            this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
            this.labelEventReportIntervalMeasure = new System.Windows.Forms.Label();
            this.tableLayoutPanelEventReportItems = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxNotifyTheLatestFirmware = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyTheLatestApplication = new System.Windows.Forms.CheckBox();
            this.checkBoxSyslogRecordsKeptAlert = new System.Windows.Forms.CheckBox();
            this.checkBoxLowToner = new System.Windows.Forms.CheckBox();
            this.checkBoxAlmostFullWasteTonerBox = new System.Windows.Forms.CheckBox();
            this.checkBoxFullWasteTonerBox = new System.Windows.Forms.CheckBox();
            this.checkBoxAllOtherErrors = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyWhenSanitizationStarts = new System.Windows.Forms.CheckBox();
            this.checkBoxDetectUnknownProgTamper = new System.Windows.Forms.CheckBox();
            this.checkBoxMaintenanceTime = new System.Windows.Forms.CheckBox();
            this.checkBoxMaintenanceTimeSoon = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelMonth = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageEventReport = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelEventReport = new System.Windows.Forms.TableLayoutPanel();
            this.panelEventReportInterval = new System.Windows.Forms.Panel();
            this.tabPageScheduledReport = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelScheduledReportItems = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDay = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxTime = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelGeneral = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventReportInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayOfMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
            this.tableLayoutPanelEventReportItems.SuspendLayout();
            this.tableLayoutPanelMonth.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageEventReport.SuspendLayout();
            this.tableLayoutPanelEventReport.SuspendLayout();
            this.panelEventReportInterval.SuspendLayout();
            this.tabPageScheduledReport.SuspendLayout();
            this.tableLayoutPanelScheduledReportItems.SuspendLayout();
            this.tableLayoutPanelDay.SuspendLayout();
            this.tableLayoutPanelGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRecipientEmailAddress
            // 
            resources.ApplyResources(this.labelRecipientEmailAddress, "labelRecipientEmailAddress");
            this.labelRecipientEmailAddress.Name = "labelRecipientEmailAddress";
            // 
            // textBoxRecipientEmailAddress
            // 
            resources.ApplyResources(this.textBoxRecipientEmailAddress, "textBoxRecipientEmailAddress");
            this.textBoxRecipientEmailAddress.Name = "textBoxRecipientEmailAddress";
            // 
            // labelSubject
            // 
            resources.ApplyResources(this.labelSubject, "labelSubject");
            this.labelSubject.Name = "labelSubject";
            // 
            // textBoxSubject
            // 
            resources.ApplyResources(this.textBoxSubject, "textBoxSubject");
            this.textBoxSubject.Name = "textBoxSubject";
            // 
            // labelEventReportItems
            // 
            resources.ApplyResources(this.labelEventReportItems, "labelEventReportItems");
            this.labelEventReportItems.Name = "labelEventReportItems";
            // 
            // checkBoxAddPaper
            // 
            resources.ApplyResources(this.checkBoxAddPaper, "checkBoxAddPaper");
            this.checkBoxAddPaper.Name = "checkBoxAddPaper";
            this.checkBoxAddPaper.Tag = "Add paper";
            this.checkBoxAddPaper.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddToner
            // 
            resources.ApplyResources(this.checkBoxAddToner, "checkBoxAddToner");
            this.checkBoxAddToner.Name = "checkBoxAddToner";
            this.checkBoxAddToner.Tag = "Add toner";
            this.checkBoxAddToner.UseVisualStyleBackColor = true;
            // 
            // checkBoxCoverOpen
            // 
            resources.ApplyResources(this.checkBoxCoverOpen, "checkBoxCoverOpen");
            this.checkBoxCoverOpen.Name = "checkBoxCoverOpen";
            this.checkBoxCoverOpen.Tag = "Cover open";
            this.checkBoxCoverOpen.UseVisualStyleBackColor = true;
            // 
            // checkBoxPaperJam
            // 
            resources.ApplyResources(this.checkBoxPaperJam, "checkBoxPaperJam");
            this.checkBoxPaperJam.Name = "checkBoxPaperJam";
            this.checkBoxPaperJam.Tag = "Paper jam";
            this.checkBoxPaperJam.UseVisualStyleBackColor = true;
            // 
            // numericUpDownEventReportInterval
            // 
            resources.ApplyResources(this.numericUpDownEventReportInterval, "numericUpDownEventReportInterval");
            this.numericUpDownEventReportInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownEventReportInterval.Name = "numericUpDownEventReportInterval";
            // 
            // labelEventReportInterval
            // 
            resources.ApplyResources(this.labelEventReportInterval, "labelEventReportInterval");
            this.labelEventReportInterval.Name = "labelEventReportInterval";
            // 
            // labelScheduledReportItems
            // 
            resources.ApplyResources(this.labelScheduledReportItems, "labelScheduledReportItems");
            this.labelScheduledReportItems.Name = "labelScheduledReportItems";
            // 
            // labelScheduledReportInterval
            // 
            resources.ApplyResources(this.labelScheduledReportInterval, "labelScheduledReportInterval");
            this.labelScheduledReportInterval.Name = "labelScheduledReportInterval";
            // 
            // checkBoxCounterStatus
            // 
            resources.ApplyResources(this.checkBoxCounterStatus, "checkBoxCounterStatus");
            this.checkBoxCounterStatus.Name = "checkBoxCounterStatus";
            this.checkBoxCounterStatus.UseVisualStyleBackColor = true;
            // 
            // labelMonth
            // 
            resources.ApplyResources(this.labelMonth, "labelMonth");
            this.labelMonth.Name = "labelMonth";
            // 
            // comboBoxScheduledReportInterval
            // 
            this.comboBoxScheduledReportInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScheduledReportInterval.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxScheduledReportInterval, "comboBoxScheduledReportInterval");
            this.comboBoxScheduledReportInterval.Name = "comboBoxScheduledReportInterval";
            this.comboBoxScheduledReportInterval.SelectedIndexChanged += new System.EventHandler(this.ComboBoxScheduledReportIntervalSelectedIndexChanged);
            // 
            // labelDayOfMonth
            // 
            resources.ApplyResources(this.labelDayOfMonth, "labelDayOfMonth");
            this.labelDayOfMonth.Name = "labelDayOfMonth";
            // 
            // numericUpDownDayOfMonth
            // 
            resources.ApplyResources(this.numericUpDownDayOfMonth, "numericUpDownDayOfMonth");
            this.numericUpDownDayOfMonth.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownDayOfMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDayOfMonth.Name = "numericUpDownDayOfMonth";
            this.numericUpDownDayOfMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelReportEmailSettingHeader
            // 
            resources.ApplyResources(this.labelReportEmailSettingHeader, "labelReportEmailSettingHeader");
            this.labelReportEmailSettingHeader.Name = "labelReportEmailSettingHeader";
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
            // checkBoxJanuary
            // 
            resources.ApplyResources(this.checkBoxJanuary, "checkBoxJanuary");
            this.checkBoxJanuary.Name = "checkBoxJanuary";
            this.checkBoxJanuary.UseVisualStyleBackColor = true;
            // 
            // checkBoxMay
            // 
            resources.ApplyResources(this.checkBoxMay, "checkBoxMay");
            this.checkBoxMay.Name = "checkBoxMay";
            this.checkBoxMay.UseVisualStyleBackColor = true;
            // 
            // checkBoxApril
            // 
            resources.ApplyResources(this.checkBoxApril, "checkBoxApril");
            this.checkBoxApril.Name = "checkBoxApril";
            this.checkBoxApril.UseVisualStyleBackColor = true;
            // 
            // checkBoxJune
            // 
            resources.ApplyResources(this.checkBoxJune, "checkBoxJune");
            this.checkBoxJune.Name = "checkBoxJune";
            this.checkBoxJune.UseVisualStyleBackColor = true;
            // 
            // checkBoxAugust
            // 
            resources.ApplyResources(this.checkBoxAugust, "checkBoxAugust");
            this.checkBoxAugust.Name = "checkBoxAugust";
            this.checkBoxAugust.UseVisualStyleBackColor = true;
            // 
            // checkBoxJuly
            // 
            resources.ApplyResources(this.checkBoxJuly, "checkBoxJuly");
            this.checkBoxJuly.Name = "checkBoxJuly";
            this.checkBoxJuly.UseVisualStyleBackColor = true;
            // 
            // checkBoxSeptember
            // 
            resources.ApplyResources(this.checkBoxSeptember, "checkBoxSeptember");
            this.checkBoxSeptember.Name = "checkBoxSeptember";
            this.checkBoxSeptember.UseVisualStyleBackColor = true;
            // 
            // checkBoxNovember
            // 
            resources.ApplyResources(this.checkBoxNovember, "checkBoxNovember");
            this.checkBoxNovember.Name = "checkBoxNovember";
            this.checkBoxNovember.UseVisualStyleBackColor = true;
            // 
            // checkBoxOctober
            // 
            resources.ApplyResources(this.checkBoxOctober, "checkBoxOctober");
            this.checkBoxOctober.Name = "checkBoxOctober";
            this.checkBoxOctober.UseVisualStyleBackColor = true;
            // 
            // checkBoxDecember
            // 
            resources.ApplyResources(this.checkBoxDecember, "checkBoxDecember");
            this.checkBoxDecember.Name = "checkBoxDecember";
            this.checkBoxDecember.UseVisualStyleBackColor = true;
            // 
            // labelDayOfWeek
            // 
            resources.ApplyResources(this.labelDayOfWeek, "labelDayOfWeek");
            this.labelDayOfWeek.Name = "labelDayOfWeek";
            // 
            // labelTime
            // 
            resources.ApplyResources(this.labelTime, "labelTime");
            this.labelTime.Name = "labelTime";
            // 
            // labelEveryHour
            // 
            resources.ApplyResources(this.labelEveryHour, "labelEveryHour");
            this.labelEveryHour.Name = "labelEveryHour";
            // 
            // comboBoxDayOfWeek
            // 
            resources.ApplyResources(this.comboBoxDayOfWeek, "comboBoxDayOfWeek");
            this.comboBoxDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDayOfWeek.FormattingEnabled = true;
            this.comboBoxDayOfWeek.Name = "comboBoxDayOfWeek";
            // 
            // numericUpDownHour
            // 
            resources.ApplyResources(this.numericUpDownHour, "numericUpDownHour");
            this.numericUpDownHour.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDownHour.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHour.Name = "numericUpDownHour";
            this.numericUpDownHour.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelEventReportIntervalMeasure
            // 
            resources.ApplyResources(this.labelEventReportIntervalMeasure, "labelEventReportIntervalMeasure");
            this.labelEventReportIntervalMeasure.Name = "labelEventReportIntervalMeasure";
            // 
            // tableLayoutPanelEventReportItems
            // 
            resources.ApplyResources(this.tableLayoutPanelEventReportItems, "tableLayoutPanelEventReportItems");
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxNotifyTheLatestFirmware, 0, 4);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxNotifyTheLatestApplication, 0, 4);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxSyslogRecordsKeptAlert, 2, 1);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxAddPaper, 0, 0);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxAddToner, 0, 1);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxCoverOpen, 0, 2);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxPaperJam, 0, 3);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxLowToner, 1, 0);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxAlmostFullWasteTonerBox, 1, 1);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxFullWasteTonerBox, 1, 2);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxAllOtherErrors, 1, 3);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxNotifyWhenSanitizationStarts, 2, 0);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxDetectUnknownProgTamper, 2, 2);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxMaintenanceTime, 2, 2);
            this.tableLayoutPanelEventReportItems.Controls.Add(this.checkBoxMaintenanceTimeSoon, 2, 3);
            this.tableLayoutPanelEventReportItems.Name = "tableLayoutPanelEventReportItems";
            // 
            // checkBoxNotifyTheLatestFirmware
            // 
            resources.ApplyResources(this.checkBoxNotifyTheLatestFirmware, "checkBoxNotifyTheLatestFirmware");
            this.checkBoxNotifyTheLatestFirmware.Name = "checkBoxNotifyTheLatestFirmware";
            this.checkBoxNotifyTheLatestFirmware.Tag = "Notify the latest firmware";
            this.checkBoxNotifyTheLatestFirmware.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotifyTheLatestApplication
            // 
            resources.ApplyResources(this.checkBoxNotifyTheLatestApplication, "checkBoxNotifyTheLatestApplication");
            this.checkBoxNotifyTheLatestApplication.Name = "checkBoxNotifyTheLatestApplication";
            this.checkBoxNotifyTheLatestApplication.Tag = "Notify the latest application";
            this.checkBoxNotifyTheLatestApplication.UseVisualStyleBackColor = true;
            // 
            // checkBoxSyslogRecordsKeptAlert
            // 
            resources.ApplyResources(this.checkBoxSyslogRecordsKeptAlert, "checkBoxSyslogRecordsKeptAlert");
            this.checkBoxSyslogRecordsKeptAlert.Name = "checkBoxSyslogRecordsKeptAlert";
            this.checkBoxSyslogRecordsKeptAlert.Tag = "Syslog records kept alert";
            this.checkBoxSyslogRecordsKeptAlert.UseVisualStyleBackColor = true;
            // 
            // checkBoxLowToner
            // 
            resources.ApplyResources(this.checkBoxLowToner, "checkBoxLowToner");
            this.checkBoxLowToner.Name = "checkBoxLowToner";
            this.checkBoxLowToner.Tag = "Low toner";
            this.checkBoxLowToner.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlmostFullWasteTonerBox
            // 
            resources.ApplyResources(this.checkBoxAlmostFullWasteTonerBox, "checkBoxAlmostFullWasteTonerBox");
            this.checkBoxAlmostFullWasteTonerBox.Name = "checkBoxAlmostFullWasteTonerBox";
            this.checkBoxAlmostFullWasteTonerBox.Tag = "Almost full waste toner box";
            this.checkBoxAlmostFullWasteTonerBox.UseVisualStyleBackColor = true;
            // 
            // checkBoxFullWasteTonerBox
            // 
            resources.ApplyResources(this.checkBoxFullWasteTonerBox, "checkBoxFullWasteTonerBox");
            this.checkBoxFullWasteTonerBox.Name = "checkBoxFullWasteTonerBox";
            this.checkBoxFullWasteTonerBox.Tag = "Full waste toner box";
            this.checkBoxFullWasteTonerBox.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllOtherErrors
            // 
            resources.ApplyResources(this.checkBoxAllOtherErrors, "checkBoxAllOtherErrors");
            this.checkBoxAllOtherErrors.Name = "checkBoxAllOtherErrors";
            this.checkBoxAllOtherErrors.Tag = "All other errors";
            this.checkBoxAllOtherErrors.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotifyWhenSanitizationStarts
            // 
            resources.ApplyResources(this.checkBoxNotifyWhenSanitizationStarts, "checkBoxNotifyWhenSanitizationStarts");
            this.checkBoxNotifyWhenSanitizationStarts.Name = "checkBoxNotifyWhenSanitizationStarts";
            this.checkBoxNotifyWhenSanitizationStarts.Tag = "Notify when sanitization starts";
            this.checkBoxNotifyWhenSanitizationStarts.UseVisualStyleBackColor = true;
            // 
            // checkBoxDetectUnknownProgTamper
            // 
            resources.ApplyResources(this.checkBoxDetectUnknownProgTamper, "checkBoxDetectUnknownProgTamper");
            this.checkBoxDetectUnknownProgTamper.Name = "checkBoxDetectUnknownProgTamper";
            this.checkBoxDetectUnknownProgTamper.Tag = "Notify when malicious program is detected";
            this.checkBoxDetectUnknownProgTamper.UseVisualStyleBackColor = true;
            // 
            // checkBoxMaintenanceTime
            // 
            resources.ApplyResources(this.checkBoxMaintenanceTime, "checkBoxMaintenanceTime");
            this.checkBoxMaintenanceTime.Name = "checkBoxMaintenanceTime";
            this.checkBoxMaintenanceTime.Tag = "Time for maintenance";
            this.checkBoxMaintenanceTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxMaintenanceTimeSoon
            // 
            resources.ApplyResources(this.checkBoxMaintenanceTimeSoon, "checkBoxMaintenanceTimeSoon");
            this.checkBoxMaintenanceTimeSoon.Name = "checkBoxMaintenanceTimeSoon";
            this.checkBoxMaintenanceTimeSoon.Tag = "Time for maintenance soon";
            this.checkBoxMaintenanceTimeSoon.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelMonth
            // 
            resources.ApplyResources(this.tableLayoutPanelMonth, "tableLayoutPanelMonth");
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxJanuary, 0, 0);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxFebruary, 0, 1);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxMarch, 0, 2);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxApril, 1, 0);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxMay, 1, 1);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxJune, 1, 2);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxJuly, 2, 0);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxAugust, 2, 1);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxSeptember, 2, 2);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxDecember, 3, 2);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxOctober, 3, 0);
            this.tableLayoutPanelMonth.Controls.Add(this.checkBoxNovember, 3, 1);
            this.tableLayoutPanelMonth.Name = "tableLayoutPanelMonth";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageEventReport);
            this.tabControl.Controls.Add(this.tabPageScheduledReport);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageEventReport
            // 
            this.tabPageEventReport.BackColor = System.Drawing.Color.White;
            this.tabPageEventReport.Controls.Add(this.tableLayoutPanelEventReport);
            resources.ApplyResources(this.tabPageEventReport, "tabPageEventReport");
            this.tabPageEventReport.Name = "tabPageEventReport";
            // 
            // tableLayoutPanelEventReport
            // 
            resources.ApplyResources(this.tableLayoutPanelEventReport, "tableLayoutPanelEventReport");
            this.tableLayoutPanelEventReport.Controls.Add(this.panelEventReportInterval, 0, 2);
            this.tableLayoutPanelEventReport.Controls.Add(this.tableLayoutPanelEventReportItems, 0, 1);
            this.tableLayoutPanelEventReport.Controls.Add(this.labelEventReportItems, 0, 0);
            this.tableLayoutPanelEventReport.Name = "tableLayoutPanelEventReport";
            // 
            // panelEventReportInterval
            // 
            this.panelEventReportInterval.Controls.Add(this.numericUpDownEventReportInterval);
            this.panelEventReportInterval.Controls.Add(this.labelEventReportInterval);
            this.panelEventReportInterval.Controls.Add(this.labelEventReportIntervalMeasure);
            resources.ApplyResources(this.panelEventReportInterval, "panelEventReportInterval");
            this.panelEventReportInterval.Name = "panelEventReportInterval";
            // 
            // tabPageScheduledReport
            // 
            this.tabPageScheduledReport.BackColor = System.Drawing.Color.White;
            this.tabPageScheduledReport.Controls.Add(this.tableLayoutPanelScheduledReportItems);
            this.tabPageScheduledReport.Controls.Add(this.tableLayoutPanelDay);
            this.tabPageScheduledReport.Controls.Add(this.labelScheduledReportItems);
            this.tabPageScheduledReport.Controls.Add(this.labelScheduledReportInterval);
            this.tabPageScheduledReport.Controls.Add(this.tableLayoutPanelMonth);
            this.tabPageScheduledReport.Controls.Add(this.labelMonth);
            this.tabPageScheduledReport.Controls.Add(this.comboBoxScheduledReportInterval);
            resources.ApplyResources(this.tabPageScheduledReport, "tabPageScheduledReport");
            this.tabPageScheduledReport.Name = "tabPageScheduledReport";
            // 
            // tableLayoutPanelScheduledReportItems
            // 
            resources.ApplyResources(this.tableLayoutPanelScheduledReportItems, "tableLayoutPanelScheduledReportItems");
            this.tableLayoutPanelScheduledReportItems.Controls.Add(this.checkBoxCounterStatus, 0, 0);
            this.tableLayoutPanelScheduledReportItems.Name = "tableLayoutPanelScheduledReportItems";
            // 
            // tableLayoutPanelDay
            // 
            resources.ApplyResources(this.tableLayoutPanelDay, "tableLayoutPanelDay");
            this.tableLayoutPanelDay.Controls.Add(this.labelDayOfMonth, 0, 0);
            this.tableLayoutPanelDay.Controls.Add(this.numericUpDownDayOfMonth, 1, 0);
            this.tableLayoutPanelDay.Controls.Add(this.labelDayOfWeek, 0, 1);
            this.tableLayoutPanelDay.Controls.Add(this.comboBoxDayOfWeek, 1, 1);
            this.tableLayoutPanelDay.Controls.Add(this.labelTime, 0, 2);
            this.tableLayoutPanelDay.Controls.Add(this.numericUpDownHour, 1, 3);
            this.tableLayoutPanelDay.Controls.Add(this.labelEveryHour, 0, 3);
            this.tableLayoutPanelDay.Controls.Add(this.comboBoxTime, 1, 2);
            this.tableLayoutPanelDay.Name = "tableLayoutPanelDay";
            // 
            // comboBoxTime
            // 
            resources.ApplyResources(this.comboBoxTime, "comboBoxTime");
            this.comboBoxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTime.FormattingEnabled = true;
            this.comboBoxTime.Name = "comboBoxTime";
            // 
            // tableLayoutPanelGeneral
            // 
            resources.ApplyResources(this.tableLayoutPanelGeneral, "tableLayoutPanelGeneral");
            this.tableLayoutPanelGeneral.Controls.Add(this.labelRecipientEmailAddress, 0, 0);
            this.tableLayoutPanelGeneral.Controls.Add(this.textBoxRecipientEmailAddress, 1, 0);
            this.tableLayoutPanelGeneral.Controls.Add(this.textBoxSubject, 1, 1);
            this.tableLayoutPanelGeneral.Controls.Add(this.labelSubject, 0, 1);
            this.tableLayoutPanelGeneral.Name = "tableLayoutPanelGeneral";
            // 
            // ReportEmailControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanelGeneral);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelReportEmailSettingHeader);
            this.Name = "ReportEmailControl";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEventReportInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayOfMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
            this.tableLayoutPanelEventReportItems.ResumeLayout(false);
            this.tableLayoutPanelEventReportItems.PerformLayout();
            this.tableLayoutPanelMonth.ResumeLayout(false);
            this.tableLayoutPanelMonth.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageEventReport.ResumeLayout(false);
            this.tableLayoutPanelEventReport.ResumeLayout(false);
            this.tableLayoutPanelEventReport.PerformLayout();
            this.panelEventReportInterval.ResumeLayout(false);
            this.panelEventReportInterval.PerformLayout();
            this.tabPageScheduledReport.ResumeLayout(false);
            this.tabPageScheduledReport.PerformLayout();
            this.tableLayoutPanelScheduledReportItems.ResumeLayout(false);
            this.tableLayoutPanelScheduledReportItems.PerformLayout();
            this.tableLayoutPanelDay.ResumeLayout(false);
            this.tableLayoutPanelDay.PerformLayout();
            this.tableLayoutPanelGeneral.ResumeLayout(false);
            this.tableLayoutPanelGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelRecipientEmailAddress;
        private System.Windows.Forms.TextBox textBoxRecipientEmailAddress;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelEventReportItems;
        private System.Windows.Forms.CheckBox checkBoxAddPaper;
        private System.Windows.Forms.CheckBox checkBoxAddToner;
        private System.Windows.Forms.CheckBox checkBoxCoverOpen;
        private System.Windows.Forms.CheckBox checkBoxPaperJam;
        private System.Windows.Forms.NumericUpDown numericUpDownEventReportInterval;
        private System.Windows.Forms.Label labelEventReportInterval;
        private System.Windows.Forms.Label labelScheduledReportItems;
        private System.Windows.Forms.Label labelScheduledReportInterval;
        private System.Windows.Forms.CheckBox checkBoxCounterStatus;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.ComboBox comboBoxScheduledReportInterval;
        private System.Windows.Forms.Label labelDayOfMonth;
        private System.Windows.Forms.NumericUpDown numericUpDownDayOfMonth;
        private System.Windows.Forms.Label labelReportEmailSettingHeader;
        private System.Windows.Forms.CheckBox checkBoxFebruary;
        private System.Windows.Forms.CheckBox checkBoxMarch;
        private System.Windows.Forms.CheckBox checkBoxJanuary;
        private System.Windows.Forms.CheckBox checkBoxMay;
        private System.Windows.Forms.CheckBox checkBoxApril;
        private System.Windows.Forms.CheckBox checkBoxJune;
        private System.Windows.Forms.CheckBox checkBoxAugust;
        private System.Windows.Forms.CheckBox checkBoxJuly;
        private System.Windows.Forms.CheckBox checkBoxSeptember;
        private System.Windows.Forms.CheckBox checkBoxNovember;
        private System.Windows.Forms.CheckBox checkBoxOctober;
        private System.Windows.Forms.CheckBox checkBoxDecember;
        private System.Windows.Forms.Label labelDayOfWeek;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelEveryHour;
        private System.Windows.Forms.ComboBox comboBoxDayOfWeek;
        private System.Windows.Forms.NumericUpDown numericUpDownHour;
        private System.Windows.Forms.Label labelEventReportIntervalMeasure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEventReportItems;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMonth;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageEventReport;
        private System.Windows.Forms.TabPage tabPageScheduledReport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEventReport;
        private System.Windows.Forms.Panel panelEventReportInterval;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGeneral;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDay;
        private System.Windows.Forms.ComboBox comboBoxTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelScheduledReportItems;
        private System.Windows.Forms.CheckBox checkBoxLowToner;
        private System.Windows.Forms.CheckBox checkBoxAlmostFullWasteTonerBox;
        private System.Windows.Forms.CheckBox checkBoxFullWasteTonerBox;
        private System.Windows.Forms.CheckBox checkBoxAllOtherErrors;
        private System.Windows.Forms.CheckBox checkBoxNotifyWhenSanitizationStarts;
        private System.Windows.Forms.CheckBox checkBoxSyslogRecordsKeptAlert;
        private System.Windows.Forms.CheckBox checkBoxDetectUnknownProgTamper;
        private System.Windows.Forms.CheckBox checkBoxMaintenanceTime;
        private System.Windows.Forms.CheckBox checkBoxMaintenanceTimeSoon;
        private System.Windows.Forms.CheckBox checkBoxNotifyTheLatestFirmware;
        private System.Windows.Forms.CheckBox checkBoxNotifyTheLatestApplication;
    }
}
