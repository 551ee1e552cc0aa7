using System.Net;
using System.Net.Sockets;
using System.Threading;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.SnmpTrap;
using Xunit;

namespace Fenvevo.Tests.Desktop
{
	public class SnmpTrapTests
	{
		// SNMPv2c message head: SEQUENCE { INTEGER 1, OCTET STRING community, ... }.
		static byte[] Trap(string community)
		{
			byte[] c = System.Text.Encoding.ASCII.GetBytes(community);
			var b = new System.Collections.Generic.List<byte> { 0x30, (byte)(5 + c.Length), 0x02, 0x01, 0x01, 0x04, (byte)c.Length };
			b.AddRange(c);
			return b.ToArray();
		}

		[Fact]
		public void ReceiverFiresAnEventForTrapsOfItsCommunityOnly()
		{
			PropertyService.Set("SnmpTrap.Port", 16162);
			PropertyService.Set("SnmpTrap.Community", "secret");
			GlobalEventArgs got = null;
			var done = new ManualResetEvent(false);
			EventManagerFactory.GetEventManager().AddHandler(SnmpTrap.TRAP_EVENT, (s, e) => { got = e; done.Set(); });
			Assert.True(SnmpTrap.Instance.StartServer());
			try {
				using (var udp = new UdpClient()) {
					var to = new IPEndPoint(IPAddress.Loopback, 16162);
					byte[] other = Trap("public");
					udp.Send(other, other.Length, to);
					Assert.False(done.WaitOne(1000));
					byte[] t = Trap("secret");
					udp.Send(t, t.Length, to);
					Assert.True(done.WaitOne(5000));
				}
				Assert.Equal("127.0.0.1", got["address"]);
				Assert.Equal(1, got["version"]);
			} finally {
				SnmpTrap.Instance.StopServer();
			}
			Assert.False(SnmpTrap.Instance.Listening);
		}
	}
}
