namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input
{
    partial class OffsetDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OffsetDlg));
            this.groupBoxPrintOffset = new System.Windows.Forms.GroupBox();
            this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.buttonApplyPrinter = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxSeparator = new System.Windows.Forms.GroupBox();
            this.comboBoxUnitPrinter = new System.Windows.Forms.ComboBox();
            this.comboBoxPaperSize = new System.Windows.Forms.ComboBox();
            this.comboBoxFeeder = new System.Windows.Forms.ComboBox();
            this.labelY = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.labelOffset = new System.Windows.Forms.Label();
            this.labelTestChart = new System.Windows.Forms.Label();
            this.labelFeeder = new System.Windows.Forms.Label();
            this.groupBoxScanner = new System.Windows.Forms.GroupBox();
            this.numericUpDownCenter = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTiming = new System.Windows.Forms.NumericUpDown();
            this.buttonApplyScanner = new System.Windows.Forms.Button();
            this.radioButtonDocumentProcessor = new System.Windows.Forms.RadioButton();
            this.radioButtonPlatten = new System.Windows.Forms.RadioButton();
            this.labelTiming = new System.Windows.Forms.Label();
            this.comboBoxUnitScanner = new System.Windows.Forms.ComboBox();
            this.labelCenter = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxPrintOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            this.groupBoxScanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTiming)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPrintOffset
            // 
            resources.ApplyResources(this.groupBoxPrintOffset, "groupBoxPrintOffset");
            this.groupBoxPrintOffset.Controls.Add(this.numericUpDownY);
            this.groupBoxPrintOffset.Controls.Add(this.numericUpDownX);
            this.groupBoxPrintOffset.Controls.Add(this.buttonApplyPrinter);
            this.groupBoxPrintOffset.Controls.Add(this.buttonPrint);
            this.groupBoxPrintOffset.Controls.Add(this.groupBox1);
            this.groupBoxPrintOffset.Controls.Add(this.groupBoxSeparator);
            this.groupBoxPrintOffset.Controls.Add(this.comboBoxUnitPrinter);
            this.groupBoxPrintOffset.Controls.Add(this.comboBoxPaperSize);
            this.groupBoxPrintOffset.Controls.Add(this.comboBoxFeeder);
            this.groupBoxPrintOffset.Controls.Add(this.labelY);
            this.groupBoxPrintOffset.Controls.Add(this.labelX);
            this.groupBoxPrintOffset.Controls.Add(this.labelOffset);
            this.groupBoxPrintOffset.Controls.Add(this.labelTestChart);
            this.groupBoxPrintOffset.Controls.Add(this.labelFeeder);
            this.groupBoxPrintOffset.Name = "groupBoxPrintOffset";
            this.groupBoxPrintOffset.TabStop = false;
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownY, "numericUpDownY");
            this.numericUpDownY.Maximum = new decimal(new int[] {
            55,
            0,
            0,
            65536});
            this.numericUpDownY.Minimum = new decimal(new int[] {
            55,
            0,
            0,
            -2147418112});
            this.numericUpDownY.Name = "numericUpDownY";
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownX, "numericUpDownX");
            this.numericUpDownX.Maximum = new decimal(new int[] {
            55,
            0,
            0,
            65536});
            this.numericUpDownX.Minimum = new decimal(new int[] {
            55,
            0,
            0,
            -2147418112});
            this.numericUpDownX.Name = "numericUpDownX";
            // 
            // buttonApplyPrinter
            // 
            resources.ApplyResources(this.buttonApplyPrinter, "buttonApplyPrinter");
            this.buttonApplyPrinter.Name = "buttonApplyPrinter";
            this.buttonApplyPrinter.UseVisualStyleBackColor = true;
            this.buttonApplyPrinter.Click += new System.EventHandler(this.buttonApplyPrinter_Click);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBoxSeparator
            // 
            resources.ApplyResources(this.groupBoxSeparator, "groupBoxSeparator");
            this.groupBoxSeparator.Name = "groupBoxSeparator";
            this.groupBoxSeparator.TabStop = false;
            // 
            // comboBoxUnitPrinter
            // 
            resources.ApplyResources(this.comboBoxUnitPrinter, "comboBoxUnitPrinter");
            this.comboBoxUnitPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitPrinter.FormattingEnabled = true;
            this.comboBoxUnitPrinter.Items.AddRange(new object[] {
            resources.GetString("comboBoxUnitPrinter.Items"),
            resources.GetString("comboBoxUnitPrinter.Items1")});
            this.comboBoxUnitPrinter.Name = "comboBoxUnitPrinter";
            this.comboBoxUnitPrinter.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnitPrinter_SelectedIndexChanged);
            // 
            // comboBoxPaperSize
            // 
            resources.ApplyResources(this.comboBoxPaperSize, "comboBoxPaperSize");
            this.comboBoxPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaperSize.FormattingEnabled = true;
            this.comboBoxPaperSize.Items.AddRange(new object[] {
            resources.GetString("comboBoxPaperSize.Items"),
            resources.GetString("comboBoxPaperSize.Items1")});
            this.comboBoxPaperSize.Name = "comboBoxPaperSize";
            // 
            // comboBoxFeeder
            // 
            resources.ApplyResources(this.comboBoxFeeder, "comboBoxFeeder");
            this.comboBoxFeeder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFeeder.FormattingEnabled = true;
            this.comboBoxFeeder.Items.AddRange(new object[] {
            resources.GetString("comboBoxFeeder.Items"),
            resources.GetString("comboBoxFeeder.Items1"),
            resources.GetString("comboBoxFeeder.Items2")});
            this.comboBoxFeeder.Name = "comboBoxFeeder";
            // 
            // labelY
            // 
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.Name = "labelY";
            // 
            // labelX
            // 
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.Name = "labelX";
            // 
            // labelOffset
            // 
            resources.ApplyResources(this.labelOffset, "labelOffset");
            this.labelOffset.Name = "labelOffset";
            // 
            // labelTestChart
            // 
            resources.ApplyResources(this.labelTestChart, "labelTestChart");
            this.labelTestChart.Name = "labelTestChart";
            // 
            // labelFeeder
            // 
            resources.ApplyResources(this.labelFeeder, "labelFeeder");
            this.labelFeeder.Name = "labelFeeder";
            // 
            // groupBoxScanner
            // 
            resources.ApplyResources(this.groupBoxScanner, "groupBoxScanner");
            this.groupBoxScanner.Controls.Add(this.numericUpDownCenter);
            this.groupBoxScanner.Controls.Add(this.numericUpDownTiming);
            this.groupBoxScanner.Controls.Add(this.buttonApplyScanner);
            this.groupBoxScanner.Controls.Add(this.radioButtonDocumentProcessor);
            this.groupBoxScanner.Controls.Add(this.radioButtonPlatten);
            this.groupBoxScanner.Controls.Add(this.labelTiming);
            this.groupBoxScanner.Controls.Add(this.comboBoxUnitScanner);
            this.groupBoxScanner.Controls.Add(this.labelCenter);
            this.groupBoxScanner.Name = "groupBoxScanner";
            this.groupBoxScanner.TabStop = false;
            // 
            // numericUpDownCenter
            // 
            resources.ApplyResources(this.numericUpDownCenter, "numericUpDownCenter");
            this.numericUpDownCenter.DecimalPlaces = 2;
            this.numericUpDownCenter.Name = "numericUpDownCenter";
            // 
            // numericUpDownTiming
            // 
            resources.ApplyResources(this.numericUpDownTiming, "numericUpDownTiming");
            this.numericUpDownTiming.DecimalPlaces = 2;
            this.numericUpDownTiming.Name = "numericUpDownTiming";
            // 
            // buttonApplyScanner
            // 
            resources.ApplyResources(this.buttonApplyScanner, "buttonApplyScanner");
            this.buttonApplyScanner.Name = "buttonApplyScanner";
            this.buttonApplyScanner.UseVisualStyleBackColor = true;
            this.buttonApplyScanner.Click += new System.EventHandler(this.buttonApplyScanner_Click);
            // 
            // radioButtonDocumentProcessor
            // 
            resources.ApplyResources(this.radioButtonDocumentProcessor, "radioButtonDocumentProcessor");
            this.radioButtonDocumentProcessor.Name = "radioButtonDocumentProcessor";
            this.radioButtonDocumentProcessor.TabStop = true;
            this.radioButtonDocumentProcessor.UseVisualStyleBackColor = true;
            // 
            // radioButtonPlatten
            // 
            resources.ApplyResources(this.radioButtonPlatten, "radioButtonPlatten");
            this.radioButtonPlatten.Name = "radioButtonPlatten";
            this.radioButtonPlatten.TabStop = true;
            this.radioButtonPlatten.UseVisualStyleBackColor = true;
            // 
            // labelTiming
            // 
            resources.ApplyResources(this.labelTiming, "labelTiming");
            this.labelTiming.Name = "labelTiming";
            // 
            // comboBoxUnitScanner
            // 
            resources.ApplyResources(this.comboBoxUnitScanner, "comboBoxUnitScanner");
            this.comboBoxUnitScanner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitScanner.FormattingEnabled = true;
            this.comboBoxUnitScanner.Items.AddRange(new object[] {
            resources.GetString("comboBoxUnitScanner.Items"),
            resources.GetString("comboBoxUnitScanner.Items1")});
            this.comboBoxUnitScanner.Name = "comboBoxUnitScanner";
            this.comboBoxUnitScanner.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnitScanner_SelectedIndexChanged);
            // 
            // labelCenter
            // 
            resources.ApplyResources(this.labelCenter, "labelCenter");
            this.labelCenter.Name = "labelCenter";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // OffsetDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxScanner);
            this.Controls.Add(this.groupBoxPrintOffset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OffsetDlg";
            this.ShowIcon = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OffsetDlg_HelpRequested);
            this.groupBoxPrintOffset.ResumeLayout(false);
            this.groupBoxPrintOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            this.groupBoxScanner.ResumeLayout(false);
            this.groupBoxScanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTiming)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
