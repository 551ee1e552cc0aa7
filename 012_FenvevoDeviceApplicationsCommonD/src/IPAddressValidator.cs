using System.Net;
using System.Net.Sockets;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Tells whether a text is an IP address; IPv4 must be written in full dotted form.
    /// </summary>
    public static class IPAddressValidator
    {
        public static bool CheckIsIP(string text)
        {
            return CheckIsIPv4(text) || CheckIsIPv6(text);
        }

        public static bool CheckIsIPv4(string text)
        {
            IPAddress address;
            return text != null && text.Split('.').Length == 4
                && IPAddress.TryParse(text, out address) && address.AddressFamily == AddressFamily.InterNetwork;
        }

        public static bool CheckIsIPv6(string text)
        {
            IPAddress address;
            return text != null && text.Contains(":")
                && IPAddress.TryParse(text, out address) && address.AddressFamily == AddressFamily.InterNetworkV6;
        }
    }
}
