/*
 * Steps through IPv6 addresses by treating the 16 address bytes as one big-endian number and
 * adding one per call. The constructor keeps the first address the Dns adaptor resolves.
 * GetFirstIP and GetLastIP both return that same address. The mask is read in dotted four-part
 * form through the base helpers.
 */
using System;
using System.Net;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
	internal class Inet6Address : BaseInetAddress
	{
		private string ip;
		private int nMask;

		public Inet6Address(string address, string netMask)
		{
			string[] resolved = Fenvevo.Core.Adaptors.Dns.Dns.ResolveIPv6(address);
			// With no resolved entry, ip stays null and GetNextIP returns null.
			if (resolved.Length > 0)
			{
				ip = resolved[0];
			}

			if (netMask != null && netMask.Length > 0)
			{
				nMask = FixNetmask(ToInt(netMask.Split('.')));
			}
		}

		public string Address
		{
			get { return ip; }
			set { ip = value; }
		}

		public override string GetFirstIP()
		{
			return ip;
		}

		public override string GetLastIP()
		{
			return ip;
		}

		public override string GetBroadcastAddress()
		{
			if (nMask == -1)
			{
				return null;
			}

			return ip;
		}

		public override string GetNextIP(string lastIP)
		{
			if (ip == null)
			{
				return null;
			}

			IPAddress current = IPAddress.Parse(ip);
			if (current.IsIPv6Multicast)
			{
				return null;
			}

			byte[] currentBytes = current.GetAddressBytes();
			if (lastIP == null)
			{
				IncrementByteArray(currentBytes);
				return new IPAddress(currentBytes).ToString();
			}

			byte[] lastBytes = IPAddress.Parse(lastIP).GetAddressBytes();
			// lastIP is an inclusive end: the call that starts at it returns null.
			if (ByteArraysAreEqual(currentBytes, lastBytes))
			{
				return null;
			}

			IncrementByteArray(currentBytes);
			IPAddress next = new IPAddress(currentBytes);
			next.ScopeId = current.ScopeId;
			return next.ToString();
		}

		private static void IncrementByteArray(byte[] values)
		{
			IncrementByte(values, values.Length - 1);
		}

		/// <summary>
		/// On wrap, the carry moves into the byte to the left, so ...00FF becomes ...0100. An
		/// address of all 0xFF bytes wraps to all zeros, because index -1 just returns.
		/// </summary>
		private static void IncrementByte(byte[] values, int i)
		{
			if (i < 0 || i >= values.Length)
			{
				return;
			}

			values[i]++;
			if (values[i] == 0)
			{
				IncrementByte(values, i - 1);
			}
		}

		private static bool ByteArraysAreEqual(byte[] data1, byte[] data2)
		{
			if (data1 == null && data2 == null)
			{
				return true;
			}

			if (data1 == null || data2 == null)
			{
				return false;
			}

			if (data1.Length != data2.Length)
			{
				return false;
			}

			for (int k = 0; k < data1.Length; k++)
			{
				if (data1[k] != data2[k])
				{
					return false;
				}
			}

			return true;
		}
	}
}
