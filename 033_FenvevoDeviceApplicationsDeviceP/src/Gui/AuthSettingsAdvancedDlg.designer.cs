namespace Fenvevo.Device.Applications.DevicePAC.Gui {
    partial class AuthSettingsAdvancedDlg {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthSettingsAdvancedDlg));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxObtainNetworkUserProperty = new System.Windows.Forms.CheckBox();
            this.labelLDAPSettings = new System.Windows.Forms.Label();
            this.labelLDAPServerName = new System.Windows.Forms.Label();
            this.textBoxLDAPServerName = new System.Windows.Forms.TextBox();
            this.numericUpDownSearchTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelLDAPPortNumber = new System.Windows.Forms.Label();
            this.labelSearchTimeout = new System.Windows.Forms.Label();
            this.comboBoxLDAPEncryption = new System.Windows.Forms.ComboBox();
            this.labelLDAPEncryption = new System.Windows.Forms.Label();
            this.numericUpDownLDAPPortNumber = new System.Windows.Forms.NumericUpDown();
            this.panelLDAP = new System.Windows.Forms.Panel();
            this.cmbAuthenticationType = new System.Windows.Forms.ComboBox();
            this.lblAuthenticationType = new System.Windows.Forms.Label();
            this.labelAcquisition = new System.Windows.Forms.Label();
            this.panelAcquisition = new System.Windows.Forms.Panel();
            this.textBoxEMailAddress = new System.Windows.Forms.TextBox();
            this.labelEMail = new System.Windows.Forms.Label();
            this.textBoxName2 = new System.Windows.Forms.TextBox();
            this.labelName2 = new System.Windows.Forms.Label();
            this.labelName1 = new System.Windows.Forms.Label();
            this.textBoxName1 = new System.Windows.Forms.TextBox();
            this.labelActiveDirectorySettings = new System.Windows.Forms.Label();
            this.cbRegisterLoggedInNetworkUser = new System.Windows.Forms.CheckBox();
            this.cbDeleteOldNetworkUserAccounts = new System.Windows.Forms.CheckBox();
            this.cbNetworkUserValidityPeriod = new System.Windows.Forms.CheckBox();
            this.btnDefaultAuthSetting = new System.Windows.Forms.Button();
            this.numericUpDownLimitNetworkValidityPeriod = new System.Windows.Forms.NumericUpDown();
            this.panelActiveDirectorySettings = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLDAPPortNumber)).BeginInit();
            this.panelLDAP.SuspendLayout();
            this.panelAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitNetworkValidityPeriod)).BeginInit();
            this.panelActiveDirectorySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxObtainNetworkUserProperty
            // 
            resources.ApplyResources(this.checkBoxObtainNetworkUserProperty, "checkBoxObtainNetworkUserProperty");
            this.checkBoxObtainNetworkUserProperty.Name = "checkBoxObtainNetworkUserProperty";
            this.checkBoxObtainNetworkUserProperty.UseVisualStyleBackColor = true;
            // 
            // labelLDAPSettings
            // 
            resources.ApplyResources(this.labelLDAPSettings, "labelLDAPSettings");
            this.labelLDAPSettings.Name = "labelLDAPSettings";
            // 
            // labelLDAPServerName
            // 
            resources.ApplyResources(this.labelLDAPServerName, "labelLDAPServerName");
            this.labelLDAPServerName.Name = "labelLDAPServerName";
            // 
            // textBoxLDAPServerName
            // 
            resources.ApplyResources(this.textBoxLDAPServerName, "textBoxLDAPServerName");
            this.textBoxLDAPServerName.Name = "textBoxLDAPServerName";
            // 
            // numericUpDownSearchTimeout
            // 
            resources.ApplyResources(this.numericUpDownSearchTimeout, "numericUpDownSearchTimeout");
            this.numericUpDownSearchTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSearchTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownSearchTimeout.Name = "numericUpDownSearchTimeout";
            this.numericUpDownSearchTimeout.Value = new decimal(new int[] {
            DefaultSearchTimeout,
            0,
            0,
            0});
            // 
            // labelLDAPPortNumber
            // 
            resources.ApplyResources(this.labelLDAPPortNumber, "labelLDAPPortNumber");
            this.labelLDAPPortNumber.Name = "labelLDAPPortNumber";
            // 
            // labelSearchTimeout
            // 
            resources.ApplyResources(this.labelSearchTimeout, "labelSearchTimeout");
            this.labelSearchTimeout.Name = "labelSearchTimeout";
            // 
            // comboBoxLDAPEncryption
            // 
            this.comboBoxLDAPEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLDAPEncryption.FormattingEnabled = true;
            this.comboBoxLDAPEncryption.Items.AddRange(new object[] {
            resources.GetString("comboBoxLDAPEncryption.Items"),
            resources.GetString("comboBoxLDAPEncryption.Items1"),
            resources.GetString("comboBoxLDAPEncryption.Items2")});
            resources.ApplyResources(this.comboBoxLDAPEncryption, "comboBoxLDAPEncryption");
            this.comboBoxLDAPEncryption.Name = "comboBoxLDAPEncryption";
            // 
            // labelLDAPEncryption
            // 
            resources.ApplyResources(this.labelLDAPEncryption, "labelLDAPEncryption");
            this.labelLDAPEncryption.Name = "labelLDAPEncryption";
            // 
            // numericUpDownLDAPPortNumber
            // 
            resources.ApplyResources(this.numericUpDownLDAPPortNumber, "numericUpDownLDAPPortNumber");
            this.numericUpDownLDAPPortNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownLDAPPortNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLDAPPortNumber.Name = "numericUpDownLDAPPortNumber";
            this.numericUpDownLDAPPortNumber.Value = new decimal(new int[] {
            DefaultPortNumber,
            0,
            0,
            0});
            // 
            // panelLDAP
            // 
            resources.ApplyResources(this.panelLDAP, "panelLDAP");
            this.panelLDAP.Controls.Add(this.cmbAuthenticationType);
            this.panelLDAP.Controls.Add(this.lblAuthenticationType);
            this.panelLDAP.Controls.Add(this.labelLDAPSettings);
            this.panelLDAP.Controls.Add(this.numericUpDownSearchTimeout);
            this.panelLDAP.Controls.Add(this.textBoxLDAPServerName);
            this.panelLDAP.Controls.Add(this.labelLDAPPortNumber);
            this.panelLDAP.Controls.Add(this.labelLDAPServerName);
            this.panelLDAP.Controls.Add(this.labelSearchTimeout);
            this.panelLDAP.Controls.Add(this.numericUpDownLDAPPortNumber);
            this.panelLDAP.Controls.Add(this.comboBoxLDAPEncryption);
            this.panelLDAP.Controls.Add(this.labelLDAPEncryption);
            this.panelLDAP.Name = "panelLDAP";
            // 
            // cmbAuthenticationType
            // 
            this.cmbAuthenticationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthenticationType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAuthenticationType, "cmbAuthenticationType");
            this.cmbAuthenticationType.Name = "cmbAuthenticationType";
            // 
            // lblAuthenticationType
            // 
            resources.ApplyResources(this.lblAuthenticationType, "lblAuthenticationType");
            this.lblAuthenticationType.Name = "lblAuthenticationType";
            // 
            // labelAcquisition
            // 
            resources.ApplyResources(this.labelAcquisition, "labelAcquisition");
            this.labelAcquisition.Name = "labelAcquisition";
            // 
            // panelAcquisition
            // 
            resources.ApplyResources(this.panelAcquisition, "panelAcquisition");
            this.panelAcquisition.Controls.Add(this.textBoxEMailAddress);
            this.panelAcquisition.Controls.Add(this.labelAcquisition);
            this.panelAcquisition.Controls.Add(this.labelEMail);
            this.panelAcquisition.Controls.Add(this.textBoxName2);
            this.panelAcquisition.Controls.Add(this.labelName2);
            this.panelAcquisition.Controls.Add(this.labelName1);
            this.panelAcquisition.Controls.Add(this.textBoxName1);
            this.panelAcquisition.Name = "panelAcquisition";
            // 
            // textBoxEMailAddress
            // 
            resources.ApplyResources(this.textBoxEMailAddress, "textBoxEMailAddress");
            this.textBoxEMailAddress.Name = "textBoxEMailAddress";
            // 
            // labelEMail
            // 
            resources.ApplyResources(this.labelEMail, "labelEMail");
            this.labelEMail.Name = "labelEMail";
            // 
            // textBoxName2
            // 
            resources.ApplyResources(this.textBoxName2, "textBoxName2");
            this.textBoxName2.Name = "textBoxName2";
            // 
            // labelName2
            // 
            resources.ApplyResources(this.labelName2, "labelName2");
            this.labelName2.Name = "labelName2";
            // 
            // labelName1
            // 
            resources.ApplyResources(this.labelName1, "labelName1");
            this.labelName1.Name = "labelName1";
            // 
            // textBoxName1
            // 
            resources.ApplyResources(this.textBoxName1, "textBoxName1");
            this.textBoxName1.Name = "textBoxName1";
            // 
            // labelActiveDirectorySettings
            // 
            resources.ApplyResources(this.labelActiveDirectorySettings, "labelActiveDirectorySettings");
            this.labelActiveDirectorySettings.Name = "labelActiveDirectorySettings";
            // 
            // cbRegisterLoggedInNetworkUser
            // 
            resources.ApplyResources(this.cbRegisterLoggedInNetworkUser, "cbRegisterLoggedInNetworkUser");
            this.cbRegisterLoggedInNetworkUser.Name = "cbRegisterLoggedInNetworkUser";
            this.cbRegisterLoggedInNetworkUser.UseVisualStyleBackColor = true;
            // 
            // cbDeleteOldNetworkUserAccounts
            // 
            resources.ApplyResources(this.cbDeleteOldNetworkUserAccounts, "cbDeleteOldNetworkUserAccounts");
            this.cbDeleteOldNetworkUserAccounts.Name = "cbDeleteOldNetworkUserAccounts";
            this.cbDeleteOldNetworkUserAccounts.UseVisualStyleBackColor = true;
            // 
            // cbNetworkUserValidityPeriod
            // 
            resources.ApplyResources(this.cbNetworkUserValidityPeriod, "cbNetworkUserValidityPeriod");
            this.cbNetworkUserValidityPeriod.Name = "cbNetworkUserValidityPeriod";
            this.cbNetworkUserValidityPeriod.UseVisualStyleBackColor = true;
            this.cbNetworkUserValidityPeriod.CheckStateChanged += new System.EventHandler(this.cbNetworkUserValidityPeriod_CheckStateChanged);
            // 
            // btnDefaultAuthSetting
            // 
            resources.ApplyResources(this.btnDefaultAuthSetting, "buttonDefaultAuthorizationSettings");
            this.btnDefaultAuthSetting.Name = "buttonDefaultAuthorizationSettings";
            this.btnDefaultAuthSetting.UseVisualStyleBackColor = true;
            this.btnDefaultAuthSetting.Click += new System.EventHandler(this.btnDefaultAuthSetting_Click);
            // 
            // numericUpDownLimitNetworkValidityPeriod
            // 
            resources.ApplyResources(this.numericUpDownLimitNetworkValidityPeriod, "numericUpDownLimitNetworkValidityPeriod");
            this.numericUpDownLimitNetworkValidityPeriod.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDownLimitNetworkValidityPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLimitNetworkValidityPeriod.Name = "numericUpDownLimitNetworkValidityPeriod";
            this.numericUpDownLimitNetworkValidityPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panelActiveDirectorySettings
            // 
            resources.ApplyResources(this.panelActiveDirectorySettings, "panelActiveDirectorySettings");
            this.panelActiveDirectorySettings.Controls.Add(this.numericUpDownLimitNetworkValidityPeriod);
            this.panelActiveDirectorySettings.Controls.Add(this.btnDefaultAuthSetting);
            this.panelActiveDirectorySettings.Controls.Add(this.cbNetworkUserValidityPeriod);
            this.panelActiveDirectorySettings.Controls.Add(this.cbDeleteOldNetworkUserAccounts);
            this.panelActiveDirectorySettings.Controls.Add(this.cbRegisterLoggedInNetworkUser);
            this.panelActiveDirectorySettings.Controls.Add(this.labelActiveDirectorySettings);
            this.panelActiveDirectorySettings.Name = "panelActiveDirectorySettings";
            // 
            // AuthSettingsAdvancedDlg
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelActiveDirectorySettings);
            this.Controls.Add(this.panelAcquisition);
            this.Controls.Add(this.panelLDAP);
            this.Controls.Add(this.checkBoxObtainNetworkUserProperty);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AuthSettingsAdvancedDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AuthenticationSettingsDlg_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AdvancedSecurity_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLDAPPortNumber)).EndInit();
            this.panelLDAP.ResumeLayout(false);
            this.panelLDAP.PerformLayout();
            this.panelAcquisition.ResumeLayout(false);
            this.panelAcquisition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitNetworkValidityPeriod)).EndInit();
            this.panelActiveDirectorySettings.ResumeLayout(false);
            this.panelActiveDirectorySettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxObtainNetworkUserProperty;
        private System.Windows.Forms.Label labelLDAPSettings;
        private System.Windows.Forms.Label labelLDAPServerName;
        private System.Windows.Forms.TextBox textBoxLDAPServerName;
        private System.Windows.Forms.NumericUpDown numericUpDownSearchTimeout;
        private System.Windows.Forms.Label labelLDAPPortNumber;
        private System.Windows.Forms.Label labelSearchTimeout;
        private System.Windows.Forms.ComboBox comboBoxLDAPEncryption;
        private System.Windows.Forms.Label labelLDAPEncryption;
        private System.Windows.Forms.NumericUpDown numericUpDownLDAPPortNumber;
        private System.Windows.Forms.Panel panelLDAP;
        private System.Windows.Forms.Label labelAcquisition;
        private System.Windows.Forms.Panel panelAcquisition;
        private System.Windows.Forms.Label labelName1;
        private System.Windows.Forms.TextBox textBoxName1;
        private System.Windows.Forms.TextBox textBoxName2;
        private System.Windows.Forms.Label labelName2;
        private System.Windows.Forms.TextBox textBoxEMailAddress;
        private System.Windows.Forms.Label labelEMail;
        private System.Windows.Forms.ComboBox cmbAuthenticationType;
        private System.Windows.Forms.Label lblAuthenticationType;
        private System.Windows.Forms.Label labelActiveDirectorySettings;
        private System.Windows.Forms.CheckBox cbRegisterLoggedInNetworkUser;
        private System.Windows.Forms.CheckBox cbDeleteOldNetworkUserAccounts;
        private System.Windows.Forms.CheckBox cbNetworkUserValidityPeriod;
        private System.Windows.Forms.Button btnDefaultAuthSetting;
        private System.Windows.Forms.NumericUpDown numericUpDownLimitNetworkValidityPeriod;
        private System.Windows.Forms.Panel panelActiveDirectorySettings;
    }
}
