/*
 * Lists the three kinds of source: a device, a file, or CreateNew.
 */
namespace Fenvevo.Device.Applications.MultiSet
{
    public enum SourceType
    {
        Device,
        File,
        CreateNew
    }
}
