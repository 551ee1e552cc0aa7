using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
    partial class MultiDeviceSettingsSection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiDeviceSettingsSection));
            this.cpnlDeviceSettings = new CollapsiblePanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblTcpIpPort = new System.Windows.Forms.Label();
            this.tbxWriteCommunity = new System.Windows.Forms.TextBox();
            this.tbxPassword = new PasswordTextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblWriteCommunity = new System.Windows.Forms.Label();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblCommandCenterAdministratorPassword = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.rbnUseSnmpv3 = new System.Windows.Forms.RadioButton();
            this.tbxTcpIpPort = new System.Windows.Forms.TextBox();
            this.lblReadCommunity = new System.Windows.Forms.Label();
            this.tbxUsername = new System.Windows.Forms.TextBox();
            this.lblMethod = new System.Windows.Forms.Label();
            this.cbxEncryption = new System.Windows.Forms.CheckBox();
            this.lblSnmpCommunicationRetries = new System.Windows.Forms.Label();
            this.tbxCommandCenterPassword = new PasswordTextBox();
            this.cbxAuthentication = new System.Windows.Forms.CheckBox();
            this.nmrSnmpRetries = new System.Windows.Forms.NumericUpDown();
            this.rbnUseSnmpv1v2 = new System.Windows.Forms.RadioButton();
            this.nmrSnmpTimeout = new System.Windows.Forms.NumericUpDown();
            this.tbxDomain = new System.Windows.Forms.TextBox();
            this.tbxReadCommunity = new System.Windows.Forms.TextBox();
            this.lblSnmpCommunicationTimeout = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.cpnlDeviceSettings.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSnmpRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSnmpTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnlDeviceSettings
            // 
            this.cpnlDeviceSettings.BackColor = System.Drawing.Color.White;
            this.cpnlDeviceSettings.Collapsed = false;
            this.cpnlDeviceSettings.Controls.Add(this.pnlContent);
            this.cpnlDeviceSettings.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlDeviceSettings, "cpnlDeviceSettings");
            this.cpnlDeviceSettings.Name = "cpnlDeviceSettings";
            this.cpnlDeviceSettings.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlDeviceSettings.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.lblTcpIpPort);
            this.pnlContent.Controls.Add(this.tbxWriteCommunity);
            this.pnlContent.Controls.Add(this.tbxPassword);
            this.pnlContent.Controls.Add(this.lblUsername);
            this.pnlContent.Controls.Add(this.label1);
            this.pnlContent.Controls.Add(this.lblWriteCommunity);
            this.pnlContent.Controls.Add(this.cmbMethod);
            this.pnlContent.Controls.Add(this.lblPassword);
            this.pnlContent.Controls.Add(this.lblType);
            this.pnlContent.Controls.Add(this.lblCommandCenterAdministratorPassword);
            this.pnlContent.Controls.Add(this.cmbType);
            this.pnlContent.Controls.Add(this.rbnUseSnmpv3);
            this.pnlContent.Controls.Add(this.tbxTcpIpPort);
            this.pnlContent.Controls.Add(this.lblReadCommunity);
            this.pnlContent.Controls.Add(this.tbxUsername);
            this.pnlContent.Controls.Add(this.lblMethod);
            this.pnlContent.Controls.Add(this.cbxEncryption);
            this.pnlContent.Controls.Add(this.lblSnmpCommunicationRetries);
            this.pnlContent.Controls.Add(this.tbxCommandCenterPassword);
            this.pnlContent.Controls.Add(this.cbxAuthentication);
            this.pnlContent.Controls.Add(this.nmrSnmpRetries);
            this.pnlContent.Controls.Add(this.rbnUseSnmpv1v2);
            this.pnlContent.Controls.Add(this.nmrSnmpTimeout);
            this.pnlContent.Controls.Add(this.tbxDomain);
            this.pnlContent.Controls.Add(this.tbxReadCommunity);
            this.pnlContent.Controls.Add(this.lblSnmpCommunicationTimeout);
            this.pnlContent.Name = "pnlContent";
            // 
            // lblTcpIpPort
            // 
            resources.ApplyResources(this.lblTcpIpPort, "lblTcpIpPort");
            this.lblTcpIpPort.Name = "lblTcpIpPort";
            // 
            // tbxWriteCommunity
            // 
            resources.ApplyResources(this.tbxWriteCommunity, "tbxWriteCommunity");
            this.tbxWriteCommunity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxWriteCommunity.Name = "tbxWriteCommunity";
            // 
            // tbxPassword
            // 
            resources.ApplyResources(this.tbxPassword, "tbxPassword");
            this.tbxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.UseSystemPasswordChar = true;
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.Name = "lblUsername";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblWriteCommunity
            // 
            resources.ApplyResources(this.lblWriteCommunity, "lblWriteCommunity");
            this.lblWriteCommunity.Name = "lblWriteCommunity";
            // 
            // cmbMethod
            // 
            resources.ApplyResources(this.cmbMethod, "cmbMethod");
            this.cmbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMethod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbMethod.FormattingEnabled = true;
            this.cmbMethod.Items.AddRange(new object[] {
            resources.GetString("cmbMethod.Items"),
            resources.GetString("cmbMethod.Items1")});
            this.cmbMethod.Name = "cmbMethod";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // lblCommandCenterAdministratorPassword
            // 
            resources.ApplyResources(this.lblCommandCenterAdministratorPassword, "lblCommandCenterAdministratorPassword");
            this.lblCommandCenterAdministratorPassword.Name = "lblCommandCenterAdministratorPassword";
            // 
            // cmbType
            // 
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            resources.GetString("cmbType.Items"),
            resources.GetString("cmbType.Items1")});
            this.cmbType.Name = "cmbType";
            // 
            // rbnUseSnmpv3
            // 
            resources.ApplyResources(this.rbnUseSnmpv3, "rbnUseSnmpv3");
            this.rbnUseSnmpv3.Name = "rbnUseSnmpv3";
            this.rbnUseSnmpv3.TabStop = true;
            this.rbnUseSnmpv3.UseVisualStyleBackColor = true;
            this.rbnUseSnmpv3.CheckedChanged += new System.EventHandler(this.rbnUseSnmpv3_CheckedChanged);
            // 
            // tbxTcpIpPort
            // 
            resources.ApplyResources(this.tbxTcpIpPort, "tbxTcpIpPort");
            this.tbxTcpIpPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxTcpIpPort.Name = "tbxTcpIpPort";
            // 
            // lblReadCommunity
            // 
            resources.ApplyResources(this.lblReadCommunity, "lblReadCommunity");
            this.lblReadCommunity.Name = "lblReadCommunity";
            // 
            // tbxUsername
            // 
            resources.ApplyResources(this.tbxUsername, "tbxUsername");
            this.tbxUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxUsername.Name = "tbxUsername";
            // 
            // lblMethod
            // 
            resources.ApplyResources(this.lblMethod, "lblMethod");
            this.lblMethod.Name = "lblMethod";
            // 
            // cbxEncryption
            // 
            resources.ApplyResources(this.cbxEncryption, "cbxEncryption");
            this.cbxEncryption.Name = "cbxEncryption";
            this.cbxEncryption.UseVisualStyleBackColor = true;
            this.cbxEncryption.CheckedChanged += new System.EventHandler(this.cbxEncryption_CheckedChanged);
            // 
            // lblSnmpCommunicationRetries
            // 
            resources.ApplyResources(this.lblSnmpCommunicationRetries, "lblSnmpCommunicationRetries");
            this.lblSnmpCommunicationRetries.Name = "lblSnmpCommunicationRetries";
            // 
            // tbxCommandCenterPassword
            // 
            resources.ApplyResources(this.tbxCommandCenterPassword, "tbxCommandCenterPassword");
            this.tbxCommandCenterPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxCommandCenterPassword.Name = "tbxCommandCenterPassword";
            this.tbxCommandCenterPassword.UseSystemPasswordChar = true;
            // 
            // cbxAuthentication
            // 
            resources.ApplyResources(this.cbxAuthentication, "cbxAuthentication");
            this.cbxAuthentication.Checked = true;
            this.cbxAuthentication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAuthentication.Name = "cbxAuthentication";
            this.cbxAuthentication.UseVisualStyleBackColor = true;
            this.cbxAuthentication.CheckedChanged += new System.EventHandler(this.cbxAuthentication_CheckedChanged);
            // 
            // nmrSnmpRetries
            // 
            resources.ApplyResources(this.nmrSnmpRetries, "nmrSnmpRetries");
            this.nmrSnmpRetries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nmrSnmpRetries.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nmrSnmpRetries.Name = "nmrSnmpRetries";
            this.nmrSnmpRetries.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // rbnUseSnmpv1v2
            // 
            resources.ApplyResources(this.rbnUseSnmpv1v2, "rbnUseSnmpv1v2");
            this.rbnUseSnmpv1v2.Name = "rbnUseSnmpv1v2";
            this.rbnUseSnmpv1v2.TabStop = true;
            this.rbnUseSnmpv1v2.UseVisualStyleBackColor = true;
            this.rbnUseSnmpv1v2.CheckedChanged += new System.EventHandler(this.rbnUseSnmpv1v2_CheckedChanged);
            // 
            // nmrSnmpTimeout
            // 
            resources.ApplyResources(this.nmrSnmpTimeout, "nmrSnmpTimeout");
            this.nmrSnmpTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nmrSnmpTimeout.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nmrSnmpTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nmrSnmpTimeout.Name = "nmrSnmpTimeout";
            this.nmrSnmpTimeout.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // tbxDomain
            // 
            resources.ApplyResources(this.tbxDomain, "tbxDomain");
            this.tbxDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxDomain.Name = "tbxDomain";
            // 
            // tbxReadCommunity
            // 
            resources.ApplyResources(this.tbxReadCommunity, "tbxReadCommunity");
            this.tbxReadCommunity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxReadCommunity.Name = "tbxReadCommunity";
            // 
            // lblSnmpCommunicationTimeout
            // 
            resources.ApplyResources(this.lblSnmpCommunicationTimeout, "lblSnmpCommunicationTimeout");
            this.lblSnmpCommunicationTimeout.Name = "lblSnmpCommunicationTimeout";
            // 
            // MultiDeviceSettingsSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlDeviceSettings);
            this.Name = "MultiDeviceSettingsSection";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.cpnlDeviceSettings.ResumeLayout(false);
            this.cpnlDeviceSettings.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSnmpRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSnmpTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CollapsiblePanel cpnlDeviceSettings;

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TextBox tbxReadCommunity;
        private System.Windows.Forms.NumericUpDown nmrSnmpRetries;
        private System.Windows.Forms.TextBox tbxTcpIpPort;
        private System.Windows.Forms.CheckBox cbxEncryption;
        private System.Windows.Forms.CheckBox cbxAuthentication;
        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.TextBox tbxWriteCommunity;
        private System.Windows.Forms.RadioButton rbnUseSnmpv3;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblWriteCommunity;
        private System.Windows.Forms.Label lblCommandCenterAdministratorPassword;
        private System.Windows.Forms.Label lblReadCommunity;
        private System.Windows.Forms.Label lblSnmpCommunicationRetries;
        private System.Windows.Forms.RadioButton rbnUseSnmpv1v2;
        private System.Windows.Forms.NumericUpDown nmrSnmpTimeout;
        private System.Windows.Forms.Label lblSnmpCommunicationTimeout;
        private System.Windows.Forms.Label lblTcpIpPort;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbMethod;
        private System.Windows.Forms.TextBox tbxUsername;
        private PasswordTextBox tbxCommandCenterPassword;
        private PasswordTextBox tbxPassword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxDomain;
        private System.Windows.Forms.Panel pnlContent;
    }
}
