/*
 * Shows one editing pane for the SNMP and connection settings of several devices at once. The
 * owning dialog must set Owner and DeviceIDs before DeviceSettingsList, because that setter fills
 * the controls straight away. A field shows a value only when every device shares it; otherwise it
 * is left blank, indeterminate or unselected. Save validates the fields and then copies back only
 * the fields the user filled in, or fields that were already shared, so values that differ between
 * devices survive untouched. Firmware data from DeviceInfoMemoryDB decides which devices may use
 * SNMPv3 and which have encryption forced on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Common.Gui.OptionPanelManagement;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
    public partial class MultiDeviceSettingsSection : RichUserControl, IPropertiesSection
    {
        #region Member

        /// <summary>
        /// Set through Owner. It supplies CommunicationSettingsList for the password and domain
        /// fields and the form used by the invalid-value message.
        /// </summary>
        private MultiDeviceCommunicationSettingsDlg frmDeviceProp = null;
        private string sectionId = "MultiDeviceSettingsSection";
        /// <summary>
        /// Runs parallel to deviceIDs: entry i holds the settings of device deviceIDs[i], and
        /// ValidateCurrentSettings, SetPrivacySettings and BindDataFromControls all index both
        /// lists with the same i.
        /// </summary>
        private List<ConnectionSettingsInfo> deviceSettingsList = null;
        private List<string> deviceIDs = null;
        /// <summary>
        /// Filled by BindDataToControls through ValidateCurrentSettings. BindDataFromControls uses
        /// it to skip these devices when v3 is chosen, and GenerateV3WarningMessage uses it to list
        /// them.
        /// </summary>
        private List<string> unsupportedV3DeviceIDs = null;
        /// <summary>
        /// Built at the end of BindDataFromControls. It is empty when no skipped device needs
        /// reporting, and it is exposed through WarningMessage.
        /// </summary>
        private string warningMessage = null;
        /// <summary>
        /// False only when UpdateCCAdminPasswordEnable finds that every device lacks command-center
        /// password support. EnableControls copies it onto the password label and box.
        /// </summary>
        private bool supportCCAdminBassword = true;
        /// <summary>
        /// Checks the five credential and community text boxes registered in the constructor
        /// against the A1 character pattern when ValidateControl runs.
        /// </summary>
        TextBoxValueCharSetChecker A1Checker = null;

        #endregion

        #region Constructor

        public MultiDeviceSettingsSection()
        {
            // Must run first so that the controls exist before handlers are attached and the label
            // text is replaced.
            InitializeComponent();
            // registe the events to all numericUpDown controls
            nmrSnmpRetries.LostFocus += new EventHandler(this.NumericUpDownLostFocus);
            // On leaving either spinner, NumericUpDownLostFocus checks the typed text against that
            // spinner's range.
            nmrSnmpTimeout.LostFocus += new EventHandler(this.NumericUpDownLostFocus);

            // The Oem configuration flag picks which localized caption the password label shows.
            if (!Fenvevo.Core.Services.Configuration.Configuration.Oem)
                lblCommandCenterAdministratorPassword.Text = LocalizeManager.GetLocalized("command_center_administrator_password");
            else
                lblCommandCenterAdministratorPassword.Text = LocalizeManager.GetLocalized("embedded_web_server_password");

            A1Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
            A1Checker.RegisterTextBox(this.tbxCommandCenterPassword);
            A1Checker.RegisterTextBox(this.tbxPassword);
            A1Checker.RegisterTextBox(this.tbxUsername);
            A1Checker.RegisterTextBox(this.tbxReadCommunity);
            A1Checker.RegisterTextBox(this.tbxWriteCommunity);

            // Reading Handle forces the window handle to be created, which BeginInvoke in
            // NumericUpDownLostFocus needs.
            IntPtr Handle = this.Handle;
        }
        #endregion

        #region IPropertiesSection Members
        public object Owner
        {
            get
            {
                return frmDeviceProp;
            }
            set
            {
                // A value of any other type throws InvalidCastException from this cast.
                frmDeviceProp = (MultiDeviceCommunicationSettingsDlg)value;
            }
        }

        public string SectionId
        {
            get
            {
                return this.sectionId;
            }
            set
            {
                sectionId = value;
            }
        }

        public Panel SectionPanel
        {
            get
            {
                // The collapsible panel holding all fields is what the dialog hosts, not the
                // control itself.
                return this.cpnlDeviceSettings;
            }
        }

        public void Enable()
        {
        }

        public void Disable()
        {
        }

        public bool RefreshPane()
        {
            return false;
        }

        /// <summary>
        /// Returns false and writes nothing when validation fails, so the settings objects change
        /// only after every check passes.
        /// </summary>
        public bool Save()
        {
            if (!ValidateControl())
                return false;

            BindDataFromControls();

            return true;
        }

        public string GetErrorMessage()
        {
            // Always null. The SNMPv3 skip report is exposed through WarningMessage instead.
            return null;
        }

        public void SetProperties(IDictionary prop)
        {
        }

        public IDictionary GetProperties()
        {
            return null;
        }


        #endregion

        #region Event Processer

        private void cbxAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void cbxEncryption_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void cbxEnableNetwork_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void rbnUseSnmpv1v2_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void rbnUseSnmpv3_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// An empty box counts as valid, since an empty spinner means the devices differ and the
        /// value is left alone. Typed text is parsed and range-checked, and the display is then
        /// reset to Value. Example: typing 200 into the timeout box (range 5 to 120) fails, and the
        /// message shows 5 and 120.
        /// </summary>
        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            bool isValueValid = false;
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                if (nud.Text == "")
                {
                    isValueValid = true;
                }
                else
                {
                    decimal value;
                    try
                    {
                        value = decimal.Parse(nud.Text);
                        if (value >= nud.Minimum && value <= nud.Maximum)
                        {
                            isValueValid = true;
                        }
                    }
                    catch
                    {
                    }

                    // Restores the shown text to the spinner's committed Value, so unparsable or
                    // out-of-range text does not stay on screen.
                    nud.Text = nud.Value.ToString();
                }
            }
            else
            {
                // A sender that is not a NumericUpDown is treated as valid, so no message is
                // raised.
                isValueValid = true;
            }
            if (!isValueValid)
            {
                // The owning dialog's flag is set before the message is posted, so the dialog can
                // tell that a message box is pending.
                frmDeviceProp.IsMessageBoxShowed = true;

                PropSectionControl.MethodInvokerMaxMin mim = new PropSectionControl.MethodInvokerMaxMin(PropSectionControl.ShowMessageNudInvalidValue);
                // BeginInvoke posts the message to run after the focus change has finished instead
                // of showing it inside the LostFocus handler.
                this.BeginInvoke(mim, new object[] { nud.Minimum, nud.Maximum, (Owner as System.Windows.Forms.Form).Text, frmDeviceProp });
            }
        }
        #endregion

        #region Mehtod

        /// <summary>
        /// Fills each control from the device list, showing a value only where isPropertyEquals
        /// finds every device agreeing. Password and domain come from the owner's
        /// CommunicationSettingsList instead of deviceSettingsList.
        /// </summary>
        private void BindDataToControls()
        {
            if (deviceSettingsList == null)
                return;
            // Must run before the comparisons below, because it can switch devices off SNMPv3 and
            // clear V3Encryption, and the controls should show the adjusted values.
            unsupportedV3DeviceIDs = ValidateCurrentSettings();

            // Differing values put the checkbox in the indeterminate state. BindDataFromControls
            // reads that state as "leave each device as it is".
            if (isPropertyEquals("V3Authentication"))
                cbxAuthentication.Checked = deviceSettingsList[0].V3Authentication;
            else
                cbxAuthentication.CheckState = CheckState.Indeterminate;

            if (isPropertyEquals("V3Encryption"))
                cbxEncryption.Checked = deviceSettingsList[0].V3Encryption;
            else
                cbxEncryption.CheckState = CheckState.Indeterminate;

            bool isCommandCenterPasswordEquals = true;
            // A null first password counts as not shared, so the box stays empty. A later device
            // with a null password makes Equals return false, which also clears the box.
            if (frmDeviceProp.CommunicationSettingsList[0].Settings.CommandCenterPassword == null)
            {
                isCommandCenterPasswordEquals = false;
            }
            else
            {
                foreach (ConnectionInfo item in frmDeviceProp.CommunicationSettingsList)
                {
                    object value = item.Settings.CommandCenterPassword;
                    if (!frmDeviceProp.CommunicationSettingsList[0].Settings.CommandCenterPassword
                        .Equals(value))
                    {
                        isCommandCenterPasswordEquals = false;
                    }
                }
            }

            if (isCommandCenterPasswordEquals)
                tbxCommandCenterPassword.Text = frmDeviceProp.CommunicationSettingsList[0].Settings.CommandCenterPassword;
            else
                tbxCommandCenterPassword.Text = string.Empty;
			
			bool isDomainEquals = true;
            // Same rule as the password: a null first domain or any differing domain leaves the
            // box empty.
            if (frmDeviceProp.CommunicationSettingsList[0].Domain == null)
            {
                isDomainEquals = false;
            }
            else
            {
                foreach (ConnectionInfo item in frmDeviceProp.CommunicationSettingsList)
                {
                    object value = item.Domain;
                    if (!frmDeviceProp.CommunicationSettingsList[0].Domain
                        .Equals(value))
                    {
                        isDomainEquals = false;
                    }
                }
            }

            if (isDomainEquals)
                tbxDomain.Text = frmDeviceProp.CommunicationSettingsList[0].Domain;
            else
                tbxDomain.Text = string.Empty;

            if (isPropertyEquals("V3Password"))
                tbxPassword.Text = deviceSettingsList[0].V3Password;
            else
                tbxPassword.Text = string.Empty;

            if (isPropertyEquals("ReadCommunity"))
                tbxReadCommunity.Text = deviceSettingsList[0].ReadCommunity;
            else
                tbxReadCommunity.Text = string.Empty;

            if (isPropertyEquals("V3Username"))
                tbxUsername.Text = deviceSettingsList[0].V3Username;
            else
                tbxUsername.Text = string.Empty;

            if (isPropertyEquals("WriteCommunity"))
                tbxWriteCommunity.Text = deviceSettingsList[0].WriteCommunity;
            else
                tbxWriteCommunity.Text = string.Empty;

            // When devices disagree, neither radio button is set here. The designer leaves both
            // unchecked, so EnableControls then enables the community fields and the v3 fields
            // together.
            if (isPropertyEquals("IsUseSnmpV3"))
            {
                if (deviceSettingsList[0].IsUseSnmpV3)
                    rbnUseSnmpv3.Checked = true;
                else
                    rbnUseSnmpv1v2.Checked = true;
            }

            if (isPropertyEquals("TcpIpPort"))
                tbxTcpIpPort.Text = deviceSettingsList[0].TcpIpPort.ToString();
            else
                tbxTcpIpPort.Text = string.Empty;

            if (isPropertyEquals("SnmpRetries"))
            {
                // An agreed value outside the spinner range is not applied, and the spinner keeps
                // its current Value (the designer sets 5 retries and a 20 second timeout).
                if (nmrSnmpRetries.Minimum <= deviceSettingsList[0].SnmpRetries && nmrSnmpRetries.Maximum >= deviceSettingsList[0].SnmpRetries)
                    nmrSnmpRetries.Value = deviceSettingsList[0].SnmpRetries;
            }
            else
            {
                // Empty text marks the retries as mixed. BindDataFromControls skips spinners whose
                // text is empty.
                nmrSnmpRetries.Text = string.Empty;
            }

            if (isPropertyEquals("SnmpTimeout"))
            {
                if (nmrSnmpTimeout.Minimum <= deviceSettingsList[0].SnmpTimeout && nmrSnmpTimeout.Maximum >= deviceSettingsList[0].SnmpTimeout)
                    nmrSnmpTimeout.Value = deviceSettingsList[0].SnmpTimeout;
            }
            else
            {
                nmrSnmpTimeout.Text = string.Empty;
            }

            // The enum value is offset by 2 to get the list position: value 2 selects item 0 and
            // value 3 selects item 1. BindDataFromControls adds the 2 back.
            if (isPropertyEquals("V3AuthenticationMethod"))
                cmbMethod.SelectedIndex = (int)deviceSettingsList[0].V3AuthenticationMethod - 2;

            // The enum value is halved and reduced by 1 to get the list position: value 2 selects
            // item 0 and value 4 selects item 1. BindDataFromControls applies (index + 1) * 2 to
            // reverse it.
            if (isPropertyEquals("V3EncryptionType"))
                cmbType.SelectedIndex = (int)deviceSettingsList[0].V3EncryptionType / 2 - 1;

            // Updates supportCCAdminBassword before EnableControls copies it onto the password
            // controls.
            UpdateCCAdminPasswordEnable();
            EnableControls();
        }

        /// <summary>
        /// Writes the control values back into every device's settings. A field is written when it
        /// has input or when all devices already shared a value, so clearing a shared text box
        /// stores an empty string on each device.
        /// </summary>
        private void BindDataFromControls()
        {
            if (deviceSettingsList == null)
                return;

            // With neither radio checked (mixed versions), each device keeps its own SNMP version.
            // The version is set first because every later loop filters on IsUseSnmpV3.
            if (rbnUseSnmpv3.Checked || rbnUseSnmpv1v2.Checked)
            {
                for (int i = 0; i < deviceSettingsList.Count; i++)
                {
                    ConnectionSettingsInfo item = deviceSettingsList[i];
                    if (rbnUseSnmpv3.Checked)
                    {
                        // Devices listed by ValidateCurrentSettings stay on v1/v2 even when v3 is
                        // chosen, and they are reported in warningMessage.
                        if (!unsupportedV3DeviceIDs.Contains(deviceIDs[i]))
                            item.IsUseSnmpV3 = rbnUseSnmpv3.Checked;
                    }
                    else
                        item.IsUseSnmpV3 = rbnUseSnmpv3.Checked;
                }
            }

            // An indeterminate checkbox means the devices differed and the user did not choose, so
            // each device's flag is left as it was.
            if (cbxAuthentication.CheckState != CheckState.Indeterminate)
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    // Only devices that now use v3 receive v3 settings. Community strings below go
                    // only to devices that do not.
                    if (item.IsUseSnmpV3)
                        item.V3Authentication = cbxAuthentication.Checked;
                }
            }

            if (cbxEncryption.CheckState != CheckState.Indeterminate)
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    if (item.IsUseSnmpV3)
                        item.V3Encryption = cbxEncryption.Checked;
                }
            }

            // Written into the owner's CommunicationSettingsList rather than deviceSettingsList,
            // which is also where BindDataToControls reads it.
            if (tbxCommandCenterPassword.Text != string.Empty || isPropertyEquals("CommandCenterPassword"))
            {
                foreach (ConnectionInfo item in frmDeviceProp.CommunicationSettingsList)
                {
                    item.Settings.CommandCenterPassword = tbxCommandCenterPassword.Text;
                }
            }

            if (tbxPassword.Text != string.Empty || isPropertyEquals("V3Password"))
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    if (item.IsUseSnmpV3)
                        item.V3Password = tbxPassword.Text;
                }
            }

            if (tbxUsername.Text != string.Empty || isPropertyEquals("V3Username"))
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    if (item.IsUseSnmpV3)
                        item.V3Username = tbxUsername.Text;
                }
            }

            if (tbxReadCommunity.Text != string.Empty || isPropertyEquals("ReadCommunity"))
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    if (!item.IsUseSnmpV3)
                        item.ReadCommunity = tbxReadCommunity.Text;
                }
            }

            if (tbxWriteCommunity.Text != string.Empty || isPropertyEquals("WriteCommunity"))
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    if (!item.IsUseSnmpV3)
                        item.WriteCommunity = tbxWriteCommunity.Text;
                }
            }

            if (tbxTcpIpPort.Text != string.Empty || isPropertyEquals("TcpIpPort"))
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    // int.Parse relies on ValidateControl having accepted the text. When the box
                    // is empty and the port is shared, validation has already failed.
                    item.TcpIpPort = int.Parse(tbxTcpIpPort.Text);
                }
            }

            // An index of -1 means devices differed and nothing was picked, so each device keeps
            // its method. Example: index 1 stores enum value 3.
            if (cmbMethod.SelectedIndex != -1)
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    if (item.IsUseSnmpV3)
                        item.V3AuthenticationMethod = (SnmpParams.AuthProtocol)(cmbMethod.SelectedIndex + 2);
                }
            }

            if (cmbType.SelectedIndex != -1)
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    if (item.IsUseSnmpV3)
                        item.V3EncryptionType = (SnmpParams.PrivProtocol)((cmbType.SelectedIndex + 1) * 2);
                }
            }

            // Empty text marks the spinner as mixed from BindDataToControls, so each device keeps
            // its own timeout.
            if (!string.IsNullOrEmpty(nmrSnmpTimeout.Text))
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    item.SnmpTimeout = (int)nmrSnmpTimeout.Value;
                }
            }

            if (!string.IsNullOrEmpty(nmrSnmpRetries.Text))
            {
                foreach (ConnectionSettingsInfo item in deviceSettingsList)
                {
                    item.SnmpRetries = (int)nmrSnmpRetries.Value;
                }
            }

            // Runs after the combo boxes were applied, so devices with forced encryption end up
            // with DES whatever type was picked.
            SetPrivacySettings();

            warningMessage = GenerateV3WarningMessage();
        }

        /// <summary>
        /// Sets or clears the error mark on each checked field and returns false if any check
        /// fails. An empty port field is accepted. The port range 1024 to 65535 is enforced
        /// whenever a port will be written.
        /// </summary>
        private bool ValidateControl()
        {
            // Each check sets or clears its own error mark, and isValid only collects the results
            // so every failing field is marked in one pass.
            bool isValid = true;

            int result;
            if (string.IsNullOrEmpty(tbxTcpIpPort.Text) || int.TryParse(tbxTcpIpPort.Text, out result))
            {
                // An empty port is skipped only when the devices differ. When they all shared a
                // port, the empty text parses as 0 and fails the range check below. Example: "80"
                // gives incorrectPort, "8080" passes, and "8o80" gives incorrectValue.
                if (string.IsNullOrEmpty(tbxTcpIpPort.Text) && !isPropertyEquals("TcpIpPort"))
                {
                    errorProvider.SetError(tbxTcpIpPort, string.Empty);
                }
                else
                {
                    int.TryParse(tbxTcpIpPort.Text, out result);
                    if (!(result >= 1024 && result <= 65535))
                    {
                        errorProvider.SetError(tbxTcpIpPort, ResourceService.GetString("incorrectPort"));
                        isValid = false;
                    }
                    else
                        errorProvider.SetError(tbxTcpIpPort, string.Empty);
                }
            }
            else
            {
                errorProvider.SetError(tbxTcpIpPort, ResourceService.GetString("incorrectValue"));
                isValid = false;
            }

            if (!string.IsNullOrEmpty(tbxPassword.Text))
            {
                // The eight-character minimum applies only while the box is enabled, so a short
                // password kept in a disabled field (v1/v2 selected) passes.
                if (tbxPassword.Text.Length < 8 && tbxPassword.Enabled)
                {
                    isValid = false;
                    errorProvider.SetError(tbxPassword, ResourceService.GetString("passwordToShort"));
                }
                else
                {
                    errorProvider.SetError(tbxPassword, string.Empty);
                }
            }
            else
            {
                errorProvider.SetError(tbxPassword, string.Empty);
            }

            // The &= operator does not short-circuit, so the character-set checker always runs and
            // marks its boxes even after an earlier check failed.
            return isValid &= A1Checker.CheckAllAndAlarm(false);
        }

        /// <summary>
        /// Derives every control's Enabled state from the radio buttons and checkboxes. Method and
        /// encryption need authentication, and encryption type needs both authentication and
        /// encryption.
        /// </summary>
        private void EnableControls()
        {
            // True unless the v3 button is checked and the v1/v2 button is not, so the community
            // fields stay editable when versions are mixed.
            lblReadCommunity.Enabled = rbnUseSnmpv1v2.Checked || (!rbnUseSnmpv1v2.Checked && !rbnUseSnmpv3.Checked);
            lblWriteCommunity.Enabled = rbnUseSnmpv1v2.Checked || (!rbnUseSnmpv1v2.Checked && !rbnUseSnmpv3.Checked);
            tbxReadCommunity.Enabled = rbnUseSnmpv1v2.Checked || (!rbnUseSnmpv1v2.Checked && !rbnUseSnmpv3.Checked);
            tbxWriteCommunity.Enabled = rbnUseSnmpv1v2.Checked || (!rbnUseSnmpv1v2.Checked && !rbnUseSnmpv3.Checked);

            // These v3 fields are disabled only when v1/v2 is checked, so they also stay editable
            // in the mixed state.
            lblUsername.Enabled = !rbnUseSnmpv1v2.Checked;
            lblPassword.Enabled = !rbnUseSnmpv1v2.Checked;
            tbxUsername.Enabled = !rbnUseSnmpv1v2.Checked;
            tbxPassword.Enabled = !rbnUseSnmpv1v2.Checked;
            cbxAuthentication.Enabled = !rbnUseSnmpv1v2.Checked;

            lblMethod.Enabled = !rbnUseSnmpv1v2.Checked && cbxAuthentication.Checked;
            cmbMethod.Enabled = !rbnUseSnmpv1v2.Checked && cbxAuthentication.Checked;
            cbxEncryption.Enabled = !rbnUseSnmpv1v2.Checked && cbxAuthentication.Checked;

            lblType.Enabled = !rbnUseSnmpv1v2.Checked && cbxEncryption.Checked && cbxAuthentication.Checked;
            cmbType.Enabled = !rbnUseSnmpv1v2.Checked && cbxEncryption.Checked && cbxAuthentication.Checked;

            // Assigns the same flag to both controls in one chained assignment.
            lblCommandCenterAdministratorPassword.Enabled = tbxCommandCenterPassword.Enabled = supportCCAdminBassword;
            // Called last so that its forced disabling of the encryption controls is not undone by
            // the assignments above.
            SetPrivacySettings();
        }

        /// <summary>
        /// Compares the named property across all devices using reflection and Equals on the boxed
        /// values. Example: TcpIpPort 161 and 161 gives true, and 161 and 8161 gives false. A null
        /// value on the first device always gives false.
        /// </summary>
        private bool isPropertyEquals(string propertyName)
        {
            if (deviceSettingsList[0].GetType().GetProperty(propertyName).GetValue(deviceSettingsList[0], null) == null)
                return false;

            object value;
            foreach (ConnectionSettingsInfo item in deviceSettingsList)
            {
                value = item.GetType().GetProperty(propertyName).GetValue(item, null);
                // The loop also compares the first device with itself, which is always equal for a
                // non-null value.
                if (!deviceSettingsList[0].GetType().GetProperty(propertyName).GetValue(deviceSettingsList[0], null)
                    .Equals(value))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Classifies each device as v3-capable or not and forces unsupported devices onto v1/v2.
        /// It uses the firmware NIC string when the database has one and otherwise falls back to
        /// the device generation derived from the model name.
        /// </summary>
        private List<string> ValidateCurrentSettings()
        {
            List<string> unSupportedIDs = new List<string>();
            bool hasv3SupportNIC = false;
            for (int index = 0; index < deviceIDs.Count; index++)
            {
                object nic = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceIDs[index], "FIRMWARE_NIC");
                // A DBNull column is turned into null so that the string cast does not throw and
                // the empty check takes the fallback path.
                if (nic is DBNull)
                    nic = null;
                string firmwareNIC = (string)nic;
                if (string.IsNullOrEmpty(firmwareNIC))
                {
                    try
                    {
                        DeviceGeneration deviceGeneration;
                        deviceGeneration = PropertyControllerBase.GetDeviceGeneration(DeviceInfoMemoryDB.GetCorrectModelName(deviceIDs[index]));

                        // Only the ColorB and GenericV1V2 generations count as v3-capable on this
                        // path. Any other generation, or an exception while looking it up, marks
                        // the device unsupported.
                        if ((deviceGeneration != DeviceGeneration.ColorB
                            && deviceGeneration != DeviceGeneration.GenericV1V2))
                        {
                            this.deviceSettingsList[index].IsUseSnmpV3 = false;
                            unSupportedIDs.Add(deviceIDs[index]);
                        }
                        else
                        {
                            hasv3SupportNIC = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)
                        {
                            logger.Debug("CommunicationSettings: MultiDeviceSettingsSection: " + ex.Message);
                            logger.Debug("CommunicationSettings: MultiDeviceSettingsSection: " + ex.StackTrace);
                        }

                        this.deviceSettingsList[index].IsUseSnmpV3 = false;
                        unSupportedIDs.Add(deviceIDs[index]);
                    }
                }
                else
                {
                    // A NIC string containing any of these six substrings marks the device
                    // unsupported. Any other non-empty string counts as v3-capable.
                    if (firmwareNIC.Contains("IB-21") || firmwareNIC.Contains("IB-20") || firmwareNIC.Contains("IB-110")
                        || firmwareNIC.Contains("SEH") || firmwareNIC.Contains("IB-100") || firmwareNIC.Contains("IB-40"))
                    {
                        this.deviceSettingsList[index].IsUseSnmpV3 = false;
                        unSupportedIDs.Add(deviceIDs[index]);
                    }
                    else
                        hasv3SupportNIC = true;
                }

                // Encryption is cleared wherever authentication is off, which matches
                // EnableControls disabling the encryption checkbox without authentication.
                if (!deviceSettingsList[index].V3Authentication)
                    deviceSettingsList[index].V3Encryption = false;
            }

            // The v3 radio button stays enabled as long as at least one device supports v3.
            rbnUseSnmpv3.Enabled = hasv3SupportNIC;
            return unSupportedIDs;
        }

        /// <summary>
        /// Every device whose NIC string contains "IB-23" gets encryption on with DES. The
        /// encryption controls are locked only when every device has such a NIC, and one device
        /// without NIC data is enough to leave them editable.
        /// </summary>
        private void SetPrivacySettings()
        {
            bool isEncryptionForceChecked = true;
            for (int index = 0; index < deviceIDs.Count; index++)
            {
                object nic = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceIDs[index], "FIRMWARE_NIC");
                if (nic is DBNull)
                    nic = null;
                string firmwareNIC = (string)nic;
                if (string.IsNullOrEmpty(firmwareNIC))
                {
                    isEncryptionForceChecked = false;
                }
                else
                {
                    if (firmwareNIC.Contains("IB-23"))
                    {
                        deviceSettingsList[index].V3Encryption = true;
                        deviceSettingsList[index].V3EncryptionType = SnmpParams.PrivProtocol.DES;
                    }
                    else
                        isEncryptionForceChecked = false;
                }
            }

            if (isEncryptionForceChecked)
            {
                this.cbxEncryption.Enabled = false;
                this.cmbType.Enabled = false;
                this.lblType.Enabled = false;
            }
        }

        /// <summary>
        /// Starts from the v3Error resource and appends one line per skipped device. It returns an
        /// empty string when v1/v2 is chosen or no device was skipped.
        /// </summary>
        private string GenerateV3WarningMessage()
        {
            string warningMessage = ResourceService.GetString("v3Error");
            bool showMessage = false;

            for (int index = 0; index < deviceIDs.Count; index++)
            {
                if (rbnUseSnmpv3.Checked && unsupportedV3DeviceIDs.Contains(deviceIDs[index]))
                {
                    showMessage = true;
                    warningMessage += System.Environment.NewLine;
                    warningMessage += GetDeviceInformation(deviceIDs[index]);
                }
            }

            if (showMessage)
                return warningMessage;
            else
                return string.Empty;
        }

        private string GetDeviceInformation(string deviceID)
        {
            // The resource format string receives display name, IP address, host name and model
            // name as arguments 0 to 3.
            return string.Format(ResourceService.GetString("deviceData"),
                DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "DISPLAY_NAME"),
                DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "IP_ADDRESS"),
                DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "HOST_NAME"),
                DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "MODEL_NAME"));
        }

        /// <summary>
        /// The flag stays true as soon as one device supports the password. It becomes false only
        /// when every device reports no support, or when deviceIDs is empty. An exception leaves
        /// the flag true.
        /// </summary>
        private void UpdateCCAdminPasswordEnable()
        {
            try
            {
                supportCCAdminBassword = true;
                foreach (string deviceId in deviceIDs)
                {
                    if (!DeviceSettingsSection.IsCCPasswordNotSupported(deviceId))
                        return;
                }
                supportCCAdminBassword = false;
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region Property

        /// <summary>
        /// Write-only. Setting it fills the controls at once, so Owner and DeviceIDs must already
        /// be set.
        /// </summary>
        public List<ConnectionSettingsInfo> DeviceSettingsList
        {
            set
            {
                this.deviceSettingsList = value;
                BindDataToControls();
            }
        }

        public List<string> DeviceIDs
        {
            set
            {
                // Must hold the IDs in the same order as the settings list and be set before
                // DeviceSettingsList.
                this.deviceIDs = value;
            }
        }

        public string WarningMessage
        {
            get
            {
                // Holds null until the first successful Save, then the text built by
                // GenerateV3WarningMessage.
                return this.warningMessage;
            }
        }
        #endregion
    }
}
