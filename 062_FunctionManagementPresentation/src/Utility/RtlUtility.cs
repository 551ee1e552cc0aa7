/*
 * Decides whether the UI should be laid out right to left, and shows message boxes that follow
 * that choice.
 */
namespace FunctionManagement.Presentation.Utility {
    using System.Globalization;
    using System.Windows.Forms;

    public sealed class RtlUtility {
        #region Public Methods

        public static bool IsRightToLeft(IWin32Window owner) {
            var control = owner as Control;

            // A Control owner decides by whether its RightToLeft value is Yes. A null owner, or
            // one that is not a Control, falls back to the current UI culture.
            return control != null ? control.RightToLeft == RightToLeft.Yes : CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return ShowMessageBox(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            // Zero means no options. Right to left adds right alignment and right-to-left reading
            // together.
            var options = (MessageBoxOptions) 0;

            if (IsRightToLeft(owner)) {
                options |= MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }

            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
        }
        #endregion
    }
}
