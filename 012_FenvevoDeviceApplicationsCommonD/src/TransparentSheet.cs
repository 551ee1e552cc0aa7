using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A see-through control laid over another one (a disabled control shows no tooltip of its
    /// own), carrying the tooltip in its place.
    /// </summary>
    public class TransparentSheet : Control
    {
        public TransparentSheet()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        /// <summary>Covers the control with a sheet that shows the message as its tooltip.</summary>
        public static TransparentSheet PutOnWithToolTipMessage(Control control, string message, ToolTip toolTip)
        {
            TransparentSheet sheet = new TransparentSheet();
            sheet.Bounds = control.Bounds;
            sheet.Anchor = control.Anchor;
            if (control.Parent != null)
            {
                control.Parent.Controls.Add(sheet);
                sheet.BringToFront();
            }
            toolTip.SetToolTip(sheet, message);
            return sheet;
        }
    }
}
