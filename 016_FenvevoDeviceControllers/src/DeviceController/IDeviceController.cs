using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Reads and writes a device's properties by property id (see Operator.xml); results are
    /// RequestResult or, on failure, ErrorResult.
    /// </summary>
    public interface IDeviceController
    {
        object GetProperty(int propID);
        object GetProperty(int propID, Hashtable additionalParams);
        object SetProperty(int propID, object val);
        object SetProperty(int propID, object val, Hashtable additionalParams);
        List<object> SetProperties(Dictionary<int, object> props);
        List<object> SetProperties(Dictionary<int, object> props, Dictionary<int, Hashtable> additionalParams);
        void ClearCache();
        void WakeUp();
    }

    /// <summary>
    /// A device controller that keeps state between calls (a cache, a login) for one device.
    /// </summary>
    public interface IMultiSetStatefulDeviceController : IDeviceController
    {
        string DeviceID { get; set; }
        /// <summary>Whether the settings are written as a multi-set (one setting to many devices).</summary>
        bool MultiSetMode { get; set; }
    }
}
