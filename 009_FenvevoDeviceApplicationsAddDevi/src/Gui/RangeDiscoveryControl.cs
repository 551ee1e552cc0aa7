/*
 * Lets the user build a list of IP address ranges for discovery and keeps that list in step with
 * the shared wizard parameters. Clicking Add parses both text boxes, rewrites them in normalized
 * form and checks the pair with IsRangeOk before adding a row. Each new address is also stored in
 * previousIPs, which supplies autocomplete to both boxes. FillParameters copies the rows into
 * parameters.Ranges when the user goes Next or Back. The Load handler copies them back, so the
 * list survives moving between steps. Next only proceeds when at least one range is listed.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// Wizard step for entering IP address ranges to discover
    /// </summary>
    internal partial class RangeDiscoveryControl : BaseDiscoveryControl
    {
        /// <summary>
        /// Only ButtonAddClick enforces this limit; ranges restored from parameters in the Load
        /// handler are not counted against it.
        /// </summary>
        private const int MAX_NETWORKS_COUNT = 10;

        public RangeDiscoveryControl()
        {
            InitializeComponent();
            LoadPreviousIPs();
            // Both boxes share the same collection, so an address saved after one successful add
            // is suggested in either box.
            textBoxStartIP.AutoCompleteCustomSource = previousIPs;
            textBoxEndIP.AutoCompleteCustomSource = previousIPs;
            NextClick += new EventHandler<NextClickEventArgs>(RangeDiscoveryDlg_NextClick);
            BackClick += new EventHandler<EventArgs>(RangeDiscoveryDlg_BackClick);
        }

        public override Type NextStepType
        {
            get { return typeof(CommunicationSettingsControl); }
        }

        public override Type PreviousStepType
        {
            get
            {
                // In scheduler mode Back returns to the scheduling step; otherwise it returns to
                // discovery mode selection.
                return parameters.IsSchedulerMode ? typeof(ScheduleDiscoveryControl) : typeof(SelectDiscoveryModeControl);
            }
        }

        private void ShowMessage(string text, string caption, MessageBoxIcon icon)
        {
            // For right-to-left UI cultures the message is right-aligned and shown in
            // right-to-left reading order.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                MessageBox.Show(this, text, caption, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(this, text, caption, MessageBoxButtons.OK, icon);
            }
        }

        private void RangeDiscoveryDlg_BackClick(object sender, EventArgs e)
        {
            // Back saves the list even when it is empty, so coming back to this step shows the
            // same rows.
            FillParameters();
        }

        private void RangeDiscoveryDlg_NextClick(object sender, NextClickEventArgs e)
        {
            // An empty list blocks Next; the warning uses this control's Text as its caption.
            e.AllowProceed = listViewRanges.Items.Count > 0;
            if (!e.AllowProceed)
            {
                ShowMessage(StringResource.NO_DISCOVERY_TARGETS_SELECTED, Text, MessageBoxIcon.Exclamation);
            }
            else
            {
                FillParameters();
            }
        }

        private void FillParameters()
        {
            if (parameters != null)
            {
                // Ranges is cleared and rebuilt, so removed rows drop out; rows whose cells do not
                // parse as addresses are skipped without a message.
                parameters.Ranges.Clear();
                foreach (object entry in listViewRanges.Items)
                {
                    ListViewItem item = entry as ListViewItem;
                    if (item == null)
                        continue;

                    IPAddress firstAddress;
                    IPAddress lastAddress;
                    if (IPAddress.TryParse(item.SubItems[0].Text, out firstAddress) &&
                        IPAddress.TryParse(item.SubItems[1].Text, out lastAddress))
                    {
                        parameters.Ranges.Add(new IPRange(firstAddress.ToString(), lastAddress.ToString()));
                    }
                }
            }
            // Runs even when parameters is null, so the buttons still follow the row count.
            EnableNextBackButton(listViewRanges.Items.Count > 0);
        }

        private void PanelCenterLeftPaint(object sender, PaintEventArgs e)
        {
            using (Pen darkPen = new Pen(Color.DarkGray, 1f))
            {
                // Draws an etched vertical separator on the right edge: dark at Width-2 and white
                // at Width-1, stopping 10 px short of the bottom (width 200 gives x=198 and
                // x=199).
                e.Graphics.DrawLine(darkPen, panelCenterLeft.Width - 2, 0, panelCenterLeft.Width - 2, panelCenterLeft.Height - 10);
            }
            using (Pen lightPen = new Pen(Color.White, 1f))
            {
                e.Graphics.DrawLine(lightPen, panelCenterLeft.Width - 1, 0, panelCenterLeft.Width - 1, panelCenterLeft.Height - 10);
            }
        }

        private void PanelCenterLeftSizeChanged(object sender, EventArgs e)
        {
            // Repaints from the separator column after a resize so the lines are redrawn at the
            // new edge.
            panelCenterLeft.Invalidate(new Rectangle(panelCenterLeft.Width - 2, 0, panelCenterLeft.Width - 1, panelCenterLeft.Height));
        }

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            // Only checks that both boxes are non-empty; whether the text is a valid address is
            // decided on click.
            buttonAdd.Enabled = textBoxStartIP.Text.Length > 0 && textBoxEndIP.Text.Length > 0;
        }

        private void ButtonAddClick(object sender, EventArgs e)
        {
            // When the list is full, nothing is parsed; only the limit message is shown.
            if (listViewRanges.Items.Count < MAX_NETWORKS_COUNT)
            {
                IPAddress startAddress;
                if (IPAddressValidator.CheckIsIP(textBoxStartIP.Text))
                {
                    // The box text is replaced by the parsed address's ToString form. The new row
                    // stores that text, and the duplicate check compares against it.
                    IPAddress.TryParse(textBoxStartIP.Text, out startAddress);
                    textBoxStartIP.Text = startAddress.ToString();
                }
                else
                {
                    ShowMessage(StringResource.NOT_VALID_STARTING_IP, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Hand);
                    return;
                }

                IPAddress endAddress;
                if (IPAddressValidator.CheckIsIP(textBoxEndIP.Text))
                {
                    IPAddress.TryParse(textBoxEndIP.Text, out endAddress);
                    textBoxEndIP.Text = endAddress.ToString();
                }
                else
                {
                    ShowMessage(StringResource.NOT_VALID_ENDING_IP, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Hand);
                    return;
                }

                if (IsRangeOk(startAddress, endAddress))
                {
                    ListViewItem item = new ListViewItem(new string[] { textBoxStartIP.Text, textBoxEndIP.Text });
                    listViewRanges.Items.Add(item);
                    // Only addresses not already in the collection are added, and the list is
                    // saved after each addition.
                    if (!previousIPs.Contains(startAddress.ToString()))
                    {
                        previousIPs.Add(startAddress.ToString());
                        SavePreviousIPs();
                    }
                    if (!previousIPs.Contains(endAddress.ToString()))
                    {
                        previousIPs.Add(endAddress.ToString());
                        SavePreviousIPs();
                    }
                }
            }
            else
            {
                ShowMessage(StringResource.MAX_NETWORKS_REACHED, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Exclamation);
            }
            // Runs on every path, including validation failures, so the buttons always match the
            // row count.
            EnableNextBackButton(listViewRanges.Items.Count > 0);
        }

        private bool IsRangeOk(IPAddress startAddress, IPAddress endAddress)
        {
            // A start equal to the end gets the same 'should be greater' message, so
            // single-address ranges are rejected.
            if (startAddress.Equals(endAddress))
            {
                ShowMessage(StringResource.ENDING_IP_SHOULD_BE_GREATER, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Hand);
                return false;
            }

            byte[] startBytes = startAddress.GetAddressBytes();
            byte[] endBytes = endAddress.GetAddressBytes();
            // Lengths differ when one address is IPv4 (4 bytes) and the other is IPv6 (16 bytes).
            if (startBytes.Length != endBytes.Length)
            {
                ShowMessage(StringResource.ADDRESSES_VERSION_DIFFER, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Exclamation);
                return false;
            }
            if (!IsIPSupported(startAddress) || !IsIPSupported(endAddress))
            {
                ShowMessage(StringResource.ADDRESS_NOT_SUPPORTED, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Exclamation);
                return false;
            }

            for (int i = 0; i < startBytes.Length; i++)
            {
                if (startBytes[i] > endBytes[i])
                {
                    ShowMessage(StringResource.ENDING_IP_SHOULD_BE_GREATER, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Hand);
                    return false;
                }
                if (startBytes[i] < endBytes[i])
                    break;
            }

            // Only an exact text match on both ends counts as a duplicate; overlapping or nested
            // ranges are allowed.
            foreach (ListViewItem item in listViewRanges.Items)
            {
                if (item.SubItems.Count > 1)
                {
                    string firstText = item.SubItems[0].Text;
                    string lastText = item.SubItems[1].Text;
                    if (startAddress.ToString().Equals(firstText) && endAddress.ToString().Equals(lastText))
                    {
                        ShowMessage(StringResource.RANGE_ALREADY_EXISTS, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }

            // Warn when scanning the range would take an hour or more at five addresses per second
            for (int i = 0; i < startBytes.Length; i++)
            {
                if (startBytes[i] != endBytes[i])
                {
                    int power = startBytes.Length - i - 1;
                    double addressCount = (endBytes[i] - startBytes[i]) * Math.Pow(256d, power);
                    double hours = Math.Round(addressCount / 5d / 3600d);
                    // The warning is informational only; the method still returns true and the
                    // range is added.
                    if (hours >= 1d)
                    {
                        ShowMessage(StringResource.BIG_RANGE_WARNING, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxIcon.Asterisk);
                    }
                    break;
                }
            }
            return true;
        }

        private void ListViewRangesSelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove is enabled only while at least one row is selected.
            buttonRemove.Enabled = listViewRanges.SelectedItems.Count > 0;
        }

        private void ButtonRemoveClick(object sender, EventArgs e)
        {
            // Removes the first selected item repeatedly because each removal shrinks
            // SelectedItems; this avoids changing the collection while enumerating it.
            while (listViewRanges.SelectedItems.Count > 0)
                listViewRanges.Items.Remove(listViewRanges.SelectedItems[0]);
            EnableNextBackButton(listViewRanges.Items.Count > 0);
        }

        private void RangeDiscoveryDlg_Shown(object sender, EventArgs e)
        {
            if (parameters != null)
            {
                // Clearing first makes the rows mirror parameters.Ranges exactly; restored ranges
                // are not re-validated or limited.
                listViewRanges.Items.Clear();
                foreach (IPRange range in parameters.Ranges)
                {
                    ListViewItem item = new ListViewItem(new string[] { range.FirstIP, range.LastIP });
                    listViewRanges.Items.Add(item);
                }
                EnableNextBackButton(listViewRanges.Items.Count > 0);
            }
        }
    }
}
