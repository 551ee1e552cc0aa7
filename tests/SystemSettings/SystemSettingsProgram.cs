using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.SystemSettings.Gui;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using ICSharpCode.Core;

namespace Fenvevo.Tests.SystemSettings
{
	/// <summary>
	/// The desktop program's Main run with `-o SystemSettings` in an AppDomain of its own (an STA
	/// thread): the number of job log records (30503) its dialog's report section shows once loaded.
	/// </summary>
	public class SystemSettingsProgram : MarshalByRefObject
	{
		/// <summary>The program's settings, log and password key, the same for the workspace and the runs.</summary>
		static readonly string Config = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvevo-tests-systemsettings");

		public static string Run(string[] args)
		{
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", Config);
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (SystemSettingsProgram)domain.CreateInstanceAndUnwrap(
					typeof(SystemSettingsProgram).Assembly.FullName, typeof(SystemSettingsProgram).FullName);
				return program.Shown(args, 60000);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		/// <summary>The workspace with the stand-in the add-device wizard's discovery put there (its login the wizard's Admin/Admin).</summary>
		public static string NewWorkspace()
		{
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", Config);
			return DiscoveredDevice.Workspace;
		}

		/// <summary>A controller of the stand-in with the wizard's login, to read and put back its values.</summary>
		public static Fenvevo.Device.Controllers.DeviceController.IMultiSetStatefulDeviceController StandIn()
		{
			var adaptorParams = new Fenvevo.Core.Adaptors.AdaptorParams(Fenvevo.Tests.Controllers.ControllersStandIn.Address);
			adaptorParams.AdaptorSoapParams.User = "Admin";
			adaptorParams.AdaptorSoapParams.Password = "Admin";
			return Fenvevo.Device.Controllers.DeviceController.DeviceController.GetController(Fenvevo.Tests.Controllers.ControllersStandIn.Model, adaptorParams);
		}

		public string Shown(string[] args, int timeoutMs)
		{
			string shown = null;
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is SystemSettingsDlg);
					ReportSection section = dialog == null ? null : Controls(dialog).OfType<PropertiesPanel>().First().Sections.OfType<ReportSection>().FirstOrDefault();
					if (section != null && section.GetPropertyById(30503).IsPropertyRendered) {
						shown = ((NumericUpDown)dialog.Controls.Find("numericUpDownJobLogHistoryNumberOfRecords", true)[0]).Value.ToString();
						end = DateTime.Now;
					}
					if (DateTime.Now >= end) {
						timer.Stop();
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

