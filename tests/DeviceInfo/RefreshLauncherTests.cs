using System.Collections.Generic;
using Fenvevo.Tests.Controllers;
using Fenvevo.Tests.Database;
using Xunit;

namespace Fenvevo.Tests.DeviceInfo
{
	/// <summary>028's launcher "RefreshProperties", run from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class RefreshLauncherTests
	{
		[Fact]
		public void RefreshPropertiesReadsTheDeviceAtTheAddressIntoTheWorkspace()
		{
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			Assert.True(DeviceListProgram.OnWorkspace(workspace, p => p.AddDevice("dev-1", "127.0.0.1",
				new Dictionary<string, string> { { "DISPLAY_NAME", "Front office" }, { "MODEL_NAME", DeviceListProgram.Model } })));

			// A launcher that opens no window ends the launch pad with 1 (006).
			Assert.Equal(1, DeviceListProgram.Run("-o RefreshProperties -a 127.0.0.1 -w \"" + workspace + "\""));

			// The stand-in's counter of monochrome pages (016's operator), polled by 063 into the device's row.
			Assert.Equal("1234", DeviceListProgram.OnWorkspace(workspace, p => p.Get("dev-1", "PRINTED_PAGE_MONOCHROME")));
		}
	}
}
