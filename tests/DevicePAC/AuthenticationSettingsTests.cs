using System;
using Fenvevo.Core.Workspace;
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
	}
}
