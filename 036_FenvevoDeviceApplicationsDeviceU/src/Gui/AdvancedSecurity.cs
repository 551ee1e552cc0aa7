/*
 * Dialog for editing a SecurityValue: whether user login is required, local or network
 * authentication, the network server type, server name and domain, and whether unknown jobs are
 * permitted. The constructor runs PrepareControls first, which enables controls and fills the
 * server-type list from model.SecurityModel. It then runs PopulateControls, which copies
 * securityValue into those controls and needs the list items to exist already. On OK, the
 * character-set checkers validate the text boxes and the choices are written back into
 * securityValue. That object is then handed to uiController.SetSecurity, and the dialog closes
 * only when that call returns an empty message.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Workbench;

using ICSharpCode.Core;

#endregion

namespace Fenvevo.Device.Applications.DeviceUsers.Gui {
	public partial class AdvancedSecurity : Form {
		/// <summary>
		/// This same instance is edited in buttonOK_Click before SetSecurity runs, so it keeps the
		/// edits even when SetSecurity reports an error.
		/// </summary>
		SecurityValue securityValue;
		UserModel model;
		UIController uiController;
		/// <summary>
		/// Filled in PrepareControls; every checker is run when OK is pressed.
		/// </summary>
		List<TextBoxValueChecker> valCheckers;

		private const string prefixNTLM = "NTLM";

		public AdvancedSecurity(SecurityValue securityValue, UserModel model, UIController uiController) {
			InitializeComponent();

			this.securityValue = securityValue;
			this.model = model;
			this.uiController = uiController;

			valCheckers = new List<TextBoxValueChecker>();

			PrepareControls();

			PopulateControls();
		}

		private void PrepareControls() {

			checkBoxUserLogin.Enabled = model.SecurityModel.AllowEnableUserLogin;
			radioButtonLocal.Enabled = model.SecurityModel.AllowLocalAuthentication;
			radioButtonNetwork.Enabled = panelNetwork.Enabled = model.SecurityModel.AllowNetworkAuthentication;

			if (model.SecurityModel.AllowNetworkAuthentication) {
				// The order of AllowServerTypes matters: buttonOK_Click maps index 0 to Domain and
				// any later index to Windows.
				foreach (string allowType in model.SecurityModel.AllowServerTypes) {
					comboBoxServerType.Items.Add(ResourceService.GetString(allowType));
				}
			}
			// Selecting the first item gives the list a valid index, so OK can set a network
			// server type even if the user never opens the list.
			if (comboBoxServerType.Items.Count > 0) {
				comboBoxServerType.SelectedIndex = 0;
			}
			checkBoxPermitUnknownJob.Enabled = model.SecurityModel.AllowPermitUnknownJob;

			// Length limits come from the model's field descriptions, alongside the character-set
			// checkers below.
			textBoxDomainName.MaxLength = model.SecurityModel.DomainName.Length;
			textBoxServerName.MaxLength = model.SecurityModel.ServerName.Length;

			TextBoxValueCharSetChecker domainChecker = new TextBoxValueCharSetChecker(model.SecurityModel.DomainName.CharacterSet);
			domainChecker.RegisterTextBox(textBoxDomainName);
			valCheckers.Add(domainChecker);
			TextBoxValueCharSetChecker serverChecker = new TextBoxValueCharSetChecker(model.SecurityModel.ServerName.CharacterSet);
			serverChecker.RegisterTextBox(textBoxServerName);
			valCheckers.Add(serverChecker);

		}

		private void PopulateControls() {
			// Only NoLogon leaves the login box unchecked; any other server type checks it.
			checkBoxUserLogin.Checked = !(SecurityValue.ServerTypes.NoLogon == securityValue.ServerType);
			groupAuthentication.Enabled = checkBoxUserLogin.Checked;

			if (SecurityValue.ServerTypes.Local == securityValue.ServerType) {
				radioButtonLocal.Checked = true;
			}
			else if (SecurityValue.ServerTypes.Domain == securityValue.ServerType || SecurityValue.ServerTypes.Windows == securityValue.ServerType) {
				radioButtonNetwork.Checked = true;
				// Picks the list item by its localized text, so this works only if the resource
				// string matches one added in PrepareControls.
				comboBoxServerType.Text = ResourceService.GetString(model.SecurityModel.GetServerTypeText(securityValue.ServerType.ToString()));
				textBoxServerName.Text = securityValue.ServerName;
				textBoxDomainName.Text = securityValue.DomainName;
			}

			// If the network option is disallowed, panelNetwork_EnabledChanged turns the panel off
			// again.
			panelNetwork.Enabled = radioButtonNetwork.Checked;
			checkBoxPermitUnknownJob.Checked = securityValue.PermitUnknownJob;
		}

		private void AdvancedSecurity_Load(object sender, EventArgs e) {
		}

		private void checkBoxUserLogin_CheckedChanged(object sender, EventArgs e) {
			groupAuthentication.Enabled = checkBoxUserLogin.Checked;
		}

		private void AdvancedSecurity_Activated(object sender, EventArgs e) {
			checkBoxUserLogin.Focus();
		}

		/// <summary>
		/// Both radio buttons share one group, so checking either fires this handler, and it alone
		/// keeps the panel in step with the network choice.
		/// </summary>
		private void radioButtonLocal_CheckedChanged(object sender, EventArgs e) {
			panelNetwork.Enabled = radioButtonNetwork.Checked;
		}

		private void radioButtonNetwork_CheckedChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// Re-enabling a parent group also fires this, so a disallowed mode stays disabled after
		/// the login box is toggled.
		/// </summary>
		private void panelNetwork_EnabledChanged(object sender, EventArgs e) {
			if (panelNetwork.Enabled && !model.SecurityModel.AllowNetworkAuthentication) {
				panelNetwork.Enabled = false;
			}
		}

		private void radioButtonLocal_EnabledChanged(object sender, EventArgs e) {
			if (radioButtonLocal.Enabled && !model.SecurityModel.AllowLocalAuthentication) {
				radioButtonLocal.Enabled = false;
			}
		}

		private void radioButtonNetwork_EnabledChanged(object sender, EventArgs e) {
			if (radioButtonNetwork.Enabled && !model.SecurityModel.AllowNetworkAuthentication) {
				radioButtonNetwork.Enabled = false;
			}
		}

		/// <summary>
		/// Returns true only when CharSets.IsMatchPattern returns an empty string; otherwise it
		/// shows the message and selects the text for correction.
		/// </summary>
		private bool Validate(FieldDescription fd, TextBox tb, string fieldName) {
			bool result = false;

			string message = CharSets.IsMatchPattern(fd.CharacterSet, tb.Text);
			if (!String.Empty.Equals(message)) {
				MessageBox.Show(String.Format(ResourceService.GetString("users_incorrect_value"), fieldName, message));
				tb.SelectAll();
				tb.Focus();
			}
			else {
				result = true;
			}

			return result;
		}

		private void buttonOK_Click(object sender, EventArgs e) {
			bool allow = true;
			// No early exit, so every checker runs and each can report its own text box.
			foreach (TextBoxValueChecker vc in valCheckers) {
				if (!vc.CheckAllAndAlarm(false)) {
					allow = false;
				}
			}

			if (allow) {
				if (!checkBoxUserLogin.Checked) {
					securityValue.ServerType = SecurityValue.ServerTypes.NoLogon;
				}
				else if (radioButtonLocal.Checked) {
					securityValue.ServerType = SecurityValue.ServerTypes.Local;
				}
				else if (radioButtonNetwork.Checked) {
					securityValue.DomainName = textBoxDomainName.Text;
					securityValue.ServerName = textBoxServerName.Text;
					// With no selection, ServerType keeps its old value, e.g. Local stays Local.
					if (comboBoxServerType.SelectedIndex > -1) {
						if (0 == comboBoxServerType.SelectedIndex) {
							securityValue.ServerType = SecurityValue.ServerTypes.Domain;
						}
						else {
							securityValue.ServerType = SecurityValue.ServerTypes.Windows;
						}
					}
				}
				securityValue.PermitUnknownJob = checkBoxPermitUnknownJob.Checked;

				Cursor.Current = Cursors.WaitCursor;
				string message = uiController.SetSecurity(securityValue);
				Cursor.Current = Cursors.Default;
				// An empty message means success; on any other message the dialog stays open for
				// retry.
				if (!String.Empty.Equals(message)) {
					MessageBox.Show(String.Format(ResourceService.GetString("users_cannot_set_security"), message));
				}
				else {
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			else {
				TextBoxValueChecker.ShowErrorMessageBox();
			}
		}

		private void AdvancedSecurity_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "21151.html");
		}

	}
}
