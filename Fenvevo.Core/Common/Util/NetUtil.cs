using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Fenvevo.Core.Common.Util
{
	/// <summary>Checks of the network names and addresses a user types.</summary>
	public static class NetUtil
	{
		/// <summary>Patterns of an IPv4 address and of an IPv6 address in a text.</summary>
		public static readonly string[] ipPatterns = {
			@"\b(?:(?:25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(?:25[0-5]|2[0-4]\d|1?\d?\d)\b",
			@"(?<![:\w])(?:[0-9A-Fa-f]{1,4}:){7}[0-9A-Fa-f]{1,4}(?![:\w])|(?<![:\w])(?:[0-9A-Fa-f]{1,4}:){1,7}:(?:[0-9A-Fa-f]{1,4}(?::[0-9A-Fa-f]{1,4}){0,6})?(?![:\w])"
		};

		static readonly Regex hostName = new Regex(@"^(?=.{1,253}$)[A-Za-z0-9](?:[A-Za-z0-9-]{0,61}[A-Za-z0-9])?(?:\.[A-Za-z0-9](?:[A-Za-z0-9-]{0,61}[A-Za-z0-9])?)*\.?$");
		static readonly Regex email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

		/// <summary>True for a dotted IPv4 address (four numbers) or an IPv6 address.</summary>
		public static bool ValidateIpAddress(string address)
		{
			IPAddress ip;
			if (string.IsNullOrEmpty(address) || !IPAddress.TryParse(address, out ip)) return false;
			return ip.AddressFamily == AddressFamily.InterNetworkV6 || address.Split('.').Length == 4;
		}

		/// <summary>True for a DNS host name that is not an IPv4 address.</summary>
		public static bool ValidateHostName(string name)
		{
			if (string.IsNullOrEmpty(name) || !hostName.IsMatch(name)) return false;
			IPAddress ip;
			return !IPAddress.TryParse(name, out ip);
		}

		public static bool ValidateEmail(string address)
		{
			return !string.IsNullOrEmpty(address) && email.IsMatch(address);
		}
	}
}
