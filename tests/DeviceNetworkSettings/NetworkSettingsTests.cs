using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.Controllers;
using Xunit;

namespace Fenvevo.Tests.DeviceNetworkSettings
{
	/// <summary>
	/// Device > Network Settings (044's window) from the program's start on the discovered stand-in: the
	/// NetBEUI, AppleTalk and SNMPv3 sections show the stand-in's values and save a change to it, also after
	/// Device > Properties was opened and closed (034's window keeps the device's full access it took).
	/// </summary>
	[Collection("controllers")]
	public class NetworkSettingsTests : MarshalByRefObject
	{
		/// <summary>The window, opened after the properties window was closed, shows the stand-in's NetBEUI workgroup,
		/// AppleTalk and SNMPv3 state; all changed in their sections and saved (OK) are on the stand-in (SNMPv3 Off:
		/// kmGrowthModelSNMPv3enable 4), and a new window reads them back; then put back.</summary>
		[Fact]
		public void ChangesInThreeSectionsAreSavedToTheDevice()
		{
			string workgroup = Get(10108), appleTalk = Get(5077);
			string other = appleTalk == "On" ? "Off" : "On", group = workgroup == "NETSET17" ? "NETSET18" : "NETSET17";
			try {
				// the window first shows the stand-in's values
				Assert.Equal(new[] { workgroup, appleTalk, "On" }, Run(group, other));
				Assert.Equal(group, Get(10108));
				Assert.Equal(other, Get(5077));
				Assert.Contains(".1.3.6.1.4.1.1347.99.35.7.1 integer 4", File.ReadAllLines(Path.Combine(ControllersStandIn.StateDir, "device-mib.state")));
				Assert.Equal(new[] { group, other, "Off" }, Run(null, null));
			} finally {
				Controller().SetProperty(10108, workgroup);
				Controller().SetProperty(5077, appleTalk);
				Controller().SetProperty(10150, 3);
			}
		}

		static IDeviceController Controller()
		{
			return DeviceController.GetController("Stand-in MFP 1000", new AdaptorParams(DiscoveredDevice.Address));
		}

		static string Get(int id)
		{
			IDeviceController controller = Controller();
			controller.ClearCache();
			return ((RequestResult)controller.GetProperty(id)).getValue().ToString();
		}

		/// <summary>The program's Main on the discovered workspace in a domain of its own; the window's
		/// workgroup, AppleTalk and SNMPv3 state as shown, after setting them and SNMPv3 Off (and OK) when given. Device > Properties
		/// is opened first, and closed once it has connected and shows the device's location.</summary>
		static string[] Run(string workgroup, string appleTalk)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (NetworkSettingsTests)domain.CreateInstanceAndUnwrap(typeof(NetworkSettingsTests).Assembly.FullName, typeof(NetworkSettingsTests).FullName);
				return program.RunProgram(DiscoveredDevice.Workspace, workgroup, appleTalk);
			} finally {
				Domains.Unload(domain);
			}
		}

		public string[] RunProgram(string workspace, string workgroup, string appleTalk)
		{
			string[] shown = null;
			string step = "menu";
			DateTime end = DateTime.Now.AddSeconds(90);
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					Form[] open = Application.OpenForms.Cast<Form>().ToArray();
					Form wizard = open.FirstOrDefault(f => f.GetType().Name == "BaseDiscoverDlg");
					Form dialog = open.FirstOrDefault(f => f.GetType().Name == "DeviceNetworkSettingsDlg");
					Form message = open.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
					Form properties = open.FirstOrDefault(f => f.GetType().Name == "SingleDevicePropDlg");
					if (wizard != null) {
						wizard.Close();
					} else if (step == "done" || DateTime.Now > end) {
						foreach (Form form in open.Reverse())
							form.Close();
						Application.ExitThread();
					} else if (step == "menu") {
						// the device list shows the device: select it, then Device > Properties
						DataGridView list = WorkbenchForm.Instance == null || !WorkbenchForm.Instance.Visible ? null
							: Controls(WorkbenchForm.Instance).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
						if (list == null)
							return;
						list.Rows[0].Selected = true;
						step = "properties";
						ToolStripMenuItem device = WorkbenchForm.Instance.MainMenuStrip.Items.OfType<KMMenuItem>().Single(i => i.ID == "Device");
						device.ShowDropDown();
						device.HideDropDown();
						device.DropDownItems.OfType<KMMenuItem>().Single(i => i.ID == "DeviceProperties").PerformClick();
					} else if (step == "properties") {
						// the properties window, once connected (OK on) and showing the stand-in's location, is closed; then Device > Network Settings
						if (properties == null || !((Control)properties.AcceptButton).Enabled || properties.Controls.Find("tbxSysLocation", true)[0].Text == "")
							return;
						properties.Close();
						step = "loading";
						WorkbenchForm.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
							.SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
							.First(i => i.Text == "Network Settings").PerformClick();
					} else if (step == "loading" && dialog != null) {
						// the NetBEUI section's workgroup (the SMB server section names its box alike)
						TextBox group = Controls(dialog).OfType<TextBox>().FirstOrDefault(t => t.Name == "tbxWorkgroup"
							&& t.Parent != null && t.Parent.Tag is int && (int)t.Parent.Tag == 10108);
						RadioButton on = Controls(dialog).OfType<RadioButton>().FirstOrDefault(r => r.Name == "radioAppleTalkOn");
						RadioButton off = Controls(dialog).OfType<RadioButton>().FirstOrDefault(r => r.Name == "radioAppleTalkOff");
						RadioButton v3 = Controls(dialog).OfType<RadioButton>().FirstOrDefault(r => r.Name.StartsWith("radioSnmpV3O") && r.Checked);
						if (group == null || group.Text == "" || !on.Checked && !off.Checked || v3 == null)
							return;
						shown = new[] { group.Text, on.Checked ? "On" : "Off", v3.Name.Substring(11) };
						if (workgroup == null) {
							step = "done";
							return;
						}
						group.Text = workgroup;
						(appleTalk == "On" ? on : off).Checked = true;
						Controls(dialog).OfType<RadioButton>().First(r => r.Name == "radioSnmpV3Off").Checked = true;
						step = "saving";
						Button ok = Controls(dialog).OfType<Button>().First(b => b.Text == "OK");
						dialog.BeginInvoke((Action)ok.PerformClick);
					} else if (step == "saving") {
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
			return shown;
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
