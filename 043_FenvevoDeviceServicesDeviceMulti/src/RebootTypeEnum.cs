namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// What a copy restarts on each destination once its settings are written: nothing, the
    /// network interface, or the whole device (one more progress step a device when not No).
    /// </summary>
    public enum RebootTypeEnum
    {
        No,
        Network,
        Device
    }
}
