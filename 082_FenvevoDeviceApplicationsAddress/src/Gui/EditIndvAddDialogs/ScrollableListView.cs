using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
    /// <summary>
    /// The accounts list of AddIndividualAccounts: a ListView that raises Scroll when its view
    /// scrolls (WM_VSCROLL, WM_HSCROLL, the mouse wheel).
    /// </summary>
    public class ScrollableListView : ListView
    {
        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0x20A;

        public event EventHandler Scroll;

        public ScrollableListView(IContainer container)
        {
            container.Add(this);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if ((m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL) && Scroll != null)
            {
                Scroll(this, EventArgs.Empty);
            }
        }
    }
}
