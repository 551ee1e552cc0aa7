/*
 * Export formats to choose from: XML, CSV, a custom format, or none set.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties.Export
{
    public enum  ExportTypeEnum
    {
        XML,
        CSV,
        Custom,
        Undefined,
    }
}
