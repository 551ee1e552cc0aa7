/*
 * Edits a device's authentication settings against the settings controller. Read loads the model,
 * which says which options may be changed, and the current SecurityValue, then fills the controls.
 * The further-settings buttons hand a clone of that value to a sub-dialog and keep what it returns
 * on OK. OK builds one more clone from the controls and writes it through SetSettingsValue, so the
 * sub-dialogs' changes reach the device only with this window's OK.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePAC.Resources;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using log4net;

namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
	/// <summary>
	/// The authentication settings of one device (or of a multi-set source): the user login mode,
	/// the network authentication's server and domain, keyboard login and printing of jobs without
	/// a login id, as the device's settings controller (UIController.ControllerAuth) holds them; its
	/// buttons open the advanced, function login and guest authorization dialogs.
	/// </summary>
	public partial class AuthenticationSettingsDlg : Form
	{
		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		private readonly UIController uiController;
		private readonly string dialogKey;
		/// <summary>
		/// Set only by Read and replaced after a successful save or a sub-dialog's OK; the OK and
		/// further-settings buttons clone it, so Read must run before the dialog is shown.
		/// </summary>
		private SecurityValue securityValue;
		private Form toCenterWith;

		public AuthenticationSettingsDlg(UIController uiController, string dialogKey)
		{
			InitializeComponent();
			CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
			this.uiController = uiController;
			this.dialogKey = dialogKey;
			this.Text = StringResource.title_AuthenticationSettings;
		}

		public AuthenticationSettingsDlg(UIController uiController) : this(uiController, null)
		{
		}

		public string DeviceInfo
		{
			set { this.Text = StringResource.title_AuthenticationSettings + " " + value; }
		}

		public Form ToCenterWith
		{
			get { return toCenterWith; }
			set { toCenterWith = value; }
		}

		/// <summary>Shows the settings the controller holds; false (after a message) when it cannot.</summary>
		public bool Read()
		{
			try
			{
				SecurityModel model = uiController.ControllerAuth.GetModel();
				securityValue = uiController.ControllerAuth.GetSettingsValue();
				radioButtonLocal.Enabled = model == null || model.AllowLocalAuthentication;
				radioButtonNetwork.Enabled = model == null || model.AllowNetworkAuthentication;
				checkBoxPermitUnknownJob.Enabled = model == null || model.AllowPermitUnknownJob;
				checkBoxKeyboardLogin.Enabled = model == null || model.AllowKeyboardLogin;
				if (model != null && model.ServerName != null)
					textBoxServerName.MaxLength = model.ServerName.Length;
				if (model != null && model.DomainName != null)
					textBoxDomainName.MaxLength = model.DomainName.Length;

				radioButtonOff.Checked = securityValue.AuthenticationType == SecurityValue.AuthenticationTypes.Off;
				radioButtonLocal.Checked = securityValue.AuthenticationType == SecurityValue.AuthenticationTypes.Local;
				radioButtonNetwork.Checked = securityValue.AuthenticationType == SecurityValue.AuthenticationTypes.Network;
				textBoxServerName.Text = securityValue.ServerName ?? string.Empty;
				textBoxDomainName.Text = securityValue.DomainName ?? string.Empty;
				// Compared with true, so a null value shows as unchecked.
				checkBoxKeyboardLogin.Checked = securityValue.KeyboardLogin == true;
				checkBoxPermitUnknownJob.Checked = securityValue.PermitUnknownJob == true;
				return true;
			}
			catch (Exception ex)
			{
				// Any failure is logged and shown, and the false return lets the caller decline to
				// show the dialog.
				logger.Error("AuthenticationSettingsDlg.Read: ", ex);
				MessageBox.Show(string.Format(LocalizeManager.GetLocalized("pac_ErrorWithMessage"), ex.Message),
					LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Editing a clone leaves securityValue as it was when the save fails, so a second OK
			// starts again from the last accepted settings.
			SecurityValue value = (SecurityValue)securityValue.Clone();
			// If no radio button is checked, the authentication type cloned from securityValue is
			// kept.
			if (radioButtonOff.Checked) value.AuthenticationType = SecurityValue.AuthenticationTypes.Off;
			if (radioButtonLocal.Checked) value.AuthenticationType = SecurityValue.AuthenticationTypes.Local;
			if (radioButtonNetwork.Checked) value.AuthenticationType = SecurityValue.AuthenticationTypes.Network;
			value.ServerName = textBoxServerName.Text;
			value.DomainName = textBoxDomainName.Text;
			// A disabled check box leaves the cloned value untouched, so a null setting is not
			// turned into false.
			if (checkBoxKeyboardLogin.Enabled) value.KeyboardLogin = checkBoxKeyboardLogin.Checked;
			if (checkBoxPermitUnknownJob.Enabled) value.PermitUnknownJob = checkBoxPermitUnknownJob.Checked;
			try
			{
				// On a false result the dialog stays open without a message here.
				if (!uiController.ControllerAuth.SetSettingsValue(value))
					return;
			}
			catch (Exception ex)
			{
				logger.Error("AuthenticationSettingsDlg.Save: ", ex);
				MessageBox.Show(string.Format(LocalizeManager.GetLocalized("pac_ErrorWithMessage"), ex.Message),
					LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Stored only after the controller accepted the value.
			securityValue = value;
			DialogResult = DialogResult.OK;
			Close();
		}

		// The further settings' dialogs edit a copy of the settings shown; what they give back on OK
		// is sent with this window's OK.
		private void buttonAdvanced_Click(object sender, EventArgs e)
		{
			using (AuthSettingsAdvancedDlg dlg = new AuthSettingsAdvancedDlg(uiController, (SecurityValue)securityValue.Clone()))
				if (dlg.ShowDialog(this) == DialogResult.OK)
					securityValue = dlg.SecurityValue;
		}

		private void buttonFunctionLogin_Click(object sender, EventArgs e)
		{
			using (FunctionLoginSettingsDlg dlg = new FunctionLoginSettingsDlg(uiController, (SecurityValue)securityValue.Clone()))
				if (dlg.ShowDialog(this) == DialogResult.OK)
					securityValue = dlg.SecurityValue;
		}

		private void buttonFunctionLogin2_Click(object sender, EventArgs e)
		{
			using (FunctionLogin2SettingsDlg dlg = new FunctionLogin2SettingsDlg(uiController, (SecurityValue)securityValue.Clone()))
				if (dlg.ShowDialog(this) == DialogResult.OK)
					securityValue = dlg.SecurityValue;
		}

		private void buttonGuestDefault_Click(object sender, EventArgs e)
		{
			using (GuestDefaultAuthSettingsDlg dlg = new GuestDefaultAuthSettingsDlg(uiController, (SecurityValue)securityValue.Clone()))
				if (dlg.ShowDialog(this) == DialogResult.OK)
					securityValue = dlg.SecurityValue;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>A domain of a domain name list (the entries OperateDomainNameDlg checks a new name against).</summary>
		public class DomainNameItem
		{
			/// <summary>
			/// ToString returns this, so a list shows the domain name as the entry's text.
			/// </summary>
			public string DomainName { get; set; }

			public override string ToString()
			{
				return DomainName;
			}
		}
	}
}
