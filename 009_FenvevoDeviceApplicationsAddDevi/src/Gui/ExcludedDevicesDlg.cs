/*
 * Lists the excluded devices in a details ListView and lets the user remove the selected entries.
 * Each row's Tag carries the device ID, and removal calls the exclusion store once per ID, then
 * reloads the whole list from the store. The list is filled on Load, so it shows the store's state
 * when the dialog opens and again after every removal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;
using Fenvevo.Device.Services.SnmpDiscovery.ExcludedDevices;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// The devices the user deleted, which discovery leaves out (051's exclusion list); a device
    /// removed from this list is added again by the next discovery that finds it.
    /// </summary>
    internal class ExcludedDevicesDlg : Form
    {
        private readonly ListView list = new ListView();
        private readonly Button buttonRemove = new Button();
        private readonly Button buttonClose = new Button();

        public ExcludedDevicesDlg()
        {
            Text = StringResource.ADD_DEVICE_WIZARD_TOOL;
            ClientSize = new Size(560, 320);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            foreach (string column in new[] { "Model", "IP address", "Host name", "Serial number", "MAC address" })
                list.Columns.Add(column, 100);
            // With RightToLeft flow, Close sits at the right edge and Remove to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttonClose.Text = "Close";
            // Close ends the dialog with OK through its DialogResult, with no handler needed.
            buttonClose.DialogResult = DialogResult.OK;
            buttonRemove.Text = "Remove";
            buttonRemove.Click += (s, e) => RemoveSelected();
            buttons.Controls.AddRange(new Control[] { buttonClose, buttonRemove });
            Controls.Add(list);
            Controls.Add(buttons);
            Load += (s, e) => Fill();
        }

        private void Fill()
        {
            list.Items.Clear();
            foreach (ExcludedDevice d in ExcludedDevice.GetExcludedDevices())
            {
                ListViewItem item = new ListViewItem(new[] { d.ModelName, d.IpAddress, d.HostName, d.SerialNumber, d.MacAddress });
                // RemoveSelected casts this DeviceID back to a string.
                item.Tag = d.DeviceID;
                list.Items.Add(item);
            }
            // Remove is disabled whenever the list is empty.
            buttonRemove.Enabled = list.Items.Count > 0;
        }

        private void RemoveSelected()
        {
            // Removals reach the store at once and are not undone by Close. With nothing selected,
            // nothing is removed and the list is only reloaded.
            foreach (ListViewItem item in list.SelectedItems)
                ExcludedDevice.RemoveExcludedDevice((string)item.Tag);
            Fill();
        }
    }
}
