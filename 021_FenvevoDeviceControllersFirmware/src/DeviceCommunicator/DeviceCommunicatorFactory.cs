/*
 * Supplies the device communicator used by the upgraders, creating a new DeviceCommunicator on
 * every call.
 */
namespace Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator
{
    public class DeviceCommunicatorFactory
    {
        public static IDeviceCommunicator GetDeviceAccessor()
        {
            return new DeviceCommunicator();
        }
    }
}
