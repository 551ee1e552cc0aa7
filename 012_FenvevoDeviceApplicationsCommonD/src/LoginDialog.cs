/*
 * Builds a fixed-size modal form in code with fields for user name and password and a check box,
 * and exposes their values as properties. The buttons' DialogResult values end ShowDialog with the
 * user's choice, after which callers read Login and Password. Enter and Escape act on the same two
 * buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Asks for the login user name and password of a device.
    /// </summary>
    public class LoginDialog : Form
    {
        private Label lblHeader;
        private TextBox txtLogin;
        private TextBox txtPassword;
        private CheckBox chkLocalAuthentication;

        public LoginDialog()
        {
            Text = LocalizeManager.GetLocalized("loginUserWindowCaption");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 160);

            // Empty until HeaderText is set; GuiCheckLogin sets it to the caption of its check.
            lblHeader = new Label { Location = new Point(12, 9), Size = new Size(296, 30) };
            Label lblLogin = new Label { Text = LocalizeManager.GetLocalized("loginUserName"), Location = new Point(12, 45), Size = new Size(110, 20) };
            txtLogin = new TextBox { Location = new Point(128, 42), Size = new Size(180, 20) };
            Label lblPassword = new Label { Text = LocalizeManager.GetLocalized("loginPassword"), Location = new Point(12, 73), Size = new Size(110, 20) };
            // Typed characters show as the system's password character.
            txtPassword = new TextBox { Location = new Point(128, 70), Size = new Size(180, 20), UseSystemPasswordChar = true };
            chkLocalAuthentication = new CheckBox { Text = LocalizeManager.GetLocalized("useLocalAuthentication"), Location = new Point(128, 96), Size = new Size(180, 20) };
            // Clicking a button whose DialogResult is set closes the modal form with that result,
            // so neither button needs a click handler.
            Button btnOk = new Button { Text = LocalizeManager.GetLocalized("OK"), DialogResult = DialogResult.OK, Location = new Point(152, 126) };
            Button btnCancel = new Button { Text = LocalizeManager.GetLocalized("cancel"), DialogResult = DialogResult.Cancel, Location = new Point(233, 126) };
            Controls.AddRange(new Control[] { lblHeader, lblLogin, txtLogin, lblPassword, txtPassword, chkLocalAuthentication, btnOk, btnCancel });
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            WindowManager.WindowManager.SetFormIcon(this);
        }

        public string HeaderText
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        public string Login
        {
            get { return txtLogin.Text; }
            set { txtLogin.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public bool UseLocalAuthentication
        {
            get { return chkLocalAuthentication.Checked; }
            set { chkLocalAuthentication.Checked = value; }
        }
    }
}
