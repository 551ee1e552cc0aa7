/*
 * Compares a confirmation box's text with the password box given to the constructor;
 * PasswordTextOf reads both sides, so a PasswordTextBox is read the same way on either side.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Checks that the confirmation box holds the same text as the password box given to it.
    /// </summary>
    public class PasswordMatchValueChecker : TextBoxValueChecker
    {
        private TextBoxBase passwordBox;

        public PasswordMatchValueChecker(TextBoxBase passwordBox)
        {
            this.passwordBox = passwordBox;
        }

        public override string ValueDescription
        {
            get { return LocalizeManager.GetLocalized("passwordsDoNotMatch"); }
        }

        public override bool CheckValue(Control ctrl)
        {
            // Reads the confirmation control's text and passes it to the string overload.
            return CheckValue(PasswordTextOf(ctrl));
        }

        public override bool CheckValue(string s)
        {
            // An exact comparison: case and spaces count.
            return PasswordTextOf(passwordBox) == s;
        }

        private static string PasswordTextOf(Control ctrl)
        {
            PasswordTextBox box = ctrl as PasswordTextBox;
            // A PasswordTextBox is read through its own Text property, any other control through
            // Control.Text.
            return box != null ? box.Text : ctrl.Text;
        }
    }
}
