using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// The copiers' helpers (progress columns, messages, logs) of the multi-set services, under
    /// this version's namespace, with what this version adds.
    /// </summary>
    internal class CoperUtilites : Fenvevo.Device.Services.MultiSetService.CoperUtilites
    {
        /// <summary>
        /// A column of the device's row in the device list, or null.
        /// </summary>
        public static string GetInfoProperty(string deviceID, string columnName)
        {
            return CommonOperations.GetDeviceProperty(deviceID, columnName);
        }
    }
}
