using System;
using System.Collections;
using System.Collections.Generic;
using PasswordEncrypt;
using Fenvevo.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceSettingsController
{
    /// <summary>
    /// Contract for reading and writing numbered device settings; every call except ClearCache
    /// returns the device service's response.
    /// </summary>
    public interface IDeviceSettingsController
    {
        TorlelinResponse GetProperty(int propID);
        TorlelinResponse SetProperty(int propID, Object value);
        TorlelinResponse GetProperty(int propID, Hashtable additionalParams);
        void ClearCache();
        /// <summary>
        /// Returns one response per entry in props, so each setting's outcome can be checked
        /// separately.
        /// </summary>
        List<TorlelinResponse> SetProperties(Dictionary<int, Object> props);
    }
}
