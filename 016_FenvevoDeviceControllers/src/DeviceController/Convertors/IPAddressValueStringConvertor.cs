/*
 * Normalizes IP address text when a value moves between a device-side wrapper object and a plain
 * UI value. Vo2Ui reads the wrapper's Value property by reflection and honours an optional
 * ValueSpecified flag. It then rewrites parseable addresses: IPv4 text loses the leading zeros in
 * each part, and IPv6 text is rebuilt from its bytes in lowercase hex with the longest zero run
 * collapsed. Ui2Vo applies the same rewriting to the UI text, creates a wrapper of the type named
 * by the stored KmwsProperty, marks it specified and stores the text in it. Initialize must run
 * before Ui2Vo, because only Initialize sets kmwsProperty.
 */
using System;
using System.Net;
using System.Reflection;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceSettingsController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{

    internal class IPAddressValueStringConvertor : IPropertyConvertor
    {
        /// <summary>
        /// These are the reflection names looked up on the wrapper type. Either may be absent, but
        /// without Value both conversions return null.
        /// </summary>
        private const string SPECIFIED = "ValueSpecified";
        private const string PROPERTY = "Value";
        private KmwsDeviceController.KmwsProperty kmwsProperty;

        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            try
            {
                if (value == null)
                    return null;
                PropertyInfo pi = value.GetType().GetProperty(PROPERTY);
                PropertyInfo pis = value.GetType().GetProperty(SPECIFIED);
                if (pi == null)
                    return null;
                // A wrapper with no ValueSpecified property is treated as specified. When the
                // property exists, its text must parse as a bool, or the catch returns null.
                if (pis != null)
                {
                    var isSpecifiedObject = pis.GetValue(value, null);
                    var isSpecified = bool.Parse(isSpecifiedObject.ToString());
                    if(!isSpecified)
                        return null;
                }

                var valueObject = pi.GetValue(value, null);
                // An unspecified value gives null, while a specified but null Value gives "", so
                // callers can tell the two apart.
                if (valueObject == null)
                    return "";
                IPAddress ip;
                // TryParse decides the path: parseable text containing ':' goes to IPv6ToString,
                // and other parseable text goes to IPv4Parse. Text that does not parse, such as a
                // host name, is returned as the original object, not as its string.
                if (IPAddress.TryParse(valueObject.ToString(), out ip))
                {
                    if (valueObject.ToString().Contains(":"))
                        return IPv6ToString(ip);
                    // IPv4Parse returns null for text without exactly four dot-separated parts, so
                    // the result can be null even for text that TryParse accepted.
                    return IPv4Parse(valueObject.ToString());
                }
                return valueObject;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("fenvevo.log").Debug("Exception in ToValueConvertor.Vo2Ui()", ex);
                return null;
            }
        }
        
        public object Ui2Vo(object value)
        {
            try
            {
                if (value == null)
                    return null;
                IPAddress ip;
                // Parsing uses the trimmed text, but text that fails to parse is stored untrimmed
                // and in its original type.
                if (IPAddress.TryParse(value.ToString().Trim(), out ip))
                {
                    if (value.ToString().Contains(":"))
                        value = IPv6ToString(ip);
                    else
                        value = IPv4Parse(value.ToString().Trim());
                }
                // Type.GetType returns null for a name it cannot resolve, and CreateInstance then
                // throws, so the catch returns null.
                object entry = Activator.CreateInstance(Type.GetType(kmwsProperty.PropertyTypeName));
                PropertyInfo pi = entry.GetType().GetProperty(PROPERTY);
                PropertyInfo pis = entry.GetType().GetProperty(SPECIFIED);
                if (pi == null)
                    return null;
                // ValueSpecified is set to true so the wrapper marks its value as present. If the
                // Value property's type cannot accept the object, SetValue throws, and that also
                // ends in null.
                if (pis != null)
                    pis.SetValue(entry, true, null);
                pi.SetValue(entry, value, null);

                return entry;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("fenvevo.log").Debug("Exception in ToValueConvertor.Ui2Vo()", ex);
                return null;
            }
        }

        /// This method returns a valid number e.g. '010' -> '10', '08' -> '8'.
        private string IPv4Parse(string strIP)
        {
            if (strIP == null || strIP == String.Empty)
                return strIP;
            // The delimiter ends up as '.', which is used both to split and to rejoin.
            char[] delimiter = {' '};
            delimiter[0] = '.';
            string[] IParray = strIP.Split(delimiter);
            if (IParray.Length != 4)
                return null;
            // It removes all leading zeroes.
            for (int i = 0; i < IParray.Length; i++)
            {
                while (IParray[i].Length > 0 && IParray[i][0] == '0')
                    IParray[i] = IParray[i].Substring(1);
                if (IParray[i].Length == 0)
                    IParray[i] = "0";
            }
            strIP = "";
            // Each part is appended with a trailing '.', and the Remove below drops the last one.
            for (int i = 0; i < IParray.Length; i++)
                strIP += IParray[i] + delimiter[0];
            strIP = strIP.Remove(strIP.Length - 1);
            return strIP;
        }
        
        /// This method converts an IPv6 address to a string without shorting it.        
        private string IPv6ToString(IPAddress address)
        {
            try
            {
                var buffer = "";
                // GetAddressBytes gives the 16 bytes in network order. Reversing them and reading
                // two bytes at a time with BitConverter on a little-endian machine yields the
                // eight 16-bit groups from last to first, and ParseList.Reverse then puts them
                // back in order. For 2001:db8::1 the list becomes 2001, db8, 0, 0, 0, 0, 0, 1
                // (hex).
                var data = address.GetAddressBytes();
                Array.Reverse(data);
                bool shortened = false;
                var ParseList = new System.Collections.Generic.List<ushort>(8);

                ///this loop split address into ushort list
                for (int i = 0; i < 16; i = i + 2)
                {
                    var part = BitConverter.ToUInt16(data, i);
                    ParseList.Add(part);
                }
                ParseList.Reverse();
                
                int zeroesCount;
                int longestSeqStart = -1;
                // Starting at 1 means only runs of two or more zero groups are collapsed; a lone
                // zero group is written as "0".
                int longestSeqLength = 1;
                /// zeroesCount - temp for counting size of current squence of '0'
                /// longestSeqStart - index in list from which start the longest squence of '0'
                /// longestSeqLength - length of the longest sequence of '0'
                
                
                /// this loop finding the longest seqvence of '0' in 
                /// uhshort list 'ParseList' with 8 elements
                /// and save this squence info to longestSeqStart and  longestSeqLength
                for (int i = 0; i < 8; i++)
                {
                    // Each zero group starts a run that the inner loop extends while the next
                    // group is zero, advancing i so the run is not scanned twice. The strict >
                    // keeps the first of equal-length runs: for 2001:db8:0:0:1:0:0:1 the run at
                    // index 2 wins, giving "2001:db8::1:0:0:1".
                    ushort currentPart = ParseList[i];
                    if (currentPart == 0)
                    {
                        zeroesCount = 1;
                        int seqStart = i;
                        while (i < 7)
                        {
                            currentPart =  ParseList[i+1];
                            if (currentPart != 0)
                            {
                                break;
                            }
                            zeroesCount++;
                            i++;
                        }
                        if (zeroesCount > longestSeqLength)
                        {
                            longestSeqLength = zeroesCount;
                            longestSeqStart = seqStart;
                        }
                    }
                }
                
                ///this loop just writing result buffer by the squence
                /// when it comes to a position specified with longestSeqStart 
                /// the '::' string is written when  necessary, then loop is just
                /// jumps over zeroes
                for (int i = 0; i < 8; i++)
                {
                    ushort part = ParseList[i];
                    // At the chosen run start, the inner loop skips the remaining zeros and "::"
                    // is written once; shortened stops any later zero run from collapsing. The
                    // next group sees a trailing ':' and is appended without another separator.
                    // Examples: "::1" when the run starts at index 0, "fe80::" when the run
                    // reaches the end, and "::" for an all-zero address.
                    if (part == 0 && !shortened && i == longestSeqStart)
                    {
                        shortened = true;
                        while (i < 7)
                        {
                            part = ParseList[i+1];
                            if (part != 0)
                            {
                                break;
                            }
                            i++;
                        }
                        if (buffer.Length == 0)
                            buffer += "::";
                        else if (buffer[buffer.Length - 1] == ':')
                            buffer += ":";
                        else
                            buffer += "::";
                    }
                    else
                    {
                        // Groups are written in lowercase hex without leading zeros, separated by
                        // a single ':' unless the buffer already ends in one.
                        if (buffer.Length == 0)
                            buffer += part.ToString("x");
                        else if (buffer[buffer.Length - 1] == ':')
                            buffer += part.ToString("x");
                        else
                            buffer = buffer + ":" + part.ToString("x");
                    }
                }
                return buffer;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("fenvevo.log").Debug("Exception in ToValueConvertor.CorrectIPv6()", ex);
            }
            // If anything above throws, for example for an address that does not have 16 bytes,
            // the exception is logged and the framework's own IPAddress.ToString text is returned
            // instead.
            return address.ToString();
        }
    }
}
