/*
 * Converts between an array of IPV6_ADDRESS_TYPE objects and a plain list of strings, in both
 * directions. Vo2Ui copies each element's Value into a List<string>, and Ui2Vo builds one new
 * element per string. Initialize stores nothing, so one instance can convert either way, in any
 * order.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class StatelessIpAddressesConvertor : IPropertyConvertor
    {
        public void Initialize(XmlNodeList convertorData, Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
        {
            // do nothing 
        }

        public object Vo2Ui(object value)
        {
            IPV6_ADDRESS_TYPE[] voIP = value as IPV6_ADDRESS_TYPE[];
            // Anything other than an IPV6_ADDRESS_TYPE array, including null, gives null instead
            // of an empty list.
            if (voIP == null) return null;

            List<string> uiIP = new List<string>();
            foreach (IPV6_ADDRESS_TYPE type in voIP)
                uiIP.Add(type.Value ?? "");

            return uiIP;
        }

        public object Ui2Vo(object value)
        {
            List<string> uiIP = value as List<string>;
            if (uiIP == null) return null;

            IPV6_ADDRESS_TYPE[] voIP = new IPV6_ADDRESS_TYPE[uiIP.Count];

            int i = 0;
            foreach (string type in uiIP)
            {
                voIP[i] = new IPV6_ADDRESS_TYPE();
                // The index advances only after the value is set, so strings fill slots 0..Count-1
                // in list order.
                voIP[i++].Value = type;
            }

            return voIP;
        }
    }
}
