/*
 * Builds a collapsible "Secure Protocol Client" settings section holding four rows: TLS version
 * checkboxes, cipher checkboxes, a client-handling drop-down and hash checkboxes. The constructor
 * builds the whole control tree through InitializeComponent. The PropSectionControl overrides
 * return the collapsible panel and its inner flow panel. Entity creation is passed to a builder
 * along with the current MultiSetStyle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.DeviceNetworkSettings.Gui;

using Component = System.ComponentModel.Component;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public class SecureProtocolClientSection : PropSectionControl
	{
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;

		private System.Windows.Forms.Panel pnlClientHandling;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbClientHandling;
		private System.Windows.Forms.Label lblClientHandling;

		private System.Windows.Forms.Panel panelEncryption;
		private System.Windows.Forms.CheckBox checkBoxAES;
		private System.Windows.Forms.CheckBox checkBox3DES;
		private System.Windows.Forms.CheckBox checkBoxDES;
		private System.Windows.Forms.Label labelEncryption;

        private System.Windows.Forms.Panel pnlTLSversion;

        private System.Windows.Forms.CheckBox cbTLS2;
        private System.Windows.Forms.CheckBox cbTLS1;
        private System.Windows.Forms.CheckBox cdSSL3;
        private System.Windows.Forms.Label lblTLSversion;
        private System.Windows.Forms.CheckBox cbAES;
        private System.Windows.Forms.CheckBox cbArcFour;
        private System.Windows.Forms.Panel pnlHash;
        private System.Windows.Forms.CheckBox cbSha2;
        private System.Windows.Forms.CheckBox cbSha1;
        private System.Windows.Forms.Label lblHash;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Only the components container is disposed here; cpnlSection is registered with it, and
        /// base Control disposal handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		/// <summary>
		/// Layout is suspended on every container while children are added and positioned, then
		/// resumed. The flow panel stacks its four rows top-down in Controls.Add order.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTLSversion = new System.Windows.Forms.Panel();
            this.cbTLS2 = new System.Windows.Forms.CheckBox();
            this.cbTLS1 = new System.Windows.Forms.CheckBox();
            this.cdSSL3 = new System.Windows.Forms.CheckBox();
            this.lblTLSversion = new System.Windows.Forms.Label();
            this.panelEncryption = new System.Windows.Forms.Panel();
            this.cbAES = new System.Windows.Forms.CheckBox();
            this.cbArcFour = new System.Windows.Forms.CheckBox();
            this.checkBoxAES = new System.Windows.Forms.CheckBox();
            this.checkBox3DES = new System.Windows.Forms.CheckBox();
            this.checkBoxDES = new System.Windows.Forms.CheckBox();
            this.labelEncryption = new System.Windows.Forms.Label();
            this.pnlClientHandling = new System.Windows.Forms.Panel();
            this.cmbClientHandling = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblClientHandling = new System.Windows.Forms.Label();
            this.pnlHash = new System.Windows.Forms.Panel();
            this.cbSha2 = new System.Windows.Forms.CheckBox();
            this.cbSha1 = new System.Windows.Forms.CheckBox();
            this.lblHash = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlTLSversion.SuspendLayout();
            this.panelEncryption.SuspendLayout();
            this.pnlClientHandling.SuspendLayout();
            this.pnlHash.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            this.cpnlSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cpnlSection.Location = new System.Drawing.Point(5, 5);
            this.cpnlSection.Margin = new System.Windows.Forms.Padding(0);
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.Size = new System.Drawing.Size(625, 192);
            this.cpnlSection.TabIndex = 1;
            this.cpnlSection.Text = "Secure Protocol Client";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            this.flowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowPanel.Controls.Add(this.pnlTLSversion);
            this.flowPanel.Controls.Add(this.panelEncryption);
            this.flowPanel.Controls.Add(this.pnlClientHandling);
            this.flowPanel.Controls.Add(this.pnlHash);
            this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel.Location = new System.Drawing.Point(4, 28);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(618, 158);
            this.flowPanel.TabIndex = 20;
            // 
            // pnlTLSversion
            // 
            this.pnlTLSversion.Controls.Add(this.cbTLS2);
            this.pnlTLSversion.Controls.Add(this.cbTLS1);
            this.pnlTLSversion.Controls.Add(this.cdSSL3);
            this.pnlTLSversion.Controls.Add(this.lblTLSversion);
            this.pnlTLSversion.Location = new System.Drawing.Point(3, 3);
            this.pnlTLSversion.Name = "pnlTLSversion";
            this.pnlTLSversion.Size = new System.Drawing.Size(610, 25);
            this.pnlTLSversion.TabIndex = 1;
            // 
            // cbTLS2
            // 
            this.cbTLS2.AutoSize = true;
            this.cbTLS2.Location = new System.Drawing.Point(512, 4);
            this.cbTLS2.Name = "cbTLS2";
            this.cbTLS2.Size = new System.Drawing.Size(61, 17);
            this.cbTLS2.TabIndex = 3;
            this.cbTLS2.Text = "TLS1.2";
            this.cbTLS2.UseVisualStyleBackColor = true;
            // 
            // cbTLS1
            // 
            this.cbTLS1.AutoSize = true;
            this.cbTLS1.Location = new System.Drawing.Point(427, 4);
            this.cbTLS1.Name = "cbTLS1";
            this.cbTLS1.Size = new System.Drawing.Size(61, 17);
            this.cbTLS1.TabIndex = 2;
            this.cbTLS1.Text = "TLS1.1";
            this.cbTLS1.UseVisualStyleBackColor = true;
            // 
            // cdSSL3
            // 
            this.cdSSL3.AutoSize = true;
            this.cdSSL3.Location = new System.Drawing.Point(306, 4);
            this.cdSSL3.Name = "cdSSL3";
            this.cdSSL3.Size = new System.Drawing.Size(101, 17);
            this.cdSSL3.TabIndex = 1;
            this.cdSSL3.Text = "SSL3.0/TLS1.0";
            this.cdSSL3.UseVisualStyleBackColor = true;
            // 
            // lblTLSversion
            // 
            this.lblTLSversion.AutoSize = true;
            this.lblTLSversion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTLSversion.Location = new System.Drawing.Point(5, 6);
            this.lblTLSversion.Name = "lblTLSversion";
            this.lblTLSversion.Size = new System.Drawing.Size(67, 13);
            this.lblTLSversion.TabIndex = 0;
            this.lblTLSversion.Text = "TLS version:";
            // 
            // panelEncryption
            // 
            this.panelEncryption.Controls.Add(this.cbAES);
            this.panelEncryption.Controls.Add(this.cbArcFour);
            this.panelEncryption.Controls.Add(this.checkBoxAES);
            this.panelEncryption.Controls.Add(this.checkBox3DES);
            this.panelEncryption.Controls.Add(this.checkBoxDES);
            this.panelEncryption.Controls.Add(this.labelEncryption);
            this.panelEncryption.Location = new System.Drawing.Point(3, 34);
            this.panelEncryption.Name = "panelEncryption";
            this.panelEncryption.Size = new System.Drawing.Size(610, 56);
            this.panelEncryption.TabIndex = 2;
            // 
            // cbAES
            // 
            this.cbAES.AutoSize = true;
            this.cbAES.Location = new System.Drawing.Point(427, 31);
            this.cbAES.Name = "cbAES";
            this.cbAES.Size = new System.Drawing.Size(74, 17);
            this.cbAES.TabIndex = 5;
            this.cbAES.Text = "AES-GCM";
            this.cbAES.UseVisualStyleBackColor = true;
            // 
            // cbArcFour
            // 
            this.cbArcFour.AutoSize = true;
            this.cbArcFour.Location = new System.Drawing.Point(306, 8);
            this.cbArcFour.Name = "cbArcFour";
            this.cbArcFour.Size = new System.Drawing.Size(78, 17);
            this.cbArcFour.TabIndex = 1;
            this.cbArcFour.Text = "ARCFOUR";
            this.cbArcFour.UseVisualStyleBackColor = true;
            // 
            // checkBoxAES
            // 
            this.checkBoxAES.AutoSize = true;
            this.checkBoxAES.Location = new System.Drawing.Point(306, 31);
            this.checkBoxAES.Name = "checkBoxAES";
            this.checkBoxAES.Size = new System.Drawing.Size(47, 17);
            this.checkBoxAES.TabIndex = 4;
            this.checkBoxAES.Text = "AES";
            this.checkBoxAES.UseVisualStyleBackColor = true;
            // 
            // checkBox3DES
            // 
            this.checkBox3DES.AutoSize = true;
            this.checkBox3DES.Location = new System.Drawing.Point(512, 8);
            this.checkBox3DES.Name = "checkBox3DES";
            this.checkBox3DES.Size = new System.Drawing.Size(54, 17);
            this.checkBox3DES.TabIndex = 3;
            this.checkBox3DES.Text = "3DES";
            this.checkBox3DES.UseVisualStyleBackColor = true;
            // 
            // checkBoxDES
            // 
            this.checkBoxDES.AutoSize = true;
            this.checkBoxDES.Location = new System.Drawing.Point(427, 8);
            this.checkBoxDES.Name = "checkBoxDES";
            this.checkBoxDES.Size = new System.Drawing.Size(48, 17);
            this.checkBoxDES.TabIndex = 2;
            this.checkBoxDES.Text = "DES";
            this.checkBoxDES.UseVisualStyleBackColor = true;
            // 
            // labelEncryption
            // 
            this.labelEncryption.AutoSize = true;
            this.labelEncryption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEncryption.Location = new System.Drawing.Point(5, 4);
            this.labelEncryption.Name = "labelEncryption";
            this.labelEncryption.Size = new System.Drawing.Size(99, 13);
            this.labelEncryption.TabIndex = 0;
            this.labelEncryption.Text = "Encryption settings:";
            // 
            // pnlClientHandling
            // 
            this.pnlClientHandling.Controls.Add(this.cmbClientHandling);
            this.pnlClientHandling.Controls.Add(this.lblClientHandling);
            this.pnlClientHandling.Location = new System.Drawing.Point(3, 96);
            this.pnlClientHandling.Name = "pnlClientHandling";
            this.pnlClientHandling.Size = new System.Drawing.Size(610, 25);
            this.pnlClientHandling.TabIndex = 3;
            // 
            // cmbClientHandling
            // 
            this.cmbClientHandling.DataSourceExt = null;
            this.cmbClientHandling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientHandling.FormattingEnabled = true;
            this.cmbClientHandling.IsMultiSetStyle = false;
            this.cmbClientHandling.Items.AddRange(new object[] {
            "Error Action",
            "Ignore"});
            this.cmbClientHandling.Location = new System.Drawing.Point(306, 2);
            this.cmbClientHandling.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.cmbClientHandling.Name = "cmbClientHandling";
            this.cmbClientHandling.SelectedIndexExt = -1;
            this.cmbClientHandling.SelectedLSItem = null;
            this.cmbClientHandling.SelectedLSString = null;
            this.cmbClientHandling.Size = new System.Drawing.Size(212, 21);
            this.cmbClientHandling.TabIndex = 1;
            // 
            // lblClientHandling
            // 
            this.lblClientHandling.AutoSize = true;
            this.lblClientHandling.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClientHandling.Location = new System.Drawing.Point(5, 6);
            this.lblClientHandling.Name = "lblClientHandling";
            this.lblClientHandling.Size = new System.Drawing.Size(79, 13);
            this.lblClientHandling.TabIndex = 0;
            this.lblClientHandling.Text = "Client handling:";
            // 
            // pnlHash
            // 
            this.pnlHash.Controls.Add(this.cbSha2);
            this.pnlHash.Controls.Add(this.cbSha1);
            this.pnlHash.Controls.Add(this.lblHash);
            this.pnlHash.Location = new System.Drawing.Point(3, 127);
            this.pnlHash.Name = "pnlHash";
            this.pnlHash.Size = new System.Drawing.Size(610, 25);
            this.pnlHash.TabIndex = 4;
            // 
            // cbSha2
            // 
            this.cbSha2.AutoSize = true;
            this.cbSha2.Location = new System.Drawing.Point(427, 4);
            this.cbSha2.Name = "cbSha2";
            this.cbSha2.Size = new System.Drawing.Size(101, 17);
            this.cbSha2.TabIndex = 2;
            this.cbSha2.Text = "SHA2(256/384)";
            this.cbSha2.UseVisualStyleBackColor = true;
            // 
            // cbSha1
            // 
            this.cbSha1.AutoSize = true;
            this.cbSha1.Location = new System.Drawing.Point(306, 4);
            this.cbSha1.Name = "cbSha1";
            this.cbSha1.Size = new System.Drawing.Size(54, 17);
            this.cbSha1.TabIndex = 1;
            this.cbSha1.Text = "SHA1";
            this.cbSha1.UseVisualStyleBackColor = true;
            // 
            // lblHash
            // 
            this.lblHash.AutoSize = true;
            this.lblHash.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHash.Location = new System.Drawing.Point(5, 6);
            this.lblHash.Name = "lblHash";
            this.lblHash.Size = new System.Drawing.Size(35, 13);
            this.lblHash.TabIndex = 0;
            this.lblHash.Text = "Hash:";
            // 
            // SecureProtocolClientSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "SecureProtocolClientSection";
            this.Size = new System.Drawing.Size(635, 200);
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlTLSversion.ResumeLayout(false);
            this.pnlTLSversion.PerformLayout();
            this.panelEncryption.ResumeLayout(false);
            this.panelEncryption.PerformLayout();
            this.pnlClientHandling.ResumeLayout(false);
            this.pnlClientHandling.PerformLayout();
            this.pnlHash.ResumeLayout(false);
            this.pnlHash.PerformLayout();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Default section id; SectionId's setter can replace it.
        /// </summary>
        private string sectionId = "SecureProtocolClientSection";

		public SecureProtocolClientSection()
		{
			InitializeComponent();
		}

		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		public override Panel SectionPanel
		{
			get { return cpnlSection; }
		}

		protected override Panel FlowPanel
		{
			get { return flowPanel; }
		}

		/// <summary>
		/// Field initializers run before any constructor, including the base one, so the builder
		/// exists whenever InitSectionEntity runs.
		/// </summary>
		SecureProtocolClientSectionEntBuilder sectionEntityBuilder = new SecureProtocolClientSectionEntBuilder();
		protected override SectionEntity InitSectionEntity()
		{
			return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}

		protected override void SetAdditinalMultiSetPanel() { SetStandartAdditinalMultiSetPanel(); }
	}
}
