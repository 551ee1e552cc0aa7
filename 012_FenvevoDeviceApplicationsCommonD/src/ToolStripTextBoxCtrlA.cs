using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A tool strip text box (the windows' filter boxes) in which Ctrl+A selects the whole text,
    /// which a single-line text box does not do by itself.
    /// </summary>
    public class ToolStripTextBoxCtrlA : ToolStripTextBox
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
