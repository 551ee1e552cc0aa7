using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Xunit;

namespace Fenvevo.Tests.DeviceNetworkSettings
{
	/// <summary>
	/// Device > Network Settings from the program's start on the discovered stand-in: the wireless IPv6
	/// section shows the stand-in's address, a bad address typed there is refused on OK with its
	/// address checker's message, and a good one is then saved to the stand-in (put back after).
	/// </summary>
	[Collection("controllers")]
	public class AddressRefusalTests : MarshalByRefObject
	{
		[Fact]
		public void BadAddressIsRefusedWithTheCheckersMessage()
		{
			string address = Get();
			string[] seen;
			try {
				seen = Run("300.1.2.3", "2001:db8::42");
				Assert.Equal("2001:db8::42", Get());
			} finally {
				Controller().SetProperty(10541, address);
			}
			Assert.Equal(address, seen[0]);
			Assert.Equal(LocalizeManager.GetLocalized("SomeFieldsIncorrect"), seen[1]);
			Assert.Equal(new AddressChecker(Address.IPv6BitMask, true).ValueDescription, seen[2]);
			Assert.Equal(address, seen[3]);
		}

		static string[] Run(string bad, string good)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (AddressRefusalTests)domain.CreateInstanceAndUnwrap(typeof(AddressRefusalTests).Assembly.FullName, typeof(AddressRefusalTests).FullName);
				return program.RunProgram(DiscoveredDevice.Workspace, bad, good);
			} finally {
				Domains.Unload(domain);
			}
		}

		static IDeviceController Controller()
		{
			var adaptorParams = new AdaptorParams(DiscoveredDevice.Address);
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			return DeviceController.GetController("Stand-in MFP 1000", adaptorParams);
		}

		static string Get()
		{
			IDeviceController controller = Controller();
			controller.ClearCache();
			return ((RequestResult)controller.GetProperty(10541)).getValue().ToString();
		}

		/// <summary>The program's Main on the workspace: the address shown; after typing the bad one and OK,
		/// the message box's text, the warning at the box and the stand-in's address then; then the good one
		/// typed and OK.</summary>
		public string[] RunProgram(string workspace, string bad, string good)
		{
			var seen = new string[4];
			string step = "menu";
			DateTime end = DateTime.Now.AddSeconds(90);
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					Form[] open = Application.OpenForms.Cast<Form>().ToArray();
					Form wizard = open.FirstOrDefault(f => f.GetType().Name == "BaseDiscoverDlg");
					Form dialog = open.FirstOrDefault(f => f.GetType().Name == "DeviceNetworkSettingsDlg");
					Form message = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					if (wizard != null) {
						wizard.Close();
					} else if (step == "done" || DateTime.Now > end) {
						foreach (Form form in open.Reverse())
							form.Close();
						Application.ExitThread();
					} else if (step == "menu") {
						DataGridView list = WorkbenchForm.Instance == null || !WorkbenchForm.Instance.Visible ? null
							: Controls(WorkbenchForm.Instance).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
						if (list == null)
							return;
						list.Rows[0].Selected = true;
						step = "loading";
						WorkbenchForm.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
							.SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
							.First(i => i.Text == "Network Settings").PerformClick();
					} else if (step == "loading" && dialog != null) {
						TextBox box = Controls(dialog).OfType<TextBox>().FirstOrDefault(t => t.Name == "textBoxIPAddressWireless");
						if (box == null || box.Text == "")
							return;
						seen[0] = box.Text;
						box.Text = bad;
						step = "saving";
						Button ok = Controls(dialog).OfType<Button>().First(b => b.Text == "OK");
						dialog.BeginInvoke((Action)ok.PerformClick);
					} else if (step == "saving" && message != null) {
						seen[1] = message.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
							.Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(message)).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != message.Text);
						seen[2] = Marked(dialog, "textBoxIPAddressWireless");
						seen[3] = Get();
						message.Close();
						Controls(dialog).OfType<TextBox>().First(t => t.Name == "textBoxIPAddressWireless").Text = good;
						step = "saved";
						Button ok = Controls(dialog).OfType<Button>().First(b => b.Text == "OK");
						dialog.BeginInvoke((Action)ok.PerformClick);
					} else if (step == "saved") {
						// the restart notice after the save; the dialog closes on OK
						if (message != null)
							message.Close();
						else if (dialog == null)
							step = "done";
					}
				};
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { "-w", workspace } });
				timer.Dispose();
			});
			main.SetApartmentState(ApartmentState.STA);
			main.IsBackground = true;
			main.Start();
			if (!main.Join(150000))
				throw new TimeoutException("The program did not end.");
			return seen;
		}

		/// <summary>The message the section's checkers set at the named box (their error provider's).</summary>
		static string Marked(Form dialog, string name)
		{
			Control box = Controls(dialog).First(c => c.Name == name);
			const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
			object panel = typeof(SectionsDialog).GetField("pnlProperties", hidden).GetValue(dialog);
			PropSectionControl section = ((System.Collections.IEnumerable)panel.GetType().GetProperty("Sections").GetValue(panel, null))
				.OfType<PropSectionControl>().First(s => s.GetType().Name == "IPv6WirelessSection");
			var checkers = (IEnumerable<TextBoxValueChecker>)typeof(PropSectionControl).GetField("valueCheckers", hidden).GetValue(section);
			foreach (TextBoxValueChecker checker in checkers) {
				var states = (System.Collections.IDictionary)typeof(TextBoxValueChecker).GetField("ctrlsState", hidden).GetValue(checker);
				object state = states.Contains(box) ? states[box] : null;
				var provider = state == null ? null : (ErrorProvider)state.GetType().GetField("errorProvider").GetValue(state);
				if (provider != null && provider.GetError(box) != "")
					return provider.GetError(box);
			}
			return null;
		}

		static IEnumerable<Control> Controls(Control parent)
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
