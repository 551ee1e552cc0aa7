/*
 * Lists a device's groups and lets the user add or delete them through its PAC controller. The
 * window is built in code, and the constructor fills the list right away, so the controller must
 * already hold the groups. Each list item carries its GroupValue in Tag. After every add or delete
 * the list is rebuilt from the controller, so it shows the controller's state even when the call
 * failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem;
using Fenvevo.Device.Applications.DevicePAC.Resources;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
	/// <summary>
	/// The groups of one device, as its PAC controller (UIController.Controller) reads them; Add opens
	/// the group dialog (EditGroup) and adds its group to the device, Delete removes the selected
	/// group after asking.
	/// </summary>
	public class DeviceGroups : Form
	{
		private readonly UIController uiController;
		private readonly string dialogKey;
		private readonly ListView listViewGroups = new ListView();
		private readonly Button buttonAdd = new Button();
		private readonly Button buttonDelete = new Button();
		private readonly Button buttonClose = new Button();
		private Form toCenterWith;

		public DeviceGroups(UIController uiController, string dialogKey)
		{
			this.uiController = uiController;
			this.dialogKey = dialogKey;
			CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
			listViewGroups.View = View.Details;
			listViewGroups.FullRowSelect = true;
			listViewGroups.MultiSelect = false;
			listViewGroups.Columns.Add("ID", 100);
			listViewGroups.Columns.Add("Name", 240);
			listViewGroups.SetBounds(12, 12, 360, 220);
			buttonAdd.Text = "Add...";
			buttonAdd.SetBounds(12, 240, 75, 25);
			buttonAdd.Click += delegate { AddGroup(); };
			buttonDelete.Text = "Delete";
			buttonDelete.SetBounds(93, 240, 75, 25);
			buttonDelete.Click += delegate { DeleteGroup(); };
			buttonClose.Text = "Close";
			buttonClose.SetBounds(297, 240, 75, 25);
			buttonClose.Click += delegate { Close(); };
			CancelButton = buttonClose;
			ClientSize = new System.Drawing.Size(384, 277);
			Controls.Add(listViewGroups);
			Controls.Add(buttonAdd);
			Controls.Add(buttonDelete);
			Controls.Add(buttonClose);
			Text = "Groups";
			FillGroups();
		}

		private void FillGroups()
		{
			listViewGroups.Items.Clear();
			// Indexes run from 0 to GetGroupsCount() minus one; each GroupValue fetched with false
			// goes into its item's Tag for the add and delete handlers.
			for (int i = 0; i < uiController.Controller.GetGroupsCount(); i++)
			{
				GroupValue group = uiController.Controller.GetGroupByIndex(i, false);
				ListViewItem item = new ListViewItem(new string[] { group.IDstr, group.Name });
				item.Tag = group;
				listViewGroups.Items.Add(item);
			}
		}

		private void AddGroup()
		{
			// Refuses before opening the dialog: with a maximum of 10 and 10 groups present, the
			// warning is shown and nothing is added.
			if (uiController.Controller.GetGroupsCount() >= uiController.GetMaxGroupsCount())
			{
				MessageBox.Show(StringResource.pac_max_number_of_groups_has_been_reachd, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Collects the ids of the groups now listed and passes them to EditGroup together with
			// a new empty GroupValue and the controller's model.
			List<uint> ids = new List<uint>();
			foreach (ListViewItem item in listViewGroups.Items)
				ids.Add(((GroupValue)item.Tag).Id);
			using (EditGroup dialog = new EditGroup(new GroupValue(), false, ids, uiController.Controller.GetModel(), true, false))
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					uiController.Controller.AddNewGroup(dialog.GroupValue);
				}
				catch (Exception ex)
				{
					// The message names the group taken from the dialog and the exception's text;
					// the list is still refilled below.
					MessageBox.Show(string.Format(StringResource.pacAddGroupErrorTemplate, dialog.GroupValue.Name, ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			FillGroups();
		}

		private void DeleteGroup()
		{
			// Nothing happens unless exactly one row is selected; MultiSelect is off, so at most
			// one can be.
			if (listViewGroups.SelectedItems.Count != 1)
				return;
			GroupValue group = (GroupValue)listViewGroups.SelectedItems[0].Tag;
			if (MessageBox.Show(StringResource.pac_delete_confirm, StringResource.pac_delete_confirm_header, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			try
			{
				uiController.Controller.RemoveGroup(group);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(StringResource.pacDeleteGroupErrorTemplate, group.Name, ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			FillGroups();
		}

		public string DeviceInfo
		{
			set { Text = "Groups " + value; }
		}

		public Form ToCenterWith
		{
			get { return toCenterWith; }
			set { toCenterWith = value; }
		}
	}
}
