/*
 * Declares a contract for property access keyed by integer ID, where reads and single writes each
 * return one KmwsResponse and batch writes return a list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceSettingsController
{
    public interface IDeviceSettingsController
    {
        KmwsResponse GetProperty(int propID);
        KmwsResponse SetProperty(int propID, Object value);
        KmwsResponse GetProperty(int propID, Hashtable additionalParams);
        void ClearCache();
        /// <summary>
        /// Dictionary keys let each property ID appear at most once per batch.
        /// </summary>
        List<KmwsResponse> SetProperties(Dictionary<int, Object> props);
    }
}
