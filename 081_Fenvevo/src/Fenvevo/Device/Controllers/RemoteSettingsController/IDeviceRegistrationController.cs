namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
    /// <summary>
    /// The registration of a device to a maintenance manager (072's registration window): the
    /// HTTP proxy the registration goes out through, then the registration itself.
    /// </summary>
    public interface IDeviceRegistrationController
    {
        void Reinitialize();
        void RegisterDevice(DeviceRegistrationObj settingsValue);
        void SetRegistrationProxy(DeviceRegistrationObj settingsValue);
    }
}
