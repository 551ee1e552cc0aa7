/*
 * Restarts a device or its network interface through the device's SOAP web services. The
 * constructor creates one DeviceControlService proxy pointed at the configured URI. Each public
 * call first runs Login, which uses a separate AuthenticationAuthorizationService proxy to read
 * the authentication status, log in when needed, and store the returned user token on the shared
 * proxy. The restart request is then sent through that proxy. Exceptions that are already
 * DeviceControllerException are rethrown as they are; anything else becomes one with the message
 * UNEXPECTED_RESPONSE.
 */
using System;
using System.Web.Services.Protocols;


using log4net;

using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.RestartDeviceController.Authentication;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;


namespace Fenvevo.Device.Controllers.RestartDeviceController
{
   /// <summary>
   /// This is Soap version for restart device and restart resetwork.
   /// </summary>
   internal class TorlelinRestartDeviceController : IRestartDeviceController
   {

      #region Private fields
      private string modelName = null;
      private AdaptorParams adaptorParams = null;
      /// <summary>
      /// Shortcut to adaptorParams.AdaptorSoapParams. StartService, Login and Logout read it for
      /// the URI and timeout.
      /// </summary>
      private SoapParams soapParams = null;
      #endregion


      #region Factory method
      /// <summary>
      /// This is factory method to create an instance.
      /// </summary>
      /// <returns>An instance of TorlelinRestartDeviceController.</returns>
      internal static IRestartDeviceController GetController(string modelName, AdaptorParams adaptorParams)
      {
         return new TorlelinRestartDeviceController(modelName, adaptorParams);
      }
      #endregion


      #region Private fields
      /// <summary>
      /// Created once in the constructor and reused by every call. Login writes its UserToken, so
      /// later calls on the same instance carry the token from the most recent successful login.
      /// </summary>
      private DeviceControlService service = null;
      #endregion
      private ILog log = LogManager.GetLogger("fenvevo.log");

      #region Constructor
      private TorlelinRestartDeviceController(string modelName, AdaptorParams adaptorParams)
      {
         this.modelName = modelName;
         this.adaptorParams = adaptorParams;
         // Must be assigned before StartService runs, because StartService reads soapParams for
         // the URL and timeout.
         this.soapParams = adaptorParams.AdaptorSoapParams;
         log.Debug("Constructor of TorlelinRestartDeviceController called.");
         StartService();
         log.Debug("Constructor of TorlelinRestartDeviceController end.");
      }
      #endregion


      /// <summary>
      /// [implements the method IRestartDeviceController.cs] 
      /// • Restart device by Basic-SOAP.
      /// </summary>
      public void RestartDevice()
      {

         log.Debug("TorlelinRestartDeviceController.RestartDevice: Called");

         try
         {
            Login();
            // Runs only after Login returns normally, so the proxy holds either a fresh token or,
            // when authentication is off, whatever token it already had.
            service.restart_device(new restart_deviceRequest());

            log.Debug("TorlelinRestartDeviceController.RestartDevice: End");
         }
         catch (Exception e)
         {

            log.Error("TorlelinRestartDeviceController.RestartDevice.Exceprion.Message: " + e.Message);
            log.Error("TorlelinRestartDeviceController.RestartDevice.Exceprion.StackTrace: " + e.StackTrace);

            // DeviceControllerException instances pass through unchanged. Anything else, such as a
            // SOAP fault from restart_device, becomes a DeviceControllerException with the message
            // UNEXPECTED_RESPONSE.
            if (e is DeviceControllerException)
            {
               throw e;
            }
            else
            {
               throw new Fenvevo.Device.Controllers.DeviceController.DeviceControllerException("UNEXPECTED_RESPONSE");
            }
         }
         finally
         {
         }
      }


      /// <summary>
      /// [implements the method IRestartDeviceController.cs] 
      /// • Restart network by Basic-SOAP.
      /// </summary>
      public void RestartNetwork()
      {

         log.Debug("TorlelinRestartDeviceController.RestartNetwork: Called");

         try
         {
            Login();
            // Mirrors RestartDevice apart from the request type, with the same error mapping.
            service.restart_network(new restart_networkRequest());

            log.Debug("TorlelinRestartDeviceController.RestartNetwork: End");
         }
         catch (Exception e)
         {

            log.Error("TorlelinRestartDeviceController.RestartNetwork.Exceprion.Message: " + e.Message);
            log.Error("TorlelinRestartDeviceController.RestartNetwork.Exceprion.StackTrace: " + e.StackTrace);

            if (e is DeviceControllerException)
            {
               throw e;
            }
            else
            {
               throw new Fenvevo.Device.Controllers.DeviceController.DeviceControllerException("UNEXPECTED_RESPONSE");
            }
         }
         finally
         {
         }
      }


      #region Private Methods.

      /// <summary>
      /// Login processor
      /// </summary>
      private void Login()
      {

         log.Debug("TorlelinRestartDeviceController.Login: Login called.");

         // Fails before any network traffic when there is no proxy to store a token on, reporting
         // exc_timeout as an authentication exception.
         if (service == null)
         {
            log.Error("TorlelinRestartDeviceController.Login: service == null.");
            throw new DeviceControllerAuthenticationException("exc_timeout");
         }

         try
         {
            Authentication.AuthenticationAuthorizationService authService = new AuthenticationAuthorizationService();
            // Points the proxy at the device by replacing the fixed host part of its default Url
            // with soapParams.Uri. If the default Url lacks that text, the Url is left unchanged.
            authService.Url = authService.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
            authService.Timeout = soapParams.SoapTimeout;

            // get authentication status
            get_authentication_statusRequest statusRequest = new get_authentication_statusRequest();
            get_authentication_statusResponse statusResponse = authService.get_authentication_status(statusRequest);

            // DEEP_SLEEP_NOW_ERROR is retried up to 10 more times, 5 seconds apart. A device that
            // stays asleep therefore stalls Login for about 50 seconds plus request time before
            // the check below rejects it.
            int statusErrorRetryCount = 10;
            while (statusErrorRetryCount > 0 && statusResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR)
            {
               System.Threading.Thread.Sleep(5000);
               statusResponse = authService.get_authentication_status(statusRequest);
               statusErrorRetryCount--;
            }


            // Any result other than SUCCESS stops here, including a device still asleep after the
            // retries.
            if (statusResponse.result != RESULT_CODE_TYPE.SUCCESS)
            {
               log.Error("TorlelinRestartDeviceController.Login: statusResponse.result == " + statusResponse.result.ToString());
               throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
            }

            // no need login
            if (statusResponse.authentication_method == AUTHENTICATION_STATUS_TYPE.OFF)
            {
               // Returns without touching service.UserToken, so restart requests carry whatever
               // token the proxy already holds, which is null on first use.
               return;
            }

            // login
            login_systemRequest loginRequest = new login_systemRequest();

            // select authentication method
            if (adaptorParams.AdaptorLoginParams.IsLocalAuthentication)
            {
               // local authentication
               loginRequest.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
            }
            else
            {
               // Reads the status again instead of reusing the first response, and applies the
               // same 10 × 5 s retry rule and SUCCESS check.
               statusRequest = new get_authentication_statusRequest();
               statusResponse = authService.get_authentication_status(statusRequest);

               statusErrorRetryCount = 10;
               while (statusErrorRetryCount > 0 && statusResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR)
               {
                  System.Threading.Thread.Sleep(5000);
                  statusResponse = authService.get_authentication_status(statusRequest);
                  statusErrorRetryCount--;
               }


               if (statusResponse.result != RESULT_CODE_TYPE.SUCCESS)
               {
                  log.Error("TorlelinRestartDeviceController.Login: statusResponse.result == " + statusResponse.result.ToString());
                  throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
               }

               // The device's reported method decides the login type: LOCAL_AUTHENTICATION or OFF
               // map to local login, and NETWORK_AUTHENTICATION maps to network login.
               switch (statusResponse.authentication_method)
               {
                  case AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION:
                  case AUTHENTICATION_STATUS_TYPE.OFF:
                     loginRequest.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                     break;
                  case AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION:
                     loginRequest.authentication_method = AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION;
                     break;
               }
            }

            // The user id is sent as it is. The password is passed through
            // PasswordEncrypt.getPasswordString together with the user id.
            loginRequest.userid = adaptorParams.AdaptorLoginParams.UserAccessLogin;
            loginRequest.password = new KMWSDL.PasswordEncrypt.PasswordEncrypt().getPasswordString(
                adaptorParams.AdaptorLoginParams.UserAccessLogin,
                adaptorParams.AdaptorLoginParams.UserAccessPassword);

            login_systemResponse loginResponse = authService.login_system(loginRequest);

            // Login has its own 10-retry budget. With the network branch, the worst case across
            // both status reads and the login comes to about 150 seconds of sleeping.
            int loginErrorRetryCount = 10;
            while (loginErrorRetryCount > 0 && loginResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR)
            {
               System.Threading.Thread.Sleep(5000);
               loginResponse = authService.login_system(loginRequest);
               loginErrorRetryCount--;
            }


            if (loginResponse.result != RESULT_CODE_TYPE.SUCCESS)
            {
               log.Error("TorlelinRestartDeviceController.Login: loginResponse.result == " + loginResponse.result.ToString());
               throw new DeviceControllerAuthenticationException("auth_fail");
            }

            // On success the token is stored on the shared DeviceControlService proxy, which the
            // following restart call uses.
            service.UserToken = loginResponse.usertoken;
         }
         catch (Exception e)
         {
            // Clears the token first, so a failed login never leaves an earlier session's token on
            // the proxy.
            service.UserToken = null;

            log.Error("TorlelinRestartDeviceController.Login: Exeption.Message: " + e.Message);
            log.Error("TorlelinRestartDeviceController.Login: Exeption.StackTrace: " + e.StackTrace);

            // Only WebException Timeout or ConnectFailure become DeviceControllerTimeoutException.
            // Every other failure, including the UNEXPECTED_RESPONSE and auth_fail exceptions
            // thrown above, is rethrown as auth_fail.
            if (e is System.Net.WebException)
            {
               if (((System.Net.WebException)e).Status == System.Net.WebExceptionStatus.Timeout || ((System.Net.WebException)e).Status ==
                   System.Net.WebExceptionStatus.ConnectFailure)
               {
                  throw new DeviceControllerTimeoutException("exc_timeout");
               }
            }
            throw new DeviceControllerAuthenticationException("auth_fail");
         }
         log.Debug("TorlelinRestartDeviceController.Login: Login Finished.");
      }
        
      /// <summary>
      /// Logout process.
      /// </summary>
      private void Logout()
      {
         log.Debug("TorlelinRestartDeviceController.Logout: Logout called.");

         if (service == null)
         {
            return;
         }

         // Ends the session held in service.UserToken through logout_system. Errors from that call
         // are ignored, and the finally clears the token either way.
         try
         {
            if (service.UserToken != null)
            {
               Authentication.AuthenticationAuthorizationService authService = new AuthenticationAuthorizationService();
               // Unlike in Login, no Timeout is set on this proxy, so its default applies.
               authService.Url = authService.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);

               logout_systemRequest logoutRequest = new logout_systemRequest();
               logoutRequest.usertoken = service.UserToken;

               authService.logout_system(logoutRequest);
            }
         }
         catch (Exception)
         {
         }
         finally
         {

            service.UserToken = null;
         }
         log.Debug("TorlelinRestartDeviceController.Logout: Logout Finished.");
      }


      /// <summary>
      /// Optain Service instance.
      /// </summary>
      private void StartService()
      {
         // Replaces the fixed host part of the proxy's default Url with the configured URI. It
         // also applies the SOAP timeout that every restart call will use.
         service = new DeviceControlService();
         service.Url = service.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
         service.Timeout = soapParams.SoapTimeout;
      }
      #endregion
   }
}
