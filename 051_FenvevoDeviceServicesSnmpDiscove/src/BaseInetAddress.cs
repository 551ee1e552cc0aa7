using System;
using System.Net;
using System.Net.Sockets;
using log4net;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    /// <summary>
    /// Clase base para direcciones IP
    /// </summary>
    public abstract class BaseInetAddress
    {
        /// <summary>
        /// Debug variable
        /// </summary>
        private static ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Recupera de la clase InetAddress padre IP4 or IP6
        /// </summary>
        /// <param name="address">IP o Hostname</param>
        /// <param name="netMask">Mascara de red</param>
        /// <returns>IP4 or IP6 InetAddress</returns>
        public static BaseInetAddress Parse(string address, string netMask)
        {
            BaseInetAddress inetAddress = null;

            // A literal IP is classified directly; only non-literal input goes through DNS.
            if (IPAddress.TryParse(address, out IPAddress addr))
            {
                if (addr.AddressFamily.ToString() == ProtocolFamily.InterNetworkV6.ToString())
                {
                    log.Debug("Is IPv6: " + address);
                    inetAddress = new Inet6Address(address, netMask);
                }
                else
                {
                    log.Debug("Is IPv4: " + address);
                    inetAddress = new Inet4Address(address, netMask);
                }
            }
            else
            {
                log.Debug("Is host name");

                // GetHostEntry throws on an unresolvable name, so the error log below is reached
                // only when resolution succeeds with an empty list.
                var hostEntry = Dns.GetHostEntry(address);

                if (hostEntry.AddressList.Length > 0)
                {
                    addr = hostEntry.AddressList[0];

                    if (addr.AddressFamily.ToString() == ProtocolFamily.InterNetworkV6.ToString())
                    {
                        log.Debug("Is IPv6: " + address);
                        // The original host name is passed on, not the resolved addr, so the
                        // subclass must handle names itself.
                        inetAddress = new Inet6Address(address, netMask);
                    }
                    else
                    {
                        log.Debug("Is IPv4: " + address);
                        inetAddress = new Inet4Address(address, netMask);
                    }
                } else
                {
                    log.Error("Address cannot be resolved.");
                }
            }
            
            // Null when the name resolves to no address; callers below dereference it without a
            // check.
            return inetAddress;
        }

        /// <summary>
        /// Recupera la direccion Broadcast de la red
        /// </summary>
        /// <param name="address">IP o Hostname</param>
        /// <param name="netMask">Mascara de red</param>
        /// <returns>Broadcast ip</returns>
        public static string GetBroadcastAddress(string address, string netMask)
        {
            return Parse(address, netMask).GetBroadcastAddress();
        }


        /// <summary>
        /// Recupera la siguiente IP de la red
        /// </summary>
        /// <param name="currentIP">IP Actual</param>
        /// <param name="lastIP">Ultima Ip a procesar</param>
        /// <returns>string</returns>
        public static string GetNextIP(string currentIP, string lastIP)
        {
            // Parsed with a null mask, so GetNextIP must not depend on the netmask.
            return Parse(currentIP, null).GetNextIP(lastIP);
        }

        /// <summary>
        /// Primera IP de la subred
        /// </summary>
        /// <returns>string</returns>
        public abstract string GetFirstIP();
        /// <summary>
        /// Última ip de la subred
        /// </summary>
        /// <returns>string</returns>
        public abstract string GetLastIP();
        /// <summary>
        /// Siguiente ip de la subred
        /// </summary>
        /// <param name="lastIP">Última IP</param>
        /// <returns>string</returns>
        public abstract string GetNextIP(string lastIP);
        /// <summary>
        /// Ip de Broadcast
        /// </summary>
        /// <returns>string</returns>
        public abstract string GetBroadcastAddress();

        /// <summary>
        /// Corrige la mascara de red
        /// </summary>
        /// <param name="netmask">Mascara de red</param>
        /// <returns>int</returns>
        protected static int FixNetmask(int netmask)
        {
            int fixedNetmaskApha = netmask;
            int trailingBits = 0;

            while ((fixedNetmaskApha & 0x80000000) != 0)
            {
                fixedNetmaskApha <<= 1;
                trailingBits++;
            }

            fixedNetmaskApha = 0;
            for (int i = 0; i < trailingBits; i++)
            {
                fixedNetmaskApha = (fixedNetmaskApha << 1) | 0x00000001;
            }

            fixedNetmaskApha <<= 32 - trailingBits;

            return fixedNetmaskApha;
        }

        /// <summary>
        /// Convierte un array a int
        /// </summary>
        /// <param name="AddrList">Array con las ip</param>
        /// <returns>int</returns>
        protected static int ToInt(string[] AddrList)
        {
            return (int.Parse(AddrList[3]) & 0x000000FF) +
                (int.Parse(AddrList[2]) << 8 & 0x0000FF00) +
                (int.Parse(AddrList[1]) << 16 & 0x00FF0000) +
                (int)(int.Parse(AddrList[0]) << 24 & 0xFF000000);
        }
    }
}
