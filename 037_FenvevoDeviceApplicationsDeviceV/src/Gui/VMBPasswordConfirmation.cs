/*
 * Shows a small fixed dialog with one masked text box, whose input an IntegerBoundTextBoxChecker
 * checks against the password range of UIController. OK runs that check, and only a value that
 * passes is parsed into password before the dialog closes with DialogResult.OK. Cancel closes
 * through CancelButton and leaves Password at 0.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceVMB.Resources;

namespace Fenvevo.Device.Applications.DeviceVMB.Gui
{
	/// <summary>
	/// Asks for the password of a locked mailbox before it is deleted; Password holds it after OK.
	/// </summary>
	public class VMBPasswordConfirmation : Form
	{
		private TextBox textBoxPassword = new TextBox();
		private IntegerBoundTextBoxChecker passwordChecker = new IntegerBoundTextBoxChecker(UIController.MinPasswordValue, UIController.MaxPasswordValue);
		private int password;

		public VMBPasswordConfirmation()
		{
			Text = StringResource.title_VMB;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(330, 80);
			Controls.Add(new Label { Text = LocalizeManager.GetLocalized("loginPassword"), Left = 10, Top = 13, Width = 120 });
			textBoxPassword.SetBounds(140, 10, 180, 20);
			textBoxPassword.UseSystemPasswordChar = true;
			// Registering hands the text box to the checker, so CheckAllAndAlarm in buttonOK_Click
			// covers it.
			passwordChecker.RegisterTextBox(textBoxPassword);
			Controls.Add(textBoxPassword);
			Button buttonOK = new Button { Text = LocalizeManager.GetLocalized("OK"), Left = 150, Top = 45, Width = 80 };
			Button buttonCancel = new Button { Text = LocalizeManager.GetLocalized("cancel"), Left = 240, Top = 45, Width = 80, DialogResult = DialogResult.Cancel };
			buttonOK.Click += buttonOK_Click;
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		public int Password
		{
			get { return password; }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The OK button has no DialogResult of its own, so returning here after the warning
			// keeps the dialog open for another try.
			if (!passwordChecker.CheckAllAndAlarm(false))
			{
				MessageBox.Show(StringResource.vmb_SomeFieldsContainInvalidData, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			password = UIController.ParseIntPassword(textBoxPassword.Text);
			// DialogResult is set before Close so that the caller's ShowDialog reports OK and the
			// caller can then read Password.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
