using System;
using System.IO;
using System.Threading;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Applications.DevicePAC;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Xunit;

namespace Fenvevo.Tests.DevicePAC
{
	/// <summary>033's authentication settings saved on the stand-in as the dialog's OK saves them (the controller ControllerInitializer gives).</summary>
	[Collection("controllers")]
	public class AuthenticationSettingsTests : MarshalByRefObject
	{
		/// <summary>In the workspace's domain: the settings the device holds, then (when given) the login mode and server name written to it.</summary>
		public string ReadAndSave(string workspace, string deviceId, SecurityValue.AuthenticationTypes? mode, string serverName)
		{
			new DiscoveredDevice().Open(workspace);
			IAuthSettingsController controller = ControllerInitializer.GetControllerAuth(deviceId);
			SecurityValue value = controller.GetSettingsValue();
			string read = value.AuthenticationType + "|" + value.ServerName;
			if (mode.HasValue) {
				value.AuthenticationType = mode;
				value.ServerName = serverName;
				Assert.True(controller.SetSettingsValue(value));
			}
			return read;
		}

		/// <summary>In the workspace's domain: the LDAP server and the function login's guest name the device holds, then (when given) those written as the advanced and function login dialogs give them to the window's OK.</summary>
		public string ReadAndSaveFurther(string workspace, string deviceId, string ldapServer, string guestName)
		{
			new DiscoveredDevice().Open(workspace);
			IAuthSettingsController controller = ControllerInitializer.GetControllerAuth(deviceId);
			SecurityValue value = controller.GetSettingsValue();
			string read = value.LDAPServerName + "|" + value.FunctionLoginValue.DefaultUserName;
			if (ldapServer != null) {
				value.LDAPServerName = ldapServer;
				value.FunctionLoginValue.DefaultUserName = guestName;
				Assert.True(controller.SetSettingsValue(value));
			}
			return read;
		}

		/// <summary>In the workspace's domain: Multi-Set's copy of the file's settings to the device (043's service, as the wizard runs it); the copy's result.</summary>
		public string CopyFromFile(string workspace, string deviceId, string model, string file)
		{
			new DiscoveredDevice().Open(workspace);
			AuthSettingsService service = new AuthSettingsService();
			service.SetDestinationType(model);
			object read = Step(p => service.SetSourceFile(file, p));
			if (!service.IsInitialized)
				return "read: " + read;
			service.AddDestinationDevice(deviceId);
			return Convert.ToString(Step(service.Copy));
		}

		private static object Step(Action<UpdateProgressParams> step)
		{
			ServiceMessageSaver sender = new ServiceMessageSaver();
			UpdateProgressParams updateParams = new UpdateProgressParams(sender, new ManualResetEvent(false), false);
			step(updateParams);
			return updateParams.FinishEvent.WaitOne(60000) ? sender.Result : "timed out";
		}

		private static string InProgram(string workspace, string deviceId, SecurityValue.AuthenticationTypes? mode, string serverName)
		{
			AppDomain domain = AppDomain.CreateDomain("pac " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var test = (AuthenticationSettingsTests)domain.CreateInstanceAndUnwrap(typeof(AuthenticationSettingsTests).Assembly.FullName, typeof(AuthenticationSettingsTests).FullName);
				return test.ReadAndSave(workspace, deviceId, mode, serverName);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		[Fact]
		public void TheLoginModeAndServerNameAreSavedOnTheDevice()
		{
			string workspace = DiscoveredDevice.Workspace, id = DiscoveredDevice.DeviceId;
			InProgram(workspace, id, SecurityValue.AuthenticationTypes.Network, "auth24.example");
			Assert.Equal("Network|auth24.example", InProgram(workspace, id, null, null));
			InProgram(workspace, id, SecurityValue.AuthenticationTypes.Local, "auth24.example");
			Assert.Equal("Local|auth24.example", InProgram(workspace, id, null, null));
		}
	
		[Fact]
		public void TheAdvancedAndFunctionLoginSettingsAreSavedOnTheDevice()
		{
			string workspace = DiscoveredDevice.Workspace, id = DiscoveredDevice.DeviceId;
			Func<string, string, string> run = (ldap, guest) => {
				AppDomain domain = AppDomain.CreateDomain("pac " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
				try {
					var test = (AuthenticationSettingsTests)domain.CreateInstanceAndUnwrap(typeof(AuthenticationSettingsTests).Assembly.FullName, typeof(AuthenticationSettingsTests).FullName);
					return test.ReadAndSaveFurther(workspace, id, ldap, guest);
				} finally {
					Fenvevo.Tests.Domains.Unload(domain);
				}
			};
			run("ldap39.example", "Guest39");
			Assert.Equal("ldap39.example|Guest39", run(null, null));
		}

		[Fact]
		public void MultiSetCopiesTheSettingsOfAFileToTheDevice()
		{
			string workspace = DiscoveredDevice.Workspace, id = DiscoveredDevice.DeviceId;
			string file = Path.Combine(Path.GetTempPath(), "auth-" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(file, "<?xml version=\"1.0\"?><DeviceAuthenticationSettings_v5_2><AuthenticationType value=\"Network\" />"
				+ "<ServerName value=\"multiset24.example\" /></DeviceAuthenticationSettings_v5_2>");
			AppDomain domain = AppDomain.CreateDomain("multiset " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var test = (AuthenticationSettingsTests)domain.CreateInstanceAndUnwrap(typeof(AuthenticationSettingsTests).Assembly.FullName, typeof(AuthenticationSettingsTests).FullName);
				Assert.Equal("", test.CopyFromFile(workspace, id, DiscoveredDevice.Columns("MODEL_NAME"), file));
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
				File.Delete(file);
			}
			Assert.Equal("Network|multiset24.example", InProgram(workspace, id, null, null));
		}
	}
}
