/*
 * Edits a single POP3User in a fixed dialog. The constructor builds a two-column table of labelled
 * controls. Render copies the user's values into them when the form loads. Accept copies them back
 * only after every text box passes the character-set check. The caller sets isNew and isMultiSet
 * before showing the form, since Render and Kept read them. In multi-set style an empty text box
 * or an empty port box leaves the user's old value in place, while the two check boxes are always
 * written as On or Off. Cancel closes without touching the user.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The POP3 users section's edit dialog: one POP3 user's switch, mail address, server, port, user name,
    /// password and APOP. OK writes them into the user given; in multi-set style an empty box leaves its
    /// value as it was (not set).
    /// </summary>
    public class EditPop3User : Form
    {
        /// <summary>
        /// These are the exact strings written to EnableMode and ApopMode; Render compares against
        /// them ignoring case.
        /// </summary>
        private const string On = "On";
        private const string Off = "Off";

        /// <summary>
        /// Only Render reads this. Together with isMultiSet it lets an absent or out-of-range port
        /// show as an empty box instead of the spin box's current value.
        /// </summary>
        public bool isNew;
        public bool isMultiSet;

        /// <summary>
        /// The user is edited in place: Accept assigns its properties directly.
        /// </summary>
        private readonly POP3User user;
        private readonly CheckBox cbEnable = new CheckBox { AutoSize = true };
        private readonly TextBox tbMailAddress = new TextBox { Width = 260 };
        private readonly TextBox tbServerName = new TextBox { Width = 260 };
        private readonly NumericUpDown nudPort = new NumericUpDown { Minimum = 1, Maximum = 65535 };
        private readonly TextBox tbUserName = new TextBox { Width = 260 };
        private readonly TextBox tbPassword = new TextBox { Width = 260, UseSystemPasswordChar = true };
        private readonly CheckBox cbApop = new CheckBox { AutoSize = true };
        /// <summary>
        /// One checker serves all four text boxes, restricted to the A1 pattern; Accept asks it
        /// about all of them at once.
        /// </summary>
        private readonly TextBoxValueCharSetChecker checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);

        public EditPop3User(POP3User user)
        {
            this.user = user;
            Text = LocalizeManager.GetLocalized("POP3User");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            Row(table, "Enable", cbEnable);
            Row(table, "MailAddress", tbMailAddress);
            Row(table, "ServerName", tbServerName);
            Row(table, "PortNumber", nudPort);
            Row(table, "UserName", tbUserName);
            Row(table, "Password", tbPassword);
            Row(table, "APOP", cbApop);
            // OK has no DialogResult, so pressing it does not close the form by itself; only a
            // passing Accept sets OK and closes. Cancel closes with Cancel and writes nothing.
            Button ok = new Button { Text = LocalizeManager.GetLocalized("OK") };
            Button cancel = new Button { Text = LocalizeManager.GetLocalized("cancel"), DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            // Each Row call has advanced RowCount, so the seven fields use rows 0 to 6 and the
            // buttons land in row 7, value column.
            table.Controls.Add(buttons, 1, table.RowCount);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
            foreach (TextBox box in new[] { tbMailAddress, tbServerName, tbUserName, tbPassword })
                checker.RegisterTextBox(box);
            ok.Click += delegate { Accept(); };
            // Rendering waits for Load so that isNew and isMultiSet, set by the caller after
            // construction, are already in place.
            Load += delegate { Render(); };
        }

        private static void Row(TableLayoutPanel table, string label, Control control)
        {
            // Takes the current row count as the new row's index and grows the table by one; the
            // first call fills row 0.
            int row = table.RowCount++;
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized(label), AutoSize = true }, 0, row);
            table.Controls.Add(control, 1, row);
        }

        private void Render()
        {
            // Only the text On, in any letter case, checks the box; Off, null or any other value
            // leaves it clear.
            cbEnable.Checked = On.Equals(user.EnableMode, StringComparison.OrdinalIgnoreCase);
            cbApop.Checked = On.Equals(user.ApopMode, StringComparison.OrdinalIgnoreCase);
            // Null strings show as empty boxes, so in multi-set style they read back as empty and
            // Kept returns the old null.
            tbMailAddress.Text = user.MailAddress ?? string.Empty;
            tbServerName.Text = user.ServerName ?? string.Empty;
            tbUserName.Text = user.UserName ?? string.Empty;
            tbPassword.Text = user.Password ?? string.Empty;
            // A port is shown only if it lies within 1 to 65535; for example 0 or 70000 falls
            // through. In multi-set or new style the box is then blanked so Accept leaves
            // PortNumber unchanged; otherwise the control keeps its current value.
            if (user.PortNumber.HasValue && user.PortNumber.Value >= nudPort.Minimum && user.PortNumber.Value <= nudPort.Maximum)
                nudPort.Value = user.PortNumber.Value;
            else if (isMultiSet || isNew)
                nudPort.Text = string.Empty;
        }

        private void Accept()
        {
            // A failing check shows the message and returns with the dialog still open and the
            // user untouched.
            if (!checker.CheckAllAndAlarm())
            {
                TextBoxValueChecker.ShowErrorMessageBox(Text, "SomeFieldsIncorrect");
                return;
            }
            // Check boxes have no unset state, so these two are written even in multi-set style.
            user.EnableMode = cbEnable.Checked ? On : Off;
            user.ApopMode = cbApop.Checked ? On : Off;
            user.MailAddress = Kept(tbMailAddress.Text, user.MailAddress);
            user.ServerName = Kept(tbServerName.Text, user.ServerName);
            user.UserName = Kept(tbUserName.Text, user.UserName);
            user.Password = Kept(tbPassword.Text, user.Password);
            // An empty port box, as Render leaves it for an absent port, keeps PortNumber as it
            // was; otherwise the spin value, always within 1 to 65535, is stored.
            if (!string.IsNullOrEmpty(nudPort.Text))
                user.PortNumber = (int)nudPort.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private string Kept(string typed, string old)
        {
            // Only in multi-set style does an empty box mean keep: typed empty with old x gives x.
            // Outside multi-set the same input gives empty and clears the value.
            return isMultiSet && typed.Length == 0 ? old : typed;
        }
    }
}
