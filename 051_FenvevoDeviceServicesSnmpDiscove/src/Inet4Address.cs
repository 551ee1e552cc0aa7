using System;
using System.Net;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    /// <summary>
    /// An IPv4 address with its network mask: the first, last, next and broadcast address of its
    /// subnetwork.
    /// </summary>
    public class Inet4Address : BaseInetAddress
    {
        private readonly int ip;
        private readonly int mask;
        private readonly bool hasMask;

        /// <summary>
        /// Set IPv4 address (or host name) and NetMask ("255.255.255.0"); without a mask the address
        /// stands alone.
        /// </summary>
        public Inet4Address(string address, string netMask)
        {
            string[] ipaddrs = Fenvevo.Core.Adaptors.Dns.Dns.ResolveIPv4(address);
            ip = ToInt((ipaddrs.Length > 0 ? ipaddrs[0] : address).Split('.'));
            hasMask = !string.IsNullOrEmpty(netMask);
            mask = hasMask ? FixNetmask(ToInt(netMask.Split('.'))) : -1;
        }

        public override string GetFirstIP()
        {
            return ToString(ip & mask);
        }

        public override string GetLastIP()
        {
            return ToString(ip | ~mask);
        }

        /// <summary>Null without a mask.</summary>
        public override string GetBroadcastAddress()
        {
            return hasMask ? ToString(ip | ~mask) : null;
        }

        /// <summary>The address after this one; null once lastIP (or 255.255.255.255) is reached.</summary>
        public override string GetNextIP(string lastIP)
        {
            if (ip == -1 || (lastIP != null && ToString(ip) == IPAddress.Parse(lastIP).ToString()))
                return null;
            return ToString(ip + 1);
        }

        private static string ToString(int address)
        {
            return string.Format("{0}.{1}.{2}.{3}", (address >> 24) & 0xFF, (address >> 16) & 0xFF, (address >> 8) & 0xFF, address & 0xFF);
        }
    }
}
