/*
 * Restart outcome for accepted settings; MultiSetCopier casts the service's answer into it.
 */
namespace Fenvevo.Device.Applications.CommonMultiSet
{
    public enum RebootOptionEnum
    {
        NO = 0,
        NETWORK_YES = 1,
        DEVICE_YES = 2,
        NETWORK_AUTO = 3,
        DEVICE_AUTO = 4
    }
}
