using System.Collections;
using System.Threading;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Services.SnmpDiscovery;
using Xunit;

namespace Fenvevo.Tests.DeviceList
{
	[Collection("controllers")]
	public class SnmpDiscoveryTests
	{
		/// <summary>The model name the stand-in reports now (kcprtGeneralModelName.1; the adaptor tests set it).</summary>
		internal static string ReportedModel()
		{
			SnmpData data = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(new SnmpTarget(new SnmpParams("127.0.0.1").ToHashtable()), "1.3.6.1.4.1.1347.43.5.1.1.1.1");
			return System.Text.Encoding.UTF8.GetString(data.ToValue(0).Octet);
		}

		/// <summary>A range discovery of 127.0.0.1 (the stand-in) identifies it (brand, model, serial, MAC) and fires NEW_DEVICE_DEVENT, then ends.</summary>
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
				Assert.Equal(ReportedModel(), found["model-name"]);
				Assert.Equal("Jalrovik", found["brand-name"]);
				Assert.Equal("STANDIN0000001", found["serial-number"]);
				Assert.Matches("^[0-9A-F]{12}$", (string)found["mac-address"]);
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
