using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Tests.DeviceJobs
{
	/// <summary>
	/// The desktop program's Main run in an AppDomain of its own (an STA thread, as the program runs):
	/// with -o a launcher opens its window; without, the workbench, where the test selects the first
	/// device of the list and clicks a menu command. The grid rows of the window that opens ("a|b|c"
	/// a row) come back once it shows some (or the time is up), and the program is closed.
	/// </summary>
	public class DeviceJobsProgram : MarshalByRefObject
	{
		public static List<string> Run(string[] args, string menuId, string formType)
		{
			string config = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvevo-tests-devicejobs"));
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DeviceJobsProgram)domain.CreateInstanceAndUnwrap(
					typeof(DeviceJobsProgram).Assembly.FullName, typeof(DeviceJobsProgram).FullName);
				return program.RunAndReadGrid(args, menuId, formType, 60000);
			} finally {
				AppDomain.Unload(domain);
				Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
			}
		}

		public List<string> RunAndReadGrid(string[] args, string menuId, string formType, int timeoutMs)
		{
			var rows = new List<string>();
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			bool clicked = menuId == null;
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					// the add-device wizard that the workbench opens at every start: cancelled, as a user does
					Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "BaseDiscoverDlg");
					if (wizard != null) {
						wizard.Close();
						return;
					}
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType);
					DataGridView grid = form == null ? null : Controls(form).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
					if (!clicked && WorkbenchForm.Instance != null && WorkbenchForm.Instance.Visible) {
						DataGridView devices = Controls(WorkbenchForm.Instance).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
						if (devices != null) {
							clicked = true;
							WorkbenchForm.Instance.ActiveManagerView.SelectAll();
							if (menuId == "VMB") {
								// no command opens 037's window: its UIController on 019's controller, as 042's copier does
								string id = DeviceConnection.Instance.GetDeviceIDByIP("127.0.0.1");
								var connection = DeviceConnection.Instance.GetPrimaryConnection(id);
								var vmb = VMBController.GetController(connection.getSnmpParams(), connection.getTcpParams(), connection.ModelName, new[] { "admin", "admin" });
								new Fenvevo.Device.Applications.DeviceVMB.UIController(vmb, id).Start("VMB" + id);
								return;
							}
							// the menu opened (its items follow their conditions), the command clicked
							ToolStripMenuItem top = WorkbenchForm.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
								.First(t => Items(t.DropDownItems).OfType<KMMenuItem>().Any(i => i.ID == menuId));
							top.ShowDropDown();
							KMMenuItem item = Items(top.DropDownItems).OfType<KMMenuItem>().First(i => i.ID == menuId);
							WorkbenchForm.Instance.BeginInvoke((Action)item.PerformClick);
						}
					}
					if (grid == null && DateTime.Now < end)
						return;
					timer.Stop();
					if (grid != null)
						foreach (DataGridViewRow row in grid.Rows)
							rows.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue))));
					foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
						open.Close();
					if (form == null && WorkbenchForm.Instance == null) Application.ExitThread();
				};
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
			});
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			main.Join();
			return rows;
		}

		private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items) {
				yield return item;
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown != null)
					foreach (ToolStripItem inner in Items(dropDown.DropDownItems))
						yield return inner;
			}
		}

		private static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in Controls(c))
					yield return inner;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
