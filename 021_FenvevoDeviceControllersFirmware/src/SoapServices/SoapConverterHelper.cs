/*
 * Maps the authentication state reported by a device to the authentication method that a login
 * request must name. Only network authentication maps to network; an authentication state of off,
 * and any value without its own case, maps to local.
 */
using System;
using Fenvevo.Device.Controllers.FirmwareController.SoapServices.FirmwareUpdate;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization;

namespace Fenvevo.Device.Controllers.FirmwareController.SoapServices
{
	/// <summary>
	/// Helper for Soap communication
	/// </summary>
	public sealed class SoapConverterHelper
	{
        /// <summary>
        /// Convert AUTHENTICATION_STATUS_TYPE to AUTHENTICATION_TYPE
        /// </summary>
        /// <param name="authenticationStatusType"></param>
        /// <returns></returns>
        public static AUTHENTICATION_TYPE ToAuthenticationType(AUTHENTICATION_STATUS_TYPE authenticationStatusType)
        {
            switch (authenticationStatusType)
            {
                // Both of the states that have a matching method map to that method by name.
                case AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION:
                    return AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                case AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION:
                    return AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION;
                // When authentication is off, a local login is still requested, so the login call
                // in the authentication communicator always carries a method.
                case AUTHENTICATION_STATUS_TYPE.OFF:
                    return AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                default: // Local as default
                    return AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
            }
        }
	}
}
