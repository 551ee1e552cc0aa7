using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.DeviceInfo;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>042's network settings copier (on 044's window and 043's property file), on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class NetworkSettingsCopierTests : MarshalByRefObject
	{
		/// <summary>
		/// In one program session, the stand-in's network settings go into a file (source the device, save to
		/// file); the NetBEUI workgroup changed on the stand-in comes back from the file (source the file,
		/// destination the device): the read gave the device's full access back.
		/// </summary>
		[Fact]
		public void NetworkSettingsGoToAFileAndFromItBackToTheStandIn()
		{
			IDeviceController controller = DeviceController.GetController(DeviceListProgram.Model, new AdaptorParams(DiscoveredDevice.Address));
			string workgroup = Workgroup();
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "network.xml");
			try {
				InProgram(test => {
					test.Export(DiscoveredDevice.DeviceId, file);
					Assert.Contains("\"" + workgroup + "\"", File.ReadAllText(file));
					controller.SetProperty(10108, "CHANGED17");
					Assert.Equal("CHANGED17", Workgroup());
					test.Import(DiscoveredDevice.DeviceId, file);
				});
				Assert.Equal(workgroup, Workgroup());
			} finally {
				controller.SetProperty(10108, workgroup);
			}
		}

		/// <summary>
		/// The copy's network-administrator login over SNMP (024's LoginController, Level2) while another
		/// user keeps the stand-in's security lock unlocked: the login ends with the timeout, within the
		/// login's SNMP timeout (30 s), and leaves the other user's session unlocked.
		/// </summary>
		[Fact]
		public void SnmpLoginEndsWhileAnotherUserKeepsTheDeviceUnlocked()
		{
			const string LOCK = "1.3.6.1.4.1.1347.42.1.2.1.1.1.2.1";
			var target = new SnmpTarget(new SnmpParams(DiscoveredDevice.Address).ToHashtable());
			// another user's login (Admin/Admin, local authentication), as the stand-in takes it
			byte[] admin = { 5, (byte)'A', (byte)'d', (byte)'m', (byte)'i', (byte)'n', 5, (byte)'A', (byte)'d', (byte)'m', (byte)'i', (byte)'n', 1 };
			AdaptorFactory.Instance.GetSnmpAdaptor().SendSet(target, LOCK, new SnmpValue(SnmpWrapper.ASN_TYPE_OCTET_STRING, admin));
			try {
				Exception ended = null;
				var login = new System.Threading.Thread(() => {
					try { Fenvevo.Device.Controllers.LoginController.LoginController.GetLoginController(new AdaptorParams(DiscoveredDevice.Address), DeviceListProgram.Model, string.Empty)
						.Login(Fenvevo.Device.Controllers.LoginController.LoginController.LoginLevel.Level2, "Admin", "Admin", true); }
					catch (Exception ex) { ended = ex; }
				}) { IsBackground = true };
				login.Start();
				Assert.True(login.Join(TimeSpan.FromSeconds(90)), "the login still waits for the device's lock");
				Assert.IsType<DeviceControllerTimeoutException>(ended);
				Assert.Equal("F", AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, LOCK).ToValue(0).ToString());
			} finally {
				// a set that is no login locks it again
				AdaptorFactory.Instance.GetSnmpAdaptor().SendSet(target, LOCK, new SnmpValue(SnmpWrapper.ASN_TYPE_OCTET_STRING, new byte[] { (byte)'F' }));
			}
		}

		/// <summary>The wizard's source step offers a device for the copier before a source device is chosen.</summary>
		[Fact]
		public void SourceStepOffersTheDevice()
		{
			var step = new SourceDeviceStep { Parameters = new WizardParams { Copier = DeviceListProgram.Copier<NetworkSettingsCopier>() } };
			Assert.True(step.Controls.Find("rbDevice", true)[0].Enabled);
		}

		/// <summary>The stand-in's NetBEUI workgroup (kmNBworkgroup.1), read over SNMP past the controllers' caches.</summary>
		static string Workgroup()
		{
			var target = new SnmpTarget(new SnmpParams(DiscoveredDevice.Address).ToHashtable());
			return AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, "1.3.6.1.4.1.1347.99.187.1").ToValue(0).ToString();
		}

		static void InProgram(Action<NetworkSettingsCopierTests> step)
		{
			DeviceListProgram.OnWorkspace<NetworkSettingsCopierTests, bool>(DiscoveredDevice.Workspace, (program, test) => {
				// the window's sections, as the program loads them
				test.LoadAddIns();
				step(test);
				return true;
			});
		}

		public void LoadAddIns()
		{
			AddInTree.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns"));
		}

		/// <summary>In the program's domain: source the device, destination the file, copy.</summary>
		public void Export(string id, string file)
		{
			var copier = DeviceListProgram.Copier<NetworkSettingsCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			Closing(copier.Copy);
		}

		/// <summary>In the program's domain: source the file, destination the device, copy.</summary>
		public void Import(string id, string file)
		{
			var copier = DeviceListProgram.Copier<NetworkSettingsCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			copier.SetDestinationDevices(new List<string> { id });
			Closing(() => copier.SetSourceFile(file));
			Closing(copier.Copy);
		}

		/// <summary>Runs a step that shows a progress window and closes the window once it is finished.</summary>
		private static void Closing(Action step)
		{
			DateTime started = DateTime.Now;
			Timer closer = new Timer { Interval = 200 };
			closer.Tick += delegate {
				foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f is LoadingWindow || f is LoginDialog || f.GetType().Name.Contains("MessageBox")).ToList()) {
					Control[] stop = window.Controls.Find("btnStop", true);
					if (!(window is LoadingWindow) || stop.Length > 0 && stop[0].Enabled && stop[0].Text == ResourceService.GetString("close") || DateTime.Now - started > TimeSpan.FromSeconds(60))
						window.Close();
				}
			};
			closer.Start();
			try {
				step();
			} finally {
				closer.Stop();
				closer.Dispose();
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
