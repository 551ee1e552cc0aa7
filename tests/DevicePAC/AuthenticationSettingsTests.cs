using System;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePAC;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Tests.DeviceInfo;
using Fenvevo.Tests.MultiSet;
using Xunit;

namespace Fenvevo.Tests.DevicePAC
{
	/// <summary>033's authentication settings window (its launcher, its dialogs) and Multi-Set's copy of the settings, on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class AuthenticationSettingsTests : MarshalByRefObject
	{
		/// <summary>In the workspace's domain: the device's login mode, server name, LDAP server and function login guest name (033's controller), then (when given) the login mode and server name written to it.</summary>
		public string ReadAndSave(string deviceId, SecurityValue.AuthenticationTypes? mode, string serverName)
		{
			IAuthSettingsController controller = ControllerInitializer.GetControllerAuth(deviceId);
			SecurityValue value = controller.GetSettingsValue();
			string read = value.AuthenticationType + "|" + value.ServerName + "|" + value.LDAPServerName + "|" + value.FunctionLoginValue.DefaultUserName;
			if (mode.HasValue) {
				value.AuthenticationType = mode;
				value.ServerName = serverName;
				Assert.True(controller.SetSettingsValue(value));
			}
			return read;
		}

		/// <summary>In the workspace's domain: Multi-Set's copy (the copier on the wizard's list) of the device to the file, or of the file to the device.</summary>
		public void Copy(string deviceId, string file, bool toFile)
		{
			AuthSettingsMultiSetCopier copier = DeviceListProgram.Copier<AuthSettingsMultiSetCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			if (toFile) {
				VMBCopierTests.Closing(() => copier.SetSourceDevice(deviceId));
				copier.SetDestinationFile(file);
			} else {
				copier.SetDestinationDevices(new List<string> { deviceId });
				VMBCopierTests.Closing(() => copier.SetSourceFile(file));
			}
			VMBCopierTests.Closing(copier.Copy);
		}

		/// <summary>
		/// The test's steps in one domain of their own on the workspace: each read and each copy makes its
		/// own controller, which reads the device (a new domain a step would only build the SOAP clients again).
		/// </summary>
		private static void InProgram(string workspace, Action<AuthenticationSettingsTests> steps)
		{
			DeviceListProgram.OnWorkspace<AuthenticationSettingsTests, bool>(workspace, (program, test) => { steps(test); return true; });
		}

		/// <summary>
		/// `-o AuthenticationSettings`: the other login mode and a server name chosen in the window, an
		/// LDAP server in its Advanced dialog and a guest name in its Function login dialog, OK: the
		/// device holds all four.
		/// </summary>
		[Fact]
		public void TheWindowAndItsDialogsSaveTheirSettingsOnTheDevice()
		{
			string workspace = DiscoveredDevice.Workspace, id = DiscoveredDevice.DeviceId, tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			InProgram(workspace, test => {
				string mode = test.ReadAndSave(id, null, null).StartsWith("Network") ? "Local" : "Network";
				var shown = CommSettings.DialogProgram.RunSteps(new[] { "-o", "AuthenticationSettings", "-a", DiscoveredDevice.Address, "-w", workspace }, "AuthenticationSettingsDlg",
					"radioButton" + mode + "=", "textBoxServerName=s" + tag, "buttonAdvanced", "textBoxLDAPServerName=l" + tag, "buttonOK",
					"buttonFunctionLogin", "tbDefUserName=g" + tag, "btnOk", "buttonOK");
				Assert.False(shown.ContainsKey("timeout"));
				Assert.Equal(mode + "|s" + tag + "|l" + tag + "|g" + tag, test.ReadAndSave(id, null, null));
			});
		}

		/// <summary>The device's settings go into a file (the wizard's source device and save-to-file) and, changed on the device, come back from it.</summary>
		[Fact]
		public void MultiSetCopiesTheSettingsToAFileAndBackToTheDevice()
		{
			string workspace = DiscoveredDevice.Workspace, id = DiscoveredDevice.DeviceId;
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "auth.xml");
			InProgram(workspace, test => {
				test.ReadAndSave(id, SecurityValue.AuthenticationTypes.Network, "multiset24.example");
				test.Copy(id, file, true);
				Assert.Contains("multiset24.example", File.ReadAllText(file));
				test.ReadAndSave(id, SecurityValue.AuthenticationTypes.Local, "other24.example");
				test.Copy(id, file, false);
				Assert.StartsWith("Network|multiset24.example|", test.ReadAndSave(id, null, null));
			});
		}
	}
}
