/*
 * Export kinds; CounterInformation is the only member, so also the default.
 */
namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    public enum ExportType
    {
        CounterInformation,
    }
}
