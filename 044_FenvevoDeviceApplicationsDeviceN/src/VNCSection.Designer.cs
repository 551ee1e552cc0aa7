namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class VNCSection
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;

        private System.Windows.Forms.Panel pnlVNC;
        private System.Windows.Forms.RadioButton radioRFBOff;
        private System.Windows.Forms.RadioButton radioRFBON;
        private System.Windows.Forms.Label lblWsdpProtocol;
        private System.Windows.Forms.Panel pnlPort;
        private System.Windows.Forms.NumericUpDown RFBPortNumber;
        private System.Windows.Forms.Label lblTimer;

        private System.Windows.Forms.Panel pnlVNC1;
        private System.Windows.Forms.RadioButton radioRFBOFF1;
        private System.Windows.Forms.RadioButton radioRFBON1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlPort1;
        private System.Windows.Forms.NumericUpDown RFBPortNumber1;
        private System.Windows.Forms.Label label2;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VNCSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlVNC1 = new System.Windows.Forms.Panel();
            this.radioRFBOFF1 = new System.Windows.Forms.RadioButton();
            this.radioRFBON1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPort1 = new System.Windows.Forms.Panel();
            this.RFBPortNumber1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlVNC = new System.Windows.Forms.Panel();
            this.radioRFBOff = new System.Windows.Forms.RadioButton();
            this.radioRFBON = new System.Windows.Forms.RadioButton();
            this.lblWsdpProtocol = new System.Windows.Forms.Label();
            this.pnlPort = new System.Windows.Forms.Panel();
            this.RFBPortNumber = new System.Windows.Forms.NumericUpDown();
            this.lblTimer = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlVNC1.SuspendLayout();
            this.pnlPort1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RFBPortNumber1)).BeginInit();
            this.pnlVNC.SuspendLayout();
            this.pnlPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RFBPortNumber)).BeginInit();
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
            this.flowPanel.Controls.Add(this.pnlVNC1);
            this.flowPanel.Controls.Add(this.pnlPort1);
            this.flowPanel.Controls.Add(this.pnlVNC);
            this.flowPanel.Controls.Add(this.pnlPort);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlVNC1
            // 
            this.pnlVNC1.Controls.Add(this.radioRFBOFF1);
            this.pnlVNC1.Controls.Add(this.radioRFBON1);
            this.pnlVNC1.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlVNC1, "pnlVNC1");
            this.pnlVNC1.Name = "pnlVNC1";
            // 
            // radioRFBOFF1
            // 
            resources.ApplyResources(this.radioRFBOFF1, "radioRFBOFF1");
            this.radioRFBOFF1.Name = "radioRFBOFF1";
            this.radioRFBOFF1.Tag = "OFF";
            this.radioRFBOFF1.UseVisualStyleBackColor = true;
            // 
            // radioRFBON1
            // 
            resources.ApplyResources(this.radioRFBON1, "radioRFBON1");
            this.radioRFBON1.Name = "radioRFBON1";
            this.radioRFBON1.Tag = "ON";
            this.radioRFBON1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlPort1
            // 
            this.pnlPort1.Controls.Add(this.RFBPortNumber1);
            this.pnlPort1.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlPort1, "pnlPort1");
            this.pnlPort1.Name = "pnlPort1";
            // 
            // RFBPortNumber1
            // 
            resources.ApplyResources(this.RFBPortNumber1, "RFBPortNumber1");
            this.RFBPortNumber1.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RFBPortNumber1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RFBPortNumber1.Name = "RFBPortNumber1";
            this.RFBPortNumber1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlVNC
            // 
            this.pnlVNC.Controls.Add(this.radioRFBOff);
            this.pnlVNC.Controls.Add(this.radioRFBON);
            this.pnlVNC.Controls.Add(this.lblWsdpProtocol);
            resources.ApplyResources(this.pnlVNC, "pnlVNC");
            this.pnlVNC.Name = "pnlVNC";
            // 
            // radioRFBOff
            // 
            resources.ApplyResources(this.radioRFBOff, "radioRFBOff");
            this.radioRFBOff.Name = "radioRFBOff";
            this.radioRFBOff.Tag = "OFF";
            this.radioRFBOff.UseVisualStyleBackColor = true;
            // 
            // radioRFBON
            // 
            resources.ApplyResources(this.radioRFBON, "radioRFBON");
            this.radioRFBON.Name = "radioRFBON";
            this.radioRFBON.Tag = "ON";
            this.radioRFBON.UseVisualStyleBackColor = true;
            // 
            // lblWsdpProtocol
            // 
            resources.ApplyResources(this.lblWsdpProtocol, "lblWsdpProtocol");
            this.lblWsdpProtocol.Name = "lblWsdpProtocol";
            // 
            // pnlPort
            // 
            this.pnlPort.Controls.Add(this.RFBPortNumber);
            this.pnlPort.Controls.Add(this.lblTimer);
            resources.ApplyResources(this.pnlPort, "pnlPort");
            this.pnlPort.Name = "pnlPort";
            // 
            // RFBPortNumber
            // 
            resources.ApplyResources(this.RFBPortNumber, "RFBPortNumber");
            this.RFBPortNumber.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RFBPortNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RFBPortNumber.Name = "RFBPortNumber";
            this.RFBPortNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTimer
            // 
            resources.ApplyResources(this.lblTimer, "lblTimer");
            this.lblTimer.Name = "lblTimer";
            // 
            // VNCSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "VNCSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlVNC1.ResumeLayout(false);
            this.pnlVNC1.PerformLayout();
            this.pnlPort1.ResumeLayout(false);
            this.pnlPort1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RFBPortNumber1)).EndInit();
            this.pnlVNC.ResumeLayout(false);
            this.pnlVNC.PerformLayout();
            this.pnlPort.ResumeLayout(false);
            this.pnlPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RFBPortNumber)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
