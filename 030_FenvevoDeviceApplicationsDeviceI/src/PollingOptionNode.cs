/*
 * Shows three device polling jobs (status, counter and toner) as a check box that enables each one
 * and a numeric interval box for it. The constructor builds the controls, hooks one focus-loss
 * check to every interval box, and then loads the boxes from the polling manager's records. Save
 * writes the boxes back as new records. The check-box handlers enable each interval label and box
 * only while its job is checked. A job with no record in the manager keeps its designer defaults
 * and is skipped on save.
 */
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using ICSharpCode.Core;
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceInfoPollingSettings
{
    public partial class PollingOptionNode : UserControl, IOptionNode
    {
        public string HelpTopic
        {
            get { return "66469.html"; }
        }

        #region default methods

        public PollingOptionNode()
        {
            InitializeComponent();
            // The three interval boxes share one LostFocus check. Setting Checked in loadData
            // raises CheckedChanged only when the value actually changes, so loadData also sets
            // the Enabled states itself.
            this.nStatusInterval.LostFocus += new EventHandler(NumericUpDownLostFocus);
            this.nTonerLevelInterval.LostFocus += new EventHandler(NumericUpDownLostFocus);
            this.nCounterInterval.LostFocus += new EventHandler(NumericUpDownLostFocus);
            loadData();
        }

        public TreeNode GetTreeNode()
        {
            TreeNode node = new TreeNode();
            node.Text = ResourceService.GetString("devicepolling_option");
            // Tag carries the collapsible panel, not this control.
            node.Tag = this.pnPolling;
            return node;
        }

        public bool Save()
        {
            PollingRecord status = DevicePolling.Manager.GetPollingRecord("PID_STATUS");
            PollingRecord status1 = null;
            if (status != null)
            {
                // Each save builds a fresh record from the stored id and name, keeps the stored
                // cycle unit, and takes the interval from the box. For example, a box showing 30
                // gives SetInterval(30, unit); the int cast drops any fraction.
                status1 = new PollingRecord(status.PollingId, status.PollingName);
                status1.Enable = this.cbStatus.Checked;
                status1.SetInterval((int)this.nStatusInterval.Value, status.CycleUnit);
                DevicePolling.Manager.SavePollingRecord(status1);
            }

            status = DevicePolling.Manager.GetPollingRecord("PID_COUNTER");
            if (status != null)
            {
                status1 = new PollingRecord(status.PollingId, status.PollingName);
                status1.Enable = this.cbCounter.Checked;
                status1.SetInterval((int)this.nCounterInterval.Value, status.CycleUnit);
                DevicePolling.Manager.SavePollingRecord(status1);
            }

            status = DevicePolling.Manager.GetPollingRecord("PID_TONER");
            if (status != null)
            {
                status1 = new PollingRecord(status.PollingId, status.PollingName);
                status1.Enable = this.cbToner.Checked;
                status1.SetInterval((int)this.nTonerLevelInterval.Value, status.CycleUnit);
                DevicePolling.Manager.SavePollingRecord(status1);
            }

            // Returns true even when a job's record was missing.
            return true;
        }

        #endregion default methods

        #region private methods

        private void loadData()
        {
            PollingRecord status = DevicePolling.Manager.GetPollingRecord("PID_STATUS");
            if (status != null)
            {
                cbStatus.Checked = status.Enable;
                nStatusInterval.Enabled = status.Enable;
                // A stored CycleDuration outside the box's range, 5 to 300 for status, makes the
                // NumericUpDown Value setter throw.
                nStatusInterval.Value = status.CycleDuration;
                lbStatusInterval.Enabled = status.Enable;
            }

            status = DevicePolling.Manager.GetPollingRecord("PID_COUNTER");
            if (status != null)
            {
                cbCounter.Checked = status.Enable;
                nCounterInterval.Value = status.CycleDuration;
                lbCounterInterval.Enabled = status.Enable;
                nCounterInterval.Enabled = status.Enable;
            }

            status = DevicePolling.Manager.GetPollingRecord("PID_TONER");
            if (status != null)
            {
                cbToner.Checked = status.Enable;
                nTonerLevelInterval.Value = status.CycleDuration;
                lbTonerLevelInterval.Enabled = status.Enable;
                nTonerLevelInterval.Enabled = status.Enable;
            }
        }

        private void cbStatus_CheckedChanged(object sender, EventArgs e)
        {
            lbStatusInterval.Enabled = cbStatus.Checked;
            nStatusInterval.Enabled = cbStatus.Checked;
        }

        private void cbCounter_CheckedChanged(object sender, EventArgs e)
        {
            lbCounterInterval.Enabled = cbCounter.Checked;
            nCounterInterval.Enabled = cbCounter.Checked;
        }

        private void cbToner_CheckedChanged(object sender, EventArgs e)
        {
            lbTonerLevelInterval.Enabled = cbToner.Checked;
            nTonerLevelInterval.Enabled = cbToner.Checked;
        }

        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            bool isValid = false;
            NumericUpDown myControl = sender as NumericUpDown;
            if (myControl != null)
            {
                // Empty text counts as valid. Otherwise the text must parse and lie within Minimum
                // and Maximum; for example, 400 in the status box fails, and a parse failure is
                // caught and leaves isValid false.
                if (myControl.Text == "") isValid = true;
                else
                {
                    decimal enterValue;
                    try
                    {
                        enterValue = decimal.Parse(myControl.Text);
                        if (enterValue >= myControl.Minimum
                            && enterValue <= myControl.Maximum)
                            isValid = true;
                    }
                    catch { }

                    // The text is reset from Value whether or not it parsed, so the box goes back
                    // to showing its current Value.
                    myControl.Text = myControl.Value.ToString();
                }
            }
            else isValid = true;

            // myControl cannot be null here, because a null sender sets isValid to true. The
            // warning names the allowed range.
            if (!isValid)
                PollingEntrySection.ShowMessageNudInvalidValue(
                    myControl.Minimum, myControl.Maximum,
                    LocalizeManager.GetLocalized("warning_msg_title"),
                    this);
        }

        #endregion //private methods
    }
}
