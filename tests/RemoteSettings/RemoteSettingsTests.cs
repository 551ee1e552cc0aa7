using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Fenvevo.Device.Applications.DeviceRemoteSettings;
using Fenvevo.Device.Applications.DeviceRemoteSettings.Gui;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.RemoteSettingsController;
using Fenvevo.Tests.DeviceInfo;
using Fenvevo.Tests.MultiSet;
using Xunit;

namespace Fenvevo.Tests.RemoteSettings
{
	/// <summary>
	/// 072's registration and remote services on 081's controllers, 043's remote settings copy, on
	/// the discovered stand-in (its maintenance web service). Each test puts the stand-in's
	/// maintenance state back.
	/// </summary>
	[Collection("controllers")]
	public class RemoteSettingsTests : MarshalByRefObject
	{
		static readonly string State = Path.Combine(Environment.GetEnvironmentVariable("FENVEVO_DEVICE_DIR") ?? "/tmp/fenvevo-device", "maintenance.json");

		/// <summary>Runs one step in a program domain on the discovered workspace; the stand-in's maintenance state put back.</summary>
		static T InProgram<T>(Func<RemoteSettingsTests, T> step)
		{
			string workspace = DiscoveredDevice.Workspace;
			string kept = File.Exists(State) ? File.ReadAllText(State) : null;
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DeviceListProgram)domain.CreateInstanceAndUnwrap(typeof(DeviceListProgram).Assembly.FullName, typeof(DeviceListProgram).FullName);
				program.Open(workspace);
				return step((RemoteSettingsTests)domain.CreateInstanceAndUnwrap(typeof(RemoteSettingsTests).Assembly.FullName, typeof(RemoteSettingsTests).FullName));
			} finally {
				Domains.Unload(domain);
				if (kept != null) File.WriteAllText(State, kept); else File.Delete(State);
			}
		}

		[Fact]
		public void RegistrationReachesTheStandIn()
		{
			string id = DiscoveredDevice.DeviceId;
			string registered = InProgram(t => t.Register(id));
			Assert.Contains("\"access_code\": \"AC-" + id + "\"", registered);
			Assert.Contains("https://127.0.0.1/maintenance", registered);
		}

		public string Register(string id)
		{
			IDeviceRegistrationController controller = DeviceRegistrationControllerInitializer.GetDeviceRegistrationController(id, null);
			var registration = new DeviceRegistrationObj { RegistrationMode = DeviceRegistrationObj.RegistrationModeType.UseAccessCodeOnly, URL = "https://127.0.0.1/maintenance", AccessCode = "AC-" + id, Description = "test" };
			controller.SetRegistrationProxy(registration);
			controller.RegisterDevice(registration);
			return File.ReadAllText(State);
		}

		[Fact]
		public void RegistrationWithoutAccessCodeIsRefused()
		{
			Assert.Equal("False|True", InProgram(t => t.Validate(DiscoveredDevice.DeviceId)));
		}

		/// <summary>The registration window's check of its fields: the access code empty, then filled.</summary>
		public string Validate(string id)
		{
			var ui = new DeviceRegistrationUIController(DeviceRegistrationControllerInitializer.GetDeviceRegistrationController(id, null), id);
			using (var window = new DeviceRegistration(ui, id, null)) {
				window.CreateControl();
				window.Show();
				MethodInfo validate = typeof(DeviceRegistration).GetMethod("ValidateControls", BindingFlags.NonPublic | BindingFlags.Instance);
				bool empty = (bool)validate.Invoke(window, null);
				var accessCode = (Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox)typeof(DeviceRegistration).GetField("txtAccessCode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
				accessCode.Text = "AC1";
				bool filled = (bool)validate.Invoke(window, null);
				window.Close();
				return empty + "|" + filled;
			}
		}

		/// <summary>The device's remote settings go into a file (the wizard's source device and save-to-file) and, changed on the device, come back from it.</summary>
		[Fact]
		public void MultiSetCopiesRemoteSettingsThroughAFile()
		{
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "remote.xml");
			Assert.Equal("Monitor|5", InProgram(t => t.Copy(DiscoveredDevice.DeviceId, file)));
			Assert.Contains("Monitor", File.ReadAllText(file));
		}

		/// <summary>In the program's domain: Monitor and 5 set on the device and copied to the file, Manage and 7 set, the file copied back; the device's settings after.</summary>
		public string Copy(string id, string file)
		{
			IDeviceRemoteSettingsController controller = ControllerInitializer.GetRemoteSettingController(id, null);
			RemoteServicesObj settings = controller.GetSettingsValue();
			settings.ConnectionMode = RemoteServicesObj.ConnectionModeType.Monitor;
			settings.ExpirationTime = 5;
			controller.SetSettingsValue(settings);
			var copier = DeviceListProgram.Copier<RemoteSettingsMultiSetCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			VMBCopierTests.Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			VMBCopierTests.Closing(copier.Copy);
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
