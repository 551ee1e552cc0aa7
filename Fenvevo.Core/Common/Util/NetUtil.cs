using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Fenvevo.Core.Common.Util
{
	/// <summary>Checks of the network addresses, host names and e-mail addresses a user types.</summary>
	public static class NetUtil
	{
		/// <summary>Patterns that find IP addresses in a text: IPv4 dotted quads, then IPv6 in full or :: form.</summary>
		public static readonly string[] ipPatterns = {
			@"\b(?:(?:25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(?:25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\b",
			@"(?<![\w:])(?:[0-9A-Fa-f]{1,4}:){7}[0-9A-Fa-f]{1,4}(?![\w:])",
			@"(?<![\w:])(?:(?:[0-9A-Fa-f]{1,4}:){1,6}|:):(?:[0-9A-Fa-f]{1,4}(?::[0-9A-Fa-f]{1,4}){0,5})?(?![\w:])",
		};

		static readonly Regex hostName = new Regex(@"^(?=.{1,253}$)(?!-)[A-Za-z0-9-]{1,63}(?<!-)(?:\.(?!-)[A-Za-z0-9-]{1,63}(?<!-))*\.?$");
		static readonly Regex email = new Regex(@"^[^@\s""<>(),;:]+@[^@\s""<>(),;:]+\.[^@\s""<>(),;:]+$");

		/// <summary>True for an IPv4 address in dotted-quad form or an IPv6 address.</summary>
		public static bool ValidateIpAddress(string address)
		{
			IPAddress ip;
			if (string.IsNullOrEmpty(address) || !IPAddress.TryParse(address.Trim(), out ip)) return false;
			// IPAddress.TryParse takes "1" or "1.2" as IPv4; only the four-part form is an address a user means.
			return ip.AddressFamily == AddressFamily.InterNetworkV6 || address.Trim().Split('.').Length == 4;
		}

		/// <summary>True for a host name of letters, digits and hyphens in dot-separated labels (RFC 1123).</summary>
		public static bool ValidateHostName(string name)
		{
			return !string.IsNullOrEmpty(name) && hostName.IsMatch(name);
		}

		/// <summary>True for one address of the form local@domain.tld.</summary>
		public static bool ValidateEmail(string address)
		{
			return !string.IsNullOrEmpty(address) && email.IsMatch(address.Trim());
		}
	}
}
