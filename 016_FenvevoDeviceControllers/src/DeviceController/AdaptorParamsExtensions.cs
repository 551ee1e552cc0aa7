using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// The form of AdaptorParams.ToHashtable that the SNMP controller calls: the device's
    /// parameters with the caller's additional entries added (they win over equal keys).
    /// </summary>
    internal static class AdaptorParamsExtensions
    {
        internal static Hashtable ToHashtable(this AdaptorParams adaptorParams, Hashtable additionalParams)
        {
            Hashtable result = adaptorParams.ToHashtable();
            if (additionalParams != null)
            {
                foreach (DictionaryEntry entry in additionalParams)
                {
                    result[entry.Key] = entry.Value;
                }
            }
            return result;
        }
    }
}
