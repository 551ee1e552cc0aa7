namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui {
    partial class FTPServerSection {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTPServerSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFtpServer = new System.Windows.Forms.Panel();
            this.radioFtpSOff = new System.Windows.Forms.RadioButton();
            this.radioFtpSOn = new System.Windows.Forms.RadioButton();
            this.lblFtpProtocol = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFtpServer.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlFtpServer);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFtpServer
            // 
            this.pnlFtpServer.Controls.Add(this.radioFtpSOff);
            this.pnlFtpServer.Controls.Add(this.radioFtpSOn);
            this.pnlFtpServer.Controls.Add(this.lblFtpProtocol);
            resources.ApplyResources(this.pnlFtpServer, "pnlFtpServer");
            this.pnlFtpServer.Name = "pnlFtpServer";
            // 
            // radioFtpSOff
            // 
            resources.ApplyResources(this.radioFtpSOff, "radioFtpSOff");
            this.radioFtpSOff.Name = "radioFtpSOff";
            this.radioFtpSOff.Tag = "OFF";
            this.radioFtpSOff.UseVisualStyleBackColor = true;
            // 
            // radioFtpSOn
            // 
            resources.ApplyResources(this.radioFtpSOn, "radioFtpSOn");
            this.radioFtpSOn.Name = "radioFtpSOn";
            this.radioFtpSOn.Tag = "ON";
            this.radioFtpSOn.UseVisualStyleBackColor = true;
            // 
            // lblFtpProtocol
            // 
            resources.ApplyResources(this.lblFtpProtocol, "lblFtpProtocol");
            this.lblFtpProtocol.Name = "lblFtpProtocol";
            // 
            // FTPServerSection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cpnlSection);
            this.Name = "FTPServerSection";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFtpServer.ResumeLayout(false);
            this.pnlFtpServer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlFtpServer;
        private System.Windows.Forms.RadioButton radioFtpSOff;
        private System.Windows.Forms.RadioButton radioFtpSOn;
        private System.Windows.Forms.Label lblFtpProtocol;
    }
}
