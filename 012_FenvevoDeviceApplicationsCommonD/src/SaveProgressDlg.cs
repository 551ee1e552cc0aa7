/*
 * Builds a small progress form in code whose public setters may be called from any thread. Each
 * routes its change through OnGuiThread, which applies it on the form's thread and ignores calls
 * once the form is disposed. A details list sits just below the visible area: AddDetails fills it
 * while saving, EnableDetails unlocks the Details button, and OpenDetails shows the list by
 * growing the form once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Shows the progress of saving a dialog's settings to the device, and the messages of what
    /// failed. Its methods may be called from the saving thread.
    /// </summary>
    public class SaveProgressDlg : Form
    {
        /// <summary>
        /// Extra client height added when the details list opens; the list itself is 10 pixels
        /// shorter, which leaves a bottom margin.
        /// </summary>
        private const int DetailsHeight = 150;

        private Label lblHeader;
        private ProgressBar progressBar;
        private Button btnDetails;
        private Button btnClose;
        private ListBox lstDetails;

        public SaveProgressDlg(Form owner)
        {
            Owner = owner;
            // The title is copied from the owner, or left empty when there is no owner.
            Text = owner != null ? owner.Text : String.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 100);

            lblHeader = new Label { Location = new Point(12, 9), Size = new Size(376, 20), Text = LocalizeManager.GetLocalized("settingData") };
            progressBar = new ProgressBar { Location = new Point(12, 35), Size = new Size(376, 20) };
            btnDetails = new Button { Location = new Point(232, 66), Text = LocalizeManager.GetLocalized("details"), Enabled = false };
            btnClose = new Button { Location = new Point(313, 66), Text = LocalizeManager.GetLocalized("close") };
            // Placed at y 100, the bottom edge of the initial 100-pixel client area, so it is seen
            // only after OpenDetails grows the form to 250.
            lstDetails = new ListBox { Location = new Point(12, 100), Size = new Size(376, DetailsHeight - 10), Visible = false };
            btnDetails.Click += delegate { OpenDetails(); };
            btnClose.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblHeader, progressBar, btnDetails, btnClose, lstDetails });
            WindowManager.WindowManager.SetFormIcon(this);
        }

        private void OnGuiThread(MethodInvoker method)
        {
            // Calls that arrive after the form is disposed are dropped instead of touching
            // disposed controls.
            if (IsDisposed)
                return;
            // Invoke is synchronous, so the calling thread waits until the change is done on the
            // form's thread.
            if (InvokeRequired)
                Invoke(method);
            else
                method();
        }

        public void SetHeaderText(string text)
        {
            OnGuiThread(delegate { lblHeader.Text = text; });
        }

        /// <summary>
        /// The percentage saved, from 0 to 100.
        /// </summary>
        public void SetProgress(int percent)
        {
            // Clamped to the bar's default range, so 120 shows as 100 and -5 as 0.
            OnGuiThread(delegate { progressBar.Value = Math.Max(0, Math.Min(100, percent)); });
        }

        public void AddDetails(string message)
        {
            OnGuiThread(delegate { lstDetails.Items.Add(message); });
        }

        public bool HasDetails()
        {
            return lstDetails.Items.Count > 0;
        }

        public void EnableDetails()
        {
            OnGuiThread(delegate { btnDetails.Enabled = true; });
        }

        public void OpenDetails()
        {
            OnGuiThread(delegate
            {
                // The visibility check makes every call after the first do nothing, so the form
                // grows only once.
                if (!lstDetails.Visible)
                {
                    lstDetails.Visible = true;
                    ClientSize = new Size(ClientSize.Width, ClientSize.Height + DetailsHeight);
                }
            });
        }
    }
}
