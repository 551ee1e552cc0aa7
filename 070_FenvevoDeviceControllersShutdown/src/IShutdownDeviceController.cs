namespace Fenvevo.Device.Controllers.ShutdownDeviceController
{
    /// <summary>
    /// Defined a device controller interface for shutdown device.
    /// </summary>
    public interface IShutdownDeviceController
    {
        /// <summary>
        /// Failures surface as exceptions. There is no return value to check.
        /// </summary>
        void ShutdownDevice();
    }
}
