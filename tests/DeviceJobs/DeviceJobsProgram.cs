using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Tests.DeviceJobs
{
	/// <summary>
	/// The desktop program's Main run in an AppDomain of its own (on an STA thread, as the program runs):
	/// with -o a launcher opens its window; without, once the workbench lists the device, the test opens
	/// a window on it. The grid rows of the window ("a|b|c" a row) come back once it shows some (or the
	/// time is up), and the program is closed.
	/// </summary>
	public class DeviceJobsProgram : MarshalByRefObject
	{
		public const string Model = "Stand-in MFP 1000";

		/// <summary>The workspace with the stand-in as the add-device wizard's discovery and polling wrote it (DiscoveredDevice).</summary>
		public static string Workspace()
		{
			return DiscoveredDevice.Workspace;
		}

		private static T InDomain<T>(Func<DeviceJobsProgram, T> work)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			T result = work((DeviceJobsProgram)domain.CreateInstanceAndUnwrap(typeof(DeviceJobsProgram).Assembly.FullName, typeof(DeviceJobsProgram).FullName));
			// only a program that ended is unloaded: Mono's unload waits for ever on a window thread that did not
			Fenvevo.Tests.Domains.Unload(domain);
			return result;
		}

		public static List<string> Run(string[] args, string window, string formType)
		{
			string config = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvevo-tests-devicejobs"));
			try {
				return InDomain(p => p.RunAndReadGrid(args, window, formType, 60000));
			} finally {
				Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
			}
		}

		/// <summary>
		/// Opens a window on the device through its UIController: 037's, which no command opens (042's
		/// copier does, in multi-set mode), and 074's, whose command first logs in as administrator
		/// through the device's web login, which the stand-in does not serve.
		/// </summary>
		private static void Open(string window)
		{
			string id = DeviceConnection.Instance.GetDeviceIDByIP("127.0.0.1");
			if (window == "VMB") {
				var connection = DeviceConnection.Instance.GetPrimaryConnection(id);
				var vmb = VMBController.GetController(connection.getSnmpParams(), connection.getTcpParams(), connection.ModelName, new[] { "Admin", "Admin" });
				new Fenvevo.Device.Applications.DeviceVMB.UIController(vmb, id).Start("VMB" + id);
			} else {
				new Fenvevo.Device.Applications.DeviceCloudAccess.UIController(id).Start("CloudAccess" + id);
			}
		}

		public List<string> RunAndReadGrid(string[] args, string window, string formType, int timeoutMs)
		{
			var rows = new List<string>();
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			bool opened = window == null, done = false;
			int lastCount = -1, steady = 0;
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					if (done) {
						// closed until the program's message loop ends (a window closed under a modal one stays)
						foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
							open.Close();
						Application.ExitThread();
						return;
					}
					// the add-device wizard that the workbench opens at every start: cancelled, as a user does
					Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "BaseDiscoverDlg");
					if (wizard != null) {
						wizard.Close();
						return;
					}
					if (!opened && WorkbenchForm.Instance != null && WorkbenchForm.Instance.Visible
						&& Controls(WorkbenchForm.Instance).OfType<DataGridView>().Any(g => g.Rows.Count > 0)) {
						opened = true;
						Open(window);
					}
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType);
					DataGridView grid = form == null ? null : Controls(form).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
					// read once its rows have stayed the same for a second (the window has done loading)
					int count = grid == null ? -1 : grid.Rows.Count;
					steady = count == lastCount ? steady + 1 : 0;
					lastCount = count;
					if ((grid == null || steady < 2) && DateTime.Now < end)
						return;
					done = true;
					if (grid != null)
						foreach (DataGridViewRow row in grid.Rows)
							rows.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue))));
				};
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
				timer.Dispose();
			});
			main.SetApartmentState(ApartmentState.STA);
			main.IsBackground = true;
			main.Start();
			// a program that does not end fails the test instead of holding up the run
			if (!main.Join(timeoutMs + 60000))
				throw new TimeoutException("The program did not end.");
			return rows;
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
