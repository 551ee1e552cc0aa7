using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.SystemSettings.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Xunit;

namespace Fenvevo.Tests.SystemSettings
{
	/// <summary>The system settings dialog's maintenance report section (053) from the program's start.</summary>
	[Collection("controllers")]
	public class MaintenanceReportTests : MarshalByRefObject
	{
		/// <summary>
		/// `Fenvevo.exe -o SystemSettings -a 127.0.0.1` on the discovered stand-in: the maintenance mail's
		/// equipment id and recipient (31550/31551, device_setting's report_setting) shown; the recipient
		/// changed and applied, the stand-in holds it and a new window shows it. The recipient is put back.
		/// </summary>
		[Fact]
		public void AppliedMaintenanceMailRecipientIsHeldAndReadBackByANewWindow()
		{
			string[] args = { "-o", "SystemSettings", "-a", "127.0.0.1", "-w", SystemSettingsProgram.NewWorkspace() };
			IMultiSetStatefulDeviceController device = SystemSettingsProgram.StandIn();
			string id = ((RequestResult)device.GetProperty(31550)).getValue() as string;
			string recipient = ((RequestResult)device.GetProperty(31551)).getValue() as string;
			string newRecipient = recipient == "maintenance@example.com" ? "service@example.com" : "maintenance@example.com";
			try {
				Assert.Equal(id + "|" + recipient, Run(args, newRecipient));
				// read through a new controller: the first one's cache keeps the value it read for some seconds
				Assert.Equal(newRecipient, ((RequestResult)SystemSettingsProgram.StandIn().GetProperty(31551)).getValue());
				Assert.Equal(id + "|" + newRecipient, Run(args, null));
			} finally {
				device.SetProperty(31551, recipient);
			}
		}

		/// <summary>The program run in an AppDomain of its own: what the section shows once loaded, then (recipient given) the recipient changed and applied.</summary>
		private static string Run(string[] args, string recipient)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (MaintenanceReportTests)domain.CreateInstanceAndUnwrap(
					typeof(MaintenanceReportTests).Assembly.FullName, typeof(MaintenanceReportTests).FullName);
				return program.Shown(args, recipient);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		public string Shown(string[] args, string recipient)
		{
			string shown = null;
			bool applied = false;
			DateTime end = DateTime.Now.AddSeconds(60);
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					SystemSettingsDlg dialog = Application.OpenForms.OfType<SystemSettingsDlg>().FirstOrDefault();
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
						box.Close(); // a notice after the apply
					PropertiesPanel panel = dialog == null ? null : Find<PropertiesPanel>(dialog).First();
					MaintenanceReportSection section = panel == null ? null : panel.Sections.OfType<MaintenanceReportSection>().FirstOrDefault();
					if (shown == null && section != null && section.GetPropertyById(31550).IsPropertyRendered && section.GetPropertyById(31551).IsPropertyRendered) {
						TextBox box = Field(section, "txtbxRecipientEmailAddress");
						shown = Field(section, "txtbxEquipmentID").Text + "|" + box.Text;
						if (recipient == null) {
							end = DateTime.Now;
						} else {
							box.Text = recipient;
							Button apply = Find<Button>(dialog).First(b => b.Text == "Apply");
							dialog.BeginInvoke((MethodInvoker)delegate { apply.PerformClick(); applied = true; });
						}
					} else if (applied && !dialog.IsAnyProprtyChanged) {
						end = DateTime.Now;
					}
					if (DateTime.Now >= end) {
						timer.Stop();
						if (dialog != null) dialog.Close(); else Application.ExitThread();
					}
				};
				timer.Start();
				Type program = System.Reflection.Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { args });
			});
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			main.Join();
			return shown;
		}

		/// <summary>A text box of the section (its panel sits in the dialog's properties panel, not under the section).</summary>
		private static TextBox Field(MaintenanceReportSection section, string name)
		{
			return (TextBox)typeof(MaintenanceReportSection).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(section);
		}

		private static System.Collections.Generic.IEnumerable<T> Find<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls) {
				if (c is T)
					yield return (T)c;
				foreach (T inner in Find<T>(c))
					yield return inner;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
