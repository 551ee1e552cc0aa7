namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.Operators
{
    // Codes of the memory device table (kcprtMemoryDeviceLocation, kcprtMemoryDeviceType) that
    // mark the device's hard disk.

    internal enum MemoryDeviceLocation
    {
        MemoryDeviceLocation_HardDisk = 5
    }

    internal enum MemoryDeviceType
    {
        MemoryDeviceType_HardDisk = 4
    }
}
