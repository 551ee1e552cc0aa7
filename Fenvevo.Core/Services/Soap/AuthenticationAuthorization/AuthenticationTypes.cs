namespace Fenvevo.Core.Services.Soap.AuthenticationAuthorization
{
    /// <summary>
    /// The authentication types 080's SoapAuthenticationAuthorizationConverter folds the device's
    /// authentication status into (only the values it names).
    /// </summary>
    public enum AUTHENTICATION_TYPE
    {
        ADMIN_AUTH_NORMAL,
        UNKNOWN_AUTH_SETTING_NORMAL
    }
}
