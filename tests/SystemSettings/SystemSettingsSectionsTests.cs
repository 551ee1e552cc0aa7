using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.SystemSettings.Gui;
using Fenvevo.Tests.Controllers;
using Xunit;

namespace Fenvevo.Tests.SystemSettings
{
	/// <summary>The sections of the system settings dialog (053), from the program's start on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class SystemSettingsSectionsTests
	{
		/// <summary>
		/// `Fenvevo.exe -o SystemSettings -a 127.0.0.1`: the timer section shows the interrupt copy timer
		/// (5060, SNMP) the stand-in holds; changed in its box and saved with OK, it is what a new window
		/// shows; put back through the facade.
		/// </summary>
		[Fact]
		public void InterruptCopyTimerIsSavedAndReadBack()
		{
			string[] args = { "-o", "SystemSettings", "-a", "127.0.0.1", "-w", SystemSettingsProgram.NewWorkspace() };
			IMultiSetStatefulDeviceController device = DeviceController.GetController(ControllersStandIn.Model, new AdaptorParams(ControllersStandIn.Address));
			int was = ((RequestResult)device.GetProperty(5060)).IntegerValue;
			string other = was == 45 ? "60" : "45";
			try {
				Assert.Equal(was.ToString(), SectionProgram.Run(args, other));
				Assert.Equal(other, SectionProgram.Run(args, null));
			} finally {
				device.SetProperty(5060, was);
			}
		}
	}

	/// <summary>
	/// The program's Main in an AppDomain of its own: once the timer section shows its interrupt copy
	/// timer, returns it; with a new value, puts it into the box and presses OK (the restart notice
	/// after the save closed), and ends once the click is through.
	/// </summary>
	public class SectionProgram : MarshalByRefObject
	{
		public static string Run(string[] args, string newValue)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (SectionProgram)domain.CreateInstanceAndUnwrap(typeof(SectionProgram).Assembly.FullName, typeof(SectionProgram).FullName);
				return program.Shown(args, newValue, 60000);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		public string Shown(string[] args, string newValue, int timeoutMs)
		{
			string shown = null;
			bool clicked = false;
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is SystemSettingsDlg);
					MngmTimer section = dialog == null ? null : Descendants(dialog).OfType<PropertiesPanel>().First().Sections.OfType<MngmTimer>().FirstOrDefault();
					if (shown == null && section != null && section.GetPropertyById(5060).IsPropertyRendered) {
						NumericUpDown box = (NumericUpDown)typeof(MngmTimer).GetField("numInterruptCopyTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(section);
						shown = box.Value.ToString();
						if (newValue != null) {
							box.Value = decimal.Parse(newValue);
							Button ok = Descendants(dialog).OfType<Button>().First(b => b.Text == "OK");
							dialog.BeginInvoke((MethodInvoker)delegate { ok.PerformClick(); clicked = true; });
						} else
							end = DateTime.Now;
					} else if (clicked)
						end = DateTime.Now; // a save that failed leaves the dialog open
					foreach (Form notice in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
						notice.Close(); // the restart notice after the save
					if (DateTime.Now >= end) {
						timer.Stop();
						if (dialog != null && !dialog.IsDisposed) dialog.Close(); else Application.ExitThread();
					}
				};
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
			});
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			// a message box of the program's (an unhandled exception) would keep its thread: the domain's unload ends it
			main.Join(timeoutMs + 30000);
			return shown;
		}

		private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in Descendants(c))
					yield return inner;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
