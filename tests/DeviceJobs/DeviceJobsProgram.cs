using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Fenvevo.Tests.DeviceJobs
{
	/// <summary>
	/// The desktop program's Main run in an AppDomain of its own (on an STA thread, as the program runs):
	/// with -o a launcher opens its window. The grid rows of the window ("a|b|c" a row) come back once it
	/// shows some (or the time is up), and the program is closed.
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

		public static List<string> Run(string[] args, string formType)
		{
			string config = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvevo-tests-devicejobs"));
			try {
				return InDomain(p => p.RunAndReadGrid(args, formType, 60000));
			} finally {
				Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
			}
		}

		public List<string> RunAndReadGrid(string[] args, string formType, int timeoutMs)
		{
			var rows = new List<string>();
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			bool done = false;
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
