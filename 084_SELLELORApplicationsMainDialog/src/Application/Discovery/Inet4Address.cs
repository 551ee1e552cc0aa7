using System;
using System.Net;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
	/// <summary>
	/// An IPv4 address with its netmask: the network it lies in, that network's first, last and
	/// broadcast address, and the address after it. Without a mask it is a single host.
	/// </summary>
	internal class Inet4Address : BaseInetAddress
	{
		private readonly int ip;
		private readonly int mask = -1;

		public Inet4Address(string address, string netMask)
		{
			string resolved = Fenvevo.Core.Adaptors.Dns.Dns.IsValidIPv4(address)
				? address : Fenvevo.Core.Adaptors.Dns.Dns.ResolveIPv4(address)[0];
			ip = ToInt(resolved.Split('.'));
			if (netMask != null && netMask.Length > 0)
			{
				mask = FixNetmask(ToInt(netMask.Split('.')));
			}
		}

		/// <summary>The address with the host bits cleared, e.g. 192.168.1.0.</summary>
		public string NetworkAddress
		{
			get { return ToText(ip & mask); }
		}

		/// <summary>The prefix length of the mask, e.g. 24 for 255.255.255.0.</summary>
		public int GetMaskBitlength()
		{
			int bits = 0;
			for (int m = mask; m != 0; m <<= 1)
			{
				bits++;
			}
			return bits;
		}

		/// <summary>The first host of the network (the network address itself for a /31 or /32).</summary>
		public override string GetFirstIP()
		{
			int network = ip & mask;
			return ToText(GetMaskBitlength() < 31 ? network + 1 : network);
		}

		/// <summary>The last host of the network, the one before the broadcast address.</summary>
		public override string GetLastIP()
		{
			int broadcast = ip | ~mask;
			return ToText(GetMaskBitlength() < 31 ? broadcast - 1 : broadcast);
		}

		/// <summary>Null for a single host (no mask or a /32).</summary>
		public override string GetBroadcastAddress()
		{
			if (mask == -1)
			{
				return null;
			}
			return ToText(ip | ~mask);
		}

		/// <summary>
		/// The address after this one, or null once this one is lastIP or the last address of all.
		/// With lastIP null there is no end check.
		/// </summary>
		public override string GetNextIP(string lastIP)
		{
			if (lastIP != null && ToInt(lastIP.Split('.')) == ip || ip == -1)
			{
				return null;
			}
			return ToText(ip + 1);
		}

		private static string ToText(int address)
		{
			return ((address >> 24) & 0xFF) + "." + ((address >> 16) & 0xFF) + "." + ((address >> 8) & 0xFF) + "." + (address & 0xFF);
		}
	}
}
