using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class OnlineSoftwareUpdate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OnlineSoftwareUpdate));
			this.cpnlSection = new AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlUsername = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.lblAuthName = new System.Windows.Forms.Label();
			this.tbAuthName = new System.Windows.Forms.TextBox();
			this.pnlPassword = new System.Windows.Forms.Panel();
			this.tbAuthPw = new PasswordTextBox();
			this.lblAuthPw = new System.Windows.Forms.Label();
			this.pnlUseDefaultSetting = new System.Windows.Forms.Panel();
			this.radioButtonUseDefaultOff = new System.Windows.Forms.RadioButton();
			this.radioButtonUseDefaultOn = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlCertVerification = new System.Windows.Forms.Panel();
			this.checkBox_Revocation = new System.Windows.Forms.CheckBox();
			this.checkBox_Chain = new System.Windows.Forms.CheckBox();
			this.checkBox_Hostname = new System.Windows.Forms.CheckBox();
			this.checkBox_Expiration = new System.Windows.Forms.CheckBox();
			this.lblCertVerification = new System.Windows.Forms.Label();
			this.panelRevocation = new System.Windows.Forms.Panel();
			this.comboBoxRevocationCheckType = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.lblRevocationtype = new System.Windows.Forms.Label();
			this.panelHash = new System.Windows.Forms.Panel();
			this.cbServSha1 = new System.Windows.Forms.CheckBox();
			this.lblHash = new System.Windows.Forms.Label();
			this.cbServSha2 = new System.Windows.Forms.CheckBox();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlUsername.SuspendLayout();
			this.pnlPassword.SuspendLayout();
			this.pnlUseDefaultSetting.SuspendLayout();
			this.pnlCertVerification.SuspendLayout();
			this.panelRevocation.SuspendLayout();
			this.panelHash.SuspendLayout();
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
			this.flowPanel.Controls.Add(this.pnlUsername);
			this.flowPanel.Controls.Add(this.pnlPassword);
			this.flowPanel.Controls.Add(this.pnlUseDefaultSetting);
			this.flowPanel.Controls.Add(this.pnlCertVerification);
			this.flowPanel.Controls.Add(this.panelRevocation);
			this.flowPanel.Controls.Add(this.panelHash);
			this.flowPanel.Name = "flowPanel";

            // 
            // pnlUsername
            // 
            this.pnlUsername.Controls.Add(this.label3);
            this.pnlUsername.Controls.Add(this.lblAuthName);
            this.pnlUsername.Controls.Add(this.tbAuthName);
            resources.ApplyResources(this.pnlUsername, "pnlUsername");
            this.pnlUsername.Name = "pnlUsername";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblAuthName
            // 
            resources.ApplyResources(this.lblAuthName, "lblAuthName");
            this.lblAuthName.Name = "lblAuthName";
            // 
            // tbAuthName
            // 
            this.tbAuthName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbAuthName, "tbAuthName");
            this.tbAuthName.Name = "tbAuthName";
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.tbAuthPw);
            this.pnlPassword.Controls.Add(this.lblAuthPw);
            resources.ApplyResources(this.pnlPassword, "pnlPassword");
            this.pnlPassword.Name = "pnlPassword";
            // 
            // tbAuthPw
            // 
            this.tbAuthPw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAuthPw.IsChanged = false;
            resources.ApplyResources(this.tbAuthPw, "tbAuthPw");
            this.tbAuthPw.Name = "tbAuthPw";
            this.tbAuthPw.UseSystemPasswordChar = true;
            // 
            // lblAuthPw
            // 
            resources.ApplyResources(this.lblAuthPw, "lblAuthPw");
            this.lblAuthPw.Name = "lblAuthPw";

            // 
            // pnlUseDefaultSetting
            // 
            this.pnlUseDefaultSetting.Controls.Add(this.radioButtonUseDefaultOff);
            this.pnlUseDefaultSetting.Controls.Add(this.radioButtonUseDefaultOn);
            this.pnlUseDefaultSetting.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlUseDefaultSetting, "pnlUseDefaultSetting");
            this.pnlUseDefaultSetting.Name = "pnlUseDefaultSetting";
            // 
            // radioButtonUseDefaultOff
            // 
            resources.ApplyResources(this.radioButtonUseDefaultOff, "radioButtonUseDefaultOff");
            this.radioButtonUseDefaultOff.Name = "radioButtonUseDefaultOff";
            this.radioButtonUseDefaultOff.Tag = "Off";
            this.radioButtonUseDefaultOff.UseVisualStyleBackColor = true;
            this.radioButtonUseDefaultOff.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultOff_CheckedChanged);
            // 
            // radioButtonUseDefaultOn
            // 
            resources.ApplyResources(this.radioButtonUseDefaultOn, "radioButtonUseDefaultOn");
            this.radioButtonUseDefaultOn.Name = "radioButtonUseDefaultOn";
            this.radioButtonUseDefaultOn.Tag = "On";
            this.radioButtonUseDefaultOn.UseVisualStyleBackColor = true;
            this.radioButtonUseDefaultOn.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultOn_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            // 
            // pnlCertVerification
            // 
            this.pnlCertVerification.Controls.Add(this.checkBox_Revocation);
            this.pnlCertVerification.Controls.Add(this.checkBox_Chain);
            this.pnlCertVerification.Controls.Add(this.checkBox_Hostname);
            this.pnlCertVerification.Controls.Add(this.checkBox_Expiration);
            this.pnlCertVerification.Controls.Add(this.lblCertVerification);
            resources.ApplyResources(this.pnlCertVerification, "pnlCertVerification");
            this.pnlCertVerification.Name = "pnlCertVerification";
            // 
            // checkBox_Revocation
            // 
            resources.ApplyResources(this.checkBox_Revocation, "checkBox_Revocation");
            this.checkBox_Revocation.Name = "checkBox_Revocation";
            this.checkBox_Revocation.Tag = revocation;
            this.checkBox_Revocation.UseVisualStyleBackColor = true;
            this.checkBox_Revocation.CheckedChanged += new System.EventHandler(this.checkBox_Revocation_CheckedChanged);
            // 
            // checkBox_Chain
            // 
            resources.ApplyResources(this.checkBox_Chain, "checkBox_Chain");
            this.checkBox_Chain.Name = "checkBox_Chain";
            this.checkBox_Chain.Tag = chain;
            this.checkBox_Chain.UseVisualStyleBackColor = true;
            this.checkBox_Chain.CheckedChanged += new System.EventHandler(this.checkBox_Chain_CheckedChanged);
            // 
            // checkBox_Hostname
            // 
            resources.ApplyResources(this.checkBox_Hostname, "checkBox_Hostname");
            this.checkBox_Hostname.Name = "checkBox_Hostname";
            this.checkBox_Hostname.Tag = server;
            this.checkBox_Hostname.UseVisualStyleBackColor = true;
            this.checkBox_Hostname.CheckedChanged += new System.EventHandler(this.checkBox_Hostname_CheckedChanged);
            // 
            // checkBox_Expiration
            // 
            resources.ApplyResources(this.checkBox_Expiration, "checkBox_Expiration");
            this.checkBox_Expiration.Name = "checkBox_Expiration";
            this.checkBox_Expiration.Tag = validity;
            this.checkBox_Expiration.UseVisualStyleBackColor = true;
            this.checkBox_Expiration.CheckedChanged += new System.EventHandler(this.checkBox_Expiration_CheckedChanged);
            // 
            // lblCertVerification
            // 
            resources.ApplyResources(this.lblCertVerification, "lblCertVerification");
            this.lblCertVerification.Name = "lblCertVerification";

            // 
            // panelRevocation
            // 
            this.panelRevocation.Controls.Add(this.comboBoxRevocationCheckType);
            this.panelRevocation.Controls.Add(this.lblRevocationtype);
            resources.ApplyResources(this.panelRevocation, "panelRevocation");
            this.panelRevocation.Name = "panelRevocation";
            // 
            // comboBoxRevocationCheckType
            // 
            this.comboBoxRevocationCheckType.DataSourceExt = null;
            this.comboBoxRevocationCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRevocationCheckType.FormattingEnabled = true;
            this.comboBoxRevocationCheckType.IsMultiSetStyle = false;
            this.comboBoxRevocationCheckType.Items.AddRange(new object[] {
            resources.GetString("comboBoxRevocationCheckType.Items"),
            resources.GetString("comboBoxRevocationCheckType.Items1")});
            resources.ApplyResources(this.comboBoxRevocationCheckType, "comboBoxRevocationCheckType");
            this.comboBoxRevocationCheckType.Name = "comboBoxRevocationCheckType";
            this.comboBoxRevocationCheckType.SelectedIndexExt = -1;
            this.comboBoxRevocationCheckType.SelectedLSItem = null;
            this.comboBoxRevocationCheckType.SelectedLSString = null;
            // 
            // lblRevocationtype
            // 
            resources.ApplyResources(this.lblRevocationtype, "lblRevocationtype");
            this.lblRevocationtype.Name = "lblRevocationtype";

            // 
            // panelHash
            // 
            this.panelHash.Controls.Add(this.cbServSha1);
            this.panelHash.Controls.Add(this.lblHash);
            this.panelHash.Controls.Add(this.cbServSha2);
            resources.ApplyResources(this.panelHash, "panelHash");
            this.panelHash.Name = "panelHash";
            // 
            // cbServSha1
            // 
            resources.ApplyResources(this.cbServSha1, "cbServSha1");
            this.cbServSha1.Name = "cbServSha1";
            this.cbServSha1.Tag = SHA1;
            this.cbServSha1.UseVisualStyleBackColor = true;
            // 
            // lblHash
            // 
            resources.ApplyResources(this.lblHash, "lblHash");
            this.lblHash.Name = "lblHash";
            // 
            // cbServSha2
            // 
            resources.ApplyResources(this.cbServSha2, "cbServSha2");
            this.cbServSha2.Name = "cbServSha2";
            this.cbServSha2.Tag = "SHA2";
            this.cbServSha2.UseVisualStyleBackColor = true;
           
            // 
            // OnlineSoftwareUpdate
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "OnlineSoftwareUpdate";
            resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlUsername.ResumeLayout(false);
			this.pnlUsername.PerformLayout();
			this.pnlPassword.ResumeLayout(false);
			this.pnlPassword.PerformLayout();
			this.pnlUseDefaultSetting.ResumeLayout(false);
			this.pnlUseDefaultSetting.PerformLayout();
			this.pnlCertVerification.ResumeLayout(false);
			this.pnlCertVerification.PerformLayout();
			this.panelRevocation.ResumeLayout(false);
			this.panelRevocation.PerformLayout();
			this.panelHash.ResumeLayout(false);
			this.panelHash.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private AutoSizeCollapsible cpnlSection;
		private FlowLayoutPanel flowPanel;
		private Panel pnlUseDefaultSetting;
		private RadioButton radioButtonUseDefaultOff;
		private RadioButton radioButtonUseDefaultOn;
		protected Label label1;
		private Panel pnlCertVerification;
		private CheckBox checkBox_Revocation;
		private CheckBox checkBox_Chain;
		private CheckBox checkBox_Hostname;
		private CheckBox checkBox_Expiration;
		protected Label lblCertVerification;
		private Panel panelRevocation;
		private ComboBoxExt comboBoxRevocationCheckType;
		protected Label lblRevocationtype;
		private Panel panelHash;
		private CheckBox cbServSha1;
		protected Label lblHash;
		private CheckBox cbServSha2;
		private Panel pnlUsername;
		private Label label3;
		private Label lblAuthName;
		private TextBox tbAuthName;
		private Panel pnlPassword;
		private PasswordTextBox tbAuthPw;
		private Label lblAuthPw;
	}
}
