/*
 * Icons attached to progress messages; CSVWorker uses error when an import or export fails.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public enum ProgressSenderIconList : int
    {
        add,
        delete,
        error,
        successfully,
        noIcon
    }
}
