/*
 * Adapts signature settings for the UI according to the property ID stored by Initialize. For five
 * numeric properties, the device capability entry is flattened to a two-item [min, max] list. The
 * signature-method property 60486 is mapped between SIGNATURE_METHOD_TYPE names and labels. Every
 * other value passes through unchanged.
 */
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;
using System.Collections.Generic;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Convertor to changes MinValue and MaxValue to selection list.
    /// </summary>
    internal class VisibleSignatureConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger(@"fenvevo.log");

        private DeviceSettingsController.KmwsDeviceController.KmwsProperty _torlelinProperty;

        public void Initialize(XmlNodeList convertorData,
            DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            _torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            var minMaxList = new List<int>();

            if (value == null)
            {
                return null;
            }

            // For example, an entry with min_value 1 and max_value 10 for ID 60564 returns [1,
            // 10]. A value of another type for these IDs returns null.
            switch (_torlelinProperty.ID)
            {
                case 60489:
                case 60491:
                case 60564:
                case 60565:
                case 60566:
                    var minMaxEntry = value as VARIABLE_TYPE_NUMERICAL_CAPABILITY_ENTRY;
                    if (minMaxEntry == null)
                    {
                        return null;
                    }
                    minMaxList.Add(minMaxEntry.min_value);
                    minMaxList.Add(minMaxEntry.max_value);
                    break;
                case 60486: //Signature method
                    // The label is built from value.ToString(), so either the enum or its name
                    // works; for example, IMAGE2 gives "Graphic 2".
                    return convertValuesToUI(value.ToString());
                default:
                    return value;
            }
            return minMaxList;
        }

        public object Ui2Vo(object value)
        {

            var min = new List<int>();

            if (value == null)
            {
                return null;
            }
            // Only the signature method is mapped back. For the numeric IDs the UI value is
            // returned as is, not rebuilt into a capability entry.
            if (_torlelinProperty.ID == 60486)
            {
                return convertMethodType(value.ToString());
            }

            return value;
        }

        public string convertValuesToUI(string signatureMethod)
        {
            switch (signatureMethod)
            {
                case "NAME":
                    return "Name on certificate";
                case "IMAGE1":
                    return "Graphic 1";
                case "IMAGE2":
                    return "Graphic 2";
                case "IMAGE3":
                    return "Graphic 3";

                default:
                    // Unknown methods show their raw enum name.
                    return signatureMethod;
            }
        }

        /// <summary>
        /// Unlisted labels fall back to NAME, so any unrecognised text selects the name on the
        /// certificate.
        /// </summary>
        public SIGNATURE_METHOD_TYPE convertMethodType(string mTYPE)
        {
            switch (mTYPE)
            {
                case "Name on certificate":
                    return SIGNATURE_METHOD_TYPE.NAME;

                case "Graphic 1":
                    return SIGNATURE_METHOD_TYPE.IMAGE1;
                case "Graphic 2":
                    return SIGNATURE_METHOD_TYPE.IMAGE2;
                case "Graphic 3":
                    return SIGNATURE_METHOD_TYPE.IMAGE3;             
                default:
                    return SIGNATURE_METHOD_TYPE.NAME;

            }
        }
    }
}
