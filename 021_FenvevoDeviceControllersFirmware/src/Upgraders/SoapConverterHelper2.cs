/*
 * Converts the authentication status reported by the service into the authentication type placed
 * in a login request.
 */
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.FirmwareController;
using Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade;
using log4net;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
	public sealed class SoapConverterHelper2
	{
		public static AUTHENTICATION_TYPE ToAuthenticationType(AUTHENTICATION_STATUS_TYPE authenticationStatusType)
		{
			AUTHENTICATION_TYPE authenticationType;
			switch (authenticationStatusType)
			{
				case AUTHENTICATION_STATUS_TYPE.NOT_AUTHENTICATED:
				case AUTHENTICATION_STATUS_TYPE.NOT_SUPPORTED:
					authenticationType = AUTHENTICATION_TYPE.AUTHENTICATION_NOT_SUPPORTED;
					break;
				// Only USERID_PASSWORD_NONEDIT maps to USERID_PASSWORD; every other status, listed
				// or not, falls back to AUTHENTICATION_NOT_SUPPORTED.
				case AUTHENTICATION_STATUS_TYPE.USERID_PASSWORD_NONEDIT:
					authenticationType = AUTHENTICATION_TYPE.USERID_PASSWORD;
					break;
				default:
					authenticationType = AUTHENTICATION_TYPE.AUTHENTICATION_NOT_SUPPORTED;
					break;
			}
			return authenticationType;
		}
	}
}
