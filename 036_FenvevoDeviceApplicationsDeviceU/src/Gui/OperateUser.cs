/*
 * Dialog for adding or editing one user, built in code. Each text row is enabled only where the
 * model supports that field, and the user value fills the controls. OkClick checks the input, then
 * writes it back into the same UserValue the caller passed, so the caller reads the result from
 * that object after DialogResult.OK. Advanced opens OperateUserAdvanced with the same user, model
 * and controller.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
	/// <summary>
	/// Adds or edits one user: the fields the model keeps (login, name, password twice, e-mail,
	/// administrator), and through Advanced the user's advanced settings (OperateUserAdvanced).
	/// On OK the user value holds what was entered: a changed login as UserNewLogin, a typed
	/// password with IsChangePassword.
	/// </summary>
	public class OperateUser : Form
	{
		private readonly UIController.UserOperations operation;
		private readonly UserModel model;
		private readonly UserValue user;
		private readonly UIController uiController;
		private readonly TextBox txbLogin = new TextBox();
		private readonly TextBox txbName = new TextBox();
		private readonly TextBox txbPassword = new TextBox();
		private readonly TextBox txbRetype = new TextBox();
		private readonly TextBox txbEmail = new TextBox();
		private readonly CheckBox chbAdmin = new CheckBox();

		public OperateUser(string parentCaption, UIController.UserOperations operation, UserModel model, UserValue user, UIController uiController)
		{
			this.operation = operation;
			this.model = model;
			this.user = user;
			this.uiController = uiController;
			Text = parentCaption + " - " + ResourceService.GetString(operation == UIController.UserOperations.Add ? "users_oper_add" : "users_oper_edit");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new System.Drawing.Size(340, 250);
			// Running layout position: Row moves it down 30 per row, so five rows starting at 12
			// leave it at 162 for the check box, and the buttons go at 202.
			int y = 12;
			Row("users_login", txbLogin, model.IsLoginSupported(), ref y);
			Row("users_name", txbName, model.IsNameSupported(), ref y);
			Row("users_password", txbPassword, model.IsPasswordSupported(), ref y);
			Row("users_retype_password", txbRetype, model.IsPasswordSupported(), ref y);
			Row("users_email", txbEmail, model.IsEmailSupported(), ref y);
			// Both password boxes start empty; the stored password is never shown.
			txbPassword.UseSystemPasswordChar = txbRetype.UseSystemPasswordChar = true;
			chbAdmin.Text = "Administrator";
			chbAdmin.SetBounds(120, y, 200, 22);
			chbAdmin.Enabled = model.IsAuthoritySupported();
			Controls.Add(chbAdmin);
			// OK has no DialogResult of its own, so a click closes the dialog only when OkClick
			// sets DialogResult.OK.
			Button ok = Button("OK", 70, y + 40, DialogResult.None);
			ok.Click += new EventHandler(OkClick);
			Button("Cancel", 160, y + 40, DialogResult.Cancel);
			Button advanced = Button("Advanced", 250, y + 40, DialogResult.None);
			advanced.Click += delegate {
				using (OperateUserAdvanced dlg = new OperateUserAdvanced(Text, operation, model, user, uiController))
					dlg.ShowDialog(this);
			};
			AcceptButton = ok;
			txbLogin.Text = user.UserLogin;
			txbName.Text = user.UserName;
			txbEmail.Text = user.UserEmail;
			chbAdmin.Checked = user.UserAuthority == UserValue.Authority.UserAdmin;
		}

		private void Row(string key, TextBox box, bool supported, ref int y)
		{
			Label label = new Label();
			label.Text = ResourceService.GetString(key);
			label.SetBounds(12, y + 3, 105, 20);
			box.SetBounds(120, y, 205, 22);
			box.Enabled = supported;
			Controls.Add(label);
			Controls.Add(box);
			y += 30;
		}

		private Button Button(string text, int x, int y, DialogResult result)
		{
			Button b = new Button();
			b.Text = text;
			b.SetBounds(x, y, 80, 26);
			b.DialogResult = result;
			Controls.Add(b);
			return b;
		}

		/// <summary>A login is needed and the password typed twice must match; else the dialog stays.</summary>
		private void OkClick(object sender, EventArgs e)
		{
			string login = txbLogin.Text.Trim();
			// Empty passwords count as matching; a login is required only when the model supports
			// logins, and spaces around it are trimmed first.
			if ((model.IsLoginSupported() && login.Length == 0) || txbPassword.Text != txbRetype.Text)
			{
				// A password mismatch is reported first: with an empty login and different
				// passwords, the message names the retype field.
				string field = ResourceService.GetString(txbPassword.Text != txbRetype.Text ? "users_retype_password" : "users_login");
				MessageBox.Show(String.Format(ResourceService.GetString("users_incorrect_value"), field), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Adding sets the login itself; when editing, a changed login goes to UserNewLogin and
			// UserLogin keeps the old one.
			if (operation == UIController.UserOperations.Add)
				user.UserLogin = login;
			else if (login != user.UserLogin)
				user.UserNewLogin = login;
			user.UserName = txbName.Text;
			user.UserEmail = txbEmail.Text;
			user.UserAuthority = chbAdmin.Checked ? UserValue.Authority.UserAdmin : UserValue.Authority.User;
			// Adding always sets the password, even an empty one; editing changes it only when
			// something was typed.
			user.IsChangePassword = operation == UIController.UserOperations.Add || txbPassword.Text.Length > 0;
			if (user.IsChangePassword)
				user.UserPassword = txbPassword.Text;
			DialogResult = DialogResult.OK;
		}
	}
}
