/*
 * Maps SOAP enum values onto the controller's own types: an authentication status becomes the
 * authentication method to log in with, and a result code is written into the Result and Reason
 * fields of a HyPasResult the caller supplies.
 */
using Fenvevo.Device.Controllers.HyPASController.Types;

namespace Fenvevo.Device.Controllers.HyPASController.WSDL
{
    using Soap= SoapServices.AuthenticationAuthorization;

    sealed class SoapConverterHelper
    {
        public static Soap.AUTHENTICATION_TYPE ToAuthenticationType(Soap.AUTHENTICATION_STATUS_TYPE authStatusType)
        {
            // Starts as local authentication, so a status value not named in the switch also
            // yields local.
            Soap.AUTHENTICATION_TYPE type = Soap.AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
            switch (authStatusType)
            {
                case Soap.AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION:
                case Soap.AUTHENTICATION_STATUS_TYPE.OFF:
                    type = Soap.AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                    break;
                case Soap.AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION:
                    type = Soap.AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Writes into toResult instead of returning a value; a code not named in the switch leaves
        /// its Result and Reason as they were.
        /// </summary>
        public static void ToHyPasResult(RESULT_CODE_TYPE fromResult, HyPasResult toResult)
        {
            switch (fromResult)
            {
                // Both success codes set Result and Reason to 0.
                case RESULT_CODE_TYPE.SUCCESS:
                case RESULT_CODE_TYPE.ALL_GET_COMPLETE:
                    toResult.Result = 0;
                    toResult.Reason = 0;
                    break;

                // These four errors share one reason, so SYSTEM_BUSY_ERROR and
                // DEEP_SLEEP_NOW_ERROR both give Result 1, Reason 4.
                case RESULT_CODE_TYPE.SYSTEM_BUSY_ERROR:
                case RESULT_CODE_TYPE.INTERNAL_ERROR:
                case RESULT_CODE_TYPE.INVALID_VALUE_ERROR:
                case RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR:
                    toResult.Result = 1;
                    toResult.Reason = 4;
                    break;

                case RESULT_CODE_TYPE.INVALID_ACTIVATION_KEY_ERROR:
                    toResult.Result = 1;
                    toResult.Reason = 11;
                    break;

                case RESULT_CODE_TYPE.MAXIMUM_INFORMATION_ERROR:
                    toResult.Result = 1;
                    toResult.Reason = 8;
                    break;

                case RESULT_CODE_TYPE.OVERLAPPED_APPLICATION_CATEGORY_ERROR:
                    toResult.Result = 1;
                    toResult.Reason = 10;
                    break;
            }
        }
    }
}
