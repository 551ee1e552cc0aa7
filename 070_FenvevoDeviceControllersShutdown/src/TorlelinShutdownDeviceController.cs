/*
 * Controls the device through a SOAP device control service, either shutting it down or deleting
 * its wireless direct persistent information. Construction fetches a login controller for the
 * model, then creates the service client with the configured URI and timeout. Each operation first
 * logs in and stores the returned user token on the service, so the single request that follows
 * carries it. Failures are turned into DeviceControllerException types with message keys such as
 * "UNEXPECTED_RESPONSE", "auth_fail", "exc_timeout" or "connection_error".
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using log4net;
using System;
using System.Net;

namespace Fenvevo.Device.Controllers.ShutdownDeviceController
{
    /// <summary>
    /// GetController returns this type as IShutdownDeviceController only, so a caller needs a cast
    /// to reach ResetWifiDirectPass.
    /// </summary>
    internal class TorlelinShutdownDeviceController : IShutdownDeviceController, IWifiDirectPassController
    {
        /// <summary>
        /// Created once in StartService. Its UserToken field carries the login token into each
        /// request and is reset to null when login fails or after logout.
        /// </summary>
        private DeviceControlService             _service;
        private readonly SoapParams              _soapParams;
        private ILoginController                 _loginController;
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        internal static IShutdownDeviceController GetController(string modelName, AdaptorParams adaptorParams)
        {
            return new TorlelinShutdownDeviceController(modelName, adaptorParams);
        }

        private TorlelinShutdownDeviceController(string modelName, AdaptorParams adaptorParams)
        {
            // Login uses this controller at the start of every operation.
            _loginController = LoginController.LoginController.GetLoginController(adaptorParams, 
                                                                                  modelName,
                                                                                  string.Empty);
            _soapParams      = adaptorParams.AdaptorSoapParams;

            Log.Debug("TorlelinShutdownDeviceController.TorlelinShutdownDeviceController(): Started");

            // StartService reads _soapParams, so it has to run after the assignment above.
            StartService();
            
            Log.Debug("TorlelinShutdownDeviceController.TorlelinShutdownDeviceController(): Finished");
        }

        #region IShutdownDeviceController Members

        public void ShutdownDevice()
        {
            Log.Debug("TorlelinShutdownDeviceController.ShutdownDevice(): Started");
            try
            {
                // Login sets _service.UserToken, so the shutdown request below goes out with that
                // token.
                Login();
                
                // Shutdowning device
                shutdown_deviceResponse response = _service.shutdown_device(new shutdown_deviceRequest());
                // Any result other than RESULT_SUCCESS counts as a failure and is reported as
                // UNEXPECTED_RESPONSE.
                if (response.result != RESULT_CODE_TYPE.RESULT_SUCCESS)
                {
                    Log.Error("TorlelinShutdownDeviceController.ShutdownDevice(): Returned ERROR result: " + response.result);
                    throw new DeviceControllerException("UNEXPECTED_RESPONSE");
                }
                Log.Debug("TorlelinShutdownDeviceController.ShutdownDevice(): Finished");
            }
            catch (Exception e)
            {
                Log.Error("TorlelinShutdownDeviceController.ShutdownDevice(): Exception caught:", e);

                // DeviceControllerException instances, such as the one thrown above, pass through
                // unchanged. Anything else, for example a SOAP fault, becomes a generic
                // UNEXPECTED_RESPONSE.
                if (e is DeviceControllerException)
                    throw e;
                else
                    throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }
        }

        #endregion

        #region IWifiDirectPass Members

        public void ResetWifiDirectPass()
        {
            Log.Debug("TorlelinShutdownDeviceController.ResetWifiDirectPass: Called");

            try
            {
                Login();
                
                // Deleting wireless direct persistent info
                _service.delete_wifi_persistent_information(new delete_wifi_persistent_informationRequest());

                // Reaching here only means the delete call did not throw, because its response is
                // not inspected.
                Log.Debug("TorlelinShutdownDeviceController.ResetWifiDirectPass: End");
            }
            catch (Exception e)
            {
                Log.Error("TorlelinShutdownDeviceController.ResetWifiDirectPass.Exceprion.Message: " + e.Message);
                Log.Error("TorlelinShutdownDeviceController.ResetWifiDirectPass.Exceprion.StackTrace: " + e.StackTrace);
                // Same mapping as in ShutdownDevice: DeviceControllerException passes through, and
                // any other exception becomes UNEXPECTED_RESPONSE.
                if (e is DeviceControllerException)
                    throw e;
                else
                    throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }
        }

        #endregion
       
        private void Login()
        {
            Log.Debug("TorlelinShutdownDeviceController.Login(): Started");

            // This check sits outside the try below, so its exception is not remapped by that
            // catch.
            if (_service == null)
            {
                Log.Error("TorlelinShutdownDeviceController.Login(): service == null.");
                throw new DeviceControllerAuthenticationException("exc_timeout");
            }

            // Login now.
            try
            {
                LoginResult loginResult = _loginController.Login(true);
                switch (loginResult.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.Success:
                        // The token is stored on the service client so that the next SOAP call is
                        // authenticated.
                        _service.UserToken = loginResult.UserToken;
                        break;
                    case LoginResult.LoginResultCodeType.Failure:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                    case LoginResult.LoginResultCodeType.AuthenticationFailure:
                        throw new DeviceControllerAuthenticationException("auth_fail");
                    default:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                }
            }
            catch (Exception e)
            {
                // avoid usefull usertoken instance.
                _service.UserToken = null;

                Log.Error("TorlelinShutdownDeviceController.Login(): Exeption caught:", e);

                // Example: a WebException with status Timeout or ConnectFailure becomes
                // DeviceControllerTimeoutException("exc_timeout"), while a WebException with any
                // other status falls through to auth_fail.
                if (e is WebException)
                    if (((WebException) e).Status == WebExceptionStatus.Timeout ||
                        ((WebException) e).Status == WebExceptionStatus.ConnectFailure)
                        throw new DeviceControllerTimeoutException("exc_timeout");

                if (e is System.Net.ProtocolViolationException)
                    throw new DeviceControllerException("connection_error");

                // Every exception not matched above, including the authentication exceptions
                // raised in the switch, leaves as auth_fail.
                throw new DeviceControllerAuthenticationException("auth_fail");
            }
            Log.Debug("TorlelinShutdownDeviceController.Login(): Finished");
        }

        /// <summary>
        /// Logout errors are only logged, and the token is cleared afterwards even when the logout
        /// call throws.
        /// </summary>
        private void Logout()
        {
            Log.Debug("TorlelinShutdownDeviceController.Logout(): Started");
            if (_service == null)
                return;

            try
            {
                // A logout request is sent only when a token is present, for example after a
                // successful Login.
                if (_service.UserToken != null)
                    _loginController.Logout(_service.UserToken);
            }
            catch(Exception e)
            {
                Log.Error("TorlelinShutdownDeviceController.Logout(): Exception caught:", e);
            }

            _service.UserToken = null;
            Log.Debug("TorlelinShutdownDeviceController.Logout(): Finished");
        }

        private void StartService()
        {
            _service     = new DeviceControlService();
            // Swaps the default host in the service URL for the configured URI. If the URL does
            // not contain that exact text, it stays unchanged.
            _service.Url = _service.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
            // Every SOAP call made through this client uses the timeout from the SOAP parameters.
            _service.Timeout = _soapParams.SoapTimeout;
        }
    }
}
