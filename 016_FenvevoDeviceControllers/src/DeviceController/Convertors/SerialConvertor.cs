/*
 * Turns the device's array of option serial-number entries into a Hashtable. Each key is a display
 * name for the option device type, and each value is that option's serial number. Vo2Ui builds the
 * table by passing each entry's type through optionDeviceToString. Ui2Vo hands values back
 * unchanged, and Initialize keeps no state, so the converter needs no set-up call before it is
 * used.
 */
using System.Collections;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceController.Types;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Description of SerialConvertor.
    /// </summary>
    internal class SerialConvertor : IPropertyConvertor
    {
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
        }
        public object Vo2Ui(object value)
        {
            // Any other input, null included, gives null rather than an empty table.
            if (!(value is OPTION_SERIAL_NUMBER_INFORMATION_ENTRY[]))
                return null;

            // cast value type from object to OPTION_SERIAL_NUMBER_INFORMATION_ENTRY
            Hashtable hash = new Hashtable();
            OPTION_SERIAL_NUMBER_INFORMATION_ENTRY[] option_serial_number_informations = (OPTION_SERIAL_NUMBER_INFORMATION_ENTRY[])value;
            foreach (OPTION_SERIAL_NUMBER_INFORMATION_ENTRY option_serial_number_information in option_serial_number_informations)
            {
                string strKey = "";     // hash key string (option device type string)
                string strVal = "";     // hash value string (serial number)

                // Hashtable.Add throws if two entries map to the same name or if a type maps to
                // null, because keys must be unique and non-null.
                strKey = optionDeviceToString(option_serial_number_information.type);
                if (option_serial_number_information.serial_number != null)
                    strVal = option_serial_number_information.serial_number;
                else
                    strVal = null;
                
                // add to hash
                hash.Add(strKey, strVal);
            }
            return hash;
        }

        /// <summary>
        /// Returns the value as given, with no conversion in this direction.
        /// </summary>
        public object Ui2Vo(object value)
        {
            // unsupported
            return value;
        }

        /// <summary>
        /// Gives the display label for each listed option device type and null for any other enum
        /// value.
        /// </summary>
        private string optionDeviceToString(OPTION_DEVICE_TYPE type)
        {
            switch (type)
            {
                case OPTION_DEVICE_TYPE.DOCUMENT_PROCESSOR:
                    return "Document Processor";
                case OPTION_DEVICE_TYPE.DOCUMENT_FINISHER:
                    return "Document Finisher";
                case OPTION_DEVICE_TYPE.BOOKLET:
                    return "Booklet";
                case OPTION_DEVICE_TYPE.SMT:
                    return "SMT";
                case OPTION_DEVICE_TYPE.FEEDER_1500_X_2:
                    return "Feeder 1500 X 2";
                case OPTION_DEVICE_TYPE.FEEDER_3000:
                    return "Feeder 3000";
                case OPTION_DEVICE_TYPE.FEEDER_500_X_2:
                    return "Feeder 500 X 2";
                case OPTION_DEVICE_TYPE.FEEDER_500:
                    return "Feeder 500";
                case OPTION_DEVICE_TYPE.FEEDER_2000:
                    return "Feeder 2000";
                default:
                    return null;
            }
        }
    }
}
