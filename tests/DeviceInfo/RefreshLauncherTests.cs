using System.IO;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Workspace;
using Fenvevo.Tests.Workspace;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Fenvevo.Tests.DeviceInfo
{
	/// <summary>028's launcher "RefreshProperties", run from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class RefreshLauncherTests
	{
		/// <summary>
		/// On a copy of the workspace the Add Device wizard's discovery wrote, with the device's monochrome
		/// counter emptied: `Fenvevo.exe -o RefreshProperties -a 127.0.0.1 -w ws` reads the stand-in's counter
		/// (016's operator, polled by 063) into the device's row again.
		/// </summary>
		[Fact]
		public void RefreshPropertiesReadsTheDeviceAtTheAddressIntoTheWorkspace()
		{
			string workspace = WorkspaceJobsProgram.CopyOfDiscoveredWorkspace();
			var database = new FbConnectionStringBuilder(FirebirdDbController.GetConnectionString(Path.Combine(workspace, WorkspaceManager.DatabaseFileName))) { Enlist = false };
			using (var connection = new FbConnection(database.ConnectionString)) {
				connection.Open();
				new FbCommand("UPDATE DEV_DEVICE_INFO SET PRINTED_PAGE_MONOCHROME = NULL", connection).ExecuteNonQuery();
			}
			string deviceId = DiscoveredDevice.DeviceId;
			Assert.True(string.IsNullOrEmpty(DeviceListProgram.OnWorkspace(workspace, p => p.Get(deviceId, "PRINTED_PAGE_MONOCHROME"))));

			DeviceListProgram.Run("-o RefreshProperties -a 127.0.0.1 -w \"" + workspace + "\"");

			Assert.Equal("1234", DeviceListProgram.OnWorkspace(workspace, p => p.Get(deviceId, "PRINTED_PAGE_MONOCHROME")));
		}
	}
}
