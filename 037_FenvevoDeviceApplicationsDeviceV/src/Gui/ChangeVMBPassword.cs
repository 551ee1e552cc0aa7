/*
 * A modal dialog that collects an old and a new numeric password. PopulateControls attaches three
 * checkers to the text boxes, and the OK handler runs all of them through ValidateControls. If any
 * check fails, a warning is shown and the dialog stays open. Otherwise the old and new boxes are
 * parsed into fields that the OldPassword and NewPassword properties expose, and the dialog closes
 * with OK.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Applications.CommonDeviceProperties.ConstantsProviders;
using Fenvevo.Device.Applications.DeviceVMB.Resources;

namespace Fenvevo.Device.Applications.DeviceVMB.Gui
{
	public partial class ChangeVMBPassword : Form
	{
		PasswordMatchValueChecker checkerPasswordMatchValue;
		TextBoxValueCharSetChecker checkerA2;
		IntegerBoundTextBoxChecker passwordBoundTextBoxChecker;

		/// <summary>
		/// Both values stay 0 unless OK passes validation, so callers should read them only after
		/// an OK result.
		/// </summary>
		int oldPassword = 0;
		int newPassword = 0;

		public ChangeVMBPassword()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because the checkers register text boxes that it
			// creates.
			PopulateControls();
		}

		public int OldPassword
		{
			get { return oldPassword; }
		}

		public int NewPassword
		{
			get { return newPassword; }
		}

		private void PopulateControls()
		{
			checkerPasswordMatchValue = new PasswordMatchValueChecker(textBoxNewPassword);
			checkerPasswordMatchValue.RegisterTextBox(textBoxConfirmNewPassword);
			checkerA2 = new TextBoxValueCharSetChecker(CharPatterns.N1);
			checkerA2.RegisterTextBox(textBoxNewPassword);
			checkerA2.RegisterTextBox(textBoxConfirmNewPassword);
			checkerA2.RegisterTextBox(textBoxOldPassword);
			// The bounds are passed as decimals, 1 to 65535, and apply to all three boxes.
			passwordBoundTextBoxChecker = new IntegerBoundTextBoxChecker(1m, 65535m);
			passwordBoundTextBoxChecker.RegisterTextBox(textBoxNewPassword);
			passwordBoundTextBoxChecker.RegisterTextBox(textBoxConfirmNewPassword);
			passwordBoundTextBoxChecker.RegisterTextBox(textBoxOldPassword);
		}

		private bool ValidateControls()
		{
			// Uses &= rather than && so every checker still runs after an earlier one fails; the
			// null guards skip any checker that was not created.
			bool result = true;
			if (checkerPasswordMatchValue != null)
				result &= checkerPasswordMatchValue.CheckAllAndAlarm(false);
			if (checkerA2 != null)
				result &= checkerA2.CheckAllAndAlarm(false);
			if (passwordBoundTextBoxChecker != null)
				result &= passwordBoundTextBoxChecker.CheckAllAndAlarm(false);
			return result;
		}

		private void UpdateValuesFromControls()
		{
			// The confirm box is never parsed; it is only registered with the checkers.
			oldPassword = UIController.ParseIntPassword(textBoxOldPassword.Text);
			newPassword = UIController.ParseIntPassword(textBoxNewPassword.Text);
		}

		void buttonOK_Click(object sender, EventArgs e)
		{
			if (ValidateControls() == false)
			{
				// Right-to-left UI cultures get right-aligned, RTL-reading message box options.
				if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(StringResource.vmb_SomeFieldsContainInvalidData, Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(StringResource.vmb_SomeFieldsContainInvalidData, Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
				return;
			}
			UpdateValuesFromControls();
			// Set before Close so the code that opened the dialog can read the OK result.
			DialogResult = DialogResult.OK;
			Close();
		}

		void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
