using System.Collections;
using System.Xml;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation;
using Fenvevo.Device.Controllers.DeviceController.Convertors;
using Fenvevo.Device.Controllers.DeviceSettingsController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Use to convert UI value to VO.
    /// </summary>
    internal class FirmwareVersionConvertor : IPropertyConvertor
    {
        #region IPropertyConvertor Members
        /// <summary>
        /// Set web service controller definition data.
        /// </summary>
        /// <param name="convertorData">Definition input data.</param>
        /// <param name="torlelinProperty">Torlelin property.</param>
        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            return;
        }

        /// <summary>
        /// Convert value from VO to UI.
        /// </summary>
        /// <param name="value">Value need to be converted.</param>
        /// <returns><paramref name="value"/> after converted</returns>
        public object Vo2Ui(object value)
        {
            // Any value other than a VERSION_INFORMATION_ENTRY array, including null, returns null
            // instead of a table.
            if (!(value is VERSION_INFORMATION_ENTRY[]))
            {
                return null;
            }
            
            // The table maps the enum member name of each entry's type to its version string.
            Hashtable ret = new Hashtable();
            foreach (VERSION_INFORMATION_ENTRY entry in (VERSION_INFORMATION_ENTRY[])value)
            {
                string key = "";
                string val = "";
                // Every type, listed or not, uses its enum member name as the key. For example,
                // FONT_VERSION_TYPE.ENGINE becomes "ENGINE".
                switch (entry.type)
                {
                    case FONT_VERSION_TYPE.CONTROLLER:
                    case FONT_VERSION_TYPE.OPERATION:
                    case FONT_VERSION_TYPE.IU_ADDITIONAL_ROM:
                    case FONT_VERSION_TYPE.ENGINE:
                    default:
                        key = entry.type.ToString();
                        break;
                }
                // A null version is stored as a null value under the key, which Hashtable allows.
                if (entry.version != null)
                {
                    if (entry.version != null)
                    {
                        val = entry.version;
                    }
                    else
                    {
                        val = null;
                    }
                }
                else
                {
                    val = null;
                }
                // Hashtable.Add throws ArgumentException if two entries share a type, so each type
                // may appear at most once in the array.
                ret.Add(key, val);
            }

            return ret;
        }

        /// <summary>
        /// Convert value from UI to VO.
        /// </summary>
        /// <param name="value">Value need to be converted.</param>
        /// <returns><paramref name="value"/> after converted</returns>
        public object Ui2Vo(object value)
        {
            // The UI value is passed through unchanged, with no conversion back to
            // VERSION_INFORMATION_ENTRY.
            return value;
        }
        #endregion /IPropertyConvertor Members
    }
}
