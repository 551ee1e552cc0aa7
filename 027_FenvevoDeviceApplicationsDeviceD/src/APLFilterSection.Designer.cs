namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    partial class APLFilterSection
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(APLFilterSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAPLUSBFilter = new System.Windows.Forms.Panel();
            this.radioAPLUSBFilterOff = new System.Windows.Forms.RadioButton();
            this.radioAPLUSBFilterOn = new System.Windows.Forms.RadioButton();
            this.lblAPLUSBFilter = new System.Windows.Forms.Label();
            this.panelLogPrinterFilter1 = new System.Windows.Forms.Panel();
            this.radioLogPrinterFilter1Off = new System.Windows.Forms.RadioButton();
            this.radioLogPrinterFilter1On = new System.Windows.Forms.RadioButton();
            this.lblLogPrinterFilter1 = new System.Windows.Forms.Label();
            this.panelLogPrinterFilter2 = new System.Windows.Forms.Panel();
            this.radioLogPrinterFilter2Off = new System.Windows.Forms.RadioButton();
            this.radioLogPrinterFilter2On = new System.Windows.Forms.RadioButton();
            this.lblLogPrinterFilter2 = new System.Windows.Forms.Label();
            this.panelLogPrinterFilter3 = new System.Windows.Forms.Panel();
            this.radioLogPrinterFilter3Off = new System.Windows.Forms.RadioButton();
            this.radioLogPrinterFilter3On = new System.Windows.Forms.RadioButton();
            this.lblLogPrinterFilter3 = new System.Windows.Forms.Label();
            this.panelLogPrinterFilter4 = new System.Windows.Forms.Panel();
            this.radioLogPrinterFilter4Off = new System.Windows.Forms.RadioButton();
            this.radioLogPrinterFilter4On = new System.Windows.Forms.RadioButton();
            this.lblLogPrinterFilter4 = new System.Windows.Forms.Label();
            this.panelStartOfString = new System.Windows.Forms.Panel();
            this.tbxStartOfString = new System.Windows.Forms.TextBox();
            this.lblStartOfString = new System.Windows.Forms.Label();
            this.panelEndOfString = new System.Windows.Forms.Panel();
            this.textEndOfString = new System.Windows.Forms.TextBox();
            this.labelEndOfString = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelAPLUSBFilter.SuspendLayout();
            this.panelLogPrinterFilter1.SuspendLayout();
            this.panelLogPrinterFilter2.SuspendLayout();
            this.panelLogPrinterFilter3.SuspendLayout();
            this.panelLogPrinterFilter4.SuspendLayout();
            this.panelStartOfString.SuspendLayout();
            this.panelEndOfString.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.panelAPLUSBFilter);
            this.flowPanel.Controls.Add(this.panelLogPrinterFilter1);
            this.flowPanel.Controls.Add(this.panelLogPrinterFilter2);
            this.flowPanel.Controls.Add(this.panelLogPrinterFilter3);
            this.flowPanel.Controls.Add(this.panelLogPrinterFilter4);
            this.flowPanel.Controls.Add(this.panelStartOfString);
            this.flowPanel.Controls.Add(this.panelEndOfString);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelAPLUSBFilter
            // 
            this.panelAPLUSBFilter.Controls.Add(this.radioAPLUSBFilterOff);
            this.panelAPLUSBFilter.Controls.Add(this.radioAPLUSBFilterOn);
            this.panelAPLUSBFilter.Controls.Add(this.lblAPLUSBFilter);
            resources.ApplyResources(this.panelAPLUSBFilter, "panelAPLUSBFilter");
            this.panelAPLUSBFilter.Name = "panelAPLUSBFilter";
            // 
            // radioAPLUSBFilterOff
            // 
            resources.ApplyResources(this.radioAPLUSBFilterOff, "radioAPLUSBFilterOff");
            this.radioAPLUSBFilterOff.Name = "radioAPLUSBFilterOff";
            this.radioAPLUSBFilterOff.Tag = "Off";
            this.radioAPLUSBFilterOff.UseVisualStyleBackColor = true;
            // 
            // radioAPLUSBFilterOn
            // 
            resources.ApplyResources(this.radioAPLUSBFilterOn, "radioAPLUSBFilterOn");
            this.radioAPLUSBFilterOn.Name = "radioAPLUSBFilterOn";
            this.radioAPLUSBFilterOn.Tag = "On";
            this.radioAPLUSBFilterOn.UseVisualStyleBackColor = true;
            // 
            // lblAPLUSBFilter
            // 
            resources.ApplyResources(this.lblAPLUSBFilter, "lblAPLUSBFilter");
            this.lblAPLUSBFilter.Name = "lblAPLUSBFilter";
            // 
            // panelLogPrinterFilter1
            // 
            this.panelLogPrinterFilter1.Controls.Add(this.radioLogPrinterFilter1Off);
            this.panelLogPrinterFilter1.Controls.Add(this.radioLogPrinterFilter1On);
            this.panelLogPrinterFilter1.Controls.Add(this.lblLogPrinterFilter1);
            resources.ApplyResources(this.panelLogPrinterFilter1, "panelLogPrinterFilter1");
            this.panelLogPrinterFilter1.Name = "panelLogPrinterFilter1";
            // 
            // radioLogPrinterFilter1Off
            // 
            resources.ApplyResources(this.radioLogPrinterFilter1Off, "radioLogPrinterFilter1Off");
            this.radioLogPrinterFilter1Off.Name = "radioLogPrinterFilter1Off";
            this.radioLogPrinterFilter1Off.Tag = "Off";
            this.radioLogPrinterFilter1Off.UseVisualStyleBackColor = true;
            // 
            // radioLogPrinterFilter1On
            // 
            resources.ApplyResources(this.radioLogPrinterFilter1On, "radioLogPrinterFilter1On");
            this.radioLogPrinterFilter1On.Name = "radioLogPrinterFilter1On";
            this.radioLogPrinterFilter1On.Tag = "On";
            this.radioLogPrinterFilter1On.UseVisualStyleBackColor = true;
            // 
            // lblLogPrinterFilter1
            // 
            resources.ApplyResources(this.lblLogPrinterFilter1, "lblLogPrinterFilter1");
            this.lblLogPrinterFilter1.Name = "lblLogPrinterFilter1";
            // 
            // panelLogPrinterFilter2
            // 
            this.panelLogPrinterFilter2.Controls.Add(this.radioLogPrinterFilter2Off);
            this.panelLogPrinterFilter2.Controls.Add(this.radioLogPrinterFilter2On);
            this.panelLogPrinterFilter2.Controls.Add(this.lblLogPrinterFilter2);
            resources.ApplyResources(this.panelLogPrinterFilter2, "panelLogPrinterFilter2");
            this.panelLogPrinterFilter2.Name = "panelLogPrinterFilter2";
            // 
            // radioLogPrinterFilter2Off
            // 
            resources.ApplyResources(this.radioLogPrinterFilter2Off, "radioLogPrinterFilter2Off");
            this.radioLogPrinterFilter2Off.Name = "radioLogPrinterFilter2Off";
            this.radioLogPrinterFilter2Off.Tag = "Off";
            this.radioLogPrinterFilter2Off.UseVisualStyleBackColor = true;
            // 
            // radioLogPrinterFilter2On
            // 
            resources.ApplyResources(this.radioLogPrinterFilter2On, "radioLogPrinterFilter2On");
            this.radioLogPrinterFilter2On.Name = "radioLogPrinterFilter2On";
            this.radioLogPrinterFilter2On.Tag = "On";
            this.radioLogPrinterFilter2On.UseVisualStyleBackColor = true;
            // 
            // lblLogPrinterFilter2
            // 
            resources.ApplyResources(this.lblLogPrinterFilter2, "lblLogPrinterFilter2");
            this.lblLogPrinterFilter2.Name = "lblLogPrinterFilter2";
            // 
            // panelLogPrinterFilter3
            // 
            this.panelLogPrinterFilter3.Controls.Add(this.radioLogPrinterFilter3Off);
            this.panelLogPrinterFilter3.Controls.Add(this.radioLogPrinterFilter3On);
            this.panelLogPrinterFilter3.Controls.Add(this.lblLogPrinterFilter3);
            resources.ApplyResources(this.panelLogPrinterFilter3, "panelLogPrinterFilter3");
            this.panelLogPrinterFilter3.Name = "panelLogPrinterFilter3";
            // 
            // radioLogPrinterFilter3Off
            // 
            resources.ApplyResources(this.radioLogPrinterFilter3Off, "radioLogPrinterFilter3Off");
            this.radioLogPrinterFilter3Off.Name = "radioLogPrinterFilter3Off";
            this.radioLogPrinterFilter3Off.Tag = "Off";
            this.radioLogPrinterFilter3Off.UseVisualStyleBackColor = true;
            // 
            // radioLogPrinterFilter3On
            // 
            resources.ApplyResources(this.radioLogPrinterFilter3On, "radioLogPrinterFilter3On");
            this.radioLogPrinterFilter3On.Name = "radioLogPrinterFilter3On";
            this.radioLogPrinterFilter3On.Tag = "On";
            this.radioLogPrinterFilter3On.UseVisualStyleBackColor = true;
            // 
            // lblLogPrinterFilter3
            // 
            resources.ApplyResources(this.lblLogPrinterFilter3, "lblLogPrinterFilter3");
            this.lblLogPrinterFilter3.Name = "lblLogPrinterFilter3";
            // 
            // panelLogPrinterFilter4
            // 
            this.panelLogPrinterFilter4.Controls.Add(this.radioLogPrinterFilter4Off);
            this.panelLogPrinterFilter4.Controls.Add(this.radioLogPrinterFilter4On);
            this.panelLogPrinterFilter4.Controls.Add(this.lblLogPrinterFilter4);
            resources.ApplyResources(this.panelLogPrinterFilter4, "panelLogPrinterFilter4");
            this.panelLogPrinterFilter4.Name = "panelLogPrinterFilter4";
            // 
            // radioLogPrinterFilter4Off
            // 
            resources.ApplyResources(this.radioLogPrinterFilter4Off, "radioLogPrinterFilter4Off");
            this.radioLogPrinterFilter4Off.Name = "radioLogPrinterFilter4Off";
            this.radioLogPrinterFilter4Off.Tag = "Off";
            this.radioLogPrinterFilter4Off.UseVisualStyleBackColor = true;
            // 
            // radioLogPrinterFilter4On
            // 
            resources.ApplyResources(this.radioLogPrinterFilter4On, "radioLogPrinterFilter4On");
            this.radioLogPrinterFilter4On.Name = "radioLogPrinterFilter4On";
            this.radioLogPrinterFilter4On.Tag = "On";
            this.radioLogPrinterFilter4On.UseVisualStyleBackColor = true;
            // 
            // lblLogPrinterFilter4
            // 
            resources.ApplyResources(this.lblLogPrinterFilter4, "lblLogPrinterFilter4");
            this.lblLogPrinterFilter4.Name = "lblLogPrinterFilter4";
            // 
            // panelStartOfString
            // 
            this.panelStartOfString.Controls.Add(this.tbxStartOfString);
            this.panelStartOfString.Controls.Add(this.lblStartOfString);
            resources.ApplyResources(this.panelStartOfString, "panelStartOfString");
            this.panelStartOfString.Name = "panelStartOfString";
            // 
            // tbxStartOfString
            // 
            this.tbxStartOfString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxStartOfString, "tbxStartOfString");
            this.tbxStartOfString.Name = "tbxStartOfString";
            // 
            // lblStartOfString
            // 
            resources.ApplyResources(this.lblStartOfString, "lblStartOfString");
            this.lblStartOfString.Name = "lblStartOfString";
            // 
            // panelEndOfString
            // 
            this.panelEndOfString.Controls.Add(this.textEndOfString);
            this.panelEndOfString.Controls.Add(this.labelEndOfString);
            resources.ApplyResources(this.panelEndOfString, "panelEndOfString");
            this.panelEndOfString.Name = "panelEndOfString";
            // 
            // textEndOfString
            // 
            this.textEndOfString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textEndOfString, "textEndOfString");
            this.textEndOfString.Name = "textEndOfString";
            // 
            // labelEndOfString
            // 
            resources.ApplyResources(this.labelEndOfString, "labelEndOfString");
            this.labelEndOfString.Name = "labelEndOfString";
            // 
            // APLFilterSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "APLFilterSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelAPLUSBFilter.ResumeLayout(false);
            this.panelAPLUSBFilter.PerformLayout();
            this.panelLogPrinterFilter1.ResumeLayout(false);
            this.panelLogPrinterFilter1.PerformLayout();
            this.panelLogPrinterFilter2.ResumeLayout(false);
            this.panelLogPrinterFilter2.PerformLayout();
            this.panelLogPrinterFilter3.ResumeLayout(false);
            this.panelLogPrinterFilter3.PerformLayout();
            this.panelLogPrinterFilter4.ResumeLayout(false);
            this.panelLogPrinterFilter4.PerformLayout();
            this.panelStartOfString.ResumeLayout(false);
            this.panelStartOfString.PerformLayout();
            this.panelEndOfString.ResumeLayout(false);
            this.panelEndOfString.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel panelStartOfString;
        private System.Windows.Forms.TextBox tbxStartOfString;
        private System.Windows.Forms.Label lblStartOfString;
        private System.Windows.Forms.Panel panelAPLUSBFilter;
        private System.Windows.Forms.RadioButton radioAPLUSBFilterOff;
        private System.Windows.Forms.RadioButton radioAPLUSBFilterOn;
        private System.Windows.Forms.Label lblAPLUSBFilter;
        private System.Windows.Forms.Panel panelEndOfString;
        private System.Windows.Forms.TextBox textEndOfString;
        private System.Windows.Forms.Label labelEndOfString;
        private System.Windows.Forms.Panel panelLogPrinterFilter1;
        private System.Windows.Forms.RadioButton radioLogPrinterFilter1Off;
        private System.Windows.Forms.RadioButton radioLogPrinterFilter1On;
        private System.Windows.Forms.Label lblLogPrinterFilter1;
        private System.Windows.Forms.RadioButton radioLogPrinterFilter2Off;
        private System.Windows.Forms.RadioButton radioLogPrinterFilter2On;
        private System.Windows.Forms.Label lblLogPrinterFilter2;
        private System.Windows.Forms.Panel panelLogPrinterFilter3;
        private System.Windows.Forms.RadioButton radioLogPrinterFilter3Off;
        private System.Windows.Forms.RadioButton radioLogPrinterFilter3On;
        private System.Windows.Forms.Label lblLogPrinterFilter3;
        private System.Windows.Forms.Panel panelLogPrinterFilter4;
        private System.Windows.Forms.RadioButton radioLogPrinterFilter4Off;
        private System.Windows.Forms.RadioButton radioLogPrinterFilter4On;
        private System.Windows.Forms.Label lblLogPrinterFilter4;
        private System.Windows.Forms.Panel panelLogPrinterFilter2;
    }
}
