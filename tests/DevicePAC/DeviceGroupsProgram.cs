using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Device.Applications.DevicePAC.Gui;
using Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem;

namespace Fenvevo.Tests.Workspace
{
	/// <summary>033's groups window as Device > Device Groups opens it on the device selected in the device list.</summary>
	public partial class WorkspaceJobsProgram
	{
		/// <summary>
		/// Device > Device Groups on the listed device; in its window: Add, the id with no name, OK (the message box
		/// answered), Add, the id and the name, OK; the new group selected, Delete, Yes; Close. Comes back: the
		/// window's rows ("id|name", ';' between them) when it opens, the message, the rows after the add and after
		/// the delete.
		/// </summary>
		public List<string> AddAndDeleteAGroup(string id, string name)
		{
			var seen = new List<string>();
			Func<Form, ListView> list = f => All(f).OfType<ListView>().Single();
			Func<Form, string> rows = f => string.Join(";", list(f).Items.Cast<ListViewItem>()
				.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
			Action<Form, string> ok = (f, groupName) => {
				f.Controls.Find("textBoxGroupID", true).First().Text = id;
				f.Controls.Find("textBoxGroupName", true).First().Text = groupName;
				f.BeginInvoke((Action)((Button)f.Controls.Find("buttonOK", true).First()).PerformClick);
			};
			SelectTheListedDevices();
			Drive(seen, () => {
					var device = workbench.MainMenuStrip.Items.OfType<KMMenuItem>().Single(i => i.ID == "Device");
					device.ShowDropDown();
					var item = device.DropDownItems.OfType<KMMenuItem>().Single(i => i.ID == "DeviceGroups");
					device.HideDropDown();
					if (item.Enabled) item.PerformClick();
					else seen.Add("Device Groups disabled");
				},
				f => f is DeviceGroups && Done(() => { seen.Add(rows(f)); Press(f, "Add..."); }),
				f => f is EditGroup && Done(() => ok(f, "")),
				f => IsMessageBox(f) && Done(() => { seen.Add(MessageOf(f)); f.Close(); }),
				f => f is DeviceGroups && Done(() => Press(f, "Add...")),
				f => f is EditGroup && Done(() => ok(f, name)),
				f => f is DeviceGroups && rows(f).Contains(name) && Done(() => {
					seen.Add(rows(f));
					foreach (ListViewItem item in list(f).Items) item.Selected = item.Text == id;
					Press(f, "Delete");
				}),
				f => IsMessageBox(f) && Done(() => f.DialogResult = DialogResult.Yes),
				f => f is DeviceGroups && !rows(f).Contains(name) && Done(() => { seen.Add(rows(f)); Press(f, "Close"); }));
			return seen;
		}
	}
}
