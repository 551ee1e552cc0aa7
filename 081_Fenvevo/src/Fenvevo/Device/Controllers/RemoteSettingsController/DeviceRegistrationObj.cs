namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
    /// <summary>
    /// What 072's registration window sends to the device: the maintenance manager's URL, the
    /// device description, the credentials of the registration mode and the proxy account.
    /// </summary>
    public class DeviceRegistrationObj
    {
        /// <summary>
        /// The window names its two modes UseAccessCodeOnly and UseCredentials (its combo box:
        /// access code; user name and access code), the controller UseAccessCode and
        /// UseUsernameAccessCode: the same modes.
        /// </summary>
        public enum RegistrationModeType
        {
            UseAccessCode,
            UseUsernameAccessCode,
            UserUsernamePassword,
            UseAccessCodeOnly = UseAccessCode,
            UseCredentials = UseUsernameAccessCode
        }

        public RegistrationModeType RegistrationMode { get; set; }
        public string URL { get; set; }
        public string Description { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string AccessCode { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
