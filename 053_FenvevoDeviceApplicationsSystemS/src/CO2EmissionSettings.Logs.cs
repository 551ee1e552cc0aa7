using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.SystemSettings.Resources;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using CO2Logs = Fenvevo.Device.Controllers.CO2LogsController.CO2LogsController;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// The CO2 emission section's Send and Data Reset buttons: the device's power log sent to the
    /// destination stored on it, or cleared, through its device_control service. Each returns the
    /// success text of StringResource or the controller's text of the device's result.
    /// </summary>
    public partial class CO2EmissionSettings
    {
        public string SendCO2EmissionLogs()
        {
            return LocalizedResult(GetCO2LogsController().SendCO2EmissionLogs());
        }

        public string ResetCO2EmissionLogs()
        {
            return LocalizedResult(GetCO2LogsController().ResetCO2EmissionLogs());
        }

        private ICO2LogsController GetCO2LogsController()
        {
            string deviceId = ((SectionsDialog)Owner).DeviceId;
            ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            return new CO2Logs(DeviceInfoMemoryDB.GetCorrectModelName(deviceId), connection.GetAdaptorParams());
        }

        private static string LocalizedResult(string result)
        {
            return result == CO2Logs.GetResultCode(Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.RESULT_CODE_TYPE.SUCCESS)
                ? StringResource.co2_res_success : result;
        }
    }
}
