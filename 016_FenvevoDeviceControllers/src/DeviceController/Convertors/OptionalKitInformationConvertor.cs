/*
 * Reduces the device's optional-kit information to the status of one kit for display, while the
 * value going back toward the device is passed through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Converter Class for converting KMWS OptionalKitInformation to display service contract. Get the status for optional kit services contract.
    /// </summary>
    internal class OptionalKitInformationConvertor : IPropertyConvertor
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        private readonly Dictionary<string, string> _ui2Vo = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _vo2Ui = new Dictionary<string, string>();

        public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
        {
        }

        public object Vo2Ui(object value)
        {
            string result = null;

            // Only an OPTION_KIT_INFORMATION_ENTRY array is inspected; any other input, including
            // null, returns null.
            if (value is DeviceInformation.OPTION_KIT_INFORMATION_ENTRY[] optionKitInformations)
            {
                foreach (DeviceInformation.OPTION_KIT_INFORMATION_ENTRY optionKitInformationEntry in optionKitInformations)
                {
                    // Entries are scanned in order and the first one of type KM_SC_BOW wins; e.g.
                    // [another kit, KM_SC_BOW with status X] returns X as a string, and an array
                    // without that type returns null.
                    if (optionKitInformationEntry.type != DeviceInformation.OPTION_KIT_TYPE.KM_SC_BOW) continue;
                    result = optionKitInformationEntry.status.ToString();
                    return result;
                }
            }


            return result;
        }

        public object Ui2Vo(object value)
        {
            // No conversion in this direction: the input object is returned as is.
            return value;
        }
    }
}
