/*
 * A WinForms user control showing secure protocol server settings: checkbox rows for TLS versions,
 * ciphers and hashes, plus fixed two-item dropdowns for IPP over SSL and HTTPS security. The rows
 * stack top-down in a flow panel inside a collapsible titled panel. The control hands its id,
 * outer panel and flow panel to PropSectionControl and lets a builder create its section entity.
 */
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public class SecureProtocolServerSection : PropSectionControl
    {
        private AutoSizeCollapsible cpnlSection;
        /// <summary>
        /// The default id can be replaced through the SectionId setter.
        /// </summary>
        private string sectionId = "SecureProtocolServerSection";
        /// <summary>
        /// Created by a field initializer, so it exists before the constructor body runs.
        /// </summary>
        private SecureProtocolServerSectionEntBuilder sectionEntityBuilder = new SecureProtocolServerSectionEntBuilder();
        /// <summary>
        /// Owns cpnlSection, which is constructed with it, so disposing it also disposes that
        /// panel.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flowPanel;
        private Panel pnlTLSversion;
        private Panel panelEffectiveEncryption;
        private Panel pnlHash;
        private Panel pnlIoss;
        private ComboBoxExt cmbIoss;
        private Label lblIoss;
        private CheckBox cbTLS2;
        private CheckBox cbTLS1;
        private CheckBox cdSSL3;
        private Label lblTLSversion;
        private CheckBox cbArcFour;
        private CheckBox cbAES;
        private CheckBox checkBoxAES;
        private CheckBox checkBox3DES;
        private CheckBox checkBoxDES;
        private Label labelEffectiveEncryption;
        private CheckBox cbSha2;
        private CheckBox cbSha1;
        private Label lblHash;
        private Panel panelHttps;
        private ComboBoxExt comboBoxHttps;
        private Label labelHttps;
        public SecureProtocolServerSection()
        {
            this.InitializeComponent();
        }
        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }
        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }
        protected override Panel FlowPanel
        {
            // Rows appear top to bottom in the order they were added to this panel.
            get { return this.flowPanel; }
        }
        protected override SectionEntity InitSectionEntity()
        {
            // Passes the base class's MultiSetStyle on to the builder.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }
        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended on every container while controls are placed, then resumed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTLSversion = new System.Windows.Forms.Panel();
            this.cbTLS2 = new System.Windows.Forms.CheckBox();
            this.cbTLS1 = new System.Windows.Forms.CheckBox();
            this.cdSSL3 = new System.Windows.Forms.CheckBox();
            this.lblTLSversion = new System.Windows.Forms.Label();
            this.panelEffectiveEncryption = new System.Windows.Forms.Panel();
            this.cbAES = new System.Windows.Forms.CheckBox();
            this.cbArcFour = new System.Windows.Forms.CheckBox();
            this.checkBoxAES = new System.Windows.Forms.CheckBox();
            this.checkBox3DES = new System.Windows.Forms.CheckBox();
            this.checkBoxDES = new System.Windows.Forms.CheckBox();
            this.labelEffectiveEncryption = new System.Windows.Forms.Label();
            this.pnlHash = new System.Windows.Forms.Panel();
            this.cbSha2 = new System.Windows.Forms.CheckBox();
            this.cbSha1 = new System.Windows.Forms.CheckBox();
            this.lblHash = new System.Windows.Forms.Label();
            this.pnlIoss = new System.Windows.Forms.Panel();
            this.cmbIoss = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblIoss = new System.Windows.Forms.Label();
            this.panelHttps = new System.Windows.Forms.Panel();
            this.comboBoxHttps = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelHttps = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlTLSversion.SuspendLayout();
            this.panelEffectiveEncryption.SuspendLayout();
            this.pnlHash.SuspendLayout();
            this.pnlIoss.SuspendLayout();
            this.panelHttps.SuspendLayout();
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
            this.cpnlSection.Size = new System.Drawing.Size(636, 214);
            this.cpnlSection.TabIndex = 1;
            this.cpnlSection.Text = "Secure Protocol Server";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            this.flowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowPanel.Controls.Add(this.pnlTLSversion);
            this.flowPanel.Controls.Add(this.panelEffectiveEncryption);
            this.flowPanel.Controls.Add(this.pnlHash);
            this.flowPanel.Controls.Add(this.pnlIoss);
            this.flowPanel.Controls.Add(this.panelHttps);
            this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel.Location = new System.Drawing.Point(4, 28);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(618, 180);
            this.flowPanel.TabIndex = 1;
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
            // panelEffectiveEncryption
            // 
            this.panelEffectiveEncryption.Controls.Add(this.cbAES);
            this.panelEffectiveEncryption.Controls.Add(this.cbArcFour);
            this.panelEffectiveEncryption.Controls.Add(this.checkBoxAES);
            this.panelEffectiveEncryption.Controls.Add(this.checkBox3DES);
            this.panelEffectiveEncryption.Controls.Add(this.checkBoxDES);
            this.panelEffectiveEncryption.Controls.Add(this.labelEffectiveEncryption);
            this.panelEffectiveEncryption.Location = new System.Drawing.Point(3, 34);
            this.panelEffectiveEncryption.Name = "panelEffectiveEncryption";
            this.panelEffectiveEncryption.Size = new System.Drawing.Size(610, 47);
            this.panelEffectiveEncryption.TabIndex = 2;
            // 
            // cbAES
            // 
            this.cbAES.AutoSize = true;
            this.cbAES.Location = new System.Drawing.Point(306, 28);
            this.cbAES.Name = "cbAES";
            this.cbAES.Size = new System.Drawing.Size(74, 17);
            this.cbAES.TabIndex = 4;
            this.cbAES.Text = "AES-GCM";
            this.cbAES.UseVisualStyleBackColor = true;
            // 
            // cbArcFour
            // 
            this.cbArcFour.AutoSize = true;
            this.cbArcFour.Location = new System.Drawing.Point(306, 5);
            this.cbArcFour.Name = "cbArcFour";
            this.cbArcFour.Size = new System.Drawing.Size(78, 17);
            this.cbArcFour.TabIndex = 1;
            this.cbArcFour.Text = "ARCFOUR";
            this.cbArcFour.UseVisualStyleBackColor = true;
            // 
            // checkBoxAES
            // 
            this.checkBoxAES.AutoSize = true;
            this.checkBoxAES.Location = new System.Drawing.Point(427, 28);
            this.checkBoxAES.Name = "checkBoxAES";
            this.checkBoxAES.Size = new System.Drawing.Size(47, 17);
            this.checkBoxAES.TabIndex = 5;
            this.checkBoxAES.Text = "AES";
            this.checkBoxAES.UseVisualStyleBackColor = true;
            // 
            // checkBox3DES
            // 
            this.checkBox3DES.AutoSize = true;
            this.checkBox3DES.Location = new System.Drawing.Point(512, 3);
            this.checkBox3DES.Name = "checkBox3DES";
            this.checkBox3DES.Size = new System.Drawing.Size(54, 17);
            this.checkBox3DES.TabIndex = 3;
            this.checkBox3DES.Text = "3DES";
            this.checkBox3DES.UseVisualStyleBackColor = true;
            // 
            // checkBoxDES
            // 
            this.checkBoxDES.AutoSize = true;
            this.checkBoxDES.Location = new System.Drawing.Point(427, 5);
            this.checkBoxDES.Name = "checkBoxDES";
            this.checkBoxDES.Size = new System.Drawing.Size(48, 17);
            this.checkBoxDES.TabIndex = 2;
            this.checkBoxDES.Text = "DES";
            this.checkBoxDES.UseVisualStyleBackColor = true;
            // 
            // labelEffectiveEncryption
            // 
            this.labelEffectiveEncryption.AutoSize = true;
            this.labelEffectiveEncryption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEffectiveEncryption.Location = new System.Drawing.Point(5, 4);
            this.labelEffectiveEncryption.Name = "labelEffectiveEncryption";
            this.labelEffectiveEncryption.Size = new System.Drawing.Size(104, 13);
            this.labelEffectiveEncryption.TabIndex = 0;
            this.labelEffectiveEncryption.Text = "Effective encryption:";
            // 
            // pnlHash
            // 
            this.pnlHash.Controls.Add(this.cbSha2);
            this.pnlHash.Controls.Add(this.cbSha1);
            this.pnlHash.Controls.Add(this.lblHash);
            this.pnlHash.Location = new System.Drawing.Point(3, 87);
            this.pnlHash.Name = "pnlHash";
            this.pnlHash.Size = new System.Drawing.Size(610, 25);
            this.pnlHash.TabIndex = 3;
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
            // pnlIoss
            // 
            this.pnlIoss.Controls.Add(this.cmbIoss);
            this.pnlIoss.Controls.Add(this.lblIoss);
            this.pnlIoss.Location = new System.Drawing.Point(3, 118);
            this.pnlIoss.Name = "pnlIoss";
            this.pnlIoss.Size = new System.Drawing.Size(610, 25);
            this.pnlIoss.TabIndex = 4;
            // 
            // cmbIoss
            // 
            this.cmbIoss.DataSourceExt = null;
            this.cmbIoss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIoss.FormattingEnabled = true;
            this.cmbIoss.IsMultiSetStyle = false;
            this.cmbIoss.Items.AddRange(new object[] {
            "Secure (IPP over SSL)",
            "Not Secure (IPP & IPP over  SSL)"});
            this.cmbIoss.Location = new System.Drawing.Point(306, 2);
            this.cmbIoss.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.cmbIoss.Name = "cmbIoss";
            this.cmbIoss.SelectedIndexExt = -1;
            this.cmbIoss.SelectedLSItem = null;
            this.cmbIoss.SelectedLSString = null;
            this.cmbIoss.Size = new System.Drawing.Size(212, 21);
            this.cmbIoss.TabIndex = 1;
            // 
            // lblIoss
            // 
            this.lblIoss.AutoSize = true;
            this.lblIoss.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIoss.Location = new System.Drawing.Point(5, 6);
            this.lblIoss.Name = "lblIoss";
            this.lblIoss.Size = new System.Drawing.Size(113, 13);
            this.lblIoss.TabIndex = 0;
            this.lblIoss.Text = "IPP over SSL security:";
            // 
            // panelHttps
            // 
            this.panelHttps.Controls.Add(this.comboBoxHttps);
            this.panelHttps.Controls.Add(this.labelHttps);
            this.panelHttps.Location = new System.Drawing.Point(3, 149);
            this.panelHttps.Name = "panelHttps";
            this.panelHttps.Size = new System.Drawing.Size(610, 25);
            this.panelHttps.TabIndex = 5;
            // 
            // comboBoxHttps
            // 
            this.comboBoxHttps.DataSourceExt = null;
            this.comboBoxHttps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHttps.FormattingEnabled = true;
            this.comboBoxHttps.IsMultiSetStyle = false;
            this.comboBoxHttps.Items.AddRange(new object[] {
            "Secure (HTTPS)",
            "Not Sercure (HTTP & HTTPS)"});
            this.comboBoxHttps.Location = new System.Drawing.Point(306, 2);
            this.comboBoxHttps.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.comboBoxHttps.Name = "comboBoxHttps";
            this.comboBoxHttps.SelectedIndexExt = -1;
            this.comboBoxHttps.SelectedLSItem = null;
            this.comboBoxHttps.SelectedLSString = null;
            this.comboBoxHttps.Size = new System.Drawing.Size(212, 21);
            this.comboBoxHttps.TabIndex = 1;
            // 
            // labelHttps
            // 
            this.labelHttps.AutoSize = true;
            this.labelHttps.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHttps.Location = new System.Drawing.Point(5, 6);
            this.labelHttps.Name = "labelHttps";
            this.labelHttps.Size = new System.Drawing.Size(85, 13);
            this.labelHttps.TabIndex = 0;
            this.labelHttps.Text = "HTTPS security:";
            // 
            // SecureProtocolServerSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "SecureProtocolServerSection";
            this.Size = new System.Drawing.Size(645, 225);
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlTLSversion.ResumeLayout(false);
            this.pnlTLSversion.PerformLayout();
            this.panelEffectiveEncryption.ResumeLayout(false);
            this.panelEffectiveEncryption.PerformLayout();
            this.pnlHash.ResumeLayout(false);
            this.pnlHash.PerformLayout();
            this.pnlIoss.ResumeLayout(false);
            this.pnlIoss.PerformLayout();
            this.panelHttps.ResumeLayout(false);
            this.panelHttps.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
