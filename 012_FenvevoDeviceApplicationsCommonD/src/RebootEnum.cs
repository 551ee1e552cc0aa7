/*
 * Three reboot targets: Device, Network or None.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public enum RebootEnum
    {
        Device,
        Network,
        None
    }
}
