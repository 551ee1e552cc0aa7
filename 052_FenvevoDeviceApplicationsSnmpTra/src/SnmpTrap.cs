using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Applications.SnmpTrap
{
	/// <summary>
	/// The SNMP trap receiver: listens on UDP (port "SnmpTrap.Port", 162 by default) and fires
	/// TRAP_EVENT for each trap whose community is "SnmpTrap.Community", with the sender's
	/// "address", the "community", the "version" and the whole message as "data".
	/// </summary>
	public sealed class SnmpTrap
	{
		public const string TRAP_EVENT = "SNMP_TRAP_RECEIVED";
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		static readonly SnmpTrap instance = new SnmpTrap();
		UdpClient client;
		string community;

		SnmpTrap() { }

		public static SnmpTrap Instance { get { return instance; } }

		public bool Listening { get { return client != null; } }

		/// <summary>Starts receiving; false when the port cannot be bound.</summary>
		public bool StartServer()
		{
			if (client != null) return true;
			community = PropertyService.Get<string>("SnmpTrap.Community", "public");
			try {
				client = new UdpClient(new IPEndPoint(IPAddress.Any, PropertyService.Get("SnmpTrap.Port", 162)));
			} catch (SocketException ex) {
				logger.Error("SnmpTrap.StartServer", ex);
				return false;
			}
			var thread = new Thread(Receive) { IsBackground = true, Name = "SnmpTrap" };
			thread.Start(client);
			return true;
		}

		public void StopServer()
		{
			UdpClient c = client;
			client = null;
			if (c != null) c.Close();
		}

		void Receive(object state)
		{
			UdpClient c = (UdpClient)state;
			while (true) {
				IPEndPoint from = null;
				byte[] data;
				try {
					data = c.Receive(ref from);
				} catch (Exception) {
					return; // closed by StopServer
				}
				int version;
				string trapCommunity;
				if (!ReadHeader(data, out version, out trapCommunity) || trapCommunity != community) continue;
				var e = new GlobalEventArgs(TRAP_EVENT);
				e["address"] = from.Address.ToString();
				e["community"] = trapCommunity;
				e["version"] = version;
				e["data"] = data;
				EventManagerFactory.GetEventManager().FireAsynchronizedEvent(TRAP_EVENT, this, e);
			}
		}

		/// <summary>Reads the version and community at the head of an SNMP message (SEQUENCE { INTEGER, OCTET STRING, ... }).</summary>
		internal static bool ReadHeader(byte[] data, out int version, out string trapCommunity)
		{
			version = -1;
			trapCommunity = null;
			int pos = 0;
			int len;
			if (!ReadTag(data, ref pos, 0x30, out len)) return false;
			if (!ReadTag(data, ref pos, 0x02, out len) || len > 4) return false;
			version = 0;
			for (int i = 0; i < len; i++) version = (version << 8) | data[pos++];
			if (!ReadTag(data, ref pos, 0x04, out len) || pos + len > data.Length) return false;
			trapCommunity = Encoding.ASCII.GetString(data, pos, len);
			return true;
		}

		static bool ReadTag(byte[] data, ref int pos, byte tag, out int len)
		{
			len = 0;
			if (pos + 2 > data.Length || data[pos++] != tag) return false;
			int first = data[pos++];
			if (first < 0x80) {
				len = first;
				return true;
			}
			int n = first & 0x7F;
			if (n > 3 || pos + n > data.Length) return false;
			for (int i = 0; i < n; i++) len = (len << 8) | data[pos++];
			return true;
		}
	}
}
