using System.Collections.Generic;
using Fenvevo.Tests.Database;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.CommSettings
{
	/// <summary>014's communication settings, from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class CommSettingsTests
	{
		/// <summary>The dialog opens on the device the add-device wizard added (its SNMP v3 method and privacy as the wizard stored them), with its read community.</summary>
		[Fact]
		public void TheDialogOpensOnADeviceTheWizardAdded()
		{
			var shown = DialogProgram.Run(new[] { "-o", "CommunicationSettings", "-a", "127.0.0.1", "-w", DiscoveredDevice.Workspace },
				"DeviceCommunicationSettingsDlg", "tbxReadCommunity", new[] { "tbxReadCommunity" }, new Dictionary<string, string>(), "btnCancel");
			Assert.Equal("public", shown["tbxReadCommunity"]);
		}

		/// <summary>`Fenvevo.exe -o CommunicationSettings -a 127.0.0.1 -w ws`: a read community typed in and saved is the device's.</summary>
		[Fact]
		public void ASettingSavedInTheDialogIsStoredWithTheDevice()
		{
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			Assert.True(DeviceListProgram.OnWorkspace(workspace, p => p.AddDevice("standin", "127.0.0.1",
				new Dictionary<string, string> { { "DISPLAY_NAME", "Stand-in" }, { "MODEL_NAME", DeviceListProgram.Model } })));

			var shown = DialogProgram.Run(new[] { "-o", "CommunicationSettings", "-a", "127.0.0.1", "-w", workspace },
				"DeviceCommunicationSettingsDlg", "tbxReadCommunity", new[] { "tbxReadCommunity" },
				new Dictionary<string, string> { { "tbxReadCommunity", "office" } }, "btnOk");

			Assert.Equal("public", shown["tbxReadCommunity"]);
			Assert.Equal("office", DialogProgram.ReadCommunity(workspace, "standin"));
		}
	}
}
