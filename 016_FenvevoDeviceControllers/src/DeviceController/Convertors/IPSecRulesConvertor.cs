using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceController.Types;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// The IPsec rules of the network settings. The web service's rule entry (IPSEC_RULE_ENTRY) is
    /// declared nowhere, so the rules go between the screens and the device as IPSecRule lists,
    /// which KmwsDeviceController compares with IPSecRuleComparison.
    /// </summary>
    internal class IPSecRulesConvertor : IPropertyConvertor
    {
        private KmwsProperty kmwsProperty;

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            return ToRules(value);
        }

        public object Ui2Vo(object value)
        {
            return ToRules(value);
        }

        private static object ToRules(object value)
        {
            IEnumerable items = value as IEnumerable;
            if (items == null)
                return null;
            List<IPSecRule> rules = new List<IPSecRule>();
            foreach (object item in items)
            {
                IPSecRule rule = item as IPSecRule;
                if (rule != null)
                    rules.Add(rule);
            }
            return rules.ToArray();
        }
    }
}
