/*
 * Three counter report periods; an unset value defaults to Daily, which is zero.
 */
namespace Fenvevo.Device.Applications.DevicePropertiesReport.Data
{
    public enum CounterReportMode
    {
        Daily,
        Weekly,
        Monthly
    }
}
