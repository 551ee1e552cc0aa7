/*
 * Implements a properties page for editing one device's network cards and their SNMP and access
 * settings. Assigning DeviceSettings fills the card combo box, selects the card whose
 * EnableNetwork flag is set, and copies that ConnectionInfo into the controls. Switching cards
 * writes the controls back into the old entry and loads the new one. Save validates the controls
 * and then writes them back into the current entry. ValidateCurrentSettings and SetPrivacySettings
 * read the NIC firmware string from DeviceInfoMemoryDB, and based on it they can force SNMP v1/v2
 * or force AES128 privacy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;

using Fenvevo.Core.Logging;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Client.Common;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Network.Utils.SnmpScan;
using Fenvevo.Core.Adaptors.Snmp;

using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui {
	/// <summary>
	/// Summary description for DeviceSettingsSection.
	/// </summary>
	public partial class DeviceSettingsSection : RichUserControl, IPropertiesSection {
		private System.ComponentModel.IContainer components = null;

		private string sectionId = "DeviceSettingsSection";
		/// <summary>
		/// Stays true until the Owner setter asks the device controller, and EnableControls uses it
		/// to enable or disable the administrator password box and its label.
		/// </summary>
		private bool supportCCAdminBassword = true;

		public DeviceSettingsSection() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.currentSettings = null;
			this.nmrSnmpRetries.LostFocus += new System.EventHandler(this.NumericUpDownLostFocus);
			this.nmrSnmpTimeout.LostFocus += new System.EventHandler(this.NumericUpDownLostFocus);
			// On an OEM configuration the same label is shown with the embedded web server
			// password text.
			if (!Fenvevo.Core.Services.Configuration.Configuration.Oem)
				lblCommandCenterAdministratorPassword.Text = LocalizeManager.GetLocalized("command_center_administrator_password");
			else
				lblCommandCenterAdministratorPassword.Text = LocalizeManager.GetLocalized("embedded_web_server_password");

			// register all device related string text box's checker
			this.A1Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
			this.A1Checker.RegisterTextBox(this.tbxCommandCenterPassword);
			this.A1Checker.RegisterTextBox(this.tbxV3Password);
			this.A1Checker.RegisterTextBox(this.tbxV3Username);
			this.A1Checker.RegisterTextBox(this.tbxReadCommunity);
			this.A1Checker.RegisterTextBox(this.tbxWriteCommunity);

			// Reading Handle forces the native window handle to be created, which the BeginInvoke
			// in NumericUpDownLostFocus needs.
			IntPtr handle = this.Handle;
		}

		#region Properties
		/// <summary>
		/// Gets or sets an object where the page belongs to.
		/// </summary>
		public object Owner {
			get {
				return frmProp;
			}
			set {
				// The owner must be a DeviceCommunicationSettingsDlg, or this cast throws. The
				// device ID is taken from the dialog, so the password-support check can only run
				// after this assignment.
				frmProp = (DeviceCommunicationSettingsDlg)value;
				this.UpdateCCAdminPasswordEnable();
			}
		}

		/// <summary>
		/// The "property section identified"
		/// </summary>
		/// <remarks>
		/// Must be unique among all DeviceComponents
		/// </remarks>
		public string SectionId {
			get { return sectionId; }
			set { sectionId = value; }
		}

		/// <summary>
		/// This is the panel which represents the content of the page.
		/// </summary>
		public Panel SectionPanel {
			get { return cpnlDeviceSettings; }
		}
		#endregion IPropertiesSection Members

		#region IPropertiesSection implementation
		public void Enable() {
		}

		public void Disable() {
		}

		/// <summary>
		/// Saves all data from all settings in this page to the appropriate variables.
		/// </summary>
		/// <returns>
		/// <b>true</b> if succeded, <b>false</b> otherwise.
		/// </returns>
		public bool Save() {
			// Nothing is written back unless every field passes, so a false return leaves the
			// current ConnectionInfo unchanged.
			if (!ValidateControl())
				return false;

			BindDataFromControls();

			return true;
		}

		public bool RefreshPane() { return true; }

		public string GetErrorMessage() {
			// rightnow, don't use this procedure
			return null;
		}

		public void SetProperties(IDictionary prop) {
		}

		public IDictionary GetProperties() {
			return null;
		}
		#endregion IPropertiesSection implementation

		#region User Event Handlers
		/// <summary>
		/// Each of these option toggles only recomputes which SNMP controls are enabled, and the
		/// settings object is left alone until the next write-back.
		/// </summary>
		private void rbnUseSnmpv1v2_CheckedChanged(object sender, System.EventArgs e) {
			this.EnableControls();
		}
		private void cbxAuthentication_CheckedChanged(object sender, System.EventArgs e) {
			this.EnableControls();
		}
		private void cbxEncryption_CheckedChanged(object sender, System.EventArgs e) {
			this.EnableControls();
		}
		private void cbxEnableNetwork_CheckedChanged(object sender, System.EventArgs e) {
			this.EnableControls();
		}
		private void cmbNetwordCard_SelectedIndexChanged(object sender, System.EventArgs e) {
			// When a card was already current, it is unmarked, and the controls are saved into it
			// only if they validate. At most the newly chosen card keeps EnableNetwork set this
			// way.
			if (currentSettings != null) {
				currentSettings.EnableNetwork = false;
				if (this.ValidateControl()) {
					this.BindDataFromControls();
				}
			}
			// The combo index maps straight to the list because FindPrimeryCard added the items in
			// list order.
			this.currentSettings = deviceSettings[cmbNetwordCard.SelectedIndex];
			// to check whether needs to show user login section
			this.frmProp.checkUserLoginSection(this.currentSettings);
			this.currentSettings.EnableNetwork = true;
			this.BindDataToControls();
			// Runs validation again so that error icons reflect the newly loaded values.
			this.ValidateControl();
		}

		/// <summary>
		/// Event is not used yet.
		/// </summary>
		private void nmr_Validated(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// This code returns the handler to user-changed values and 
		/// also forces to set proper values in case if the number does
		/// not fit in range or proper values have not been typed directly
		/// in numeric up-down controls.
		/// </summary>
		protected void NumericUpDownLostFocus(object sender, System.EventArgs e) {
			bool isValueValid = false;
			// A sender that is not a NumericUpDown is treated as valid.
			System.Windows.Forms.NumericUpDown nud = sender as System.Windows.Forms.NumericUpDown;
			if (nud != null) {
				// parse (get the value) of the current value in the control
				try {
					decimal value = decimal.Parse(nud.Text);
					// For example, typing 200 into the timeout box, whose designer range is 5 to
					// 120, leaves isValueValid false. Unparsable text also leaves it false because
					// the exception is swallowed.
					if ((value >= nud.Minimum) && (value <= nud.Maximum))
						isValueValid = true;
				}
				catch {
				}
				// get the value back to the control
				nud.Text = nud.Value.ToString();
			}
			else isValueValid = true;
			if (!isValueValid) {
				// show message about incorrect value
				this.frmProp.IsMessageBoxShowed = true;
				PropSectionControl.MethodInvokerMaxMin invoker = new PropSectionControl.MethodInvokerMaxMin(PropSectionControl.ShowMessageNudInvalidValue);
				// The message is posted rather than shown directly, so it appears after the focus
				// change finishes. The dialog is flagged first so that it knows a message box is
				// up.
				this.BeginInvoke(invoker, nud.Minimum, nud.Maximum, ((Form)this.Owner).Text, this.frmProp);
			}
		}
		#endregion User Event Handlers

		#region Attributes
		private DeviceCommunicationSettingsDlg frmProp;
		/// <summary>
		/// The full list of the device's network cards; cmbNetwordCard lists them in the same
		/// order.
		/// </summary>
		private List<ConnectionInfo> deviceSettings;
		/// <summary>
		/// The entry being edited. It is null until a card is selected, and FindPrimeryCard sets it
		/// to null on purpose while changing the selection.
		/// </summary>
		private ConnectionInfo currentSettings;
		#endregion Attributes

		#region Private Methods
		private void BindDataToControls() {
			if (currentSettings == null)
				return;
			// Runs before binding, so any forced fall-back to SNMP v1/v2 is what the radio buttons
			// show.
			ValidateCurrentSettings();
			BindDataToControls(this.pnlContent, currentSettings);
			BindDataToControls(this.pnlContent, currentSettings.Settings);
			if (currentSettings.Settings.IsUseSnmpV3)
				this.rbnUseSnmpv3.Checked = true;
			else
				this.rbnUseSnmpv1v2.Checked = true;
			// The combo index is the enum value minus 2: authentication value 2 gives index 0, and
			// value 3 gives index 1.
			this.cmbMethod.SelectedIndex = (int)(currentSettings.Settings.V3AuthenticationMethod - 2);
			// The combo index is the enum value divided by 2, minus 1: encryption value 2 gives
			// index 0, and value 4 gives index 1. BindDataFromControls applies the inverse
			// mapping.
			this.cmbType.SelectedIndex = (int)currentSettings.Settings.V3EncryptionType / 2 - 1;

			EnableControls();
		}

		private void BindDataFromControls() {
			if (deviceSettings == null)
				return;
			// The panel is enabled only for the duration of the read, and its previous enabled
			// state is restored afterwards.
			bool enabled = this.pnlContent.Enabled;
			this.pnlContent.Enabled = true;
			BindDataFromControls(this.pnlContent, currentSettings.Settings);
			this.pnlContent.Enabled = enabled;
			currentSettings.Domain = this.tbxDomain.Text;
			currentSettings.Settings.IsUseSnmpV3 = this.rbnUseSnmpv3.Checked;
			// Inverse of the load mapping: index 0 gives value 2, and index 1 gives value 3.
			currentSettings.Settings.V3AuthenticationMethod = (SnmpParams.AuthProtocol)(this.cmbMethod.SelectedIndex + 2);
			// Index 0 gives (0+1)*2 = 2, and index 1 gives 4.
			currentSettings.Settings.V3EncryptionType = (SnmpParams.PrivProtocol)((this.cmbType.SelectedIndex + 1) * 2);
		}

		private bool ValidateControl() {
			// Every check runs even after one fails, so each invalid field gets its own error icon
			// in a single pass.
			bool result = true;
			int port;
			bool b = int.TryParse(this.tbxTcpIpPort.Text, out port);
			if (!b) {
				result = false;
				errorProvider.SetError(this.tbxTcpIpPort, ResourceService.GetString("incorrectValue"));
			}
			else {
				// Only ports from 1024 to 65535 are accepted, so 80 gets "incorrectPort" and "abc"
				// gets "incorrectValue".
				b = (port >= 1024) && (port <= 65535);
				if (!b) {
					errorProvider.SetError(this.tbxTcpIpPort, ResourceService.GetString("incorrectPort"));
					result = false;
				}
				else
					errorProvider.SetError(this.tbxTcpIpPort, String.Empty);
			}

			b = !String.IsNullOrEmpty(this.nmrSnmpRetries.Text);
			if (!b) {
				result = false;
				errorProvider.SetError(this.nmrSnmpRetries, ResourceService.GetString("incorrectValue"));
			}
			else
				errorProvider.SetError(this.nmrSnmpRetries, String.Empty);

			b = !String.IsNullOrEmpty(this.nmrSnmpTimeout.Text);
			if (!b) {
				result = false;
				errorProvider.SetError(this.nmrSnmpTimeout, ResourceService.GetString("incorrectValue"));
			}
			else
				errorProvider.SetError(this.nmrSnmpTimeout, String.Empty);
			b = !String.IsNullOrEmpty(this.tbxV3Password.Text);
			if (b) {
				// A non-empty password shorter than 8 characters is rejected only while SNMP v3 is
				// selected. For example, "abc" fails under v3 and passes under v1/v2, and an empty
				// password always passes.
				b = !(this.tbxV3Password.Text.Length < 8) || !(this.rbnUseSnmpv3.Checked);
				if (!b) {
					result = false;
					this.errorProvider.SetError(this.tbxV3Password, ResourceService.GetString("passwordToShort"));
				}
				else
					this.errorProvider.SetError(this.tbxV3Password, String.Empty);
			}
			else
				this.errorProvider.SetError(this.tbxV3Password, String.Empty);
			// The character-set checker for the five registered text boxes is combined into the
			// result without short-circuiting.
			result &= this.A1Checker.CheckAllAndAlarm(false);
			return result;
		}

		private void EnableControls() {
			this.lblReadCommunity.Enabled = this.rbnUseSnmpv1v2.Checked;
			this.lblWriteCommunity.Enabled = this.rbnUseSnmpv1v2.Checked;
			this.tbxReadCommunity.Enabled = this.rbnUseSnmpv1v2.Checked;
			this.tbxWriteCommunity.Enabled = this.rbnUseSnmpv1v2.Checked;
			this.lblUsername.Enabled = !this.rbnUseSnmpv1v2.Checked;
			this.lblPassword.Enabled = !this.rbnUseSnmpv1v2.Checked;
			this.tbxV3Username.Enabled = !this.rbnUseSnmpv1v2.Checked;
			this.tbxV3Password.Enabled = !this.rbnUseSnmpv1v2.Checked;
			this.cbxV3Authentication.Enabled = !this.rbnUseSnmpv1v2.Checked;
			// The method selector depends on v3 being selected and authentication being checked.
			// The encryption type additionally requires encryption to be checked.
			this.lblMethod.Enabled = (!this.rbnUseSnmpv1v2.Checked && this.cbxV3Authentication.Checked);
			this.cmbMethod.Enabled = (!this.rbnUseSnmpv1v2.Checked && this.cbxV3Authentication.Checked);
			this.cbxV3Encryption.Enabled = (!this.rbnUseSnmpv1v2.Checked && this.cbxV3Authentication.Checked);
			this.lblType.Enabled = (!this.rbnUseSnmpv1v2.Checked && this.cbxV3Encryption.Checked && this.cbxV3Authentication.Checked);
			this.cmbType.Enabled = (!this.rbnUseSnmpv1v2.Checked && this.cbxV3Encryption.Checked && this.cbxV3Authentication.Checked);
			this.tbxCommandCenterPassword.Enabled = lblCommandCenterAdministratorPassword.Enabled = supportCCAdminBassword;
			// Runs last so that its firmware-based disabling overrides the enable states set
			// above.
			this.SetPrivacySettings();
		}

		private void FindPrimeryCard() {
			if (deviceSettings == null)
				return;
			this.cmbNetwordCard.Items.Clear();
			foreach (ConnectionInfo conn in this.deviceSettings) {
				this.cmbNetwordCard.Items.Add(String.Concat(conn.IpAddress, " (", conn.MacAddressToString, ")"));
				// Setting currentSettings to null before changing SelectedIndex stops the change
				// handler from unmarking and overwriting the previous entry. If several entries
				// have EnableNetwork set, the last one found ends up selected.
				if (conn.EnableNetwork) {
					this.currentSettings = null;
					this.cmbNetwordCard.SelectedIndex = this.deviceSettings.IndexOf(conn);
					this.currentSettings = conn;
				}
			}
		}

		private void ValidateCurrentSettings() {
			// A database null is normalized to a C# null, so the emptiness test below covers both.
			object value = DeviceInfoMemoryDB.GetPropertyByColumnName(this.currentSettings.DeviceId, "FIRMWARE_NIC");
			if (value is DBNull)
				value = null;
			string valueString = ((string)value);
			// With no NIC firmware string, the device generation derived from the model name
			// decides. Only the three listed generations keep v3 available, and any other
			// generation, or an exception, forces v1/v2 and disables the v3 radio.
			if (String.IsNullOrEmpty(valueString)) {
				try {
					DeviceGeneration generation =
					  PropertyControllerBase.GetDeviceGeneration(
					  DeviceInfoMemoryDB.GetCorrectModelName(this.currentSettings.DeviceId));

					if ((generation == DeviceGeneration.DeviceGeneration_VSRN) ||
						(generation == DeviceGeneration.DeviceGeneration_VSSHR3) ||
						(generation == DeviceGeneration.DeviceGeneration_VSSHR4))
						;
					else {
						this.currentSettings.Settings.IsUseSnmpV3 = false;
						this.rbnUseSnmpv3.Enabled = false;
					}
				}
				catch (Exception ex) {
					if (logger.IsDebugEnabled) {
						logger.Debug("CommunicationSettings: DeviceSettingsSection: " + ex.Message);
						logger.Debug("CommunicationSettings: DeviceSettingsSection: " + ex.StackTrace);
					}
					this.currentSettings.Settings.IsUseSnmpV3 = false;
					this.rbnUseSnmpv3.Enabled = false;
				}
			}
			else {
				// With a firmware string, a match on any of these substrings forces v1/v2 and
				// disables the v3 radio.
				if (valueString.Contains("IB-21") || valueString.Contains("IB-20") || valueString.Contains("IB-110") || valueString.Contains("SEH") || valueString.Contains("IB-100") || valueString.Contains("IB-40")) {
					this.currentSettings.Settings.IsUseSnmpV3 = false;
					this.rbnUseSnmpv3.Enabled = false;
				}
			}
			// Encryption is kept only when authentication is on.
			if (!this.currentSettings.Settings.V3Authentication)
				this.currentSettings.Settings.V3Encryption = false;
		}

		private void SetPrivacySettings() {
			object value = DeviceInfoMemoryDB.GetPropertyByColumnName(this.currentSettings.DeviceId, "FIRMWARE_NIC");
			if (value is DBNull)
				value = null;
			string valueString = ((string)value);
			// A firmware string containing "IB-23" forces privacy on with AES128 in the settings
			// object and locks the encryption controls.
			if ((!String.IsNullOrEmpty(valueString)) && (valueString.Contains("IB-23"))) {
				this.currentSettings.Settings.V3Encryption = true;
				this.cbxV3Encryption.Enabled = false;
				this.currentSettings.Settings.V3EncryptionType = SnmpParams.PrivProtocol.AES128;
				this.cmbType.Enabled = false;
				this.lblType.Enabled = false;
			}
		}

		/// <summary>
		/// Check the device if supports to set CC administrator password
		/// </summary>
		/// <param name="deviceID">Target device ID.</param>
		/// <returns>Not support if returned true</returns>
		internal static bool IsCCPasswordNotSupported(string deviceID) {
			string modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceID);
			IDeviceController deviceCtl = DeviceController.GetController(modelName, null);
			// The property code is passed to the controller as given, and the result is read as a
			// vector of strings.
			RequestResult rr = (RequestResult)(deviceCtl.GetProperty(2104355, null));

			// Returns true for an error result or an empty or null vector. It also returns true
			// when the vector holds a single "[MISSING]" entry, and returns false for any other
			// content.
			if (!(rr.isError() || rr.VectorValue == null || rr.VectorValue.Count <= 0)) {
				string[] values = (string[])rr.VectorValue.ToArray(System.Type.GetType("System.String"));

				if (values != null && values.Length == 1)
					if (values[0] == "[MISSING]")
						return true;

				return false;
			}

			return true;
		}

		private void UpdateCCAdminPasswordEnable() {
			// update support or not value
			try {
				// If the check throws, the earlier value is kept, which starts out as true.
				this.supportCCAdminBassword = !IsCCPasswordNotSupported(this.frmProp.DeviceId);
			}
			catch (Exception) {
				return;
			}
		}

		#endregion Private Methods

		#region Public Properties
		public List<ConnectionInfo> DeviceSettings {
			set {
				// Assign this only after Owner, because selecting a card calls back into the
				// owning dialog. Filling the combo must come before binding, since binding uses
				// the card it selects.
				this.deviceSettings = value;
				FindPrimeryCard();
				BindDataToControls();
			}
		}
		#endregion Public Properties

		#region Private Controls
		// Section controls
		TextBoxValueCharSetChecker A1Checker = null;
		private Fenvevo.Core.Common.Gui.CollapsiblePanel cpnlDeviceSettings;
		private System.Windows.Forms.Label lblTcpIpPort;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.ComboBox cmbMethod;
		private System.Windows.Forms.Label lblSnmpCommunicationTimeout;
		private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox tbxCommandCenterPassword;
		private System.Windows.Forms.Label lblSysLocation;
		private System.Windows.Forms.TextBox tbxV3Username;
		private System.Windows.Forms.Label lblMacAddress;
		private System.Windows.Forms.Label lblHostName;
		private System.Windows.Forms.Label lblNicFirmware;
		private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox tbxV3Password;
		private System.Windows.Forms.Label lblSysLocationValue;
		private System.Windows.Forms.Label lblMacAddressToStringValue;
		private System.Windows.Forms.Label lblHostNameValue;
		private System.Windows.Forms.Label lblNicFirmwareValue;
		private System.Windows.Forms.Label lblSnmpCommunicationRetries;
		private System.Windows.Forms.NumericUpDown nmrSnmpTimeout;
		private System.Windows.Forms.Label lblCommandCenterAdministratorPassword;
		private System.Windows.Forms.Label lblWriteCommunity;
		private System.Windows.Forms.Label lblReadCommunity;
		private System.Windows.Forms.RadioButton rbnUseSnmpv3;
		private System.Windows.Forms.RadioButton rbnUseSnmpv1v2;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.TextBox tbxReadCommunity;
		private System.Windows.Forms.TextBox tbxWriteCommunity;
		private System.Windows.Forms.Label lblMethod;
		private System.Windows.Forms.CheckBox cbxV3Authentication;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.CheckBox cbxV3Encryption;
		private System.Windows.Forms.TextBox tbxTcpIpPort;
		private System.Windows.Forms.NumericUpDown nmrSnmpRetries;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbxDomain;
		private System.Windows.Forms.Label lblNetwordCard;
		private System.Windows.Forms.ComboBox cmbNetwordCard;
		private System.Windows.Forms.Panel pnlContent;
		#endregion Private Controls

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only the designer component container is disposed here; the controls are released by
			// the base class.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region Component Desinger generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSettingsSection));
			this.cpnlDeviceSettings = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.lblNetwordCard = new System.Windows.Forms.Label();
			this.lblMacAddressToStringValue = new System.Windows.Forms.Label();
			this.cmbNetwordCard = new System.Windows.Forms.ComboBox();
			this.lblTcpIpPort = new System.Windows.Forms.Label();
			this.nmrSnmpTimeout = new System.Windows.Forms.NumericUpDown();
			this.tbxTcpIpPort = new System.Windows.Forms.TextBox();
			this.lblType = new System.Windows.Forms.Label();
			this.lblNicFirmwareValue = new System.Windows.Forms.Label();
			this.tbxCommandCenterPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
			this.tbxDomain = new System.Windows.Forms.TextBox();
			this.cbxV3Encryption = new System.Windows.Forms.CheckBox();
			this.lblSysLocationValue = new System.Windows.Forms.Label();
			this.tbxV3Password = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
			this.lblSnmpCommunicationTimeout = new System.Windows.Forms.Label();
			this.cbxV3Authentication = new System.Windows.Forms.CheckBox();
			this.nmrSnmpRetries = new System.Windows.Forms.NumericUpDown();
			this.tbxWriteCommunity = new System.Windows.Forms.TextBox();
			this.rbnUseSnmpv1v2 = new System.Windows.Forms.RadioButton();
			this.lblMethod = new System.Windows.Forms.Label();
			this.lblSysLocation = new System.Windows.Forms.Label();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.lblSnmpCommunicationRetries = new System.Windows.Forms.Label();
			this.rbnUseSnmpv3 = new System.Windows.Forms.RadioButton();
			this.tbxReadCommunity = new System.Windows.Forms.TextBox();
			this.tbxV3Username = new System.Windows.Forms.TextBox();
			this.lblReadCommunity = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblHostNameValue = new System.Windows.Forms.Label();
			this.cmbMethod = new System.Windows.Forms.ComboBox();
			this.lblCommandCenterAdministratorPassword = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblHostName = new System.Windows.Forms.Label();
			this.lblNicFirmware = new System.Windows.Forms.Label();
			this.lblWriteCommunity = new System.Windows.Forms.Label();
			this.lblUsername = new System.Windows.Forms.Label();
			this.lblMacAddress = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.cpnlDeviceSettings.SuspendLayout();
			this.pnlContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmrSnmpTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmrSnmpRetries)).BeginInit();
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
			this.pnlContent.Controls.Add(this.lblNetwordCard);
			this.pnlContent.Controls.Add(this.lblMacAddressToStringValue);
			this.pnlContent.Controls.Add(this.cmbNetwordCard);
			this.pnlContent.Controls.Add(this.lblTcpIpPort);
			this.pnlContent.Controls.Add(this.nmrSnmpTimeout);
			this.pnlContent.Controls.Add(this.tbxTcpIpPort);
			this.pnlContent.Controls.Add(this.lblType);
			this.pnlContent.Controls.Add(this.lblNicFirmwareValue);
			this.pnlContent.Controls.Add(this.tbxCommandCenterPassword);
			this.pnlContent.Controls.Add(this.tbxDomain);
			this.pnlContent.Controls.Add(this.cbxV3Encryption);
			this.pnlContent.Controls.Add(this.lblSysLocationValue);
			this.pnlContent.Controls.Add(this.tbxV3Password);
			this.pnlContent.Controls.Add(this.lblSnmpCommunicationTimeout);
			this.pnlContent.Controls.Add(this.cbxV3Authentication);
			this.pnlContent.Controls.Add(this.nmrSnmpRetries);
			this.pnlContent.Controls.Add(this.tbxWriteCommunity);
			this.pnlContent.Controls.Add(this.rbnUseSnmpv1v2);
			this.pnlContent.Controls.Add(this.lblMethod);
			this.pnlContent.Controls.Add(this.lblSysLocation);
			this.pnlContent.Controls.Add(this.cmbType);
			this.pnlContent.Controls.Add(this.lblSnmpCommunicationRetries);
			this.pnlContent.Controls.Add(this.rbnUseSnmpv3);
			this.pnlContent.Controls.Add(this.tbxReadCommunity);
			this.pnlContent.Controls.Add(this.tbxV3Username);
			this.pnlContent.Controls.Add(this.lblReadCommunity);
			this.pnlContent.Controls.Add(this.lblPassword);
			this.pnlContent.Controls.Add(this.lblHostNameValue);
			this.pnlContent.Controls.Add(this.cmbMethod);
			this.pnlContent.Controls.Add(this.lblCommandCenterAdministratorPassword);
			this.pnlContent.Controls.Add(this.label1);
			this.pnlContent.Controls.Add(this.lblHostName);
			this.pnlContent.Controls.Add(this.lblNicFirmware);
			this.pnlContent.Controls.Add(this.lblWriteCommunity);
			this.pnlContent.Controls.Add(this.lblUsername);
			this.pnlContent.Controls.Add(this.lblMacAddress);
			this.pnlContent.Name = "pnlContent";
			// 
			// lblNetwordCard
			// 
			resources.ApplyResources(this.lblNetwordCard, "lblNetwordCard");
			this.lblNetwordCard.Name = "lblNetwordCard";
			// 
			// lblMacAddressToStringValue
			// 
			resources.ApplyResources(this.lblMacAddressToStringValue, "lblMacAddressToStringValue");
			this.lblMacAddressToStringValue.Name = "lblMacAddressToStringValue";
			// 
			// cmbNetwordCard
			// 
			resources.ApplyResources(this.cmbNetwordCard, "cmbNetwordCard");
			this.cmbNetwordCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNetwordCard.FormattingEnabled = true;
			this.cmbNetwordCard.Name = "cmbNetwordCard";
			this.cmbNetwordCard.SelectedIndexChanged += new System.EventHandler(this.cmbNetwordCard_SelectedIndexChanged);
			// 
			// lblTcpIpPort
			// 
			resources.ApplyResources(this.lblTcpIpPort, "lblTcpIpPort");
			this.lblTcpIpPort.Name = "lblTcpIpPort";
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
			this.nmrSnmpTimeout.Validated += new System.EventHandler(this.nmr_Validated);
			// 
			// tbxTcpIpPort
			// 
			resources.ApplyResources(this.tbxTcpIpPort, "tbxTcpIpPort");
			this.tbxTcpIpPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxTcpIpPort.Name = "tbxTcpIpPort";
			// 
			// lblType
			// 
			resources.ApplyResources(this.lblType, "lblType");
			this.lblType.Name = "lblType";
			// 
			// lblNicFirmwareValue
			// 
			resources.ApplyResources(this.lblNicFirmwareValue, "lblNicFirmwareValue");
			this.lblNicFirmwareValue.Name = "lblNicFirmwareValue";
			// 
			// tbxCommandCenterPassword
			// 
			resources.ApplyResources(this.tbxCommandCenterPassword, "tbxCommandCenterPassword");
			this.tbxCommandCenterPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxCommandCenterPassword.Name = "tbxCommandCenterPassword";
			this.tbxCommandCenterPassword.UseSystemPasswordChar = true;
			// 
			// tbxDomain
			// 
			resources.ApplyResources(this.tbxDomain, "tbxDomain");
			this.tbxDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxDomain.Name = "tbxDomain";
			// 
			// cbxV3Encryption
			// 
			resources.ApplyResources(this.cbxV3Encryption, "cbxV3Encryption");
			this.cbxV3Encryption.Name = "cbxV3Encryption";
			this.cbxV3Encryption.UseVisualStyleBackColor = true;
			this.cbxV3Encryption.CheckedChanged += new System.EventHandler(this.cbxEncryption_CheckedChanged);
			// 
			// lblSysLocationValue
			// 
			resources.ApplyResources(this.lblSysLocationValue, "lblSysLocationValue");
			this.lblSysLocationValue.Name = "lblSysLocationValue";
			// 
			// tbxV3Password
			// 
			resources.ApplyResources(this.tbxV3Password, "tbxV3Password");
			this.tbxV3Password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxV3Password.Name = "tbxV3Password";
			this.tbxV3Password.UseSystemPasswordChar = true;
			// 
			// lblSnmpCommunicationTimeout
			// 
			resources.ApplyResources(this.lblSnmpCommunicationTimeout, "lblSnmpCommunicationTimeout");
			this.lblSnmpCommunicationTimeout.Name = "lblSnmpCommunicationTimeout";
			// 
			// cbxV3Authentication
			// 
			resources.ApplyResources(this.cbxV3Authentication, "cbxV3Authentication");
			this.cbxV3Authentication.Checked = true;
			this.cbxV3Authentication.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxV3Authentication.Name = "cbxV3Authentication";
			this.cbxV3Authentication.UseVisualStyleBackColor = true;
			this.cbxV3Authentication.CheckedChanged += new System.EventHandler(this.cbxAuthentication_CheckedChanged);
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
			this.nmrSnmpRetries.Validated += new System.EventHandler(this.nmr_Validated);
			// 
			// tbxWriteCommunity
			// 
			resources.ApplyResources(this.tbxWriteCommunity, "tbxWriteCommunity");
			this.tbxWriteCommunity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxWriteCommunity.Name = "tbxWriteCommunity";
			// 
			// rbnUseSnmpv1v2
			// 
			resources.ApplyResources(this.rbnUseSnmpv1v2, "rbnUseSnmpv1v2");
			this.rbnUseSnmpv1v2.Name = "rbnUseSnmpv1v2";
			this.rbnUseSnmpv1v2.TabStop = true;
			this.rbnUseSnmpv1v2.UseVisualStyleBackColor = true;
			this.rbnUseSnmpv1v2.CheckedChanged += new System.EventHandler(this.rbnUseSnmpv1v2_CheckedChanged);
			// 
			// lblMethod
			// 
			resources.ApplyResources(this.lblMethod, "lblMethod");
			this.lblMethod.Name = "lblMethod";
			// 
			// lblSysLocation
			// 
			resources.ApplyResources(this.lblSysLocation, "lblSysLocation");
			this.lblSysLocation.Name = "lblSysLocation";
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
			// lblSnmpCommunicationRetries
			// 
			resources.ApplyResources(this.lblSnmpCommunicationRetries, "lblSnmpCommunicationRetries");
			this.lblSnmpCommunicationRetries.Name = "lblSnmpCommunicationRetries";
			// 
			// rbnUseSnmpv3
			// 
			resources.ApplyResources(this.rbnUseSnmpv3, "rbnUseSnmpv3");
			this.rbnUseSnmpv3.Name = "rbnUseSnmpv3";
			this.rbnUseSnmpv3.TabStop = true;
			this.rbnUseSnmpv3.UseVisualStyleBackColor = true;
			// 
			// tbxReadCommunity
			// 
			resources.ApplyResources(this.tbxReadCommunity, "tbxReadCommunity");
			this.tbxReadCommunity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxReadCommunity.Name = "tbxReadCommunity";
			// 
			// tbxV3Username
			// 
			resources.ApplyResources(this.tbxV3Username, "tbxV3Username");
			this.tbxV3Username.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxV3Username.Name = "tbxV3Username";
			// 
			// lblReadCommunity
			// 
			resources.ApplyResources(this.lblReadCommunity, "lblReadCommunity");
			this.lblReadCommunity.Name = "lblReadCommunity";
			// 
			// lblPassword
			// 
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			// 
			// lblHostNameValue
			// 
			resources.ApplyResources(this.lblHostNameValue, "lblHostNameValue");
			this.lblHostNameValue.Name = "lblHostNameValue";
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
			// lblCommandCenterAdministratorPassword
			// 
			resources.ApplyResources(this.lblCommandCenterAdministratorPassword, "lblCommandCenterAdministratorPassword");
			this.lblCommandCenterAdministratorPassword.Name = "lblCommandCenterAdministratorPassword";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// lblHostName
			// 
			resources.ApplyResources(this.lblHostName, "lblHostName");
			this.lblHostName.Name = "lblHostName";
			// 
			// lblNicFirmware
			// 
			resources.ApplyResources(this.lblNicFirmware, "lblNicFirmware");
			this.lblNicFirmware.Name = "lblNicFirmware";
			// 
			// lblWriteCommunity
			// 
			resources.ApplyResources(this.lblWriteCommunity, "lblWriteCommunity");
			this.lblWriteCommunity.Name = "lblWriteCommunity";
			// 
			// lblUsername
			// 
			resources.ApplyResources(this.lblUsername, "lblUsername");
			this.lblUsername.Name = "lblUsername";
			// 
			// lblMacAddress
			// 
			resources.ApplyResources(this.lblMacAddress, "lblMacAddress");
			this.lblMacAddress.Name = "lblMacAddress";
			// 
			// DeviceSettingsSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlDeviceSettings);
			this.Name = "DeviceSettingsSection";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.cpnlDeviceSettings.ResumeLayout(false);
			this.cpnlDeviceSettings.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmrSnmpTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmrSnmpRetries)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Windows Component Designer generated code
	}
}
