namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// The lock a device window's loader holds while it reads the device, with the window's request
    /// to stop (Enter, NeedTerminate, Exit, TryStopOperation): 084's SELLELOR.UILoaderSyncObject,
    /// under the name the device windows use.
    /// </summary>
    public class UILoaderSyncObject : SELLELOR.UILoaderSyncObject
    {
    }
}
