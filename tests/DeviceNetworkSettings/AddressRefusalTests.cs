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
	/// and IPv4 sections show the stand-in's address, a bad address typed there is refused on OK with its
	/// address checker's message, and a good one is then saved to the stand-in (put back after).
	/// </summary>
	[Collection("controllers")]
	public class AddressRefusalTests : MarshalByRefObject
	{
		[Theory]
		[InlineData("IPv6WirelessSection", 10541, "2001:db8::42")]
		[InlineData("IPv4WirelessSection", 10511, "198.51.100.42")]
		public void BadAddressIsRefusedWithTheCheckersMessage(string section, int property, string good)
		{
			string address = Get(property);
			string[] seen;
			try {
				seen = Run(section, property, "300.1.2.3", good);
				Assert.Equal(good, Get(property));
			} finally {
				Controller().SetProperty(property, address);
			}
			Assert.Equal(address, seen[0]);
			Assert.Equal(LocalizeManager.GetLocalized("SomeFieldsIncorrect"), seen[1]);
			Assert.Equal(new AddressChecker(property == 10541 ? Address.IPv6BitMask : Address.Unicast, true).ValueDescription, seen[2]);
			Assert.Equal(address, seen[3]);
		}

		static string[] Run(string section, int property, string bad, string good)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (AddressRefusalTests)domain.CreateInstanceAndUnwrap(typeof(AddressRefusalTests).Assembly.FullName, typeof(AddressRefusalTests).FullName);
				return program.RunProgram(DiscoveredDevice.Workspace, section, property, bad, good);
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

		static string Get(int property)
		{
			IDeviceController controller = Controller();
			controller.ClearCache();
			return ((RequestResult)controller.GetProperty(property)).getValue().ToString();
		}

		/// <summary>The program's Main on the workspace: the address the section shows; after typing the bad
		/// one and OK, the message box's text, the warning at the box and the stand-in's address then; then the
		/// good one typed and OK.</summary>
		public string[] RunProgram(string workspace, string section, int property, string bad, string good)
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
						TextBox box = Box(dialog, section);
						if (box == null || box.Text == "" || !Loaded(dialog))
							return;
						seen[0] = box.Text;
						box.Text = bad;
						step = "saving";
						Button ok = Controls(dialog).OfType<Button>().First(b => b.Text == "OK");
						dialog.BeginInvoke((Action)ok.PerformClick);
					} else if (step == "saving" && message != null) {
						seen[1] = message.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
							.Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(message)).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != message.Text);
						seen[2] = Marked(dialog, section);
						seen[3] = Get(property);
						message.Close();
						Box(dialog, section).Text = good;
						step = "save";
					} else if (step == "save" && message == null && dialog != null && dialog.Enabled) {
						// once the message is gone and the window takes clicks again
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

		static PropSectionControl Section(Form dialog, string name)
		{
			object panel = typeof(SectionsDialog).GetField("pnlProperties", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
			return ((System.Collections.IEnumerable)panel.GetType().GetProperty("Sections").GetValue(panel, null))
				.OfType<PropSectionControl>().First(s => s.GetType().Name == name);
		}

		/// <summary>Every section the window shows has read the device (a save while others still load is refused; what is
		/// typed before a section has loaded is overwritten: AddressBook's contact dialog).</summary>
		internal static bool Loaded(Form dialog)
		{
			object panel = typeof(SectionsDialog).GetField("pnlProperties", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
			PropertyInfo loaded = typeof(PropSectionControl).GetProperty("IsDataLoaded", BindingFlags.Instance | BindingFlags.NonPublic);
			return ((System.Collections.IEnumerable)panel.GetType().GetProperty("Sections").GetValue(panel, null))
				.OfType<PropSectionControl>().Where(s => s.Visible).All(s => (bool)loaded.GetValue(s, null));
		}

		/// <summary>The section's address box (both wireless sections name theirs alike; the window holds the
		/// section's panel).</summary>
		static TextBox Box(Form dialog, string name)
		{
			return Controls(Section(dialog, name).SectionPanel).OfType<TextBox>().FirstOrDefault(t => t.Name == "textBoxIPAddressWireless");
		}

		/// <summary>The message the section's checkers set at its address box (their error provider's).</summary>
		static string Marked(Form dialog, string name)
		{
			Control box = Box(dialog, name);
			const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
			PropSectionControl section = Section(dialog, name);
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
