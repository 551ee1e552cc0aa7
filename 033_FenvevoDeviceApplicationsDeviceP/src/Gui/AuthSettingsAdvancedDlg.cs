/*
 * Shows a modal dialog that edits one SecurityValue covering the LDAP connection, the directory
 * attributes to fetch and the network-user account options. The constructor reads capability flags
 * from the model, then builds the encryption text table and registers the text-box checkers.
 * PrepareControls then enables and fills controls to match the model, and PopulateControls copies
 * the incoming value into them, in that order. On OK every checker runs, and only if all pass does
 * GetSecurityVelueFromControls write the control state back into securityValue, creating one if it
 * was null. Callers then read the result through SecurityValue. In multi-set mode, blank or
 * indeterminate inputs become null or leave the field untouched, so values that differ between
 * devices are not overwritten. When a numeric box loses focus holding a bad value, the
 * isMessageBoxShowed flag is set, and the FormClosing handler cancels any close while it is true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
	/// <summary>
	/// Dialog for the DevicePAC advanced authentication settings.
	/// </summary>
	public partial class AuthSettingsAdvancedDlg : Form, IClosingDialog
	{
		/// <summary>
		/// The value being edited; it may be null on entry. It is replaced by the result of
		/// GetSecurityVelueFromControls after OK, or after the default-settings dialog returns OK.
		/// </summary>
		private SecurityValue securityValue = null;
		/// <summary>
		/// Holds the capability flags and field descriptions that decide which controls are
		/// enabled, populated and written back. A null FieldDescription disables the matching text
		/// box.
		/// </summary>
		private SecurityModel model;
		private UIController uiController;
		private string dialogKey;
		/// <summary>
		/// Read only in btnDefaultAuthSetting_Click, where it is ORed into the controller's own
		/// change flag.
		/// </summary>
		private bool _isDataChanged = false;
        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

		/// <summary>
		/// The list of all value checkers.
		/// </summary>
		private List<TextBoxValueChecker> valCheckers;

		/// <summary>
		/// Reference to the special checker.
		/// </summary>
		private TextBoxValueCharSetChecker checkerA1;

		/// <summary>
		/// Dictionary of values and display strings.
		/// </summary>
		private Dictionary<SecurityValue.LDAPEncryption, string> valToStr;

		/// <summary>
		/// Dictionary of index and values.
		/// </summary>
		private Dictionary<int, SecurityValue.LDAPEncryption> indToVal;

		/// <summary>
		/// Port Number default value.
		/// </summary>
		public const int DefaultPortNumber = 389;

		/// <summary>
		/// Search Time default value.
		/// </summary>
		public const int DefaultSearchTimeout = 60;

		/// <summary>
		/// Set by NumericUpDownLostFocus just before it queues the invalid-value message. While it
		/// is true, AuthenticationSettingsDlg_FormClosing cancels closing.
		/// </summary>
		private bool isMessageBoxShowed = false;

		#region Constructor / Destructor

        static AuthSettingsAdvancedDlg() { }

		/// <summary>
		/// Create and initialize a new instance.
		/// </summary>
		/// <param name="uiController">User Interface controller</param>
		/// <param name="securityValue">Data to edit</param>
		public AuthSettingsAdvancedDlg( UIController uiController, SecurityValue securityValue )
		{
			// Must run first, because every later step reads or changes designer-created controls.
			InitializeComponent();
            MailTextBoxCheker mailChecker = new MailTextBoxCheker();
			CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
			this.securityValue = null; // Just in case
			// The model must be loaded before InitLDAPEncryptionValues, which reads
			// AllowAddNewParameterDropdown from it.
			this.model = uiController.ControllerAuth.GetModel();
			this.uiController = uiController;
			this.securityValue = securityValue;

			
			
			// valToStr must exist before PrepareControls fills the encryption combo and
			// PopulateControls looks up display strings in it.
			InitLDAPEncryptionValues();

			// The list is created before PrepareControls because PrepareTextBox appends charset
			// checkers to it. The e-mail box can therefore carry both the mail checker and a
			// charset checker.
			valCheckers = new List<TextBoxValueChecker>();
			mailChecker.RegisterTextBox(this.textBoxEMailAddress);
            valCheckers.Add(mailChecker);

			// Preparing before populating matters: the combo item lists are rebuilt here, and
			// SelectedItem and SelectedIndex are only set afterwards.
			PrepareControls();
			PopulateControls();

            // Validate the numeric values when the focus is lost
            this.numericUpDownLDAPPortNumber.LostFocus += new System.EventHandler(this.NumericUpDownLostFocus);
		    // The handlers are attached after populating, so filling the boxes in code does not
		    // trigger validation.
		    this.numericUpDownSearchTimeout.LostFocus += new System.EventHandler(this.NumericUpDownLostFocus);
            this.numericUpDownLimitNetworkValidityPeriod.LostFocus += new System.EventHandler(this.NumericUpDownLostFocus);

            checkDefaultAuthorization();
		}

		#endregion // Constructor / Destructor

        /// <summary>
        /// Builds the title from the localized base text each time. Setting it twice replaces the
        /// appended part instead of stacking it.
        /// </summary>
        public string DeviceInfo
        {
            set
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthSettingsAdvancedDlg));
			    this.Text = resources.GetString("$this.Text") + " " + value;
            }
        }

        /// <summary>
        /// Enables the default-authorization button only when all four network-user capabilities
        /// are allowed; if any one flag is false, it stays disabled.
        /// </summary>
        private void checkDefaultAuthorization()
        {
            bool DefaultAuthAllowed = true;

            if (!model.AllowObtainNetworkUserProperty || !model.AllowRegisterLoginNetworkUser || !model.AllowDeleteOldNetworkUser || !model.AllowExpirationSetting)
            {
                DefaultAuthAllowed = false;
            }
            this.btnDefaultAuthSetting.Enabled = DefaultAuthAllowed;
        }

		#region Initializing

		/// <summary>
		/// Initialize dictionaries for the LDAP encryption pulldown values. Filling depends on the model and value.
		/// </summary>
		private void InitLDAPEncryptionValues()
		{
			// valToStr maps each encryption mode to its display text. GetSecurityVelueFromControls
			// compares the combo's selected text against these strings to get the mode back.
			// indToVal maps indexes 0, 1 and 2 to StartTLS, TLSSSL and Off.
			valToStr = new Dictionary<SecurityValue.LDAPEncryption, string>();
			indToVal = new Dictionary<int, SecurityValue.LDAPEncryption>();
			valToStr.Add(SecurityValue.LDAPEncryption.Off, LocalizeManager.GetLocalized("LDAPEncryption_OFF"));
			indToVal.Add(2, SecurityValue.LDAPEncryption.Off);
			// The TLSSSL label depends on AllowAddNewParameterDropdown, the same flag that adds a
			// third authentication-type entry in PrepareControls.
			valToStr.Add(SecurityValue.LDAPEncryption.TLSSSL, model.AllowAddNewParameterDropdown ?
					LocalizeManager.GetLocalized("LDAPEncryption_LDAPoverSSL") : LocalizeManager.GetLocalized("LDAPEncryption_LDAPoverTLSSSL"));
			indToVal.Add(1, SecurityValue.LDAPEncryption.TLSSSL);
			valToStr.Add(SecurityValue.LDAPEncryption.StartTLS, LocalizeManager.GetLocalized("LDAPEncryption_LDAPv3TLS"));
			indToVal.Add(0, SecurityValue.LDAPEncryption.StartTLS);
			return;
		}

		/// <summary>
		/// Prepare the Controls according to the AuthenticationSettings model
		/// </summary>
		private void PrepareControls()
		{
			// Tri state
			if (uiController.IsMultiSet)
			{
				// Three-state check boxes let Indeterminate stand for "values differ, leave
				// unchanged". PopulateControls shows that state for a null flag, and
				// GetSecurityVelueFromControls turns it back into null.
				checkBoxObtainNetworkUserProperty.ThreeState = true;
				cbRegisterLoggedInNetworkUser.ThreeState = true;
				cbDeleteOldNetworkUserAccounts.ThreeState = true;
				cbNetworkUserValidityPeriod.ThreeState = true;
			}
            // Blanks the numeric displays so any box PopulateControls does not fill shows empty.
            // In multi-set mode, GetSecurityVelueFromControls skips a box whose text is blank.
            this.numericUpDownLDAPPortNumber.Text = "";
            this.numericUpDownSearchTimeout.Text = "";
            this.numericUpDownLimitNetworkValidityPeriod.Text = "";
            // Available checkBoxes
            this.checkBoxObtainNetworkUserProperty.Enabled = model.AllowObtainNetworkUserProperty;
            this.cbRegisterLoggedInNetworkUser.Enabled = model.AllowRegisterLoginNetworkUser;
            this.cbDeleteOldNetworkUserAccounts.Enabled = model.AllowDeleteOldNetworkUser;
            this.cbNetworkUserValidityPeriod.Enabled = model.AllowExpirationSetting;

            // Available LDAP settings
            labelLDAPPortNumber.Enabled = numericUpDownLDAPPortNumber.Enabled = model.AllowLDAPPortNumber;
			labelSearchTimeout.Enabled = numericUpDownSearchTimeout.Enabled = model.AllowSearchTimeout;
            
            // LDAP encryption
            this.labelLDAPEncryption.Enabled = comboBoxLDAPEncryption.Enabled = model.AllowLDAPEncryption;
			if (model.AllowLDAPEncryption)
			{
				// Replaces the designer's items with the valToStr strings, so the displayed text
				// is exactly what PopulateControls selects and GetSecurityVelueFromControls
				// compares.
				comboBoxLDAPEncryption.Items.Clear();
				foreach(string str in valToStr.Values)
				{
					comboBoxLDAPEncryption.Items.Add(str);
				}
			}

            // Ldap auth.
            this.lblAuthenticationType.Enabled = cmbAuthenticationType.Enabled = model.AllowLDAPAuthenticationType;
            if (model.AllowLDAPAuthenticationType)
            {
                // Item order is 0 simple, 1 SASL and, only if the model allows it, 2 SASL with
                // signing. PopulateControls casts the enum straight to this index, and
                // GetSecurityVelueFromControls maps the index back.
                cmbAuthenticationType.Items.Clear();
                cmbAuthenticationType.Items.Add(LocalizeManager.GetLocalized("paca_ldap_authentication_type_simple"));
                cmbAuthenticationType.Items.Add(LocalizeManager.GetLocalized("paca_ldap_authentication_type_sasl"));

                if (model.AllowAddNewParameterDropdown)
                    cmbAuthenticationType.Items.Add(LocalizeManager.GetLocalized("paca_ldap_authentication_type_sasl_with_sign"));
            }

			// Acquisition settings
			PrepareTextBox(this.textBoxLDAPServerName, this.labelLDAPServerName, this.model.LDAPServerName);
			// Each call disables the pair when the model has no description for the field.
			// Otherwise it limits the length and registers a charset checker.
			PrepareTextBox(this.textBoxName1, this.labelName1, this.model.Name1Name);
			PrepareTextBox(this.textBoxName2, this.labelName2, this.model.Name2Name);
			PrepareTextBox(this.textBoxEMailAddress, this.labelEMail, this.model.EmailName);

			// Compute label state
			this.labelLDAPSettings.Enabled = this.textBoxLDAPServerName.Enabled && this.numericUpDownLDAPPortNumber.Enabled
				&& this.numericUpDownSearchTimeout.Enabled && this.comboBoxLDAPEncryption.Enabled;
			// Like the LDAP heading just above, the acquisition heading is enabled only when every
			// field under it is enabled. The LDAP heading does not take the authentication-type
			// combo into account.
			this.labelAcquisition.Enabled = this.textBoxName1.Enabled && this.textBoxName2.Enabled && this.textBoxEMailAddress.Enabled;
		}

		/// <summary>
		/// Prepare a TextBox/Label couple
		/// </summary>
		/// <param name="textBox"></param>
		/// <param name="label"></param>
		/// <param name="fieldDescription"></param>
		private void PrepareTextBox(TextBox textBox, Label label, FieldDescription fieldDescription)
		{
			// With no description, no checker is registered, so ValidateControls ignores this box.
			if (fieldDescription == null)
			{
				textBox.Enabled = false;
				if (label != null)
					label.Enabled = false;
			}
			else
			{
				textBox.Enabled = true;
				if (label != null)
					label.Enabled = true;
				// MaxLength and the charset both come from the description, so typed input is held
				// to the same limits the model defines.
				textBox.MaxLength = fieldDescription.Length;
				TextBoxValueCharSetChecker checker = new TextBoxValueCharSetChecker(fieldDescription.CharacterSet);
				checker.RegisterTextBox(textBox);
				this.valCheckers.Add(checker);
			}
		}

		/// <summary>
		/// Populate the controls that need populating
		/// </summary>
		private void PopulateControls()
		{
			// With no value to show, controls keep their prepared state: blank numeric text, no
			// combo selection and unchecked boxes.
			if (this.SecurityValue == null) return;

			// A null flag means the devices disagree in multi-set mode, so the box shows
			// Indeterminate instead of a guess.
			if (model.AllowObtainNetworkUserProperty)
                if (SecurityValue.ObtainNetworkUserProperty.HasValue)
                    checkBoxObtainNetworkUserProperty.Checked = SecurityValue.ObtainNetworkUserProperty.Value;
                else checkBoxObtainNetworkUserProperty.CheckState = CheckState.Indeterminate;
            if (model.AllowRegisterLoginNetworkUser)
                if (SecurityValue.RegisterLoginNetworkUser.HasValue)
                    cbRegisterLoggedInNetworkUser.Checked = SecurityValue.RegisterLoginNetworkUser.Value;
                else cbRegisterLoggedInNetworkUser.CheckState = CheckState.Indeterminate;
            if (model.AllowDeleteOldNetworkUser)
                if (SecurityValue.DeleteOldNetworkUser.HasValue)
                    cbDeleteOldNetworkUserAccounts.Checked = SecurityValue.DeleteOldNetworkUser.Value;
                else cbDeleteOldNetworkUserAccounts.CheckState = CheckState.Indeterminate;
            if (model.AllowExpirationSetting)
                if (SecurityValue.ExpirationSetting.HasValue)
                    cbNetworkUserValidityPeriod.Checked = SecurityValue.ExpirationSetting.Value;
                else cbNetworkUserValidityPeriod.CheckState = CheckState.Indeterminate;

            // A stored period of zero, or none at all, leaves the box blank. Its Value stays at
            // the designer default of 1.
            if (model.AllowNetworkUserValidityPeriod && SecurityValue.NetworkUserValidityPeriod.HasValue)
            {
                if (SecurityValue.NetworkUserValidityPeriod.Value != 0)
                {
                    this.numericUpDownLimitNetworkValidityPeriod.Value = SecurityValue.NetworkUserValidityPeriod.Value;
                    this.numericUpDownLimitNetworkValidityPeriod.Text = this.numericUpDownLimitNetworkValidityPeriod.Value.ToString();
                }
            }

            // Text is rewritten after Value because PrepareControls blanked it. A missing port
            // falls back to 389, and a missing timeout, further down, falls back to 60.
            if (model.AllowLDAPPortNumber)
            {
                if (SecurityValue.LDAPPortNumber.HasValue)
                {
                    this.numericUpDownLDAPPortNumber.Value = SecurityValue.LDAPPortNumber.Value;
                    this.numericUpDownLDAPPortNumber.Text = this.numericUpDownLDAPPortNumber.Value.ToString();
                }
                else
                {
                    this.numericUpDownLDAPPortNumber.Value = DefaultPortNumber;
                    this.numericUpDownLDAPPortNumber.Text = DefaultPortNumber.ToString();
                }
            }

            if (model.AllowSearchTimeout)
            {
                if (SecurityValue.SearchTimeout.HasValue)
                {
                    this.numericUpDownSearchTimeout.Value = SecurityValue.SearchTimeout.Value;
                    this.numericUpDownSearchTimeout.Text = this.numericUpDownSearchTimeout.Value.ToString();
                }
                else
                {
                    this.numericUpDownSearchTimeout.Value = DefaultSearchTimeout;
                    this.numericUpDownSearchTimeout.Text = DefaultSearchTimeout.ToString();
                }
            }
                
			// Selects by display string, so it relies on the items added from valToStr in
			// PrepareControls.
			if (model.AllowLDAPEncryption && SecurityValue.LDAPEcryption.HasValue)
				this.comboBoxLDAPEncryption.SelectedItem = valToStr[SecurityValue.LDAPEcryption.Value];

            // The enum is cast to an item index, which relies on its numeric values following the
            // item order built in PrepareControls. With no type, the index -1 clears the
            // selection.
            if (model.AllowLDAPAuthenticationType && SecurityValue.LDAPAuthenticationType.HasValue)
                this.cmbAuthenticationType.SelectedIndex = (int)SecurityValue.LDAPAuthenticationType;
            else
                this.cmbAuthenticationType.SelectedIndex = -1;

			// A text box is filled only when the model describes the field and the value has text
			// for it. Otherwise it keeps the empty designer text.
			if (model.LDAPServerName != null && SecurityValue.LDAPServerName != null)
				this.textBoxLDAPServerName.Text = SecurityValue.LDAPServerName;
			if (model.Name1Name != null && SecurityValue.Name1 != null)
				this.textBoxName1.Text = SecurityValue.Name1;
			if (model.Name2Name != null && SecurityValue.Name2 != null)
				this.textBoxName2.Text = SecurityValue.Name2;
			if (model.EmailName != null && SecurityValue.EmailAddress != null)
				this.textBoxEMailAddress.Text = SecurityValue.EmailAddress;
		}

		#endregion // Initializing

		#region TextBox checking / securityValue getting

		/// <summary>
		/// Validate that the inputs are validated
		/// </summary>
		/// <returns>false if some input failed to be validated</returns>
		private bool ValidateControls()
		{
			// The loop goes on after a failure, so every checker gets its CheckAllAndAlarm call
			// instead of stopping at the first bad box.
			bool valid = true;

			// "mail", the device's default attribute for the e-mail address, passes the mail check only.
			foreach(TextBoxValueChecker checker in valCheckers)
				if (!(checker is MailTextBoxCheker && textBoxEMailAddress.Text.Equals("mail")) && !checker.CheckAllAndAlarm(false))
					valid = false;

			return valid;
		}

		/// <summary>
		/// Check the new values from the contained form against the model and the multi-set mode and fill the SecurityValue,
        /// creating it if necessary.
		/// </summary>
        /// <param name="securityValue">Original value to update. Can be null.</param>
		/// <returns>Manufactured SecurityValue</returns>
        private SecurityValue GetSecurityVelueFromControls(SecurityValue securityValue)
		{
            // With no incoming value, a fresh SecurityValue is filled. Fields whose controls are
            // skipped then keep whatever that constructor sets.
            if (securityValue == null)
                securityValue = new SecurityValue();

			// Boolean settings
			if (model.AllowObtainNetworkUserProperty && checkBoxObtainNetworkUserProperty.Enabled)
				if (checkBoxObtainNetworkUserProperty.CheckState == CheckState.Indeterminate)
					securityValue.ObtainNetworkUserProperty = null;
				else
					securityValue.ObtainNetworkUserProperty = checkBoxObtainNetworkUserProperty.Checked;
			// Like the check box above, each flag is written only when the model allows it and the
			// box is enabled. Indeterminate becomes null, so a mixed value stays unresolved.
			if (model.AllowRegisterLoginNetworkUser && cbRegisterLoggedInNetworkUser.Enabled)
				if (cbRegisterLoggedInNetworkUser.CheckState == CheckState.Indeterminate)
					securityValue.RegisterLoginNetworkUser = null;
				else
					securityValue.RegisterLoginNetworkUser = cbRegisterLoggedInNetworkUser.Checked;
			if (model.AllowDeleteOldNetworkUser && cbDeleteOldNetworkUserAccounts.Enabled)
				if (cbDeleteOldNetworkUserAccounts.CheckState == CheckState.Indeterminate)
					securityValue.DeleteOldNetworkUser = null;
				else
					securityValue.DeleteOldNetworkUser = cbDeleteOldNetworkUserAccounts.Checked;
			if (model.AllowExpirationSetting && cbNetworkUserValidityPeriod.Enabled)
				if (cbNetworkUserValidityPeriod.CheckState == CheckState.Indeterminate)
					securityValue.ExpirationSetting = null;
				else
					securityValue.ExpirationSetting = cbNetworkUserValidityPeriod.Checked;

			// LDAP
			if (model.AllowExpirationSetting && (numericUpDownLimitNetworkValidityPeriod.Text.Trim() != "" || !uiController.IsMultiSet))
				securityValue.NetworkUserValidityPeriod = (int)numericUpDownLimitNetworkValidityPeriod.Value;

			// Writes Value, not the text. In single mode a blank box still writes its current
			// Value; with a default-populated port, for example, that writes 389. In multi-set
			// mode a blank box leaves the field unchanged.
			if (model.AllowLDAPPortNumber && (numericUpDownLDAPPortNumber.Text.Trim() != "" || !uiController.IsMultiSet))
				securityValue.LDAPPortNumber = (int)numericUpDownLDAPPortNumber.Value;

			if (model.AllowSearchTimeout && (numericUpDownSearchTimeout.Text.Trim() != "" || !uiController.IsMultiSet))
				securityValue.SearchTimeout = (int)numericUpDownSearchTimeout.Value;

            // The mode is found by comparing the selected text with each valToStr string. If
            // nothing matches or nothing is selected, the field is left unchanged.
            if (model.AllowLDAPEncryption && comboBoxLDAPEncryption.SelectedIndex >= 0)
            {
                if (comboBoxLDAPEncryption.SelectedItem == null)
                {
                }
                else if (comboBoxLDAPEncryption.SelectedItem.ToString() == valToStr[SecurityValue.LDAPEncryption.Off])
                    securityValue.LDAPEcryption = SecurityValue.LDAPEncryption.Off;
                else if (comboBoxLDAPEncryption.SelectedItem.ToString() == valToStr[SecurityValue.LDAPEncryption.StartTLS])
                    securityValue.LDAPEcryption = SecurityValue.LDAPEncryption.StartTLS;
                else if (comboBoxLDAPEncryption.SelectedItem.ToString() == valToStr[SecurityValue.LDAPEncryption.TLSSSL])
                    securityValue.LDAPEcryption = SecurityValue.LDAPEncryption.TLSSSL;
                else
                {
                    // Shouldn't happen
                }
            }

            // The index follows the item order from PrepareControls. With no selection (-1) the
            // type becomes null.
            if (model.AllowLDAPAuthenticationType)
            {
                if (cmbAuthenticationType.SelectedIndex == -1)
                    securityValue.LDAPAuthenticationType = null;

                else if (cmbAuthenticationType.SelectedIndex == 0)
                        securityValue.LDAPAuthenticationType = SecurityValue.LDAPAuthenticationTypes.SIMPLE;

                else if (cmbAuthenticationType.SelectedIndex == 1)
                    securityValue.LDAPAuthenticationType = SecurityValue.LDAPAuthenticationTypes.SASL;

                else if (cmbAuthenticationType.SelectedIndex == 2)
                    securityValue.LDAPAuthenticationType = SecurityValue.LDAPAuthenticationTypes.SASL_SIGN;
            }

			// Only fields the model describes are written. GetStringOrNull decides between an
			// empty string and null.
			if (model.LDAPServerName != null)
                securityValue.LDAPServerName = GetStringOrNull(this.textBoxLDAPServerName.Text);
			if (model.Name1Name != null)
                securityValue.Name1 = GetStringOrNull(this.textBoxName1.Text);
			if (model.Name2Name != null)
                securityValue.Name2 = GetStringOrNull(this.textBoxName2.Text);
			if (model.EmailName != null)
                securityValue.EmailAddress = GetStringOrNull(this.textBoxEMailAddress.Text);

			return securityValue;
		}

		/// <summary>
		/// Trim and check empty status
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private string GetStringOrNull(string value)
		{
			// Trims first, so text of only spaces counts as blank. A blank entry becomes null in
			// multi-set mode, meaning "leave unchanged", and stays an empty string in single mode.
			value = value.Trim();
			if (this.uiController.IsMultiSet && value == "")
				return null;
			else
				return value;
		}
		#endregion // TextBox checking / securityValue getting

		#region Event process

		/// <summary>
		/// This is to prevent closing.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AuthenticationSettingsDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Moving focus makes a numeric box that has focus raise LostFocus now. If that finds a
			// bad value it sets isMessageBoxShowed, and the close is then cancelled.
			this.buttonCancel.Focus();
			if (isMessageBoxShowed)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Request help for current window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void AdvancedSecurity_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.ADVANCED_AUTH);
		}

		/// <summary>
		/// Event handler for OK button click. Check the new data and updates the securityValue according to the form 
		/// (which might be null).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
		    // Taking focus triggers the numeric LostFocus check. If it fails, the box text is
		    // reset and the flag is set, so the Close below is cancelled by FormClosing.
		    this.buttonOK.Focus();
			if (!ValidateControls())
			{
				TextBoxValueChecker.ShowErrorMessageBox();
			}
			else
			{
				// Assigning the result covers the case where securityValue was null and a new
				// object was created.
				securityValue = GetSecurityVelueFromControls(securityValue);
				this.DialogResult = DialogResult.OK;
                Close();
			}
		}

		/// <summary>
		/// Event handler for cancel button click : just close
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
            // The designer also gives this button DialogResult.Cancel and makes it the
            // CancelButton, so Escape closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
            Close();
		}

        /// <summary>
        /// Validate numeric value form TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void NumericUpDownLostFocus(object sender, System.EventArgs e)
		{
		    // Any sender that is not a NumericUpDown counts as valid.
		    bool isValid = false;

		    NumericUpDown n = sender as NumericUpDown;
		    if (n != null)
			{
                // In multi-set mode a blank box means "leave unchanged", so it is accepted and its
                // text stays blank.
                if (this.uiController.IsMultiSet && n.Text.Length == 0)
                    isValid = true;
                else
                {
                    try
                    {
                        // A parse failure is swallowed and leaves isValid false. A number outside
                        // the control's range, such as 300 against the timeout's 5..255, also
                        // stays invalid.
                        decimal val = decimal.Parse(n.Text);
                        if (val >= n.Minimum && val <= n.Maximum)
                            isValid = true;
                    }
                    catch
                    {
                    }

                    // The text is always rewritten from Value, so whatever was typed, valid or
                    // not, is replaced by the control's current Value.
                    n.Text = n.Value.ToString();
                }
			}
		    else
                isValid = true;

		    if (!isValid)
		    {
		        // The flag is set before BeginInvoke posts the message asynchronously, so a close
		        // started in the same action, such as the OK click, already sees it.
		        IsMessageBoxShowed = true;
                BeginInvoke(new PropSectionControl.MethodInvokerMaxMin(PropSectionControl.ShowMessageNudInvalidValue), 
                    new object[] {n.Minimum, n.Maximum, this.Text, this});
		    }
        }
        #endregion // Event process

        #region Interface IClosingDialog properties
        /// <summary>
        /// Exposes the flag through IClosingDialog. AuthenticationSettingsDlg_FormClosing cancels
        /// closing while it is true.
        /// </summary>
        public bool IsMessageBoxShowed
        {
            get { return isMessageBoxShowed; }
            set { isMessageBoxShowed = value; }
        }
        #endregion // Interface IClosingDialog method and properties

        /// <summary>
        /// The edited result for the caller. It stays null if none was passed in and no OK path
        /// ran.
        /// </summary>
        public SecurityValue SecurityValue
        {
            get { return securityValue; }
        }

        private void btnDefaultAuthSetting_Click(object sender, EventArgs e)
        {
            this.btnDefaultAuthSetting.Focus();
            // The sub-dialog receives the current securityValue object. On OK, this dialog's
            // control state is captured as well and its change flag is merged into the
            // controller's.
            using (DefaultAuthSettingsDlg dlg = new DefaultAuthSettingsDlg(this.uiController, this.securityValue))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    securityValue = GetSecurityVelueFromControls(securityValue);
                    this.uiController.isDataChanged |= this.isDataChanged;
                }
            }
        }

        private void cbNetworkUserValidityPeriod_CheckStateChanged(object sender, EventArgs e)
        {
            // CheckBox.Checked is true for Indeterminate too, so only a plain unchecked state
            // disables and blanks the period. In multi-set mode a blank period is then not
            // written.
            if (cbNetworkUserValidityPeriod.Checked.Equals(false))
            {
                this.numericUpDownLimitNetworkValidityPeriod.ReadOnly = true;
                this.numericUpDownLimitNetworkValidityPeriod.Enabled = false;
                this.numericUpDownLimitNetworkValidityPeriod.Text = "";
            }
            else
            {
                this.numericUpDownLimitNetworkValidityPeriod.ReadOnly = false;
                this.numericUpDownLimitNetworkValidityPeriod.Enabled = true;
            }
        }

    }
}
