/*
 * Lists the simple-login entries held in the controller's SimpleLoginsCache and lets the user add,
 * edit or delete one. Each tool-strip button ends in Operate or Remove. These pass a one-item list
 * to UIController.DoOperationSimpleLogin, change the shared cache by hand and call Fill to rebuild
 * the rows from it. The cache must already be filled before the form is built, because the
 * constructor lists it and the form never reads the device itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
	/// <summary>
	/// The simple-login keys of the device read last (UIController.SimpleLoginsCache): added,
	/// edited in OperateSimpleLogin and removed on the device through the UIController.
	/// </summary>
	public class SimpleLoginsDlg : Form
	{
		/// <summary>
		/// Shared with the users window; its SimpleLoginsCache list is both the source of the rows
		/// and the list this form changes in place.
		/// </summary>
		private readonly UIController uiController;
		private readonly ListView list = new ListView();
		private readonly Label labelDevice = new Label();

		public SimpleLoginsDlg(UIController uiController, string caption)
		{
			this.uiController = uiController;
			Text = string.IsNullOrEmpty(caption) ? LocalizeManager.GetLocalized("users_sl_simple_logins") : caption;
			Width = 480;
			Height = 360;
			labelDevice.Dock = DockStyle.Top;
			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			list.FullRowSelect = true;
			list.Columns.Add("ID", 50);
			list.Columns.Add(LocalizeManager.GetLocalized("users_sl_filter_simple_login_name"), 180);
			list.Columns.Add("Login", 180);
			ToolStrip tools = new ToolStrip();
			tools.Items.Add(LocalizeManager.GetLocalized("users_sl_button_add"), null, delegate { Operate(null); });
			tools.Items.Add(LocalizeManager.GetLocalized("users_sl_editing_simple_login"), null, delegate { Operate(Selected()); });
			tools.Items.Add(LocalizeManager.GetLocalized("users_sl_deleting_simple_login"), null, delegate { Remove(); });
			// The Fill-docked list is added first, so the tool strip and label added after it take
			// the top edge before the list fills what remains.
			Controls.Add(list);
			Controls.Add(labelDevice);
			Controls.Add(tools);
			Fill();
		}

		public string DeviceInfo
		{
			get { return labelDevice.Text; }
			set { labelDevice.Text = value; }
		}

		private void Fill()
		{
			list.Items.Clear();
			foreach (SimpleLoginValue item in uiController.SimpleLoginsCache)
			{
				ListViewItem row = new ListViewItem(new string[] { item.ID.ToString(), item.Name, item.LoginUserName });
				// Tag keeps the value object itself, so Selected hands back the very instance held
				// in the cache, which Remove then passes to the cache's Remove.
				row.Tag = item;
				list.Items.Add(row);
			}
		}

		private SimpleLoginValue Selected()
		{
			// Null unless exactly one row is selected; no selection and several selected rows both
			// give null.
			return list.SelectedItems.Count == 1 ? (SimpleLoginValue)list.SelectedItems[0].Tag : null;
		}

		/// <summary>Adds a simple login (item null) in a free id, or edits item.</summary>
		private void Operate(SimpleLoginValue item)
		{
			// Collects the ids from 1 up to the model's MaxSipleLogins that no cached entry uses;
			// with a maximum of 4 and cached ids 1 and 3, free is [2, 4]. The list also goes to
			// the dialog.
			List<int> free = new List<int>();
			for (int i = 1; i <= uiController.GetUserModel().MaxSipleLogins; i++)
				if (!uiController.SimpleLoginsCache.Exists(delegate(SimpleLoginValue s) { return s.ID == i; }))
					free.Add(i);
			bool isNew = item == null;
			if (isNew && free.Count == 0)
			{
				MessageBox.Show(LocalizeManager.GetLocalized("users_sl_max_number_of_simple_logins_has_been_reached"), Text);
				return;
			}
			if (isNew)
			{
				item = new SimpleLoginValue();
				item.ID = -1;
			}
			using (OperateSimpleLogin dlg = new OperateSimpleLogin(uiController, item, free, isNew))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				uiController.DoOperationSimpleLogin(isNew ? UIController.UserOperations.Add : UIController.UserOperations.Edit,
					new List<SimpleLoginValue>(new SimpleLoginValue[] { dlg.SimpleLogin }));
				// DoOperationSimpleLogin shows failures in its own message boxes and returns
				// nothing, so the new entry joins the cache once the call returns.
				if (isNew)
					uiController.SimpleLoginsCache.Add(dlg.SimpleLogin);
			}
			Fill();
		}

		private void Remove()
		{
			SimpleLoginValue item = Selected();
			// Nothing happens unless exactly one row is selected and the user answers Yes.
			if (item == null || MessageBox.Show(LocalizeManager.GetLocalized("users_sl_simple_logins_delete_confirm"), Text,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			uiController.DoOperationSimpleLogin(UIController.UserOperations.Remove, new List<SimpleLoginValue>(new SimpleLoginValue[] { item }));
			uiController.SimpleLoginsCache.Remove(item);
			Fill();
		}
	}
}
