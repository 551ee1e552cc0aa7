using System.Collections.Generic;
using System.Threading;
using Fenvevo.Tests.Controllers;
using Xunit;

namespace Fenvevo.Tests.Polling
{
	[Collection("controllers")]
	public class PollingTests
	{
		private const string AssetOid = "1.3.6.1.4.1.1347.99.1.1";

		private static string SnmpString(string oid)
		{
			var target = new Fenvevo.Core.Adaptors.Snmp.SnmpTarget(new Fenvevo.Core.Adaptors.Snmp.SnmpParams(ControllersStandIn.Address).ToHashtable());
			return System.Text.Encoding.UTF8.GetString(Fenvevo.Core.Adaptors.AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, oid).ToValue(0).Octet);
		}

		/// <summary>
		/// A discovered device (NEW_DEVICE_DEVENT) gets its initial polling (PID_INIT): the stand-in's
		/// values go into a new device record of the workspace, and its connection is saved.
		/// </summary>
		[Fact]
		public void DiscoveredDeviceIsPolledIntoItsRecord()
		{
			using (var run = PollingProgram.Start()) {
				run.Inside.Discover("dev-poll", ControllersStandIn.Address, ControllersStandIn.Model);
				for (int i = 0; i < 60 && run.Inside.ConnectionAddress("dev-poll") == null; i++)
					Thread.Sleep(500);
				Dictionary<string, string> device = run.Inside.Device("dev-poll");
				Assert.NotNull(device);
				Assert.Equal(SnmpString("1.3.6.1.4.1.1347.43.5.1.1.1.1"), device["MODEL_NAME"]);
				Assert.Equal(ControllersStandIn.Address, device["IP_ADDRESS"]);
				Assert.Equal("loopback", device["SYS_LOCATION"]);
				Assert.Equal(ControllersStandIn.Address, run.Inside.ConnectionAddress("dev-poll"));
			}
		}
	
		/// <summary>A section of a device dialog shows a property through its flow controller, and writes the value typed in.</summary>
		[Fact]
		public void SectionReadsAndWritesItsPropertyThroughTheFlowController()
		{
			string before = SnmpString(AssetOid);
			string typed = "A-" + System.DateTime.Now.Ticks % 100000;
			using (var run = PollingProgram.Start()) {
				run.Inside.SaveConnection("dev-asset", ControllersStandIn.Address, ControllersStandIn.Model);
				Assert.Equal(before + "|True", run.Inside.ShowAndSaveAsset("dev-asset", typed));
			}
			Assert.Equal(typed, SnmpString(AssetOid));
		}
	}
}
