/*
 * A wizard step where the user sets connection options: TCP port, SSL, SNMP timeout and retries,
 * SNMP v1/v2 communities or v3 credentials, passwords and the authentication mode. These values
 * live in the parameters object inherited from BaseDiscoveryControl. Load copies parameters into
 * the controls, and FillParameters copies them back on Back, Next and the custom button. Next
 * first checks the length of an SNMPv3 password and then runs two character-set checkers. The
 * custom button is shown only in scheduler mode; it reuses the Next handler and then closes the
 * parent form with OK. The check-changed handlers keep each dependent field enabled only when its
 * SNMP version and switches apply.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Services.Configuration;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// Communication Settings control
    /// </summary>
    partial class CommunicationSettingsControl : BaseDiscoveryControl
    {
        /// <summary>
        /// Step returned by PreviousStepType; it starts at local network discovery and each Back
        /// click resets it from the discovery mode stored in parameters.
        /// </summary>
        private Type previousStepType = typeof(LocalNetworkDiscoveryControl);

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CommunicationSettingsControl()
        {
            this.InitializeComponent();
        
            // Each combo box is bound to every value of its enum, so SelectedItem holds an enum
            // value that FillParameters can unbox and Load can select again.
            this.comboBoxEncryptionType.DataSource = Enum.GetValues(typeof(EncryptionType));
            this.comboBoxAuthMethod.DataSource = Enum.GetValues(typeof(AuthenticationType));

            // The admin password label names a different target when Configuration.Oem is set; the
            // field and its checker stay the same.
            if (!Configuration.Oem)
                labelCommandCenterPassword.Text = LocalizeManager.GetLocalized("command_center_administrator_password");
            else
                labelCommandCenterPassword.Text = LocalizeManager.GetLocalized("embedded_web_server_password");

            // Both checkers are kept as fields because the Next handler validates all their
            // registered boxes at once; the list login and password use the U1 pattern, and the
            // five other text fields use A1.
            U6Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.U1);
            U6Checker.RegisterTextBox(textBoxListUsername);
            U6Checker.RegisterTextBox(textBoxListPassword);

            A1Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
            A1Checker.RegisterTextBox(textBoxAdminPassword);
            A1Checker.RegisterTextBox(textBoxPassword);
            A1Checker.RegisterTextBox(textBoxUsername);
            A1Checker.RegisterTextBox(textBoxReadCommunity);
            A1Checker.RegisterTextBox(textBoxWriteCommunity);

            // Navigation events from the base control are routed to the handlers below, so every
            // way of leaving the step saves the fields first.
            this.NextClick += this.CommunicationSettingsDlg_NextClick;
            this.BackClick += this.CommunicationSettingsDlg_BackClick;
            this.CustomButtonClick += this.CommunicationSettingsControl_CustomButtonClick;
        }

        #endregion

        #region Overr

        /// <see cref="Fenvevo.Device.Applications.AddDeviceWizard.Gui.IDiscoveryControl.NextStepType"/>
        public override Type NextStepType
        {
            get
            {
                // In scheduler mode there is no next step, and the settings are applied through
                // the custom button instead.
                if (this.parameters.IsSchedulerMode)
                    return null;
                return typeof(ScheduleDiscoveryControl);
            }
        }

        /// <see cref="Fenvevo.Device.Applications.AddDeviceWizard.Gui.IDiscoveryControl.PreviousStepType"/>
        public override Type PreviousStepType
        {
            get
            {
                return this.previousStepType;
            }
        }

        /// <see cref="Fenvevo.Device.Applications.AddDeviceWizard.Gui.IDiscoveryControl.CustomButtonVisible"/>
        public override bool CustomButtonVisible
        {
            get
            {
                return this.parameters.IsSchedulerMode;
            }
        }

        /// <see cref="Fenvevo.Device.Applications.AddDeviceWizard.Gui.IDiscoveryControl.CustomButtonText"/>
        public override string CustomButtonText
        {
            get
            {
                return StringResource.APPLY_CHANGES_BUTTON_TEXT;
            }
        }

        #endregion
        
        #region Event methods

        private void CommunicationSettingsDlg_BackClick(object sender, EventArgs e)
        {
            // The fields are saved before leaving so that returning to this step shows the same
            // values when Load copies them back.
            this.FillParameters();

            // The discovery mode decides which page to go back to; any mode other than
            // LocalNetwork or ByAddress leads to the range page.
            if (this.parameters.Mode == DiscoveryMode.LocalNetwork)
                this.previousStepType = typeof(LocalNetworkDiscoveryControl);
            else if (this.parameters.Mode == DiscoveryMode.ByAddress)
                this.previousStepType = typeof(AddressDiscoveryControl);
            else
                this.previousStepType = typeof(RangeDiscoveryControl);
        }

        private void CommunicationSettingsDlg_NextClick(object sender, NextClickEventArgs e)
        {
            this.FillParameters();

            // An SNMPv3 password is optional, but if given it must be 8 to 32 characters: null or
            // length 0 passes, 5 or 33 is rejected, and 8 and 32 are accepted. The check reads
            // parameters, so FillParameters must run first.
            if (this.parameters.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV3) &&
                (this.parameters.Password != null) &&
                (this.parameters.Password.Length > 0) &&
                ((this.parameters.Password.Length < 8) ||
                 (this.parameters.Password.Length > 32)))
            {
                // Focus moves to the password box so it can be corrected. The message caption is
                // the text of the control two levels up, so this control must be hosted at least
                // that deep.
                this.textBoxPassword.Focus();
                // Right-to-left UI cultures get a right-aligned, RTL-reading message box; the
                // other branch shows the same warning without those options.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(this, StringResource.PASSWORD_ERROR, this.Parent.Parent.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(this, StringResource.PASSWORD_ERROR, this.Parent.Parent.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                e.AllowProceed = false;
            }

            // The character-set check is skipped after a password error, so only one warning
            // appears at a time.
            if (e.AllowProceed)
            {
                e.AllowProceed = U6Checker.CheckAllAndAlarm(false);
                // A1Checker is the left operand, so it still runs when the U1 check has already
                // failed; both checkers examine their boxes before the single warning below.
                e.AllowProceed = (A1Checker.CheckAllAndAlarm(false) && e.AllowProceed);
                if (!e.AllowProceed)
                {
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        MessageBox.Show(this, LocalizeManager.GetLocalized("incorrectFields"), this.Parent.Parent.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        MessageBox.Show(this, LocalizeManager.GetLocalized("incorrectFields"), this.Parent.Parent.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void CommunicationSettingsControl_CustomButtonClick(object sender, EventArgs e)
        {
            // The same password and character-set checks as the Next step apply before saving.
            NextClickEventArgs args = new NextClickEventArgs();
            this.CommunicationSettingsDlg_NextClick(sender, args);
            // On failure the form stays open, because the Next handler has already shown its
            // warning.
            if (!args.AllowProceed)
                return;
            this.ParentForm.DialogResult = DialogResult.OK;
            this.ParentForm.Close();
        }

        private void FillParameters()
        {
            // With no parameters object, nothing is written.
            if (this.parameters != null)
            {
                this.parameters.TcpPort = (int)this.numericUpDownTcpPort.Value;
                // The spinner is in seconds (5 to 120) and the stored timeout is in milliseconds,
                // so 5 becomes 5000.
                this.parameters.SnmpTimeout = 1000 * (int)this.numericUpDownTimeout.Value;
                this.parameters.SnmpRetries = (int)this.numericUpDownRetries.Value;
                this.parameters.CommandCenterPassword = this.textBoxAdminPassword.Text;
                this.parameters.UserListLogin = this.textBoxListUsername.Text;
                this.parameters.UserListPassword = this.textBoxListPassword.Text;
                // Any state other than v3 checked is stored as v1/v2.
                this.parameters.SnmpVersion = this.radioButtonSnmpV3.Checked ? SnmpProtocolVersion.SnmpV3 : SnmpProtocolVersion.SnmpV1V2;
                this.parameters.ReadCommunity = this.textBoxReadCommunity.Text;
                this.parameters.WriteCommunity = this.textBoxWriteCommunity.Text;
                this.parameters.UserName = this.textBoxUsername.Text;
                this.parameters.Password = this.textBoxPassword.Text;
                this.parameters.AuthenticationEnabled = this.checkBoxAuthentication.Checked;
                this.parameters.EncryptionEnabled = this.checkBoxEncryption.Checked;
                // The type checks skip a null selection, which leaves the previous value in
                // parameters unchanged.
                if (this.comboBoxAuthMethod.SelectedItem is AuthenticationType)
                    this.parameters.AuthenticationMethod = (AuthenticationType)this.comboBoxAuthMethod.SelectedItem;
                if (this.comboBoxEncryptionType.SelectedItem is EncryptionType)
                    this.parameters.EncryptionMode = (EncryptionType)this.comboBoxEncryptionType.SelectedItem;
                this.parameters.IsUseSSL = this.cbxSSL.Checked;
                // If neither radio button is checked, UseLocalAuthentication is stored.
                this.parameters.AuthMode = this.rbnFollowDeviceSetting.Checked
                    ? Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionLoginInfo.AuthenticateModeValues.FollowDeviceSetting
                    : Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionLoginInfo.AuthenticateModeValues.UseLocalAuthentication;
            }
        }

        private void CommunicationSettingsDlg_Shown(object sender, EventArgs e)
        {
            if (this.parameters != null)
            {
                // Setting NumericUpDown.Value outside Minimum..Maximum throws, so the port must
                // lie in 1024..65535, the timeout in 5..120 seconds after division, and the
                // retries in 0..5.
                this.numericUpDownTcpPort.Value = this.parameters.TcpPort;
                // Integer division drops any fraction, so 7500 ms shows as 7 s.
                this.numericUpDownTimeout.Value = this.parameters.SnmpTimeout / 1000;
                this.numericUpDownRetries.Value = this.parameters.SnmpRetries;
                this.textBoxAdminPassword.Text = this.parameters.CommandCenterPassword;
                this.textBoxListUsername.Text = this.parameters.UserListLogin;
                this.textBoxListPassword.Text = this.parameters.UserListPassword;
                // When these radio buttons change value they raise radioButton_CheckedChanged,
                // which re-enables the matching SNMP fields; the check boxes below raise
                // checkBox_CheckedChanged the same way.
                this.radioButtonSnmpV1.Checked = this.parameters.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV1V2);
                this.radioButtonSnmpV3.Checked = this.parameters.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV3);
                this.textBoxReadCommunity.Text = this.parameters.ReadCommunity;
                this.textBoxWriteCommunity.Text = this.parameters.WriteCommunity;
                this.textBoxUsername.Text = this.parameters.UserName;
                this.textBoxPassword.Text = this.parameters.Password;
                this.checkBoxAuthentication.Checked = this.parameters.AuthenticationEnabled;
                this.checkBoxEncryption.Checked = this.parameters.EncryptionEnabled;
                this.comboBoxAuthMethod.SelectedItem = this.parameters.AuthenticationMethod;
                this.comboBoxEncryptionType.SelectedItem = this.parameters.EncryptionMode;
                this.cbxSSL.Checked = this.parameters.IsUseSSL;
                // Both radio buttons are set from AuthMode, so a value that matches neither leaves
                // both unchecked.
                this.rbnFollowDeviceSetting.Checked = this.parameters.AuthMode ==
                                                      Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionLoginInfo.
                                                          AuthenticateModeValues.FollowDeviceSetting;
                this.rbnUseLocalAuthentication.Checked = this.parameters.AuthMode ==
                                                         Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionLoginInfo.
                                                             AuthenticateModeValues.UseLocalAuthentication;
            }
            // Focus goes to the panel so that no input field starts focused.
            this.panelCenter.Focus();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Community fields are usable only for v1/v2, while the username, password and
            // authentication switch are usable only for v3.
            this.labelReadCommunity.Enabled = this.radioButtonSnmpV1.Checked;
            this.labelWriteCommunity.Enabled = this.radioButtonSnmpV1.Checked;
            this.textBoxReadCommunity.Enabled = this.radioButtonSnmpV1.Checked;
            this.textBoxWriteCommunity.Enabled = this.radioButtonSnmpV1.Checked;

            this.checkBoxAuthentication.Enabled = this.radioButtonSnmpV3.Checked;
            this.textBoxPassword.Enabled = this.radioButtonSnmpV3.Checked;
            this.textBoxUsername.Enabled = this.radioButtonSnmpV3.Checked;
            this.labelUsername.Enabled = this.radioButtonSnmpV3.Checked;
            this.labelPassword.Enabled = this.radioButtonSnmpV3.Checked;

            // The handler passes on to checkBox_CheckedChanged because the authentication and
            // encryption controls also depend on the SNMP version.
            this.checkBox_CheckedChanged(sender, e);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The fields are enabled in a cascade. The method and encryption switch need v3 with
            // authentication on, and the encryption type also needs encryption on. For example,
            // with v3 chosen, authentication off and encryption checked, the encryption type stays
            // disabled.
            this.labelAuthMethod.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxAuthentication.Checked;
            this.comboBoxAuthMethod.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxAuthentication.Checked;
            this.checkBoxEncryption.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxAuthentication.Checked;
            this.labelEncryptionType.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxEncryption.Checked && this.checkBoxAuthentication.Checked;
            this.comboBoxEncryptionType.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxEncryption.Checked && this.checkBoxAuthentication.Checked;
        }

        #endregion

        private void panelCenter_Click(object sender, EventArgs e)
        {
            // Clicking the empty panel area takes focus away from the current field.
            this.panelCenter.Focus();
        }
    }
}
