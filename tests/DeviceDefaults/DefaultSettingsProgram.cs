/*
 * Runs the program's Main with the given arguments in a new AppDomain on an STA thread. It watches
 * the open forms with a WinForms timer and returns the type names of the sections in the default
 * settings dialog, read once the dialog is up and no LoadingWindow remains. The run ends right
 * after the names are read, or when the timeout passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui;

namespace Fenvevo.Tests.DeviceDefaults
{
	/// <summary>
	/// The desktop program's Main run with `-o DefaultSettings` in an AppDomain of its own (an STA
	/// thread): the names of the sections the default settings dialog (027) shows once it is up.
	/// </summary>
	public class DefaultSettingsProgram : MarshalByRefObject
	{
		/// <summary>
		/// A config folder under temp used by every run from these tests.
		/// </summary>
		static readonly string Config = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvevo-tests-defaultsettings");

		public static string[] Run(string[] args)
		{
			// Environment variables belong to the whole process, so setting this one before the
			// domain is created means the program running in it reads this config folder.
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", Config);
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DefaultSettingsProgram)domain.CreateInstanceAndUnwrap(
					typeof(DefaultSettingsProgram).Assembly.FullName, typeof(DefaultSettingsProgram).FullName);
				return program.Sections(args, 90000);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		public static string NewWorkspace()
		{
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", Config);
			// Sets the same config folder, then returns the workspace that DiscoveredDevice
			// provides.
			return DiscoveredDevice.Workspace;
		}

		public string[] Sections(string[] args, int timeoutMs)
		{
			string[] shown = null;
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is DefaultPropDlg);
					bool loading = Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "LoadingWindow");
					// The names are read only once. Moving end to now makes the same tick go on to
					// close the dialog.
					if (dialog != null && !loading && shown == null) {
						shown = Controls(dialog).OfType<PropertiesPanel>().First().Sections.Select(s => s.GetType().Name).ToArray();
						end = DateTime.Now;
					}
					if (DateTime.Now >= end) {
						timer.Stop();
						// If a dialog is open it is closed; if none ever appeared, the thread's
						// message loop is exited directly.
						if (dialog != null) dialog.Close(); else Application.ExitThread();
					}
				};
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
			});
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			main.Join();
			// Stays null if the dialog never finished loading before the timeout.
			return shown;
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
