/*
 * Names the status categories that a device can be grouped under.
 */
namespace Fenvevo.Device.Applications.DeviceInfo {
    public enum DeviceStatusGroup
    {
        READY,
        WARNING,
        ERROR,
        NOT_CONNECTED,
        BUSY,
        UNMANAGED
    }
}
