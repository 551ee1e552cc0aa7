using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceConnection.Hardware;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
    partial class MultiKmwsdlSection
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
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiKmwsdlSection));
            this.cpnlWsdl = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.cbxUseWSDL = new System.Windows.Forms.CheckBox();
            this.nmrWsdlPort = new System.Windows.Forms.NumericUpDown();
            this.lblSnmpCommunicationTimeout = new System.Windows.Forms.Label();
            this.lblTcpIpPort = new System.Windows.Forms.Label();
            this.nmrWsdlTimeout = new System.Windows.Forms.NumericUpDown();
            this.cbxUseSSL = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.cpnlWsdl.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWsdlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWsdlTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // cpnlWsdl
            // 
            this.cpnlWsdl.BackColor = System.Drawing.Color.White;
            this.cpnlWsdl.Collapsed = false;
            this.cpnlWsdl.Controls.Add(this.pnlContent);
            this.cpnlWsdl.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlWsdl, "cpnlWsdl");
            this.cpnlWsdl.Name = "cpnlWsdl";
            this.cpnlWsdl.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlWsdl.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.cbxUseWSDL);
            this.pnlContent.Controls.Add(this.nmrWsdlPort);
            this.pnlContent.Controls.Add(this.lblSnmpCommunicationTimeout);
            this.pnlContent.Controls.Add(this.lblTcpIpPort);
            this.pnlContent.Controls.Add(this.nmrWsdlTimeout);
            this.pnlContent.Controls.Add(this.cbxUseSSL);
            this.pnlContent.Name = "pnlContent";
            // 
            // cbxUseWSDL
            // 
            resources.ApplyResources(this.cbxUseWSDL, "cbxUseWSDL");
            this.cbxUseWSDL.Checked = true;
            this.cbxUseWSDL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxUseWSDL.Name = "cbxUseWSDL";
            this.cbxUseWSDL.UseVisualStyleBackColor = true;
            // 
            // nmrWsdlPort
            // 
            resources.ApplyResources(this.nmrWsdlPort, "nmrWsdlPort");
            this.nmrWsdlPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nmrWsdlPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nmrWsdlPort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.nmrWsdlPort.Name = "nmrWsdlPort";
            this.nmrWsdlPort.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // lblSnmpCommunicationTimeout
            // 
            resources.ApplyResources(this.lblSnmpCommunicationTimeout, "lblSnmpCommunicationTimeout");
            this.lblSnmpCommunicationTimeout.Name = "lblSnmpCommunicationTimeout";
            // 
            // lblTcpIpPort
            // 
            resources.ApplyResources(this.lblTcpIpPort, "lblTcpIpPort");
            this.lblTcpIpPort.Name = "lblTcpIpPort";
            // 
            // nmrWsdlTimeout
            // 
            resources.ApplyResources(this.nmrWsdlTimeout, "nmrWsdlTimeout");
            this.nmrWsdlTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nmrWsdlTimeout.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nmrWsdlTimeout.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmrWsdlTimeout.Name = "nmrWsdlTimeout";
            this.nmrWsdlTimeout.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // cbxUseSSL
            // 
            resources.ApplyResources(this.cbxUseSSL, "cbxUseSSL");
            this.cbxUseSSL.Checked = true;
            this.cbxUseSSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxUseSSL.Name = "cbxUseSSL";
            this.cbxUseSSL.UseVisualStyleBackColor = true;
            // 
            // MultiKmwsdlSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlWsdl);
            this.Name = "MultiKmwsdlSection";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.LoginSection_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.cpnlWsdl.ResumeLayout(false);
            this.cpnlWsdl.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWsdlPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWsdlTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        private CollapsiblePanel cpnlWsdl;
        private System.Windows.Forms.CheckBox cbxUseSSL;
        private System.Windows.Forms.Label lblSnmpCommunicationTimeout;
        private System.Windows.Forms.Label lblTcpIpPort;
        private System.Windows.Forms.NumericUpDown nmrWsdlTimeout;
        private System.Windows.Forms.CheckBox cbxUseWSDL;
        private System.Windows.Forms.NumericUpDown nmrWsdlPort;
        private System.Windows.Forms.Panel pnlContent;
        #endregion
    }
}
