/*
 * Modal dialog that collects an optional activation key: the check box decides whether a key is
 * used and enables the text box to match. After OK the caller reads UseActivationKey and
 * ActivationKey. OK and Cancel close the form through their DialogResult, and Enter and Esc
 * trigger them.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.HyPAS.Gui
{
    /// <summary>Asks for the activation key of an application (or none).</summary>
    public class EnterKeyDlg : Form
    {
        private readonly CheckBox checkUseKey = new CheckBox();
        private readonly TextBox textKey = new TextBox();

        public EnterKeyDlg()
        {
            Text = LocalizeManager.GetLocalized("hypas_title_enter_activation_keys");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 110);
            checkUseKey.Text = "Use an activation key";
            checkUseKey.SetBounds(12, 12, 330, 22);
            checkUseKey.Checked = true;
            // Keeps the text box editable only while a key is wanted; since the box starts
            // checked, the text box starts enabled.
            checkUseKey.CheckedChanged += delegate { textKey.Enabled = checkUseKey.Checked; };
            textKey.SetBounds(12, 40, 336, 22);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(192, 76, 75, 25);
            Button cancel = new Button { Text = LocalizeManager.GetLocalized("Cancel"), DialogResult = DialogResult.Cancel };
            cancel.SetBounds(273, 76, 75, 25);
            Controls.AddRange(new Control[] { checkUseKey, textKey, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public bool UseActivationKey
        {
            get { return checkUseKey.Checked; }
        }

        /// <summary>The key typed, empty when no key is used.</summary>
        public string ActivationKey
        {
            // Surrounding spaces are dropped, so typing only spaces yields an empty key even with
            // the box checked.
            get { return checkUseKey.Checked ? textKey.Text.Trim() : string.Empty; }
        }
    }
}
