/*
 * A three-way reboot choice: no, yes or automatic.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public enum RebootOptionEnum
    {
        NO,
        YES,
        AUTO
    }
}
