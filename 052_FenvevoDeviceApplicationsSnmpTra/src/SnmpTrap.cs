using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Device.Applications.SnmpTrap
{
	/// <summary>
	/// The SNMP trap receiver: while started, it listens on UDP port 162 for SNMPv1 and v2c traps
	/// and logs each one whose community is the one set on the options page (SnmpTrap.Community).
	/// </summary>
	public class SnmpTrap
	{
		public const int TRAP_PORT = 162;
		const byte SEQUENCE = 0x30, INTEGER = 0x02, OCTET_STRING = 0x04, TRAP_V1 = 0xA4, TRAP_V2 = 0xA7;
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		static readonly SnmpTrap instance = new SnmpTrap();

		UdpClient client;
		string community;

		public static SnmpTrap Instance {
			get { return instance; }
		}

		public bool Listening {
			get { lock (this) return client != null; }
		}

		/// <summary>Starts listening; false when the port cannot be had.</summary>
		public bool StartServer()
		{
			lock (this) {
				if (client != null) return true;
				community = PropertyService.Get<string>("SnmpTrap.Community", "public");
				try {
					client = new UdpClient(new IPEndPoint(IPAddress.Any, TRAP_PORT));
				} catch (SocketException ex) {
					logger.Error("SnmpTrap: cannot listen on port " + TRAP_PORT, ex);
					return false;
				}
				new Thread(Receive) { IsBackground = true, Name = "SnmpTrap" }.Start(client);
				logger.Info("SnmpTrap: listening on port " + TRAP_PORT);
				return true;
			}
		}

		public void StopServer()
		{
			lock (this) {
				if (client == null) return;
				client.Close();
				client = null;
			}
			logger.Info("SnmpTrap: stopped");
		}

		void Receive(object state)
		{
			UdpClient udp = (UdpClient)state;
			while (true) {
				IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
				byte[] data;
				try {
					data = udp.Receive(ref from);
				} catch (Exception) {
					return;
				}
				string trapCommunity;
				byte pdu;
				if (!ParseTrap(data, out trapCommunity, out pdu)) {
					logger.Debug("SnmpTrap: not a trap from " + from);
				} else if (trapCommunity != community) {
					logger.Debug("SnmpTrap: trap from " + from + " with another community dropped");
				} else {
					logger.Info("SnmpTrap: " + (pdu == TRAP_V1 ? "v1" : "v2c") + " trap from " + from.Address);
				}
			}
		}

		/// <summary>Reads the community and the PDU type of an SNMP message: SEQUENCE { version, community, PDU }.</summary>
		static bool ParseTrap(byte[] d, out string trapCommunity, out byte pdu)
		{
			trapCommunity = null;
			pdu = 0;
			int pos = 0, len;
			if (!Header(d, ref pos, SEQUENCE, out len)) return false;
			if (!Header(d, ref pos, INTEGER, out len)) return false;
			pos += len;
			if (!Header(d, ref pos, OCTET_STRING, out len) || pos + len > d.Length) return false;
			trapCommunity = Encoding.UTF8.GetString(d, pos, len);
			pos += len;
			if (pos >= d.Length) return false;
			pdu = d[pos];
			return pdu == TRAP_V1 || pdu == TRAP_V2;
		}

		static bool Header(byte[] d, ref int pos, byte tag, out int len)
		{
			len = 0;
			if (pos + 2 > d.Length || d[pos] != tag) return false;
			pos++;
			int b = d[pos++];
			if ((b & 0x80) == 0) {
				len = b;
				return true;
			}
			for (int n = b & 0x7F; n > 0; n--) {
				if (pos >= d.Length) return false;
				len = (len << 8) | d[pos++];
			}
			return true;
		}
	}
}
