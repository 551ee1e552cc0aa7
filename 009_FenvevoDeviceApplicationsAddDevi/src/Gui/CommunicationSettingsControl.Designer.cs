namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    partial class CommunicationSettingsControl
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoie les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSettingsControl));
            this.labelPort = new System.Windows.Forms.Label();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.numericUpDownTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelRetries = new System.Windows.Forms.Label();
            this.numericUpDownRetries = new System.Windows.Forms.NumericUpDown();
            this.labelCommandCenterPassword = new System.Windows.Forms.Label();
            this.textBoxAdminPassword = new System.Windows.Forms.TextBox();
            this.radioButtonSnmpV1 = new System.Windows.Forms.RadioButton();
            this.labelReadCommunity = new System.Windows.Forms.Label();
            this.textBoxReadCommunity = new System.Windows.Forms.TextBox();
            this.labelWriteCommunity = new System.Windows.Forms.Label();
            this.textBoxWriteCommunity = new System.Windows.Forms.TextBox();
            this.radioButtonSnmpV3 = new System.Windows.Forms.RadioButton();
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxAuthentication = new System.Windows.Forms.CheckBox();
            this.labelAuthMethod = new System.Windows.Forms.Label();
            this.comboBoxAuthMethod = new System.Windows.Forms.ComboBox();
            this.labelEncryptionType = new System.Windows.Forms.Label();
            this.checkBoxEncryption = new System.Windows.Forms.CheckBox();
            this.comboBoxEncryptionType = new System.Windows.Forms.ComboBox();
            this.labelUserlist = new System.Windows.Forms.Label();
            this.labelListUsername = new System.Windows.Forms.Label();
            this.labelListPassword = new System.Windows.Forms.Label();
            this.textBoxListUsername = new System.Windows.Forms.TextBox();
            this.textBoxListPassword = new System.Windows.Forms.TextBox();
            this.numericUpDownTcpPort = new System.Windows.Forms.NumericUpDown();
            this.cbxSSL = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbnFollowDeviceSetting = new System.Windows.Forms.RadioButton();
            this.rbnUseLocalAuthentication = new System.Windows.Forms.RadioButton();
            this.lblAuthenticateModeSwitch = new System.Windows.Forms.Label();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpPort)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            // 
            // panelCenter
            // 
            resources.ApplyResources(this.panelCenter, "panelCenter");
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCenter.Controls.Add(this.panel1);
            this.panelCenter.Controls.Add(this.cbxSSL);
            this.panelCenter.Controls.Add(this.numericUpDownTcpPort);
            this.panelCenter.Controls.Add(this.comboBoxEncryptionType);
            this.panelCenter.Controls.Add(this.comboBoxAuthMethod);
            this.panelCenter.Controls.Add(this.checkBoxEncryption);
            this.panelCenter.Controls.Add(this.checkBoxAuthentication);
            this.panelCenter.Controls.Add(this.radioButtonSnmpV3);
            this.panelCenter.Controls.Add(this.radioButtonSnmpV1);
            this.panelCenter.Controls.Add(this.numericUpDownRetries);
            this.panelCenter.Controls.Add(this.numericUpDownTimeout);
            this.panelCenter.Controls.Add(this.textBoxAdminPassword);
            this.panelCenter.Controls.Add(this.textBoxListPassword);
            this.panelCenter.Controls.Add(this.textBoxPassword);
            this.panelCenter.Controls.Add(this.textBoxWriteCommunity);
            this.panelCenter.Controls.Add(this.textBoxListUsername);
            this.panelCenter.Controls.Add(this.textBoxUsername);
            this.panelCenter.Controls.Add(this.textBoxReadCommunity);
            this.panelCenter.Controls.Add(this.labelRetries);
            this.panelCenter.Controls.Add(this.labelEncryptionType);
            this.panelCenter.Controls.Add(this.labelListPassword);
            this.panelCenter.Controls.Add(this.labelAuthMethod);
            this.panelCenter.Controls.Add(this.labelPassword);
            this.panelCenter.Controls.Add(this.labelListUsername);
            this.panelCenter.Controls.Add(this.labelCommandCenterPassword);
            this.panelCenter.Controls.Add(this.labelUsername);
            this.panelCenter.Controls.Add(this.labelWriteCommunity);
            this.panelCenter.Controls.Add(this.labelReadCommunity);
            this.panelCenter.Controls.Add(this.labelUserlist);
            this.panelCenter.Controls.Add(this.labelTimeout);
            this.panelCenter.Controls.Add(this.labelPort);
            this.panelCenter.Click += new System.EventHandler(this.panelCenter_Click);
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // labelTimeout
            // 
            resources.ApplyResources(this.labelTimeout, "labelTimeout");
            this.labelTimeout.Name = "labelTimeout";
            // 
            // numericUpDownTimeout
            // 
            resources.ApplyResources(this.numericUpDownTimeout, "numericUpDownTimeout");
            this.numericUpDownTimeout.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownTimeout.Name = "numericUpDownTimeout";
            this.numericUpDownTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelRetries
            // 
            resources.ApplyResources(this.labelRetries, "labelRetries");
            this.labelRetries.Name = "labelRetries";
            // 
            // numericUpDownRetries
            // 
            resources.ApplyResources(this.numericUpDownRetries, "numericUpDownRetries");
            this.numericUpDownRetries.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownRetries.Name = "numericUpDownRetries";
            // 
            // labelCommandCenterPassword
            // 
            resources.ApplyResources(this.labelCommandCenterPassword, "labelCommandCenterPassword");
            this.labelCommandCenterPassword.Name = "labelCommandCenterPassword";
            // 
            // textBoxAdminPassword
            // 
            resources.ApplyResources(this.textBoxAdminPassword, "textBoxAdminPassword");
            this.textBoxAdminPassword.Name = "textBoxAdminPassword";
            this.textBoxAdminPassword.UseSystemPasswordChar = true;
            // 
            // radioButtonSnmpV1
            // 
            resources.ApplyResources(this.radioButtonSnmpV1, "radioButtonSnmpV1");
            this.radioButtonSnmpV1.Checked = true;
            this.radioButtonSnmpV1.Name = "radioButtonSnmpV1";
            this.radioButtonSnmpV1.TabStop = true;
            this.radioButtonSnmpV1.UseVisualStyleBackColor = true;
            this.radioButtonSnmpV1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelReadCommunity
            // 
            resources.ApplyResources(this.labelReadCommunity, "labelReadCommunity");
            this.labelReadCommunity.Name = "labelReadCommunity";
            // 
            // textBoxReadCommunity
            // 
            resources.ApplyResources(this.textBoxReadCommunity, "textBoxReadCommunity");
            this.textBoxReadCommunity.Name = "textBoxReadCommunity";
            // 
            // labelWriteCommunity
            // 
            resources.ApplyResources(this.labelWriteCommunity, "labelWriteCommunity");
            this.labelWriteCommunity.Name = "labelWriteCommunity";
            // 
            // textBoxWriteCommunity
            // 
            resources.ApplyResources(this.textBoxWriteCommunity, "textBoxWriteCommunity");
            this.textBoxWriteCommunity.Name = "textBoxWriteCommunity";
            // 
            // radioButtonSnmpV3
            // 
            resources.ApplyResources(this.radioButtonSnmpV3, "radioButtonSnmpV3");
            this.radioButtonSnmpV3.Name = "radioButtonSnmpV3";
            this.radioButtonSnmpV3.UseVisualStyleBackColor = true;
            this.radioButtonSnmpV3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelUsername
            // 
            resources.ApplyResources(this.labelUsername, "labelUsername");
            this.labelUsername.Name = "labelUsername";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // textBoxUsername
            // 
            resources.ApplyResources(this.textBoxUsername, "textBoxUsername");
            this.textBoxUsername.Name = "textBoxUsername";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // checkBoxAuthentication
            // 
            resources.ApplyResources(this.checkBoxAuthentication, "checkBoxAuthentication");
            this.checkBoxAuthentication.Name = "checkBoxAuthentication";
            this.checkBoxAuthentication.UseVisualStyleBackColor = true;
            this.checkBoxAuthentication.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelAuthMethod
            // 
            resources.ApplyResources(this.labelAuthMethod, "labelAuthMethod");
            this.labelAuthMethod.Name = "labelAuthMethod";
            // 
            // comboBoxAuthMethod
            // 
            this.comboBoxAuthMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAuthMethod, "comboBoxAuthMethod");
            this.comboBoxAuthMethod.FormattingEnabled = true;
            this.comboBoxAuthMethod.Name = "comboBoxAuthMethod";
            // 
            // labelEncryptionType
            // 
            resources.ApplyResources(this.labelEncryptionType, "labelEncryptionType");
            this.labelEncryptionType.Name = "labelEncryptionType";
            // 
            // checkBoxEncryption
            // 
            resources.ApplyResources(this.checkBoxEncryption, "checkBoxEncryption");
            this.checkBoxEncryption.Name = "checkBoxEncryption";
            this.checkBoxEncryption.UseVisualStyleBackColor = true;
            this.checkBoxEncryption.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // comboBoxEncryptionType
            // 
            this.comboBoxEncryptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxEncryptionType, "comboBoxEncryptionType");
            this.comboBoxEncryptionType.FormattingEnabled = true;
            this.comboBoxEncryptionType.Name = "comboBoxEncryptionType";
            // 
            // labelUserlist
            // 
            resources.ApplyResources(this.labelUserlist, "labelUserlist");
            this.labelUserlist.Name = "labelUserlist";
            // 
            // labelListUsername
            // 
            resources.ApplyResources(this.labelListUsername, "labelListUsername");
            this.labelListUsername.Name = "labelListUsername";
            // 
            // labelListPassword
            // 
            resources.ApplyResources(this.labelListPassword, "labelListPassword");
            this.labelListPassword.Name = "labelListPassword";
            // 
            // textBoxListUsername
            // 
            resources.ApplyResources(this.textBoxListUsername, "textBoxListUsername");
            this.textBoxListUsername.Name = "textBoxListUsername";
            // 
            // textBoxListPassword
            // 
            resources.ApplyResources(this.textBoxListPassword, "textBoxListPassword");
            this.textBoxListPassword.Name = "textBoxListPassword";
            this.textBoxListPassword.UseSystemPasswordChar = true;
            // 
            // numericUpDownTcpPort
            // 
            resources.ApplyResources(this.numericUpDownTcpPort, "numericUpDownTcpPort");
            this.numericUpDownTcpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownTcpPort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownTcpPort.Name = "numericUpDownTcpPort";
            this.numericUpDownTcpPort.Value = new decimal(new int[] {
            9100,
            0,
            0,
            0});
            // 
            // cbxSSL
            // 
            resources.ApplyResources(this.cbxSSL, "cbxSSL");
            this.cbxSSL.Name = "cbxSSL";
            this.cbxSSL.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbnFollowDeviceSetting);
            this.panel1.Controls.Add(this.rbnUseLocalAuthentication);
            this.panel1.Controls.Add(this.lblAuthenticateModeSwitch);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rbnFollowDeviceSetting
            // 
            resources.ApplyResources(this.rbnFollowDeviceSetting, "rbnFollowDeviceSetting");
            this.rbnFollowDeviceSetting.Name = "rbnFollowDeviceSetting";
            this.rbnFollowDeviceSetting.TabStop = true;
            this.rbnFollowDeviceSetting.UseVisualStyleBackColor = true;
            // 
            // rbnUseLocalAuthentication
            // 
            resources.ApplyResources(this.rbnUseLocalAuthentication, "rbnUseLocalAuthentication");
            this.rbnUseLocalAuthentication.Name = "rbnUseLocalAuthentication";
            this.rbnUseLocalAuthentication.TabStop = true;
            this.rbnUseLocalAuthentication.UseVisualStyleBackColor = true;
            // 
            // lblAuthenticateModeSwitch
            // 
            resources.ApplyResources(this.lblAuthenticateModeSwitch, "lblAuthenticateModeSwitch");
            this.lblAuthenticateModeSwitch.Name = "lblAuthenticateModeSwitch";
            // 
            // CommunicationSettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "CommunicationSettingsControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.CommunicationSettingsDlg_Shown);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTcpPort)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker A1Checker;
        private Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker U6Checker;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.NumericUpDown numericUpDownRetries;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeout;
        private System.Windows.Forms.TextBox textBoxAdminPassword;
        private System.Windows.Forms.Label labelRetries;
        private System.Windows.Forms.Label labelCommandCenterPassword;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.RadioButton radioButtonSnmpV1;
        private System.Windows.Forms.TextBox textBoxWriteCommunity;
        private System.Windows.Forms.TextBox textBoxReadCommunity;
        private System.Windows.Forms.Label labelWriteCommunity;
        private System.Windows.Forms.Label labelReadCommunity;
        private System.Windows.Forms.RadioButton radioButtonSnmpV3;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.CheckBox checkBoxAuthentication;
        private System.Windows.Forms.ComboBox comboBoxEncryptionType;
        private System.Windows.Forms.ComboBox comboBoxAuthMethod;
        private System.Windows.Forms.CheckBox checkBoxEncryption;
        private System.Windows.Forms.Label labelEncryptionType;
        private System.Windows.Forms.Label labelAuthMethod;
        private System.Windows.Forms.TextBox textBoxListPassword;
        private System.Windows.Forms.TextBox textBoxListUsername;
        private System.Windows.Forms.Label labelListPassword;
        private System.Windows.Forms.Label labelListUsername;
        private System.Windows.Forms.Label labelUserlist;
        private System.Windows.Forms.NumericUpDown numericUpDownTcpPort;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbxSSL;
        private System.Windows.Forms.Label lblAuthenticateModeSwitch;
        private System.Windows.Forms.RadioButton rbnFollowDeviceSetting;
        private System.Windows.Forms.RadioButton rbnUseLocalAuthentication;
    }
}
