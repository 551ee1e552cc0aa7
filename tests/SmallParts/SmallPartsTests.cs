using System;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Tests.Adaptors;
using Fenvevo.Tests.Database;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.SmallParts
{
	/// <summary>The small parts' jobs (054, 068), run from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class SmallPartsTests
	{
		private static string[] Workspace()
		{
			return new[] { "-w", DiscoveredDevice.Workspace };
		}

		/// <summary>Device > Broadcast sends the chosen PDF, in its PJL envelope, to the device's port 9100.</summary>
		[Fact]
		public void TcpSendDataSendsAPdfToThePrintingPort()
		{
			string pdf = Path.Combine(Path.GetTempPath(), "broadcast-" + Guid.NewGuid().ToString("N") + ".pdf");
			File.WriteAllText(pdf, "%PDF-1.4 stand-in page " + Guid.NewGuid());
			string message = SmallPartsProgram.Run(Workspace(), "TcpSendData", "tbFile", pdf);
			Assert.Equal("Info", message); // broadcastOk's box; a failed device gives "Warning"
			string received = File.ReadAllText(Path.Combine(DeviceStandIn.StateDir, "tcp9100.log"));
			Assert.Contains("@PJL ENTER LANGUAGE=PDF" + Environment.NewLine + File.ReadAllText(pdf) + "\u001B%-12345X", received);
		}
	}
}
