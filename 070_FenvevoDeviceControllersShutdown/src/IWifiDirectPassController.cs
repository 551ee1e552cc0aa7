namespace Fenvevo.Device.Controllers.ShutdownDeviceController
{
    /// <summary>
    /// Defined a device controller interface for delete secret information in wireless direct connection.
    /// </summary>
    public interface IWifiDirectPassController
    {
        /// <summary>
        /// Delete wireless direct persistent information in the device.
        /// </summary>
        void ResetWifiDirectPass();
    }
}
