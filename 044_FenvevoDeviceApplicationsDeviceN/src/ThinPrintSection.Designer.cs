using System.Windows.Forms;
using System.ComponentModel;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using System.Drawing;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class ThinPrintSection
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

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThinPrintSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlThinprint = new System.Windows.Forms.Panel();
            this.radioThinprtOff = new System.Windows.Forms.RadioButton();
            this.radioThinprtOn = new System.Windows.Forms.RadioButton();
            this.lbThinPrint = new System.Windows.Forms.Label();
            this.pnlPort = new System.Windows.Forms.Panel();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.lblPort = new System.Windows.Forms.Label();
            this.pnlThinprint_ssl = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.lblssl = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlThinprint.SuspendLayout();
            this.pnlPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.pnlThinprint_ssl.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlThinprint);
            this.flowPanel.Controls.Add(this.pnlPort);
            this.flowPanel.Controls.Add(this.pnlThinprint_ssl);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlThinprint
            // 
            this.pnlThinprint.Controls.Add(this.radioThinprtOff);
            this.pnlThinprint.Controls.Add(this.radioThinprtOn);
            this.pnlThinprint.Controls.Add(this.lbThinPrint);
            resources.ApplyResources(this.pnlThinprint, "pnlThinprint");
            this.pnlThinprint.Name = "pnlThinprint";
            //
            // radioThinprtOff
            //
            resources.ApplyResources(this.radioThinprtOff, "radioThinprtOff");
            this.radioThinprtOff.Name = "radioThinprtOff";
            this.radioThinprtOff.Tag = "OFF";
            this.radioThinprtOff.UseVisualStyleBackColor = true;
            // 
            // radioThinprtOn
            // 
            resources.ApplyResources(this.radioThinprtOn, "radioThinprtOn");
            this.radioThinprtOn.Name = "radioThinprtOn";
            this.radioThinprtOn.Tag = "ON";
            this.radioThinprtOn.UseVisualStyleBackColor = true;
            // 
            // lbThinPrint
            // 
            resources.ApplyResources(this.lbThinPrint, "lbThinPrint");
            this.lbThinPrint.Name = "lbThinPrint";
            // 
            // pnlPort
            // 
            this.pnlPort.Controls.Add(this.numPort);
            this.pnlPort.Controls.Add(this.lblPort);
            resources.ApplyResources(this.pnlPort, "pnlPort");
            this.pnlPort.Name = "pnlPort";
            // 
            // numPort
            // 
            resources.ApplyResources(this.numPort, "numPort");
            this.numPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            // 
            // pnlThinprint_ssl
            // 
            this.pnlThinprint_ssl.Controls.Add(this.radioButton1);
            this.pnlThinprint_ssl.Controls.Add(this.lblssl);
            this.pnlThinprint_ssl.Controls.Add(this.radioButton2);
            resources.ApplyResources(this.pnlThinprint_ssl, "pnlThinprint_ssl");
            this.pnlThinprint_ssl.Name = "pnlThinprint_ssl";
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Tag = "OFF";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // lblssl
            // 
            resources.ApplyResources(this.lblssl, "lblssl");
            this.lblssl.Name = "lblssl";
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Tag = "ON";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // ThinPrintSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ThinPrintSection";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlThinprint.ResumeLayout(false);
            this.pnlThinprint.PerformLayout();
            this.pnlPort.ResumeLayout(false);
            this.pnlPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.pnlThinprint_ssl.ResumeLayout(false);
            this.pnlThinprint_ssl.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlThinprint;
        private Panel pnlPort;
        private Label lbThinPrint;
        private RadioButton radioThinprtOff;
        private RadioButton radioThinprtOn;
        private NumericUpDown numPort;
        private Label lblPort;
        private Panel pnlThinprint_ssl;
        private RadioButton radioButton1;
        private Label lblssl;
        private RadioButton radioButton2;

    }
}
