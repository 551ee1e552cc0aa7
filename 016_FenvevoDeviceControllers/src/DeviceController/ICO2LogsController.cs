using DeviceControl = Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Device controller that provides CO2 emission log related operations.
    /// </summary>
    public interface ICO2LogsController
    {
        /// <summary>
        /// Sends CO2 emission logs.
        /// </summary>
        string SendCO2EmissionLogs();

        /// <summary>
        /// Resets CO2 emission logs.
        /// </summary>
        string ResetCO2EmissionLogs();

        /// <summary>
        /// Gets the co2 emissions log data.
        /// </summary>
        /// <param name="powerView">The power view.</param>
        /// <param name="dateView">The date view.</param>
        /// <returns>POWER_LOG_ENTRY</returns>
        DeviceControl.POWER_LOG_ENTRY[] GetCO2EmissionsLogData(string powerView, string dateView);
    }
}
