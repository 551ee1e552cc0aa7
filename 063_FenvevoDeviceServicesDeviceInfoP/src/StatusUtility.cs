using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Services.DeviceInfoPolling
{
    /// <summary>
    /// This class will contains common utility function
    /// </summary>
    public class StatusUtility
    {
        /// <summary>
        /// Sets the device id.
        /// </summary>
        /// <param name="dataValues">The data values.</param>
        /// <returns></returns>
        public static Dictionary<String, String> SetDeviceIdValue(Dictionary<String, String> dataValues)
        {
            string deviceId;
            dataValues.TryGetValue("DEVICE_ID", out deviceId);
            if (deviceId != null)
            {
                // Keeps only the text before the first colon, e.g. "17:A" becomes "17"; an id
                // without a colon is unchanged. The caller's dictionary is modified in place.
                dataValues["DEVICE_ID"] = deviceId.Split(new char[] { ':' })[0];
                return dataValues;
            }
            // Null when DEVICE_ID is absent.
            return default(Dictionary<String, String>);
        }
    }
}
