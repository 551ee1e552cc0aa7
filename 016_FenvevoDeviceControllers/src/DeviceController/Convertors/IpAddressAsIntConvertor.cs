/*
 * Converts between an IPv4 address stored as an int and its dotted text, in both directions; the
 * KmwsProperty passed to Initialize is kept but not read. The int holds the first octet in its
 * most significant byte, so both directions reverse the four bytes that BitConverter gives on a
 * little-endian host.
 */
using System;
using System.Text;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using System.Xml;
using System.Net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class IpAddressAsIntConvertor : IPropertyConvertor
    {
        private KmwsProperty torlelinProperty;

        public void Initialize(System.Xml.XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            this.torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            if ((value is int) && ((int)value != 0))
            {
                byte[] address = BitConverter.GetBytes((int)value);
                if (address.Length == 4)
                {
                    // Example: 0x0A000001 gives bytes 01 00 00 0A, reversed to 0A 00 00 01, shown
                    // as 10.0.0.1.
                    byte tempByte = address[3];
                    address[3] = address[0];
                    address[0] = tempByte;

                    tempByte = address[2];
                    address[2] = address[1];
                    address[1] = tempByte;
                    return new IPAddress(address).ToString();
                }
            }

            // Zero and any non-int value both map to an empty string.
            return "";
        }

        public object Ui2Vo(object value)
        {
            if (String.IsNullOrEmpty(value as string))
                return 0;

            String sIPAddress = (string)value;
            IPAddress ipAddress;

            if (IPAddress.TryParse(sIPAddress, out ipAddress))
            {
                byte[] address = ipAddress.GetAddressBytes();
                // Only IPv4 is accepted; IPv6 text, unparsable text and null or empty input all
                // come back as 0.
                if (address.Length == 4)
                {
                    byte tempByte = address[3];
                    address[3] = address[0];
                    address[0] = tempByte;

                    tempByte = address[2];
                    address[2] = address[1];
                    address[1] = tempByte;
                    return BitConverter.ToInt32(address, 0);
                }
            }

            return 0;
        }
    }
}
