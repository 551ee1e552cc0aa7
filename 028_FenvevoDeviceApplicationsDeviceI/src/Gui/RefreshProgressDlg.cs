/*
 * A modal progress form that, once shown, walks a list of device ids on its BackgroundWorker and
 * reports the number of devices done rather than a percentage. The label's designer text serves as
 * a format pattern filled with done and total counts. The progress bar's maximum equals the device
 * count. Closing the form during work requests cancellation, which only takes effect between
 * devices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Fenvevo.Device.Applications.DeviceInfo.Gui
{
    internal sealed partial class RefreshProgressDlg : Form
    {
        /// <summary>
        /// Refreshes the given devices one at a time on the background worker and closes itself
        /// with OK when done, or Abort when a refresh throws.
        /// </summary>
        private readonly List<string> devices;
        /// <summary>
        /// Designer text of the label, kept so each update can reformat it, with {0} as devices
        /// refreshed and {1} as the total.
        /// </summary>
        private readonly string messagePattern;

        internal RefreshProgressDlg(List<string> devices)
        {
            InitializeComponent();

            this.devices = devices;
            this.messagePattern = this.labelRefreshWS.Text;
            this.labelRefreshWS.Text = String.Format(messagePattern, 0, devices.Count);
            // ProgressPercentage carries a count here, so the bar's range is 0 to the count; with
            // 5 devices the reports run 1 to 5.
            this.pbImport.Maximum = devices.Count;
            this.FormClosing += (s, ev) =>
            {
                // Cancellation is only requested while work is running; the completed handler then
                // returns without setting DialogResult.
                if (this.backgroundWorker.IsBusy)
                {
                    this.backgroundWorker.CancelAsync();
                }
            };
        }

        private void backgroundWorker_DoWork(object sender,
            DoWorkEventArgs e)
        {
            int i = 0;
            foreach (string device in devices)
            {
                // Checked before each device, so a refresh already under way finishes first.
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                DeviceInfo.Instance.RefreshDevice(device);
                backgroundWorker.ReportProgress(++i);
            }
        }
        private void backgroundWorker_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            labelRefreshWS.Text = String.Format(messagePattern, e.ProgressPercentage, devices.Count);
            pbImport.Value = e.ProgressPercentage;
        }
        private void backgroundWorker_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // A cancelled run was stopped by closing the form, so nothing more is set or closed.
            if (e.Cancelled)
            {
                return;
            }
            // Error is set when RefreshDevice threw, which also ends the loop before the remaining
            // devices.
            DialogResult = e.Error != null ? DialogResult.Abort : DialogResult.OK;
            Close();
        }

        private void RefreshProgressDlg_Shown(object sender, EventArgs e)
        {
            // The work starts only once the form is shown, so progress updates go to visible
            // controls.
            this.backgroundWorker.RunWorkerAsync();
        }
    }
}
