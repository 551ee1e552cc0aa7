/*
 * Builds a two-page discovery wizard when the form loads, then steps through it with the Back,
 * Next and Cancel buttons. Both pages get the same parameters object, so whatever a page writes
 * into it is what the caller reads back once the dialog returns OK. Each button first tells the
 * current page through OnWizardNext, OnWizardBack or OnQueryCancel, and only then moves, closes or
 * stays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SELLELOR.Applications.MainDialog.GUI;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    /// <summary>
    /// Hosts the discovery pages in turn: the page choosing what to search (the local network or
    /// listed addresses, after parameters.Mode), then the communication settings page. A page's
    /// WizardNext handler returns -1 to stay on the page; Next on the last page (or a -2 from it)
    /// closes the wizard with OK and the filled parameters.
    /// </summary>
    public class WizardDialog : Form
    {
        public DiscoveryParameters parameters;

        internal Button btnBack;
        internal Button btnNext;
        internal Button btnCancel;
        private Panel panelPage;
        private Panel panelButtons;
        private readonly List<WizardPage> pages = new List<WizardPage>();
        /// <summary>
        /// Index into pages of the visible page. It is -1 until the first ShowPage, so that call
        /// has nothing to hide.
        /// </summary>
        private int current = -1;

        public WizardDialog()
        {
            InitializeComponent();
        }

        public void EnableCancelButton(bool enableCancelButton)
        {
            btnCancel.Enabled = enableCancelButton;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A caller that sets no parameters gets DiscoveryParameters.Default, and every page
            // shares that same object.
            if (parameters == null)
                parameters = DiscoveryParameters.Default;
            if (parameters.Mode == DiscoveryMode.LocalNetwork)
                pages.Add(new LocalNetworkDiscoveryPage());
            else
                pages.Add(new AddressDiscoveryPage());
            pages.Add(new CommunicationSettingsPage());
            foreach (WizardPage page in pages)
            {
                page.Parameters = parameters;
                page.Dock = DockStyle.Fill;
                // All pages are added hidden to the one filling panel, and ShowPage makes exactly
                // one of them visible at a time.
                page.Visible = false;
                panelPage.Controls.Add(page);
            }
            ShowPage(0);
        }

        private void ShowPage(int index)
        {
            if (current >= 0)
                pages[current].Visible = false;
            current = index;
            // Back is disabled on the first page, which keeps btnBack_Click from stepping to index
            // -1.
            btnBack.Enabled = current > 0;
            btnNext.Enabled = true;
            pages[current].Visible = true;
            pages[current].OnSetActive(new WizardPageEventArgs(this, pages[current]));
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            int result = pages[current].OnWizardNext(new WizardPageEventArgs(this, pages[current]));
            if (result == -1)
                return;
            // Any result other than -1 or -2 moves forward one page. On the last page (index 1 of
            // 2), any such result finishes the wizard instead.
            if (result == -2 || current == pages.Count - 1)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            ShowPage(current + 1);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            pages[current].OnWizardBack(new WizardPageEventArgs(this, pages[current]));
            ShowPage(current - 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            pages[current].OnQueryCancel(new WizardPageEventArgs(this, pages[current]));
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The button panel's Resize handler lays the buttons out from right to left, 8 apart and
        /// 12 from the edge. At a width of 560, Cancel sits at x 448, Next at 340 and Back at 232.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPage = new Panel();
            this.panelButtons = new Panel();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            this.panelPage.Dock = DockStyle.Fill;
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 44;
            this.btnBack.Size = new Size(100, 26);
            this.btnBack.Text = MainList.resmgr.GetString("IDS_BACK_ARROW");
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.Size = new Size(100, 26);
            this.btnNext.Text = MainList.resmgr.GetString("IDS_NEXT_ARROW");
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Size = new Size(100, 26);
            this.btnCancel.Text = MainList.resmgr.GetString("IDS_CANCEL");
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.panelButtons.Controls.Add(this.btnBack);
            this.panelButtons.Controls.Add(this.btnNext);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Resize += delegate
            {
                int x = this.panelButtons.Width - 12;
                foreach (Button b in new[] { this.btnCancel, this.btnNext, this.btnBack })
                {
                    x -= b.Width;
                    b.Location = new Point(x, 9);
                    x -= 8;
                }
            };
            this.AcceptButton = this.btnNext;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(560, 480);
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = MainList.resmgr.GetString("IDS_DISCOVERY");
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
