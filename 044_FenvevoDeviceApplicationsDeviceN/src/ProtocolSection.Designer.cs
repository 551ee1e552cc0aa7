namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class ProtocolSection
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.ProtocolSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFtp = new System.Windows.Forms.Panel();
            this.cbxFtp = new System.Windows.Forms.CheckBox();
            this.pnlSmb = new System.Windows.Forms.Panel();
            this.cbxSmb = new System.Windows.Forms.CheckBox();
            this.pnlNetWare = new System.Windows.Forms.Panel();
            this.cbxNetWare = new System.Windows.Forms.CheckBox();
            this.pnlIpp = new System.Windows.Forms.Panel();
            this.cbxIpp = new System.Windows.Forms.CheckBox();
            this.pnlAppleTalk = new System.Windows.Forms.Panel();
            this.cbxAppleTalk = new System.Windows.Forms.CheckBox();
            this.pnlSmtp = new System.Windows.Forms.Panel();
            this.cbxSmtp = new System.Windows.Forms.CheckBox();
            this.pnlNetBeui = new System.Windows.Forms.Panel();
            this.cbxNetBeui = new System.Windows.Forms.CheckBox();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFtp.SuspendLayout();
            this.pnlSmb.SuspendLayout();
            this.pnlNetWare.SuspendLayout();
            this.pnlIpp.SuspendLayout();
            this.pnlAppleTalk.SuspendLayout();
            this.pnlSmtp.SuspendLayout();
            this.pnlNetBeui.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlFtp);
            this.flowPanel.Controls.Add(this.pnlSmb);
            this.flowPanel.Controls.Add(this.pnlNetWare);
            this.flowPanel.Controls.Add(this.pnlIpp);
            this.flowPanel.Controls.Add(this.pnlAppleTalk);
            this.flowPanel.Controls.Add(this.pnlSmtp);
            this.flowPanel.Controls.Add(this.pnlNetBeui);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFtp
            // 
            this.pnlFtp.Controls.Add(this.cbxFtp);
            resources.ApplyResources(this.pnlFtp, "pnlFtp");
            this.pnlFtp.Name = "pnlFtp";
            // 
            // cbxFtp
            // 
            resources.ApplyResources(this.cbxFtp, "cbxFtp");
            this.cbxFtp.Name = "cbxFtp";
            this.cbxFtp.UseVisualStyleBackColor = true;
            // 
            // pnlSmb
            // 
            this.pnlSmb.Controls.Add(this.cbxSmb);
            resources.ApplyResources(this.pnlSmb, "pnlSmb");
            this.pnlSmb.Name = "pnlSmb";
            // 
            // cbxSmb
            // 
            resources.ApplyResources(this.cbxSmb, "cbxSmb");
            this.cbxSmb.Name = "cbxSmb";
            this.cbxSmb.UseVisualStyleBackColor = true;
            // 
            // pnlNetWare
            // 
            this.pnlNetWare.Controls.Add(this.cbxNetWare);
            resources.ApplyResources(this.pnlNetWare, "pnlNetWare");
            this.pnlNetWare.Name = "pnlNetWare";
            // 
            // cbxNetWare
            // 
            resources.ApplyResources(this.cbxNetWare, "cbxNetWare");
            this.cbxNetWare.Name = "cbxNetWare";
            this.cbxNetWare.UseVisualStyleBackColor = true;
            // 
            // pnlIpp
            // 
            this.pnlIpp.Controls.Add(this.cbxIpp);
            resources.ApplyResources(this.pnlIpp, "pnlIpp");
            this.pnlIpp.Name = "pnlIpp";
            // 
            // cbxIpp
            // 
            resources.ApplyResources(this.cbxIpp, "cbxIpp");
            this.cbxIpp.Name = "cbxIpp";
            this.cbxIpp.UseVisualStyleBackColor = true;
            // 
            // pnlAppleTalk
            // 
            this.pnlAppleTalk.Controls.Add(this.cbxAppleTalk);
            resources.ApplyResources(this.pnlAppleTalk, "pnlAppleTalk");
            this.pnlAppleTalk.Name = "pnlAppleTalk";
            // 
            // cbxAppleTalk
            // 
            resources.ApplyResources(this.cbxAppleTalk, "cbxAppleTalk");
            this.cbxAppleTalk.Name = "cbxAppleTalk";
            this.cbxAppleTalk.UseVisualStyleBackColor = true;
            // 
            // pnlSmtp
            // 
            this.pnlSmtp.Controls.Add(this.cbxSmtp);
            resources.ApplyResources(this.pnlSmtp, "pnlSmtp");
            this.pnlSmtp.Name = "pnlSmtp";
            // 
            // cbxSmtp
            // 
            resources.ApplyResources(this.cbxSmtp, "cbxSmtp");
            this.cbxSmtp.Name = "cbxSmtp";
            this.cbxSmtp.UseVisualStyleBackColor = true;
            // 
            // pnlNetBeui
            // 
            this.pnlNetBeui.Controls.Add(this.cbxNetBeui);
            resources.ApplyResources(this.pnlNetBeui, "pnlNetBeui");
            this.pnlNetBeui.Name = "pnlNetBeui";
            // 
            // cbxNetBeui
            // 
            resources.ApplyResources(this.cbxNetBeui, "cbxNetBeui");
            this.cbxNetBeui.Name = "cbxNetBeui";
            this.cbxNetBeui.UseVisualStyleBackColor = true;
            // 
            // ProtocolSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ProtocolSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFtp.ResumeLayout(false);
            this.pnlFtp.PerformLayout();
            this.pnlSmb.ResumeLayout(false);
            this.pnlSmb.PerformLayout();
            this.pnlNetWare.ResumeLayout(false);
            this.pnlNetWare.PerformLayout();
            this.pnlIpp.ResumeLayout(false);
            this.pnlIpp.PerformLayout();
            this.pnlAppleTalk.ResumeLayout(false);
            this.pnlAppleTalk.PerformLayout();
            this.pnlSmtp.ResumeLayout(false);
            this.pnlSmtp.PerformLayout();
            this.pnlNetBeui.ResumeLayout(false);
            this.pnlNetBeui.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlFtp;
        private System.Windows.Forms.Panel pnlSmtp;
        private System.Windows.Forms.Panel pnlSmb;
        private System.Windows.Forms.Panel pnlNetWare;
        private System.Windows.Forms.Panel pnlIpp;
        private System.Windows.Forms.Panel pnlAppleTalk;
        private System.Windows.Forms.Panel pnlNetBeui;
        private System.Windows.Forms.CheckBox cbxFtp;
        private System.Windows.Forms.CheckBox cbxSmb;
        private System.Windows.Forms.CheckBox cbxNetWare;
        private System.Windows.Forms.CheckBox cbxIpp;
        private System.Windows.Forms.CheckBox cbxAppleTalk;
        private System.Windows.Forms.CheckBox cbxSmtp;
        private System.Windows.Forms.CheckBox cbxNetBeui;
    }
}
