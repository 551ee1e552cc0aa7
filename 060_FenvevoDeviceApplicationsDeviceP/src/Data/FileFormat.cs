/*
 * Two file formats, CSV and XML; an unset value defaults to CSV.
 */
namespace Fenvevo.Device.Applications.DevicePropertiesReport.Data
{
    public enum FileFormat
    {
        CSV,
        XML,
    }
}
