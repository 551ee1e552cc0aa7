/*
 * Chooses between IPv4 and IPv6 handling: Parse builds an Inet4Address when the Dns adaptor's IPv4
 * check passes or its IPv4 lookup returns any entry, and an Inet6Address otherwise. The static
 * helpers parse first and then call the chosen object's method, with a null mask when stepping to
 * the next address.
 */
namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
	internal abstract class BaseInetAddress
	{
		public abstract string GetFirstIP();
		public abstract string GetLastIP();
		public abstract string GetNextIP(string lastIP);
		public abstract string GetBroadcastAddress();

		public static BaseInetAddress Parse(string address, string netMask)
		{
			if (Fenvevo.Core.Adaptors.Dns.Dns.IsValidIPv4(address) || Fenvevo.Core.Adaptors.Dns.Dns.ResolveIPv4(address).Length > 0)
			{
				return new Inet4Address(address, netMask);
			}

			return new Inet6Address(address, netMask);
		}

		public static string GetBroadcastAddress(string address, string netMask)
		{
			return Parse(address, netMask).GetBroadcastAddress();
		}

		public static string GetNextIP(string currentIP, string lastIP)
		{
			return Parse(currentIP, null).GetNextIP(lastIP);
		}

		// keeps only the leading contiguous one-bits of the mask
		protected static int FixNetmask(int netmask)
		{
			int mask = netmask;
			int bitCount = 0;
			while ((mask & 0x80000000L) != 0L)
			{
				mask <<= 1;
				bitCount++;
			}

			mask = 0;
			for (int k = 0; k < bitCount; k++)
			{
				mask = (mask << 1) | 1;
			}

			mask <<= 32 - bitCount;
			return mask;
		}

		protected static int ToInt(string[] AddrList)
		{
			return (int.Parse(AddrList[3]) & 0xFF)
				+ ((int.Parse(AddrList[2]) << 8) & 0xFF00)
				+ ((int.Parse(AddrList[1]) << 16) & 0xFF0000)
				+ unchecked((int)((int.Parse(AddrList[0]) << 24) & 0xFF000000L));
		}
	}
}
