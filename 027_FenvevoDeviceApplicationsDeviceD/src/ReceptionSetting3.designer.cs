namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    partial class ReceptionSetting3
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceptionSetting3));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDuplex = new System.Windows.Forms.Panel();
            this.rbnDuplexPrintingOff = new System.Windows.Forms.RadioButton();
            this.rbnDuplexPrintingOn = new System.Windows.Forms.RadioButton();
            this.lblDuplexPrinting = new System.Windows.Forms.Label();
            this.pnlReduction = new System.Windows.Forms.Panel();
            this.rbnReductionOverride = new System.Windows.Forms.RadioButton();
            this.rbnSameSizeOverride = new System.Windows.Forms.RadioButton();
            this.lblReducedReceptionSize = new System.Windows.Forms.Label();
            this.pnlPort = new System.Windows.Forms.Panel();
            this.cmbFaxReceive = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblLocalFaxNumber = new System.Windows.Forms.Label();
            this.pnlSilent = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDialNumberMode = new System.Windows.Forms.Panel();
            this.rbDialOff = new System.Windows.Forms.RadioButton();
            this.rbDialOn = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlDialNumber = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlDialInFaxNumber = new System.Windows.Forms.Panel();
            this.txtDialInFaxNumber = new System.Windows.Forms.TextBox();
            this.lblDialInFaxNumber = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlDuplex.SuspendLayout();
            this.pnlReduction.SuspendLayout();
            this.pnlPort.SuspendLayout();
            this.pnlSilent.SuspendLayout();
            this.pnlDialNumberMode.SuspendLayout();
            this.pnlDialNumber.SuspendLayout();
            this.pnlDialInFaxNumber.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlDuplex);
            this.flowPanel.Controls.Add(this.pnlReduction);
            this.flowPanel.Controls.Add(this.pnlPort);
            this.flowPanel.Controls.Add(this.pnlSilent);
            this.flowPanel.Controls.Add(this.pnlDialNumberMode);
            this.flowPanel.Controls.Add(this.pnlDialNumber);
            this.flowPanel.Controls.Add(this.pnlDialInFaxNumber);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Tag = "Subsection";
            // 
            // pnlDuplex
            // 
            this.pnlDuplex.Controls.Add(this.rbnDuplexPrintingOff);
            this.pnlDuplex.Controls.Add(this.rbnDuplexPrintingOn);
            this.pnlDuplex.Controls.Add(this.lblDuplexPrinting);
            resources.ApplyResources(this.pnlDuplex, "pnlDuplex");
            this.pnlDuplex.Name = "pnlDuplex";
            // 
            // rbnDuplexPrintingOff
            // 
            resources.ApplyResources(this.rbnDuplexPrintingOff, "rbnDuplexPrintingOff");
            this.rbnDuplexPrintingOff.Name = "rbnDuplexPrintingOff";
            this.rbnDuplexPrintingOff.TabStop = true;
            this.rbnDuplexPrintingOff.Tag = "Off";
            this.rbnDuplexPrintingOff.UseVisualStyleBackColor = true;
            // 
            // rbnDuplexPrintingOn
            // 
            resources.ApplyResources(this.rbnDuplexPrintingOn, "rbnDuplexPrintingOn");
            this.rbnDuplexPrintingOn.Name = "rbnDuplexPrintingOn";
            this.rbnDuplexPrintingOn.Tag = "On";
            this.rbnDuplexPrintingOn.UseVisualStyleBackColor = true;
            // 
            // lblDuplexPrinting
            // 
            resources.ApplyResources(this.lblDuplexPrinting, "lblDuplexPrinting");
            this.lblDuplexPrinting.Name = "lblDuplexPrinting";
            // 
            // pnlReduction
            // 
            this.pnlReduction.Controls.Add(this.rbnReductionOverride);
            this.pnlReduction.Controls.Add(this.rbnSameSizeOverride);
            this.pnlReduction.Controls.Add(this.lblReducedReceptionSize);
            resources.ApplyResources(this.pnlReduction, "pnlReduction");
            this.pnlReduction.Name = "pnlReduction";
            // 
            // rbnReductionOverride
            // 
            resources.ApplyResources(this.rbnReductionOverride, "rbnReductionOverride");
            this.rbnReductionOverride.Name = "rbnReductionOverride";
            this.rbnReductionOverride.TabStop = true;
            this.rbnReductionOverride.Tag = "Reduction";
            this.rbnReductionOverride.UseVisualStyleBackColor = true;
            // 
            // rbnSameSizeOverride
            // 
            resources.ApplyResources(this.rbnSameSizeOverride, "rbnSameSizeOverride");
            this.rbnSameSizeOverride.Name = "rbnSameSizeOverride";
            this.rbnSameSizeOverride.Tag = "IdenticalDimensioned";
            this.rbnSameSizeOverride.UseVisualStyleBackColor = true;
            // 
            // lblReducedReceptionSize
            // 
            resources.ApplyResources(this.lblReducedReceptionSize, "lblReducedReceptionSize");
            this.lblReducedReceptionSize.Name = "lblReducedReceptionSize";
            // 
            // pnlPort
            // 
            this.pnlPort.Controls.Add(this.cmbFaxReceive);
            this.pnlPort.Controls.Add(this.lblLocalFaxNumber);
            resources.ApplyResources(this.pnlPort, "pnlPort");
            this.pnlPort.Name = "pnlPort";
            // 
            // cmbFaxReceive
            // 
            this.cmbFaxReceive.DataSourceExt = null;
            this.cmbFaxReceive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxReceive.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxReceive.FormattingEnabled = true;
            this.cmbFaxReceive.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbFaxReceive, "cmbFaxReceive");
            this.cmbFaxReceive.Name = "cmbFaxReceive";
            this.cmbFaxReceive.SelectedIndexExt = -1;
            this.cmbFaxReceive.SelectedLSItem = null;
            this.cmbFaxReceive.SelectedLSString = null;
            // 
            // lblLocalFaxNumber
            // 
            resources.ApplyResources(this.lblLocalFaxNumber, "lblLocalFaxNumber");
            this.lblLocalFaxNumber.Name = "lblLocalFaxNumber";
            // 
            // pnlSilent
            // 
            this.pnlSilent.Controls.Add(this.radioButton3);
            this.pnlSilent.Controls.Add(this.radioButton4);
            this.pnlSilent.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlSilent, "pnlSilent");
            this.pnlSilent.Name = "pnlSilent";
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.Tag = "Off";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Tag = "On";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlDialNumberMode
            // 
            this.pnlDialNumberMode.Controls.Add(this.rbDialOff);
            this.pnlDialNumberMode.Controls.Add(this.rbDialOn);
            this.pnlDialNumberMode.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlDialNumberMode, "pnlDialNumberMode");
            this.pnlDialNumberMode.Name = "pnlDialNumberMode";
            // 
            // rbDialOff
            // 
            resources.ApplyResources(this.rbDialOff, "rbDialOff");
            this.rbDialOff.Name = "rbDialOff";
            this.rbDialOff.TabStop = true;
            this.rbDialOff.Tag = "Off";
            this.rbDialOff.UseVisualStyleBackColor = true;
            this.rbDialOff.CheckedChanged += new System.EventHandler(this.rbDialOn_CheckedChanged);
            // 
            // rbDialOn
            // 
            resources.ApplyResources(this.rbDialOn, "rbDialOn");
            this.rbDialOn.Name = "rbDialOn";
            this.rbDialOn.Tag = "On";
            this.rbDialOn.UseVisualStyleBackColor = true;
            this.rbDialOn.CheckedChanged += new System.EventHandler(this.rbDialOn_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlDialNumber
            // 
            this.pnlDialNumber.Controls.Add(this.textBox1);
            this.pnlDialNumber.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlDialNumber, "pnlDialNumber");
            this.pnlDialNumber.Name = "pnlDialNumber";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlDialInFaxNumber
            // 
            this.pnlDialInFaxNumber.Controls.Add(this.txtDialInFaxNumber);
            this.pnlDialInFaxNumber.Controls.Add(this.lblDialInFaxNumber);
            resources.ApplyResources(this.pnlDialInFaxNumber, "pnlDialInFaxNumber");
            this.pnlDialInFaxNumber.Name = "pnlDialInFaxNumber";
            // 
            // txtDialInFaxNumber
            // 
            resources.ApplyResources(this.txtDialInFaxNumber, "txtDialInFaxNumber");
            this.txtDialInFaxNumber.Name = "txtDialInFaxNumber";
            // 
            // lblDialInFaxNumber
            // 
            resources.ApplyResources(this.lblDialInFaxNumber, "lblDialInFaxNumber");
            this.lblDialInFaxNumber.Name = "lblDialInFaxNumber";
            // 
            // ReceptionSetting3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ReceptionSetting3";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDuplex.ResumeLayout(false);
            this.pnlDuplex.PerformLayout();
            this.pnlReduction.ResumeLayout(false);
            this.pnlReduction.PerformLayout();
            this.pnlPort.ResumeLayout(false);
            this.pnlPort.PerformLayout();
            this.pnlSilent.ResumeLayout(false);
            this.pnlSilent.PerformLayout();
            this.pnlDialNumberMode.ResumeLayout(false);
            this.pnlDialNumberMode.PerformLayout();
            this.pnlDialNumber.ResumeLayout(false);
            this.pnlDialNumber.PerformLayout();
            this.pnlDialInFaxNumber.ResumeLayout(false);
            this.pnlDialInFaxNumber.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlDuplex;
        private System.Windows.Forms.RadioButton rbnDuplexPrintingOff;
        private System.Windows.Forms.RadioButton rbnDuplexPrintingOn;
        private System.Windows.Forms.Label lblDuplexPrinting;
        private System.Windows.Forms.Panel pnlReduction;
        private System.Windows.Forms.RadioButton rbnReductionOverride;
        private System.Windows.Forms.RadioButton rbnSameSizeOverride;
        private System.Windows.Forms.Label lblReducedReceptionSize;
        private System.Windows.Forms.Panel pnlPort;
        private System.Windows.Forms.Label lblLocalFaxNumber;
        private System.Windows.Forms.Panel pnlSilent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxReceive;
        private System.Windows.Forms.Panel pnlDialNumberMode;
        private System.Windows.Forms.RadioButton rbDialOff;
        private System.Windows.Forms.RadioButton rbDialOn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlDialNumber;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlDialInFaxNumber;
        private System.Windows.Forms.TextBox txtDialInFaxNumber;
        private System.Windows.Forms.Label lblDialInFaxNumber;


    }
}
