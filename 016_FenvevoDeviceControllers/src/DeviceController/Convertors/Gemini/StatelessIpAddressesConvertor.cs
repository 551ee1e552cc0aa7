/*
 * Converts between an array of IPV6_ADDRESS_TYPE objects and a list of address strings, in both
 * directions. Vo2Ui copies each element's Value into a new List<string>, and Ui2Vo builds an array
 * of the same length with one new element per string. Initialize keeps no state, so the two
 * conversions share nothing and may be called in any order.
 */
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini;
using IPV6_ADDRESS_TYPE = Fenvevo.Device.Controllers.SOAP.DeviceSettings.IPV6_ADDRESS_TYPE;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors.Gemini
{

    /// <summary>
    /// Convert the List to IPV6_ADDRESS_TYPE.
    /// </summary>
    class StatelessIpAddressesConvertor : IPropertyConvertor
    {
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
        }

        public object Vo2Ui(object value)
        {
            // A value of any other type, or a null value, yields null rather than an exception.
            IPV6_ADDRESS_TYPE[] iIPV6_ADDRESS_TYPE = value as IPV6_ADDRESS_TYPE[];
            if (null == iIPV6_ADDRESS_TYPE)
                return null;

            List<string> details = new List<string>();
            foreach (IPV6_ADDRESS_TYPE item in iIPV6_ADDRESS_TYPE)
            {
                // A null Value becomes an empty string, so the list keeps one entry per element in
                // the same order; for example, values {"fe80::1", null} give ["fe80::1", ""].
                details.Add((null == item.Value ? "" : item.Value));
            }
            return details;
        }

        public object Ui2Vo(object value)
        {
            IPV6_ADDRESS_TYPE[] iIPV6_ADDRESS_TYPE = null;
            List<string> details = value as List<string>;

            if (null == details)
                return null;

            iIPV6_ADDRESS_TYPE = new IPV6_ADDRESS_TYPE[details.Count];

            int index = 0;
            foreach (string temp in details)
            {
                // Index advances only after the assignment, so the strings fill slots 0 to Count-1
                // in list order.
                iIPV6_ADDRESS_TYPE[index] = new IPV6_ADDRESS_TYPE();
                (iIPV6_ADDRESS_TYPE[index++]).Value = temp;
            }

            return iIPV6_ADDRESS_TYPE;
        }
    }
}
