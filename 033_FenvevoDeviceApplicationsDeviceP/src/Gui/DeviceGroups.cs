using System;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
	/// <summary>The groups of one device, as its PAC controller (UIController.Controller) reads them.</summary>
	public class DeviceGroups : Form
	{
		private readonly UIController uiController;
		private readonly string dialogKey;
		private readonly ListView listViewGroups = new ListView();
		private readonly Button buttonClose = new Button();
		private Form toCenterWith;

		public DeviceGroups(UIController uiController, string dialogKey)
		{
			this.uiController = uiController;
			this.dialogKey = dialogKey;
			CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
			listViewGroups.View = View.Details;
			listViewGroups.FullRowSelect = true;
			listViewGroups.Columns.Add("ID", 100);
			listViewGroups.Columns.Add("Name", 240);
			listViewGroups.SetBounds(12, 12, 360, 220);
			buttonClose.Text = "Close";
			buttonClose.SetBounds(297, 240, 75, 25);
			buttonClose.Click += delegate { Close(); };
			CancelButton = buttonClose;
			ClientSize = new System.Drawing.Size(384, 277);
			Controls.Add(listViewGroups);
			Controls.Add(buttonClose);
			Text = "Groups";
			for (int i = 0; i < uiController.Controller.GetGroupsCount(); i++)
			{
				GroupValue group = uiController.Controller.GetGroupByIndex(i, false);
				listViewGroups.Items.Add(new ListViewItem(new string[] { group.Id.ToString(), group.Name }));
			}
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
