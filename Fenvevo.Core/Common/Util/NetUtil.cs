using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Fenvevo.Core.Common.Util
{
	/// <summary>Checks of the addresses a user types: e-mail addresses, host names, IP addresses.</summary>
	public static class NetUtil
	{
		/// <summary>Patterns that find an IPv4 address in a text.</summary>
		public static readonly string[] ipPatterns = {
			@"\b(?:(?:25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(?:25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\b"
		};

		static readonly Regex email = new Regex(@"^[^@\s,;]+@[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?(?:\.[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?)*$");
		static readonly Regex hostName = new Regex(@"^(?=.{1,253}$)[A-Za-z0-9](?:[A-Za-z0-9-]{0,61}[A-Za-z0-9])?(?:\.[A-Za-z0-9](?:[A-Za-z0-9-]{0,61}[A-Za-z0-9])?)*$");

		public static bool ValidateEmail(string address)
		{
			return address != null && email.IsMatch(address.Trim());
		}

		/// <summary>True for a host name made of dot-separated labels of letters, digits and hyphens.</summary>
		public static bool ValidateHostName(string name)
		{
			return !string.IsNullOrEmpty(name) && hostName.IsMatch(name);
		}

		/// <summary>True for a dotted IPv4 address of four parts or an IPv6 address.</summary>
		public static bool ValidateIpAddress(string address)
		{
			IPAddress ip;
			if (string.IsNullOrEmpty(address) || !IPAddress.TryParse(address, out ip)) return false;
			return ip.AddressFamily == AddressFamily.InterNetworkV6 || address.Split('.').Length == 4;
		}
	}
}
