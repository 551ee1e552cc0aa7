using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Services.MultiSetService
{
    /// <summary>
    /// Restarts a destination device, or its network, after the copied settings were written, so
    /// that the device takes them: through the restart controller of the device's model and
    /// primary connection.
    /// </summary>
    public static class DeviceRestartService
    {
        public static void RestartDevice(string deviceId)
        {
            GetController(deviceId).RestartDevice();
        }

        public static void RestartNetwork(string deviceId)
        {
            GetController(deviceId).RestartNetwork();
        }

        /// <summary>
        /// A device whose model has no restart controller cannot be restarted from here; the
        /// message is the key of the text that asks the user to restart it by hand.
        /// </summary>
        private static IRestartDeviceController GetController(string deviceId)
        {
            AdaptorParams adaptorParams = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId).GetAdaptorParams();
            IRestartDeviceController controller = RestartDeviceController.GetRestartDeviceController(DeviceInfoMemoryDB.GetCorrectModelName(deviceId), adaptorParams);
            if (controller == null)
                throw new InvalidOperationException("restart_network_required");
            return controller;
        }
    }
}
