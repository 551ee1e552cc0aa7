/*
 * Reduces an authentication status to the matching authentication type.
 */
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace FunctionManagement.Controller.Soap
{
    /// <summary>
    /// Holds only a static method, so no instance is needed.
    /// </summary>
    internal class SoapAuthenticationAuthorizationConverter
    {
        /// <summary>
        /// Get authentication type
        /// </summary>
        /// <param name="authStatusType">Auth status type</param>
        /// <returns>The Authentication Type</returns>
        public static AUTHENTICATION_TYPE GetAuthenticationType(AUTHENTICATION_STATUS_TYPE authStatusType)
        {
            switch (authStatusType)
            {
                // The no-setting case shares the normal admin result.
                case AUTHENTICATION_STATUS_TYPE.ADMIN_AUTH_NORMAL: //break omitted
                case AUTHENTICATION_STATUS_TYPE.ADMIN_AUTH_NO_SETTING:
                    return AUTHENTICATION_TYPE.ADMIN_AUTH_NORMAL;

                case AUTHENTICATION_STATUS_TYPE.UNKNOWN_AUTH_SETTING_NORMAL:
                    return AUTHENTICATION_TYPE.UNKNOWN_AUTH_SETTING_NORMAL;

                // Every status other than UNKNOWN_AUTH_SETTING_NORMAL ends as ADMIN_AUTH_NORMAL,
                // including values not listed here.
                default:
                    return AUTHENTICATION_TYPE.ADMIN_AUTH_NORMAL;
            }
        }

    }
}
