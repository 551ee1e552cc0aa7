namespace Fenvevo.Device.Services.FirmwareUpgradeService
{
    using System.Collections.Generic;
    using Fenvevo.Device.Controllers.FirmwareController;
    using Fenvevo.Device.Services.DeviceConnection;
    using Fenvevo.Device.Services.FirmwareUpgradeService.Models;
    using KDC.DRTool.Common;
    using KDC.DRTool.Domain.Discovery;

    /// <summary>
    /// The rest of FirmwareUpgradeService: the calls of 064's wizard and progress window, which
    /// hand in the devices of the workspace as their access handles.
    /// </summary>
    public partial class FirmwareUpgradeService
    {
        public bool IsDeviceMatchesWithFirmware(AccessHandle device, Firmware firmware, out string deviceVersion)
        {
            return this.IsDeviceMatchesWithFirmware(ToModel(device), firmware, out deviceVersion);
        }

        public void UpgradeDevices(List<AccessHandle> devices, Firmware firmware)
        {
            this.UpgradeDevices(devices.ConvertAll(ToModel), firmware);
        }

        /// <summary>
        /// The device as this service holds it: its model names from the workspace, the address
        /// and parameters of its connection; the workspace's device id is the service's id.
        /// </summary>
        private static FirmwareUpgradeModel ToModel(AccessHandle handle)
        {
            string modelName = Applications.DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(handle.DeviceId, "MODEL_NAME");
            string baseModelName = Applications.DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(handle.DeviceId, "BASE_MODEL_NAME");

            CommunicationParams discoveryParams = new CommunicationParams();
            discoveryParams.ReadCommunity = handle.SnmpParameters.ReadCommunity;
            discoveryParams.WriteCommunity = handle.SnmpParameters.WriteCommunity;
            discoveryParams.SnmpRetries = handle.SnmpParameters.Retry;
            discoveryParams.CommunicationTimeout = handle.SnmpParameters.Timeout / 1000;

            DiscoveredDeviceModel device = new DiscoveredDeviceModel();
            device.ModelName = modelName;
            device.AbsoluteModelName = string.IsNullOrEmpty(baseModelName) ? modelName : baseModelName;
            device.IpAddress = handle.SnmpParameters.Address;
            device.HostName = handle.ConnInfo.HostName;
            device.SerialNumber = handle.DeviceId;
            device.DiscoveryParams = discoveryParams;
            device.Properties = new Dictionary<string, string>();

            return new FirmwareUpgradeModel(device, handle.Params);
        }
    }
}
