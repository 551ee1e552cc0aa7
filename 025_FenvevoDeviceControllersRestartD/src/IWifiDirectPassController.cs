namespace Fenvevo.Device.Controllers.RestartDeviceController
{
    /// <summary>
    /// Интерфейс контроллера пароля Wi-Fi Direct
    /// </summary>
    public interface IWifiDirectPassController
    {
        /// <summary>
        /// Сбрасывает пароль Wi-Fi Direct
        /// </summary>
        void ResetWifiDirectPass();
    }
}
