using System;
using System.Collections;

using Fenvevo.Device.Services.SnmpDiscovery.Api;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
	/// <summary>
	/// Provides a set of useful operations for the SnmpDiscovery service dll.
	/// </summary>
	class BasicUtil
	{
		/// <summary>
		/// Creates an integer based on the provided object value or returns the default value if fails.
		/// </summary>
		/// <param name="value">Parameter to convert into integer.</param>
		/// <param name="defaultValue">Value to return if conversion fails.</param>
		/// <returns>Returns an integer based on <seealso cref="Object"/> value.</returns>
		public static int IntValue(object value, int defaultValue)
		{
            // Only int, Int64 and numeric strings are converted. Any other type, such as short or
            // double, returns the default.
            if (value == null)
                return defaultValue;
            if (value is int)
            {
                return (int)value;
            }
            if (value is string)
            {
                try
                {
                    return int.Parse((string)value);
                }
                catch (FormatException)
                {
                    // A non-numeric string gives the default rather than throwing.
                    return defaultValue;
                }
            }
            if (value is Int64)
            {
                // Outside a checked context the cast keeps the low 32 bits, so 4294967297 becomes
                // 1.
                return (int)(Int64)value;
            }
            return defaultValue;
		}

		/// <summary>
		/// Creates an integer based on the provided object value or returns the default value if fails.
		/// </summary>
		/// <param name="value">Parameter to convert into integer.</param>
		/// <param name="defaultValue">Value to return if conversion fails.</param>
		/// <returns>Returns an integer based on <seealso cref="Object"/> value.</returns>
		public static Int64 LongValue(object value, Int64 defaultValue)
		{
            if (value == null)
                return defaultValue;
            if (value is Int64)
            {
                return (Int64)value;
            }
            if (value is string)
            {
                try
                {
                    return Int64.Parse((string)value);
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
            }
			if (value is int)
			{
				// An int widens to Int64 without loss.
				return (int) value;
			}
            return defaultValue;
		}

		/// <summary>
		/// Gets an hashtable based on target information provided.
		/// </summary>
		/// <param name="discoveryParam">Hashtable that represents target information.</param>
		/// <returns>An Hashtable with the target information provided.</returns>
		public static Hashtable GetTargetInfo(Hashtable discoveryParam)
		{
			Hashtable res = new Hashtable(8);
			// Without a network address the whole result is null; every other key is optional.
			string tmps = (string) discoveryParam["snmp-discovery:network-address"];
            if (tmps != null)
                res.Add("address", tmps);
            else
                return null;

			// The timeout, buffer size, port and retry entries must be present, because
			// int.Parse(null) throws ArgumentNullException. A value of zero leaves the key out of
			// the result rather than storing 0.
			int tmpi = int.Parse((string) discoveryParam["snmp-discovery:snmp-timeout"]);
            if (tmpi != 0)
                res.Add("snmp-timeout", tmpi);

            tmpi = int.Parse((string)discoveryParam["snmp-discovery:collector:broadcast:receive-buffer-size"]);
            if (tmpi != 0)
                res.Add("receive-buffer-size", tmpi);

            tmpi = int.Parse((string)discoveryParam["snmp-discovery:snmp-port"]);
            if (tmpi != 0)
                res.Add("snmp-port", tmpi);

            tmpi = int.Parse((string)discoveryParam["snmp-discovery:snmp-retry"]);
            if (tmpi != 0)
                res.Add("snmp-retry", tmpi);

            tmps = (string)discoveryParam["snmp-discovery:snmp-readcomm"];
            if (tmps != null)
                res.Add("snmp-readcomm", tmps);

            tmps = (string)discoveryParam["snmp-discovery:snmp-writecomm"];
            if (tmps != null)
                res.Add("snmp-writecomm", tmps);

            tmps = (string)discoveryParam["snmp-discovery:domain"];
            if (tmps != null)
                res.Add("domain", tmps);

            tmps = (string)discoveryParam["snmp-discovery:netmask"];
            if (tmps != null)
                res.Add("netmask", tmps);

            return res;
		}
	}
}
