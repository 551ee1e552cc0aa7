using System;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Device.Applications.DeviceRemoteSettings;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Tests.CommSettings;
using Fenvevo.Tests.DeviceInfo;
using Fenvevo.Tests.MultiSet;
using Xunit;

namespace Fenvevo.Tests.RemoteSettings
{
	/// <summary>
	/// 072's registration and remote services windows (their launchers) on 081's controllers, 043's
	/// remote settings copy, on the discovered stand-in (its maintenance web service). Each test
	/// puts the stand-in's maintenance state back.
	/// </summary>
	[Collection("controllers")]
	public class RemoteSettingsTests : MarshalByRefObject
	{
		static readonly string State = Path.Combine(Environment.GetEnvironmentVariable("FENVEVO_DEVICE_DIR") ?? "/tmp/fenvevo-device", "maintenance.json");

		/// <summary>Runs the work with the stand-in's maintenance state put back after it.</summary>
		static T Kept<T>(Func<T> work)
		{
			string kept = File.Exists(State) ? File.ReadAllText(State) : null;
			try {
				return work();
			} finally {
				if (kept != null) File.WriteAllText(State, kept); else File.Delete(State);
			}
		}

		static string[] Launcher(string name)
		{
			return new[] { "-o", name, "-a", DiscoveredDevice.Address, "-w", DiscoveredDevice.Workspace };
		}

		/// <summary>`-o DeviceRegistration`: OK without an access code is refused with the checker's message; with one, the stand-in holds the registration.</summary>
		[Fact]
		public void RegistrationWindowRefusesAnEmptyAccessCodeAndRegisters()
		{
			string code = "AC-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			string registered = Kept(() => {
				var shown = DialogProgram.RunSteps(Launcher("DeviceRegistration"), "DeviceRegistration",
					"txtURL=https://127.0.0.1/maintenance", "buttonOK", "txtAccessCode=" + code, "buttonOK");
				Assert.True(shown.ContainsKey("message"));
				return File.ReadAllText(State);
			});
			Assert.Contains("\"access_code\": \"" + code + "\"", registered);
			Assert.Contains("https://127.0.0.1/maintenance", registered);
		}

		/// <summary>
		/// `-o RemoteSettings`: Monitor and 5 hours chosen, OK; Multi-Set copies the device's settings
		/// into a file (the wizard's source device and save-to-file) and, once they are changed on the
		/// device, from the file back into the device.
		/// </summary>
		[Fact]
		public void RemoteServicesWindowSavesAndMultiSetCopiesThemThroughAFile()
		{
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "remote.xml");
			string id = DiscoveredDevice.DeviceId;
			Assert.Equal("Monitor|5", Kept(() => {
				DialogProgram.RunSteps(Launcher("RemoteSettings"), "RemoteServices", "comboConnectionMode=Monitor", "numExpirationTime=5", "buttonOK");
				return DeviceListProgram.OnWorkspace<RemoteSettingsTests, string>(DiscoveredDevice.Workspace, (program, test) => test.Copy(id, file));
			}));
			Assert.Contains("Monitor", File.ReadAllText(file));
		}

		/// <summary>A remote services settings node with a comment among its settings: the settings after the comment are read.</summary>
		[Fact]
		public void RemoteServicesSettingsAreReadPastAComment()
		{
			var doc = new System.Xml.XmlDocument();
			doc.LoadXml("<RemoteServices><!-- office MFP --><ConnectionMode value=\"Monitor\" /><ExpirationTime value=\"5\" /></RemoteServices>");
			var settings = new RemoteServicesObj();
			settings.Deserialize(doc.DocumentElement);
			Assert.Equal(RemoteServicesObj.ConnectionModeType.Monitor, settings.ConnectionMode);
			Assert.Equal(5, settings.ExpirationTime);
		}

		/// <summary>In the program's domain: the device copied to the file, Manage and 7 set, the file copied back; the device's settings after.</summary>
		public string Copy(string id, string file)
		{
			var copier = DeviceListProgram.Copier<RemoteSettingsMultiSetCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			VMBCopierTests.Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			VMBCopierTests.Closing(copier.Copy);
			IDeviceRemoteSettingsController controller = ControllerInitializer.GetRemoteSettingController(id, null);
			RemoteServicesObj settings = controller.GetSettingsValue();
			settings.ConnectionMode = RemoteServicesObj.ConnectionModeType.Manage;
			settings.ExpirationTime = 7;
			controller.SetSettingsValue(settings);
			copier = DeviceListProgram.Copier<RemoteSettingsMultiSetCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			copier.SetDestinationDevices(new List<string> { id });
			VMBCopierTests.Closing(() => copier.SetSourceFile(file));
			VMBCopierTests.Closing(copier.Copy);
			RemoteServicesObj read = ControllerInitializer.GetRemoteSettingController(id, null).GetSettingsValue();
			return read.ConnectionMode + "|" + read.ExpirationTime;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
