/*
 * Builds the mailbox dialog in code: a read-only drop-down of the offered ids, a name box limited
 * to 32 characters, and a masked password box checked by an IntegerBoundTextBoxChecker. When an
 * existing VMBValue is passed, its id, name and nonzero NewPassword fill the fields; otherwise the
 * lowest offered id is selected. OK validates all fields together and builds a new VMBValue.
 * NumberOfJobs, UsedSize and OldPassword are carried over from the original, or set to 0 for a new
 * mailbox.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceVMB.Resources;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceVMB.Gui
{
	/// <summary>
	/// The properties of one virtual mailbox, new or edited: its id (one of the ids no other
	/// mailbox uses), its name (not empty, not another mailbox's) and its password (1-65535, or
	/// empty for none). VmbValue holds the result after OK.
	/// </summary>
	public class VMBProperties : Form
	{
		/// <summary>
		/// The mailbox being edited, or null for a new one; buttonOK_Click copies its counters and
		/// OldPassword into the result.
		/// </summary>
		private readonly VMBValue original;
		/// <summary>
		/// The name typed in must not match any of these; the trimmed name is compared with
		/// List.Contains, which is exact and case-sensitive.
		/// </summary>
		private readonly List<string> existingNames;
		private VMBValue vmbValue;
		private ComboBox comboBoxId = new ComboBox();
		private TextBox textBoxName = new TextBox();
		private TextBox textBoxPassword = new TextBox();
		private IntegerBoundTextBoxChecker passwordChecker = new IntegerBoundTextBoxChecker(UIController.MinPasswordValue, UIController.MaxPasswordValue);

		public VMBProperties(UIController uiController, List<int> possibleIds, List<string> existingNames)
			: this(uiController, null, possibleIds, existingNames)
		{
		}

		public VMBProperties(UIController uiController, VMBValue vmb, List<int> possibleIds, List<string> existingNames)
		{
			original = vmb;
			this.existingNames = existingNames;
			Text = vmb == null ? StringResource.vmb_dialog_New_Mailbox : StringResource.tool_edit_VMB;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(330, 140);

			// Sorting changes the caller's list in place and puts the lowest id first, which the
			// else branch below selects for a new mailbox.
			possibleIds.Sort();
			comboBoxId.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (int id in possibleIds)
				comboBoxId.Items.Add(id);
			textBoxName.MaxLength = 32;
			textBoxPassword.UseSystemPasswordChar = true;
			passwordChecker.RegisterTextBox(textBoxPassword);
			if (vmb != null)
			{
				// SelectedItem matches the boxed int by Equals, so an ID that is missing from
				// possibleIds leaves nothing selected, and OK then reports invalid data.
				comboBoxId.SelectedItem = vmb.ID;
				textBoxName.Text = vmb.Name;
				// A NewPassword of 0 stands for no password and leaves the box empty.
				if (vmb.NewPassword != 0)
					textBoxPassword.Text = vmb.NewPassword.ToString(CultureInfo.InvariantCulture);
			}
			else if (comboBoxId.Items.Count > 0)
				comboBoxId.SelectedIndex = 0;

			AddRow(StringResource.vmb_filter_mailbox_id, comboBoxId, 10);
			AddRow(StringResource.vmb_filter_mailbox_name, textBoxName, 40);
			AddRow(LocalizeManager.GetLocalized("loginPassword"), textBoxPassword, 70);

			Button buttonOK = new Button { Text = LocalizeManager.GetLocalized("OK"), Left = 150, Top = 105, Width = 80 };
			Button buttonCancel = new Button { Text = LocalizeManager.GetLocalized("cancel"), Left = 240, Top = 105, Width = 80, DialogResult = DialogResult.Cancel };
			buttonOK.Click += buttonOK_Click;
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		public VMBValue VmbValue
		{
			get { return vmbValue; }
		}

		private void AddRow(string label, Control control, int top)
		{
			Controls.Add(new Label { Text = label, Left = 10, Top = top + 3, Width = 120 });
			control.Left = 140;
			control.Top = top;
			control.Width = 180;
			Controls.Add(control);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string name = textBoxName.Text.Trim();
			bool valid = comboBoxId.SelectedItem != null && name.Length > 0 && !existingNames.Contains(name);
			// The range check runs only when a password was typed; an empty box skips it.
			if (textBoxPassword.Text.Length > 0)
				valid &= passwordChecker.CheckAllAndAlarm(false);
			if (!valid)
			{
				MessageBox.Show(StringResource.vmb_SomeFieldsContainInvalidData, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int password = UIController.ParseIntPassword(textBoxPassword.Text);
			// A nonzero parsed password gives PasswordLockType.Enabled and 0 gives Disabled; the
			// id is unboxed from the selected combo item, which the check above requires to be
			// set.
			vmbValue = new VMBValue((int)comboBoxId.SelectedItem, name,
				password != 0 ? VMBValue.PasswordLockType.Enabled : VMBValue.PasswordLockType.Disabled,
				original != null ? original.NumberOfJobs : 0, original != null ? original.UsedSize : 0,
				password, original != null ? original.OldPassword : 0);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
