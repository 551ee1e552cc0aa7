namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    /// <summary>
    /// Delegate for refresh events
    /// </summary>
    public delegate void RefreshDelegate();
}
