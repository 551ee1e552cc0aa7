using System.Collections;
using System.Threading;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Services.SnmpDiscovery;
using Xunit;

namespace Fenvevo.Tests.DeviceList
{
	[Collection("device")]
	public class SnmpDiscoveryTests
	{
		/// <summary>A range discovery of 127.0.0.1 (the stand-in) identifies it and fires NEW_DEVICE_DEVENT with its model, then ends.</summary>
		[Fact]
		public void RangeDiscoveryFiresNewDeviceWithTheStandInsModel()
		{
			Hashtable found = null;
			ManualResetEvent fired = new ManualResetEvent(false);
			GlobalEventHandler handler = (s, e) => { found = (Hashtable)e.GetProperties(); fired.Set(); };
			EventManagerFactory.GetEventManager().AddHandler("NEW_DEVICE_DEVENT", handler);
			try {
				SnmpDiscovery discovery = new SnmpDiscovery();
				string handle = discovery.StartNetworkDiscovery(new Hashtable {
					{ "snmp-discovery:range-start", "127.0.0.1" }, { "snmp-discovery:range-end", "127.0.0.1" },
					{ "snmp-discovery:snmp-timeout", 2 }, { "snmp-discovery:snmp-retry", 1 } });
				Assert.True(fired.WaitOne(60000));
				Assert.Equal("Stand-in MFP 1000", found["model-name"]);
				Assert.Equal("127.0.0.1", ((Hashtable)found["target-info"])["address"]);
				Assert.False(string.IsNullOrEmpty((string)found["device-id"]));
				for (int i = 0; i < 300 && discovery.IsDiscoveryActive(handle); i++) Thread.Sleep(100);
				Assert.False(discovery.IsDiscoveryActive(handle));
			} finally {
				EventManagerFactory.GetEventManager().RemoveHandler("NEW_DEVICE_DEVENT", handler);
			}
		}
	}
}
