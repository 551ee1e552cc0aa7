using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
    /// <summary>
    /// The text box of the address-book dialogs: Ctrl+A selects the whole text (as 012's
    /// ToolStripTextBoxCtrlA does in the tool strips).
    /// </summary>
    public class CustomTextBox : TextBox
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAll();
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
