using System.Collections.Generic;
using Fenvevo.Tests.Database;
using Xunit;

namespace Fenvevo.Tests.CommSettings
{
	/// <summary>014's communication settings, from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class CommSettingsTests
	{
		/// <summary>The dialog opens on the device the add-device wizard added (its SNMP v3 method and privacy as the wizard stored them: MD5, DES), with its read community.</summary>
		[Fact]
		public void TheDialogOpensOnADeviceTheWizardAdded()
		{
			var shown = DialogProgram.Run(new[] { "-o", "CommunicationSettings", "-a", "127.0.0.1", "-w", DiscoveredDevice.Workspace },
				"DeviceCommunicationSettingsDlg", "tbxReadCommunity", new[] { "tbxReadCommunity", "cmbMethod", "cmbType" }, new Dictionary<string, string>(), "btnCancel");
			Assert.Equal("public", shown["tbxReadCommunity"]);
			Assert.Equal("MD5", shown["cmbMethod"]);
			Assert.Equal("DES", shown["cmbType"]);
		}

		/// <summary>
		/// A device File > Import File added from a .kv3 file (041, which holds no SNMP v3 settings):
		/// `Fenvevo.exe -o CommunicationSettings -a 127.0.0.1 -w ws` opens on it, and a read community typed in and saved is the device's.
		/// </summary>
		[Fact]
		public void TheDialogOpensOnAnImportedDeviceAndSavesItsSetting()
		{
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			string kv3 = System.IO.Path.Combine(WorkspaceProgram.NewWorkspaceFolder(), "one.kv3");
			Workspace.WorkspaceJobsTests.WriteKv3(kv3, new[] { "127.0.0.1" });
			using (var run = Workspace.WorkspaceJobsProgram.Start(workspace,
				"028_DeviceInfo.addin", "041_Kv3Import.addin", "047_DeviceConnection.addin", "051_SnmpDiscovery.addin", "063_DeviceInfoPolling.addin")) {
				Assert.Empty(run.Inside.ClickMenu("File", "ImportFile", kv3));
				Assert.Equal(1, run.Inside.ListedDevices(1));
				// the import's polling writes the device's connection after its record
				for (int i = 0; i < 60 && Connected(workspace) == null; i++) System.Threading.Thread.Sleep(1000);
			}

			// the community saved is the stand-in's other one: the device's polling, which the program's exit waits
			// for, then ends at once (a community the device does not answer waits for the SNMP timeout)
			var shown = DialogProgram.Run(new[] { "-o", "CommunicationSettings", "-a", "127.0.0.1", "-w", workspace },
				"DeviceCommunicationSettingsDlg", "tbxReadCommunity", new[] { "tbxReadCommunity" },
				new Dictionary<string, string> { { "tbxReadCommunity", "private" } }, "btnOk");

			Assert.Equal("public", shown["tbxReadCommunity"]);
			Assert.Equal("private", DialogProgram.ReadCommunity(workspace, "PD_KYKV3DEV1"));
		}

		static string Connected(string workspace)
		{
			try {
				return DialogProgram.ReadCommunity(workspace, "PD_KYKV3DEV1");
			} catch (System.Exception) {
				return null;
			}
		}
	}
}
