/*
 * Gets and releases a device user token through one login controller built from the adaptor
 * parameters, and turns every failure into an OptionalKitException whose message is a reason key.
 * Login maps the controller's result code to a token or a key; Logout hands a token back to the
 * same controller. Callers are expected to pass the token from Login to Logout on the same
 * instance.
 */
using FunctionManagement.Controller.Exceptions;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using log4net;
using System;
using System.Net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;

namespace FunctionManagement.Controller
{
    internal sealed class LoginHelper
    {
        /// <summary>
        /// Created once in the constructor and shared by Login and Logout.
        /// </summary>
        private readonly ILoginController _loginController;
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        public LoginHelper(AdaptorParams adaptorParams, Soap.AbstractServiceFactory serviceFactory)
        {
            // Both string arguments are passed as empty strings, so the controller is built from
            // adaptorParams alone.
            _loginController = LoginController.GetLoginController(adaptorParams, string.Empty, string.Empty);

        }

        public USERTOKEN_ENTRY Login()
        {
            USERTOKEN_ENTRY result;
            try
            {
                var resultGetToken = _loginController.Login(true);
                // Only SUCCESS leaves the try with a token; every other code throws.
                switch (resultGetToken.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.SUCCESS:
                        result = resultGetToken.UserToken;
                        break;
                    case LoginResult.LoginResultCodeType.GET_AUTHENTICATION_STATUS_FAILED:
                        Log.ErrorFormat("LoginHelper.Login(): GetAuthenticationStatus is failed with {0} result", resultGetToken.ResultCode);
                        // The catch below also catches exceptions thrown in this switch, so
                        // callers get OPTIONAL_FUNCTION_REASON_AUTH_ERROR rather than this key or
                        // UNKNOWN.
                        throw new OptionalKitException("exc_unexpected");
                    case LoginResult.LoginResultCodeType.GET_USERTOKEN_FAILED:
                        Log.ErrorFormat("LoginHelper.Login(): GetUserToken is failed with {0} result", resultGetToken.ResultCode);
                        throw new OptionalKitException("OPTIONAL_FUNCTION_REASON_AUTH_ERROR");
                    default:
                        throw new OptionalKitException("OPTIONAL_FUNCTION_REASON_UNKNOWN");
                }
            }
            catch (Exception e)
            {
                Log.Error("LoginHelper.Login(): Exception caught:", e);

                // This is checked before WebException, so the SSL-specific key wins for HTTPS SOAP
                // failures.
                if (e is HTTPSSoapClientException)
                {
                    throw new OptionalKitException("OPTIONAL_FUNCTION_REASON_FAIL_TO_SEND_WITH_ENHANCED_WSD_OVER_SSL");
                }

                var exception = e as WebException;
                if (exception != null)
                {
                    // Only Timeout and ConnectFailure become exc_timeout; any other WebException
                    // status falls through to the authentication key.
                    if (exception.Status == WebExceptionStatus.Timeout ||
                        exception.Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new OptionalKitException("exc_timeout");
                    }
                }

                throw new OptionalKitException("OPTIONAL_FUNCTION_REASON_AUTH_ERROR");
            }
            return result;
        }

        public void Logout(USERTOKEN_ENTRY token)
        {
            Log.Debug("LoginHelper.Logout(): Started");

            try
            {
                // A null token skips the controller call, so Logout after a failed Login does
                // nothing.
                if (token != null)
                {
                    _loginController.Logout(token);
                }
            }
            catch (Exception e)
            {
                Log.Error("LoginHelper.Logout(): Exception caught:", e);
                // An OptionalKitException is rethrown unchanged; any other exception is mapped to
                // a key, e.g. a WebException with Timeout status becomes "ab_timeout".
                throw ExceptionConverter.ConvertException(e);
            }
        }
    }
}
