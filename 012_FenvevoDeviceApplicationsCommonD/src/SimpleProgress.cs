using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A progress bar with a Cancel button, placed on a form while it loads its lists; Canceled is
    /// raised when the button is pressed.
    /// </summary>
    public class SimpleProgress : UserControl
    {
        private ProgressBar progressBar;
        private Button btnCancel;

        public event EventHandler Canceled;

        public SimpleProgress()
        {
            progressBar = new ProgressBar();
            btnCancel = new Button();
            SuspendLayout();
            progressBar.Dock = DockStyle.Fill;
            btnCancel.Dock = DockStyle.Right;
            btnCancel.Text = LocalizeManager.GetLocalized("cancel");
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(progressBar);
            Controls.Add(btnCancel);
            Height = 23;
            ResumeLayout(false);
        }

        public void SetLoadingStyle(ProgressLoadingStyle style)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<ProgressLoadingStyle>(SetLoadingStyle), style);
                return;
            }
            // no progress: the bar and its Cancel go (Cancel stayed once a list was read)
            progressBar.Visible = btnCancel.Visible = style != ProgressLoadingStyle.NoProgress;
            progressBar.Style = style == ProgressLoadingStyle.ProgressUndefined ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
        }

        public void SetProgressMax(int maximum)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(SetProgressMax), maximum);
                return;
            }
            progressBar.Maximum = maximum;
        }

        /// <summary>
        /// A position past the maximum shows a full bar.
        /// </summary>
        public void SetProgressPosition(int position)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(SetProgressPosition), position);
                return;
            }
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(position, progressBar.Maximum));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (Canceled != null)
                Canceled(this, e);
        }
    }
}
