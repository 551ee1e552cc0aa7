using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A sheet laid over another control (a disabled control shows no tooltip of its own) that
    /// shows the control's picture and carries the tooltip in its place.
    /// </summary>
    public class TransparentSheet : Control
    {
        private readonly Control covered;

        public TransparentSheet(Control covered)
        {
            this.covered = covered;
            covered.EnabledChanged += delegate { Invalidate(); };
            covered.TextChanged += delegate { Invalidate(); };
        }

        /// <summary>Covers the control with a sheet that shows the message as its tooltip.</summary>
        public static TransparentSheet PutOnWithToolTipMessage(Control control, string message, ToolTip toolTip)
        {
            TransparentSheet sheet = new TransparentSheet(control);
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

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.Clear(Parent != null ? Parent.BackColor : SystemColors.Control);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (covered.Width <= 0 || covered.Height <= 0) return;
            using (Bitmap picture = new Bitmap(covered.Width, covered.Height))
            {
                covered.DrawToBitmap(picture, new Rectangle(Point.Empty, covered.Size));
                e.Graphics.DrawImage(picture, 0, 0);
            }
        }
    }
}
