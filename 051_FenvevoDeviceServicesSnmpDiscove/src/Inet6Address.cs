using System;
using System.Net;
using Fenvevo.Core.Adaptors.Dns;

namespace Fenvevo.Device.Services.SnmpDiscovery {
  /// <summary>
  /// This class represents an Internet Protocol address (IPv6)
  /// </summary>
  public class Inet6Address:BaseInetAddress {

    /// <summary>
    /// Holds the first result of the IPv6 resolution, or null when it returned none; every
    /// calculation then yields null.
    /// </summary>
    private string ip = null;
    /// <summary>
    /// Prefix length; -1 means none is known, which getNetMaskBytes treats as a full 128-bit mask,
    /// so the range collapses to the address itself.
    /// </summary>
    private int bitsNetMask = -1;
    private bool isSingleIp = false;
    private bool isFenvevoLocalNetwork = false;

    /// <summary>
    /// Set IPv6 address and NetMask.
    /// </summary>
    /// <param name="address">IPv6 address</param>
    /// <param name="netMask">NetMask</param>
    public Inet6Address(string address, string netMask) {
      string[] ipaddrs = Fenvevo.Core.Adaptors.Dns.Dns.ResolveIPv6(address);
      if (ipaddrs.Length > 0)
        ip = ipaddrs[0];
      if (!string.IsNullOrEmpty(netMask)) {
        if (netMask.Equals("255.255.255.255"))
          isSingleIp = true;
        if (netMask.Equals("0.0.0.0"))
          isFenvevoLocalNetwork = true;
        // A mask with no 'F' digit, such as either dotted form above, leaves the count at -1.
        bitsNetMask = getBitsNetMask(netMask);
      }
    }

    /// <summary>
    /// Set IPv6 address and NetMask (bit length).
    /// </summary>
    /// <param name="address">IPv6 address</param>
    /// <param name="netMask">NetMask</param>
    public Inet6Address(string address, int netMask) {
      string[] ipaddrs = Fenvevo.Core.Adaptors.Dns.Dns.ResolveIPv6(address);
      if (ipaddrs.Length > 0)
        ip = ipaddrs[0];
      // The bit count is stored as given; this constructor sets neither flag.
      bitsNetMask = netMask;
    }

    /// <summary>
    /// Get IPv6 Address
    /// </summary>
    public string Address {
      get {
        return ip;
      }
      set {
        ip = value;
      }
    }

    /// <summary>
    /// Gets the first IP address of the subnetwork.
    /// </summary>
    public override string GetFirstIP() {
      if (isSingleIp || isFenvevoLocalNetwork)
        return ip;
      byte[] netMaskBytes = null;
      byte[] address = null;
      byte[] ret = null;

      netMaskBytes = getNetMaskBytes();

      address = ip == null ? null : IPAddress.Parse(ip).GetAddressBytes();
      // ret is the same array as address, so the masking below changes it in place.
      ret = address;

      if (netMaskBytes == null || address == null)
        return ip;

      // Only bits 0 to 6 of each byte are tested, which works because any non-zero mask byte has
      // its top bit set. Example: with a /29 mask byte 3 is 0xF8, so an address byte 0x1F becomes
      // 0x18 and every later byte becomes 0.
      for (int j = 0; j < netMaskBytes.Length; j++) {
        byte ad = address[j];
        if (netMaskBytes[j] != 0) {
          ret[j] = ad;

          int compareByte = 0x01;
          for (int i = 0; i < 7; i++) {
            bool compareResult = (compareByte & netMaskBytes[j]) == compareByte;
            if (!compareResult) {
              ret[j] &= (byte)~compareByte;
            }
            compareByte = compareByte << 1;
          }
        }
        else {
          ret[j] = 0;
        }
      }

      return new IPAddress(ret).ToString();
    }

    /// <summary>
    /// Gets the last IP of the subnetwork.
    /// </summary>
    public override string GetLastIP() {
      if (isSingleIp || isFenvevoLocalNetwork)
        return ip;
      byte[] netMaskBytes = null;
      byte[] address = null;
      byte[] ret = null;

      netMaskBytes = getNetMaskBytes();

      address = ip == null ? null : IPAddress.Parse(ip).GetAddressBytes();
      ret = address;

      if (netMaskBytes == null || address == null)
        return ip;
      
      // Same walk as GetFirstIP, but unmasked bits are set instead of cleared: with the /29 mask
      // an address byte 0x18 becomes 0x1F, and every later byte becomes 0xFF.
      for (int j = 0; j < netMaskBytes.Length; j++) {
        byte ad = address[j];
        if (netMaskBytes[j] != 0) {
          ret[j] = ad;

          int compareByte = 0x01;
          for (int i = 0; i < 7; i++) {
            bool compareResult = (compareByte & netMaskBytes[j]) == compareByte;
            if (!compareResult) {
              ret[j] |= (byte)compareByte;
            }
            compareByte = compareByte << 1;
          }
        }
        else {
          ret[j] = 0xff;
        }
      }

      return new IPAddress(ret).ToString();
    }

    /// <summary>
    /// Gets the broadcast IP address.
    /// </summary>
    public override string GetBroadcastAddress() {
      // && binds tighter than ||, so null comes back for a single address, or when no prefix is
      // known and the address is not flagged as the local network; otherwise the address itself is
      // returned.
      if (bitsNetMask == -1 && !isFenvevoLocalNetwork || isSingleIp )
        return null;
      return ip;
    }

    /// <summary>
    /// Steps from this instance's own address rather than from lastIP, and does not store the
    /// result; lastIP only acts as the stop point, giving null when the address already equals it.
    /// The scope id is carried over only when lastIP is given, and multicast addresses are never
    /// stepped.
    /// </summary>
    public override string GetNextIP(string lastIP) {
      if (ip == null)
        return null;
      IPAddress addr = IPAddress.Parse(ip);
      if (addr.IsIPv6Multicast)
        return null;

      byte[] ret = addr.GetAddressBytes();
      if (lastIP == null) {
        IncrementByteArray(ret);
        return new IPAddress(ret).ToString();
      }
      else {
        byte[] lastIPBytes = IPAddress.Parse(lastIP).GetAddressBytes();
        if (ByteArraysAreEqual(ret, lastIPBytes))
          return null;
        else {
          IncrementByteArray(ret);
          IPAddress res = new IPAddress(ret);
          res.ScopeId = addr.ScopeId;
          return res.ToString();
        }
      }
    }
    /// <summary>
    /// Increments a byte array;
    /// </summary>
    private static void IncrementByteArray(byte[] values) {
      IncrementByte(values, values.Length - 1);
    }
    /// <summary>
    /// Adds one at index i and carries leftward when a byte wraps to 0, e.g. ...:00ff becomes
    /// ...:0100; an all-0xFF array wraps to all zeros without error.
    /// </summary>
    private static void IncrementByte(byte[] values, int i) {
      if (i < 0 || i >= values.Length)
        return;

      values[i]++;

      if (values[i] == 0)
        IncrementByte(values, i - 1);
    }

    /// <summary>
    /// Determines if two byte arrays are the same.
    /// </summary>
    private static bool ByteArraysAreEqual(byte[] data1, byte[] data2) {
      if (data1 == null && data2 == null)
        return true;
      if (data1 == null || data2 == null)
        return false;
      if (data1.Length != data2.Length)
        return false;
      for (int i = 0; i < data1.Length; i++)
        if (data1[i] != data2[i])
          return false;
      return true;
    }

    /// <summary>
    /// Counts the leading mask bits from the hex digits once the colons are removed. Each digit up
    /// to the last 'F' gives 4 bits, and a following 8, C or E adds 1, 2 or 3. Example:
    /// "FFFF:FFF8::" becomes "FFFFFFF8"; the last F is at index 6, giving 28, plus 1 for the '8',
    /// so 29.
    /// </summary>
    private static int getBitsNetMask(string netMask) {
      int bits = -1;
      string quadNumber = netMask.Replace("[/]", "");
      quadNumber = quadNumber.Replace(":", "").ToUpper();
      int lastQuadPos = quadNumber.LastIndexOf("F");

      if (lastQuadPos > -1) {
        bits = (lastQuadPos + 1) * 4;
        if ((lastQuadPos + 1) < quadNumber.Length) {
          string lotOfQuadNumber = quadNumber.Substring(lastQuadPos + 1, 1);
          if (lotOfQuadNumber.Equals("8"))
            bits += 1;
          else if (lotOfQuadNumber.Equals("C"))
            bits += 2;
          else if (lotOfQuadNumber.Equals("E"))
            bits += 3;
        }
      }
      return bits;
    }

    /// <summary>
    /// Gets network mask bit (representation) for IPv6.
    /// </summary>
    public byte[] getNetMaskBytes() {
      byte[] netMask = new byte[] {
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF,
        0xFF
      };
      if (bitsNetMask == -1)
        return netMask;
      // j is the byte that holds the prefix boundary and k is the number of host bits. Only byte j
      // can be partial, with its lowest k % 8 bits cleared, and every later byte is zeroed.
      // Example: 29 bits gives j = 3 and k = 99, so k % 8 = 3, byte 3 becomes 0xF8 and bytes 4 to
      // 15 become 0. At 128 bits j is 16 and the mask stays all 0xFF.
      int j = bitsNetMask / 8;
      int k = 128 - bitsNetMask;

      for (int i = j; i < netMask.Length; i++) {
        int compareByte = 0x01;
        if (i != j || k % 8 == 0) {
          netMask[i] = 0;
          continue;
        }
        for (int l = 7; l >= 0; l--) {
          if (((8 - l) <= k % 8)) {
            netMask[i] &= (byte)~compareByte;
          }
          compareByte = compareByte << 1;
        }
      }
      return netMask;
    }
  } //Inet6Address
} //namespace
