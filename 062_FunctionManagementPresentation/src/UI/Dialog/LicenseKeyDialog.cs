using System;
using System.Windows.Forms;
using FunctionManagement.Presentation.Resources.Strings;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace FunctionManagement.Presentation.UI.Dialog
{
    /// <summary>
    /// Asks for the licence key of an optional function. The key is checked by LicenseKeyChecker
    /// (five groups of four digits); OK closes the dialog only with a key that passes.
    /// </summary>
    public class LicenseKeyDialog : Form
    {
        private readonly LicenseKeyChecker _checker = new LicenseKeyChecker();
        private readonly TextBox _textBoxLicenseKey = new TextBox();

        public LicenseKeyDialog() : this(null)
        {
        }

        public LicenseKeyDialog(string licenseKey)
        {
            Text = StringResource.LICENSE_KEY_DIALOG_TITLE;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 110);

            var label = new Label { Text = StringResource.LICENSE_KEY_DIALOG_LABEL, Left = 12, Top = 12, Width = 356 };
            _textBoxLicenseKey.SetBounds(12, 36, 356, 20);
            _textBoxLicenseKey.Name = "textBoxLicenseKey";
            _textBoxLicenseKey.Text = licenseKey ?? string.Empty;
            _checker.RegisterTextBox(_textBoxLicenseKey);

            var buttonOk = new Button { Text = "OK", Name = "buttonOk", Left = 212, Top = 72, Width = 75 };
            var buttonCancel = new Button { Text = "Cancel", Name = "buttonCancel", Left = 293, Top = 72, Width = 75, DialogResult = DialogResult.Cancel };
            buttonOk.Click += ButtonOkClick;
            Controls.AddRange(new Control[] { label, _textBoxLicenseKey, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        /// <summary>The key as typed, trimmed.</summary>
        public string LicenseKey
        {
            get { return _textBoxLicenseKey.Text.Trim(); }
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            // The checker lets an empty field pass (an unfilled key is not a wrong one), so an
            // empty key is refused here with the same description.
            if (LicenseKey.Length == 0 || !_checker.CheckAllAndAlarm())
            {
                TextBoxValueChecker.ShowErrorMessageBox(Text, "ACTIVATION_KEY_CHECKER_FORMAT_MESSAGE");
                _textBoxLicenseKey.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
