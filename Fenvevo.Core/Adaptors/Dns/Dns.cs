using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Fenvevo.Core.Adaptors.Dns
{
    /// <summary>
    /// Host names and addresses: checks and lookups that return addresses as text.
    /// </summary>
    public static class Dns
    {
        /// <summary>True for dotted IPv4 text of four parts, e.g. "192.0.2.1".</summary>
        public static bool IsValidIPv4(string address)
        {
            IPAddress ip;
            return address != null && address.Split('.').Length == 4
                && IPAddress.TryParse(address, out ip) && ip.AddressFamily == AddressFamily.InterNetwork;
        }

        public static string[] ResolveIPv4(string host)
        {
            return Resolve(host, AddressFamily.InterNetwork);
        }

        public static string[] ResolveIPv6(string host)
        {
            return Resolve(host, AddressFamily.InterNetworkV6);
        }

        /// <summary>Every address of the host, IPv4 first; an address given as such is returned as it is.</summary>
        public static string[] Resolve(string host)
        {
            List<string> all = new List<string>(ResolveIPv4(host));
            all.AddRange(ResolveIPv6(host));
            return all.ToArray();
        }

        private static string[] Resolve(string host, AddressFamily family)
        {
            List<string> found = new List<string>();
            if (string.IsNullOrEmpty(host))
                return found.ToArray();
            IPAddress ip;
            if (IPAddress.TryParse(host, out ip))
            {
                if (ip.AddressFamily == family)
                    found.Add(ip.ToString());
                return found.ToArray();
            }
            try
            {
                foreach (IPAddress a in System.Net.Dns.GetHostAddresses(host))
                    if (a.AddressFamily == family && !found.Contains(a.ToString()))
                        found.Add(a.ToString());
            }
            catch (SocketException) { }
            catch (ArgumentException) { }
            return found.ToArray();
        }
    }
}
