/*
 * Installs, activates, deactivates, uninstalls and lists HyPAS applications on a device through
 * two SOAP services. One is an application management proxy created once per controller; the other
 * is an authentication service created fresh for each login or logout. Every operation logs in
 * first, and the user token it gets is stored on the shared ManagementService proxy. The operation
 * then makes its management calls and logs out in a finally block or just before an early return.
 * Install and Uninstall poll the device's install status every PollInterval seconds until
 * PollTimeout. The four change operations return failures as HyPasResult values via
 * ExceptionHandler; GetInstalledApplications throws HyPASControllerException codes from
 * ConvertException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using Fenvevo.Core.Adaptors;

using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.HyPASController.Exceptions;
using Fenvevo.Device.Controllers.HyPASController.IOServices;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization;
using Fenvevo.Device.Controllers.HyPASController.WSDL.Converters;
using log4net;
using BRAVALIA.PasswordEncrypt;
using AuthAuthService = Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization.AuthenticationAuthorizationService;
using AuthResultCode = Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization.RESULT_CODE_TYPE;

using log4net;
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.HyPASController.WSDL
{
    public class SoapHyPASController : CommonHyPasController
    {
        /// <summary>
        /// Instance logger used by the operation methods; Login, Logout and ConvertException write
        /// through the Log and Logger members instead.
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger("fenvevo.log");


        #region Namespace "Application Management" methods and properties

        /// <summary>
        /// Shared between calls: Login stores the session token on it as UserToken, and Logout
        /// clears it. Every management request in this class goes through this proxy.
        /// </summary>
        protected IHypasApplicationManagementService ManagementService;

        /// <summary>
        /// Builds the management proxy and also assigns it to ManagementService before returning
        /// it. The connection settings are copied into a new SoapParams, so the SSL override below
        /// changes only this copy and not the shared AdaptorSoapParams.
        /// </summary>
        protected IHypasApplicationManagementService CreateHyPasManagementService(bool useSSL)
        {
            ManagementService = new HypasApplicationManagementService();

            // Updating url for HTTPS:
            var managementParams = new SoapParams(
                AdaptorParams.AdaptorSoapParams.Address, AdaptorParams.AdaptorSoapParams.IsUseSoap, AdaptorParams.AdaptorSoapParams.IsUseSSL,
                AdaptorParams.AdaptorSoapParams.SoapPort, AdaptorParams.AdaptorSoapParams.SoapTimeout, AdaptorParams.AdaptorSoapParams.User,
                AdaptorParams.AdaptorSoapParams.Password, AdaptorParams.AdaptorSoapParams.Version, AdaptorParams.AdaptorSoapParams.VersionSystem);

            // With useSSL the copy is switched to SSL on port 9091 before its Uri is read on the
            // next step. The authentication service keeps the unmodified adaptor settings.
            if (useSSL)
            {
                managementParams.IsUseSSL = true;
                managementParams.SoapPort = 9091;
            }
            // Swaps the proxy's built-in local address prefix for the configured Uri. If the proxy
            // URL does not contain that exact prefix, Replace leaves it unchanged.
            ManagementService.Url = ManagementService.Url.Replace(@"http://127.0.0.1:9090", managementParams.Uri);
            ManagementService.Timeout = managementParams.SoapTimeout;
            _logger.DebugFormat("Soap HyPAS controller. Created soap service wity Url={0}", ManagementService.Url);

            return ManagementService;
        }

        /// <summary>
        /// Creates a new authentication proxy on every call, using the adaptor's own Uri and
        /// timeout without the SSL port override applied to the management proxy.
        /// </summary>
        protected IAuthenticationAuthorizationService CreateAuthenticationAuthorizationService()
        {
            var result = new AuthAuthService();

            result.Url = result.Url.Replace(@"http://127.0.0.1:9090", AdaptorParams.AdaptorSoapParams.Uri);

            result.Timeout = AdaptorParams.AdaptorSoapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Releases the management proxy and nulls the field so a later Login fails its null check
        /// instead of using a disposed proxy.
        /// </summary>
        private void DisposeHyPasManagementService()
        {
            if (ManagementService != null)
            {
                ManagementService.Dispose();
                ManagementService = null;
            }
        }

        /// <summary>
        /// Obtains a session token for ManagementService. It chooses the authentication method
        /// (local from settings, or whatever the device reports), sends the user id and an encoded
        /// password, and stores the returned token. Any failure inside the try ends as a
        /// HyPASControllerException with code "exc_timeout" or "auth_fail".
        /// </summary>
        private void Login()
        {
            Log.Debug("SoapHyPASController.Login: Login called.");

            // This check is outside the try, so its "exc_unexpected" reaches the caller as is and
            // is not rewritten to "auth_fail".
            if (ManagementService == null) 
            {
                Log.Error("SoapHyPASController.Login: service == null.");

                throw new HyPASControllerException("exc_unexpected");
            }

            try
            {
                IAuthenticationAuthorizationService authenticationService = CreateAuthenticationAuthorizationService();

                login_systemRequest loginRequest = new login_systemRequest();
                // Local authentication skips the status query entirely; remote authentication asks
                // the device which method to use.
                if (AdaptorParams.AdaptorLoginParams.IsLocalAuthentication)
                {
                    loginRequest.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                }
                else
                {
                    // This is remote authentication. We need SOAP call to check status:
                    get_authentication_statusRequest statusRequest = new get_authentication_statusRequest();

                    get_authentication_statusResponse statusResponse = authenticationService.get_authentication_status(statusRequest);
                    // While the device reports DEEP_SLEEP_NOW_ERROR, the query is repeated after 5
                    // seconds, at most 10 more times. That is up to 11 calls and about 50 seconds
                    // of waiting before giving up.
                    int retryToGetAuthenticationMethod = 10;
                    while (retryToGetAuthenticationMethod > 0 && statusResponse.result == AuthResultCode.DEEP_SLEEP_NOW_ERROR)
                    {
                        Thread.Sleep(5000);
                        statusResponse = authenticationService.get_authentication_status(statusRequest);
                        retryToGetAuthenticationMethod--;
                    }

                    // Only a SUCCESS status yields a method. The "exc_unexpected" thrown otherwise
                    // is caught by the catch below and rethrown as "auth_fail".
                    if (statusResponse.result == AuthResultCode.SUCCESS)
                    {
                        loginRequest.authentication_method = SoapConverterHelper.ToAuthenticationType(statusResponse.authentication_method);
                    }
                    else
                    {
                        Log.Error($"SoapHyPASController.Login: statusResponse.result == {statusResponse.result}");

                        throw new HyPASControllerException("exc_unexpected");
                    }
                }

                loginRequest.userid = AdaptorParams.AdaptorSoapParams.User;

                // The password sent is the string produced by PasswordEncrypt from the configured
                // user and password, not the stored password itself.
                loginRequest.password = (new PasswordEncrypt()).getPasswordString(AdaptorParams.AdaptorSoapParams.User, AdaptorParams.AdaptorSoapParams.Password);
                login_systemResponse loginResponse = authenticationService.login_system(loginRequest);

                // Same deep-sleep retry as the status query: up to 10 repeats, 5 seconds apart.
                int retryToGetLoginResponse = 10;
                while (retryToGetLoginResponse > 0 && loginResponse.result == AuthResultCode.DEEP_SLEEP_NOW_ERROR)
                {
                    Thread.Sleep(5000);
                    loginResponse = authenticationService.login_system(loginRequest);
                    retryToGetLoginResponse--;
                }
                if (loginResponse.result != AuthResultCode.SUCCESS)
                {
                    Log.Error($"SoapHyPASController.Login: loginResponse.result == {loginResponse.result}");
                    throw new HyPASControllerException("auth_fail");
                }

                // The token is stored on the shared management proxy, so every later management
                // call in the operation runs under this session.
                ManagementService.UserToken = loginResponse.usertoken;
            }
            catch (Exception ex)
            {
                // Clears any earlier token so a failed login leaves no session on the proxy.
                ManagementService.UserToken = null;
                Log.Error("SoapHyPASController.Login: Exeption.Message: " + ex.Message);
                Log.Error("SoapHyPASController.Login: Exeption.StackTrace: " + ex.StackTrace);

                // Only a WebException with Timeout or ConnectFailure becomes "exc_timeout". For
                // example, a NameResolutionFailure, or the "auth_fail" thrown above, falls through
                // to "auth_fail".
                WebException webEx = ex as WebException;
                if (webEx != null)
                {
                    if (webEx.Status == WebExceptionStatus.Timeout || webEx.Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new HyPASControllerException("exc_timeout");
                    }
                }

                throw new HyPASControllerException("auth_fail");
            }

            Log.Debug("SoapHyPASController.Login: Login Finished.");
        }

        /// <summary>
        /// Ends the session whose token is on ManagementService. With no token it makes no call and
        /// just clears the field.
        /// </summary>
        private void Logout()
        {
            Logger.Debug("SoapHyPASController.Logout (0) was invoked.");
            try
            {
                USERTOKEN_ENTRY userToken = ManagementService.UserToken;
                // A fresh authentication proxy is created and given the token, since the logout
                // request must carry the same token it ends.
                if (userToken != null)
                {
                    IAuthenticationAuthorizationService authenticationService = CreateAuthenticationAuthorizationService();
                    authenticationService.UserToken = userToken;

                    logout_systemRequest logoutRequest = new logout_systemRequest();
                    logoutRequest.usertoken = userToken;

                    authenticationService.logout_system(logoutRequest);
                }
            }
            catch (Exception e)
            {
                Logger.Debug("SoapHyPASController.Logout (1) Error while login: ", e);

                // On failure the exception is converted and rethrown, so the token-clearing line
                // after the try is not reached.
                throw ConvertException(e);
            }

            // Reached only after a successful logout call or when there was no token.
            ManagementService.UserToken = null;
        }

        /// <summary>
        /// Used on the operation paths so a failed logout is logged but never replaces the result
        /// those methods return.
        /// </summary>
        private void LogoutQuietly()
        {
            try
            {
                Logout();
            }
            catch (Exception e)
            {
                _logger.Error("SoapHyPASController.LogoutQuietly: logout failed. ", e);
            }
        }


        /// <summary>
        /// Maps any exception to a HyPASControllerException code for callers of
        /// GetInstalledApplications and Logout. The debug lines log the exception, any inner
        /// exception and the current call stack first.
        /// </summary>
        private Exception ConvertException(Exception e)
        {
            Logger.Debug("SoapHyPASController.ConvertException (0) e = ", e);
            if (e.InnerException != null)
                Logger.Debug("SoapHyPASController.ConvertException (1) e.InnerException = ", e.InnerException);
            Logger.Debug("SoapHyPASController.ConvertException (2) Current Environment.StackTrace = " + Environment.StackTrace);

            // Already-converted exceptions pass through unchanged, keeping codes such as
            // "auth_fail" or "exc_unexpected".
            if (e is HyPASControllerException)
                return e;
            // A timeout counts whether it is the exception itself or wrapped one level deep as the
            // inner exception; deeper nesting is not examined.
            if (e is WebException && ((WebException)e).Status == WebExceptionStatus.Timeout)
                return new HyPASControllerException("ab_timeout");
            if (e.InnerException is WebException && ((WebException)e.InnerException).Status == WebExceptionStatus.Timeout)
                return new HyPASControllerException("ab_timeout");
            // Other transport-level failures collapse into one code. A WebException with
            // ConnectFailure, for example, gives "ab_connectionproblem".
            if (e is WebException || e is IOException || e is SoapClientException)
                return new HyPASControllerException("ab_connectionproblem");
            return new HyPASControllerException("ab_unknown");
        }

        /// <summary>
        /// Turns an exception into the HyPasResult returned by Install, Activate, Deactivate and
        /// Uninstall, matching on the exception type and the message codes thrown by Login.
        /// </summary>
        private static HyPasResult ExceptionHandler(Exception e)
        {
            // Starting value; each branch below overwrites Reason, and all but the first overwrite
            // Result as well.
            HyPasResult result = new HyPasResult { Result = CheckHyPasResult.ERROR, Reason = CheckHyPasReason.DATATYPEFAILURE };
            WebException webException = e as WebException;
            // A raw WebException, or the "exc_timeout" that Login throws for timeouts and
            // connection failures, gives Result ERROR with Reason PANEL.
            if (webException != null || string.CompareOrdinal(e.Message, "exc_timeout") == 0)
            {
                result.Reason = CheckHyPasReason.PANEL;
            }
            else if (string.CompareOrdinal(e.Message, "exc_timeout") == 0)
            {
                result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                result.Reason = CheckHyPasReason.EXCEPTIONTIMEOUTFAILURE;
            }
            else if (string.CompareOrdinal(e.Message, "auth_fail") == 0)
            {
                // Login throws "auth_fail" for rejected credentials and for most other login
                // errors, so those end as AN_ERROR_OCCURED with LOGINFAILURE.
                result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                result.Reason = CheckHyPasReason.LOGINFAILURE;
            }
            else
            {
                // Everything else, including "exc_unexpected", ends as AN_ERROR_OCCURED with
                // DATATYPEFAILURE.
                result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                result.Reason = CheckHyPasReason.DATATYPEFAILURE;
            }

            return result;
        }

        #endregion Namespace "Application Management" methods and properties

        #region External interface - factory methods

        /// <summary>
        /// Public entry point; the constructors are protected, so outside code obtains a controller
        /// only through this method.
        /// </summary>
        public static IHyPasController GetController(UserValue userValue, AdaptorParams adaptorParams, Int32 pollInterval, Int32 pollTimeout, bool useSSL)
        {
            return new SoapHyPASController(userValue, adaptorParams, pollInterval, pollTimeout, useSSL);
        }


        /// <summary>
        /// Defaults for the shorter constructors: poll every 5 seconds for at most 60 seconds, with
        /// SSL on.
        /// </summary>
        protected SoapHyPASController(UserValue userValue, AdaptorParams adaptorParams)
            : this(userValue, adaptorParams, 5, 60, true)
        {
        }

        protected SoapHyPASController(UserValue userValue, AdaptorParams adaptorParams, bool useSSL)
            : this(userValue, adaptorParams, 5, 60, useSSL)
        {
        }

        protected SoapHyPASController(UserValue userValue, AdaptorParams adaptorParams, Int32 pollInterval, Int32 pollTimeout)
            : this(userValue, adaptorParams, pollInterval, pollTimeout, true)
        {
        }

        /// <summary>
        /// The base constructor runs first, and then the management proxy is built from
        /// AdaptorParams. No login happens here; each operation logs in on its own.
        /// </summary>
        protected SoapHyPASController(UserValue userValue, AdaptorParams adaptorParams, Int32 pollInterval, Int32 pollTimeout, bool useSSL)
            : base(userValue, adaptorParams, pollInterval, pollTimeout)
        {
            ManagementService = CreateHyPasManagementService(useSSL);
        }

        #endregion External interface - factory methods

        #region Implementation of abstract base methods

        public override HyPasResult Install(string packagePath, string ippPath)
        {
            _logger.Debug("Install of hyPAS application. Execution started");

            // ERROR with OK is the value returned if package validation fails below, since that
            // path returns without changing it.
            HyPasResult result = new HyPasResult { Result = CheckHyPasResult.ERROR, Reason = CheckHyPasReason.OK };
            try
            {
                Login();
            }
            catch (Exception ex)
            {
                _logger.Error("Install of hyPAS application failed. Authentication error. Exception details: ", ex);
                result = ExceptionHandler(ex);
                return result;
            }

            // Install checks cancellation only after logging in, so a cancel logs out before
            // returning. Activate, Deactivate and Uninstall check cancellation before Login
            // instead.
            if (IsCancelationPending)
            {
                _logger.Debug("Install of hyPAS is canceled.");

                result.Result = CheckHyPasResult.CANCEL;
                result.Reason = CheckHyPasReason.CMDCANCEL;
                LogoutQuietly();
                return result;
            }

            // Login has already succeeded by this point, so an invalid package logs out and
            // returns ERROR/OK.
            bool isPackageValid = IsPackageValid(packagePath);
            if (!isPackageValid)
            {
                _logger.Error("Install of hyPAS application failed. Package is invalid");
                LogoutQuietly();
                return result;
            }
            
            // A null package info is reported as DATATYPEFAILURE, unlike an invalid package, which
            // keeps the initial ERROR/OK.
            PkgInfo packageInfo = GetPackageInfo(packagePath);

            if (packageInfo == null)
            {
                _logger.Error("Install of hyPAS application failed. Can't retrieve package information");
                result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                result.Reason = CheckHyPasReason.DATATYPEFAILURE;
                LogoutQuietly();
                return result;
            }

            _logger.DebugFormat("Install of hyPAS application. Package information: ID={0}; name={1}; version={2}; required activation={3}",
                                packageInfo.ApplicationID, packageInfo.ApplicationName, packageInfo.ApplicationVersion, packageInfo.IsActivationRequired);

            // As in Activate, this check sits outside the try/finally, so an early return here
            // logs out explicitly.
            string deviceStatus = GetDeviceStatus();
            if (!IsInstallableStatus(deviceStatus))
            {
                _logger.ErrorFormat("Install of hyPAS application failed. {0} device status is NOT installable", deviceStatus);
                result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                result.Reason = CheckHyPasReason.INVALIDDEVICEFAILURE;
                LogoutQuietly();
                return result;
            }

            // From here on, every return, including the maximum-applications one, passes through
            // the finally and logs out.
            try
            {
                // CanInstall allows an application already on the device regardless of the limit;
                // a new one needs a free slot.
                if (!CanInstall(packageInfo.ApplicationID))
                {
                    _logger.Error("Install of hyPAS application failed. Target device has maximum number of applications");
                    result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                    result.Reason = CheckHyPasReason.MAXAPPDFAILURE;
                    return result;
                }
                
                // The whole package file is read into memory and sent as the binary payload of a
                // single request.
                byte[] stream = File.ReadAllBytes(packagePath);

                install_hypas_applicationRequest installRequest = new install_hypas_applicationRequest();
                installRequest.application_data = new BINARY_DATA_TYPE();
                installRequest.application_data.Value = stream;

                install_hypas_applicationResponse installResponse = ManagementService.install_hypas_application(installRequest);

                // A non-success install result is converted into the returned HyPasResult and the
                // method stops without polling.
                if (installResponse != null)
                {
                    if (installResponse.result != RESULT_CODE_TYPE.SUCCESS)
                    {
                        _logger.ErrorFormat("Install of hyPAS application failed. Install response '{0}'", installResponse.result);

                        SoapConverterHelper.ToHyPasResult(installResponse.result, result);
                        return result;
                    }
                }

                bool installCompleted = false;

                // Polls once per PollInterval until PollTimeout seconds have been counted. With
                // the defaults of 5 and 60, that means checks at 0, 5, ..., 55, so up to 12
                // requests. The elapsed time is counted by steps, not by clock, so slow SOAP calls
                // lengthen the real wait.
                for (int secondsPassed = 0, stepNumber = 0; secondsPassed < PollTimeout; secondsPassed += PollInterval, stepNumber++)
                {
                    check_hypas_application_install_statusRequest statusRequest = new check_hypas_application_install_statusRequest();
                    statusRequest.id = installResponse.id;

                    check_hypas_application_install_statusResponse statusResponse = ManagementService.check_hypas_application_install_status(statusRequest);

                    // Only COMPLETED ends polling. A null response or any other status, including
                    // a failed one, just leads to another check.
                    installCompleted = statusResponse != null && statusResponse.install_status == INSTALL_STATUS_TYPE.COMPLETED;
                    if (installCompleted)
                    {
                        _logger.Debug("Install of hyPAS application. ");
                        break;
                    }

                    _logger.DebugFormat("Install of hyPAS application. NOT installed yet. Step {0}. Continue status checking...", stepNumber);

                    Thread.Sleep(PollInterval * 1000);
                }

                // Not reaching COMPLETED within the timeout is reported as AN_ERROR_OCCURED with
                // DATATYPEFAILURE.
                if (installCompleted)
                {
                    _logger.Debug("Install of hyPAS application completed successfuly.");

                    result.Result = CheckHyPasResult.SUCCESS;
                    result.Reason = CheckHyPasReason.OK;
                }
                else
                {
                    result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                    result.Reason = CheckHyPasReason.DATATYPEFAILURE;
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Install of hyPAS application failed. ", ex);
                result = ExceptionHandler(ex);
            }
            finally
            {
                // Runs after both success and failure, so the session from Login is always closed
                // once the try is entered.
                LogoutQuietly();
            }

            _logger.Debug("Install of hyPAS application. Execution finished");

            return result;
        }

        public override HyPasResult Activate(string serialNumber, string applicationId, string activationCode, string ippPath, bool isAfterInstall)
        {
            _logger.Debug("Activate of hyPAS application. Execution started");

            // ERROR with OK is what the caller gets if the activation call returns null, because
            // the result is then never changed.
            HyPasResult result = new HyPasResult { Result = CheckHyPasResult.ERROR, Reason = CheckHyPasReason.OK };


            // Cancellation is checked before Login, so a cancelled activation never opens a
            // session.
            if (IsCancelationPending)
            {
                _logger.Debug("Activate of hyPAS is canceled.");

                result.Result = CheckHyPasResult.CANCEL;
                result.Reason = CheckHyPasReason.CMDCANCEL;
                return result;
            }

            try
            {
                Login();
            }
            catch (Exception ex)
            {
                _logger.Error("Activate of hyPAS application failed. Authentication error. Exception details: ", ex);
                result = ExceptionHandler(ex);
                return result;
            }

            // This check runs after Login but outside the try/finally, so an early return here
            // logs out explicitly. Deactivate has the same pattern.
            string deviceStatus = GetDeviceStatus();
            if (!IsInstallableStatus(deviceStatus))
            {
                _logger.ErrorFormat("Activate of hyPAS application failed. {0} device status is NOT installable", deviceStatus);
                result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                result.Reason = CheckHyPasReason.INVALIDDEVICEFAILURE;
                LogoutQuietly();
                return result;
            }

            try
            {
                // The lookup runs under the session just opened; null means the device returned no
                // success or no entry for that number.
                ApplicationValue application = SearchApplicationByNumber(applicationId);
                if (application == null)
                {
                    _logger.Error("Activate of hyPAS application failed. HyPass application was NOT installed");
                    result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                    result.Reason = CheckHyPasReason.APPNOTINSTALLEDFAILURE;
                    return result;
                }

                // Activating an already activated application is a no-op reported as SUCCESS, and
                // no request is sent.
                if (application.ApplicationState == ApplicationValue.EState.eActivated)
                {
                    _logger.Debug("Activate of hyPAS application success. HyPass application has been already activated");

                    result.Result = CheckHyPasResult.SUCCESS;
                    result.Reason = CheckHyPasReason.OK;
                    return result;
                }

                // Directly after an install, an application found in trial mode is rejected
                // instead of being upgraded. When isAfterInstall is false, trial-mode applications
                // go on to activation.
                if (isAfterInstall && application.ApplicationState == ApplicationValue.EState.eTrialMode)
                {
                    _logger.Error("Activate of hyPAS application failed. HyPass application has been already activated in trial mode");

                    result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                    result.Reason = CheckHyPasReason.DATATYPEFAILURE;
                    return result;
                }

                activate_hypas_applicationRequest activateRequest = new activate_hypas_applicationRequest();
                activateRequest.application_number = applicationId;
                activateRequest.activation_key = activationCode;
                // Always requests an official license with the supplied key.
                activateRequest.license_type = LICENSE_TYPE.OFFICIAL;

                activate_hypas_applicationResponse activateResponse = ManagementService.activate_hypas_application(activateRequest);
                // The device's result code is converted into the returned result whether it
                // succeeded or not; failures are also logged.
                if (activateResponse != null)
                {
                    SoapConverterHelper.ToHyPasResult(activateResponse.result, result);
                    if (activateResponse.result != RESULT_CODE_TYPE.SUCCESS)
                    {
                        _logger.ErrorFormat("Activate of hyPAS application failed. Activation result is '{0}'", activateResponse.result);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Activate of hyPAS application failed. Exception details: ", ex);
                result = ExceptionHandler(ex);
            }
            finally
            {
                LogoutQuietly();
            }

            _logger.Debug("Activate of hyPAS application. Execution finished");

            return result;
        }

        /// <summary>
        /// Same flow as Activate without the activation-state checks: cancel check, login, device
        /// status check, then deactivation by application number. The serial number, activation
        /// code and IPP path are not used.
        /// </summary>
        public override HyPasResult Deactivate(string serialNumber, string applicationId, string activationCode, string ippPath)
        {
            _logger.Debug("Deactivate of hyPAS application. Execution started");

            HyPasResult result = new HyPasResult { Result = CheckHyPasResult.ERROR, Reason = CheckHyPasReason.OK };

            if (IsCancelationPending)
            {
                _logger.Debug("Deactivate of hyPAS is canceled.");

                result.Result = CheckHyPasResult.CANCEL;
                result.Reason = CheckHyPasReason.CMDCANCEL;
                return result;
            }

            try
            {
                Login();
            }
            catch (Exception ex)
            {
                _logger.Error("Deactivate of hyPAS failed", ex);
                result = ExceptionHandler(ex);
                return result;
            }

            // Device status:
            string deviceStatus = GetDeviceStatus();
            if (!IsInstallableStatus(deviceStatus))
            {
                _logger.ErrorFormat("Deactivate of hyPAS application failed. {0} device status is NOT installable", deviceStatus);
                result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                result.Reason = CheckHyPasReason.INVALIDDEVICEFAILURE;
                LogoutQuietly();
                return result;
            }

            try
            {
                // Deactivation needs the application to be installed but accepts any activation
                // state.
                ApplicationValue application = SearchApplicationByNumber(applicationId);
                if (application == null)
                {
                    _logger.Error("Deactivate of hyPAS application failed. HyPass application was NOT installed");
                    result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                    result.Reason = CheckHyPasReason.APPNOTINSTALLEDFAILURE;
                    return result;
                }

                deactivate_hypas_applicationRequest deactivateRequest = new deactivate_hypas_applicationRequest();
                deactivateRequest.application_number = applicationId;

                deactivate_hypas_applicationResponse deactivateResponse = ManagementService.deactivate_hypas_application(deactivateRequest);
                if (deactivateResponse != null)
                {
                    SoapConverterHelper.ToHyPasResult(deactivateResponse.result, result);
                    if (deactivateResponse.result != RESULT_CODE_TYPE.SUCCESS)
                    {
                        _logger.ErrorFormat("Deactivate of hyPAS application failed. Deactivation result is '{0}'", deactivateResponse.result);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Deactivate of hyPAS application failed. Exception details: ", ex);
                result = ExceptionHandler(ex);
            }
            finally
            {
                LogoutQuietly();
            }

             _logger.Debug("Deactivate of hyPAS application. Execution finished");

            return result;
        }

        /// <summary>
        /// Cancel check, login, then status check, lookup, uninstall request and polling, all
        /// inside a try whose finally logs out. Unlike Install, the device status check is inside
        /// that try.
        /// </summary>
        public override HyPasResult Uninstall(string applicationId, string ippPath)
        {
            _logger.Debug("Uninstall of hyPAS application. Execution started");

            HyPasResult result = new HyPasResult { Result = CheckHyPasResult.ERROR, Reason = CheckHyPasReason.OK };

            if (IsCancelationPending)
            {
                _logger.Debug("Uninstall of hyPAS is canceled.");

                result.Result = CheckHyPasResult.CANCEL;
                result.Reason = CheckHyPasReason.CMDCANCEL;
                return result;
            }

            try
            {
                Login();
            }
            catch (Exception ex)
            {
                _logger.Error("Uninstall of hyPAS failed", ex);
                result = ExceptionHandler(ex);
                return result;
            }

            // The finally below logs out the session obtained by Login on every path.
            try
            {
                // Device status:
                string deviceStatus = GetDeviceStatus();
                if (!IsInstallableStatus(deviceStatus))
                {
                    _logger.ErrorFormat("Uninstall of hyPAS application failed. {0} device status is NOT installable", deviceStatus);
                    result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                    result.Reason = CheckHyPasReason.INVALIDDEVICEFAILURE;
                    return result;
                }

                ApplicationValue application = SearchApplicationByNumber(applicationId);
                if (application == null)
                {
                    _logger.Error("Uninstall of hyPAS application failed. HyPass application was NOT installed");
                    result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                    result.Reason = CheckHyPasReason.APPNOTINSTALLEDFAILURE;
                    return result;
                }

                uninstall_hypas_applicationRequest uninstallRequest = new uninstall_hypas_applicationRequest();
                uninstallRequest.application_number = applicationId;

                // The conversion below runs before the failure check, so a rejected uninstall
                // returns the device's own result code.
                uninstall_hypas_applicationResponse uninstallResponse = ManagementService.uninstall_hypas_application(uninstallRequest);
                if (uninstallResponse != null)
                {
                    SoapConverterHelper.ToHyPasResult(uninstallResponse.result, result);
                    if (uninstallResponse.result != RESULT_CODE_TYPE.SUCCESS)
                    {
                        _logger.ErrorFormat("Uninstall of hyPAS application failed. Uninstall result is '{0}'", uninstallResponse.result);
                        return result;
                    }
                }

                bool uninstalCompleted = false;

                // Same polling schedule as Install, but it uses the install-status request with
                // the id returned by the uninstall call.
                for (int secondsPassed = 0; secondsPassed < PollTimeout; secondsPassed += PollInterval)
                {
                    check_hypas_application_install_statusRequest statusRequest = new check_hypas_application_install_statusRequest();
                    statusRequest.id = uninstallResponse.id;

                    check_hypas_application_install_statusResponse statusResponse = ManagementService.check_hypas_application_install_status(statusRequest);

                    uninstalCompleted = statusResponse != null && statusResponse.install_status == INSTALL_STATUS_TYPE.COMPLETED;
                    if (uninstalCompleted)
                    {
                        // On completion, the returned result comes from the status response's
                        // result code, not simply SUCCESS.
                        SoapConverterHelper.ToHyPasResult(statusResponse.result, result);
                        break;
                    }

                    _logger.Debug("Uninstall of hyPAS application. NOT uninstalled yet, keep checking...");

                    Thread.Sleep(PollInterval * 1000);
                }

                // A timeout overrides whatever the uninstall response had set, giving
                // AN_ERROR_OCCURED with DATATYPEFAILURE.
                if (!uninstalCompleted)
                {
                    result.Result = CheckHyPasResult.AN_ERROR_OCCURED;
                    result.Reason = CheckHyPasReason.DATATYPEFAILURE;
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Uninstall of hyPAS application failed. Exception details: ", ex);
                result = ExceptionHandler(ex);
            }
            finally
            {
                LogoutQuietly();
            }

            _logger.Debug("Uninstall of hyPAS application. Execution finished");

            return result;
        }

        /// <summary>
        /// Returns every installed application as ApplicationValue. Unlike the other operations, it
        /// throws a converted HyPASControllerException on failure. A count of zero, or a count
        /// query that fails, gives an empty list.
        /// </summary>
        public override List<ApplicationValue> GetInstalledApplications()
        {
            _logger.Debug("Get installed hyPAS applications. Execution started");

            List<ApplicationValue> result = new List<ApplicationValue>();
            try
            {
                // Login is inside the try, so its "auth_fail" or "exc_timeout" passes through
                // ConvertException unchanged.
                Login();

                _logger.Debug("Get installed hyPAS applications. Get application count.");

                get_hypas_application_countResponse countResponse = ManagementService.get_hypas_application_count(new get_hypas_application_countRequest());
                // The count is used only as a zero-or-not check; the entries themselves come from
                // the enumeration.
                if (countResponse != null && countResponse.result == RESULT_CODE_TYPE.SUCCESS && countResponse.countSpecified)
                {
                    if (countResponse.count > 0)
                    {
                        // The device hands out an enumeration handle that must be passed to each
                        // list request and released afterwards.
                        create_hypas_application_enumerationResponse enumerationResponse = ManagementService.create_hypas_application_enumeration(new create_hypas_application_enumerationRequest());
                        if (enumerationResponse == null || !enumerationResponse.enumerationSpecified || enumerationResponse.result != RESULT_CODE_TYPE.SUCCESS)
                        {
                            Log.Error($"SoapHyPASController.GetInstalledApplications: createEnumerationResponse.result == {enumerationResponse.result}");

                            throw new HyPASControllerException("exc_unexpected");
                        }

                        // Each request returns the next page of entries. A page marked SUCCESS
                        // means more follow; ALL_GET_COMPLETE marks the last page, which is also
                        // read.
                        bool allApplicationsGot;
                        do
                        {
                            get_hypas_application_listRequest request = new get_hypas_application_listRequest();
                            request.enumeration = enumerationResponse.enumeration;

                            get_hypas_application_listResponse response = ManagementService.get_hypas_application_list(request);
                            // This reads response.result before the null check below, so a null
                            // response throws here and never reaches that check. The loop ends
                            // only when the device reports ALL_GET_COMPLETE. Any other non-success
                            // result is treated as a failure.
                            allApplicationsGot = response.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE;
                            if (!allApplicationsGot && response.result != RESULT_CODE_TYPE.SUCCESS)
                            {
                                throw new HyPASControllerException("exc_unexpected");
                            }

                            if (response != null && 
                                (response.result == RESULT_CODE_TYPE.SUCCESS || response.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE) &&
                                response.hypas_application != null)
                            {
                                // Null entries are skipped, so the list can be shorter than the
                                // count the device reported.
                                foreach (HYPAS_APPLICATION_ENTRY application in response.hypas_application)
                                {
                                    if (application != null)
                                    {
                                        ApplicationValue item = HyPasApplicationConverter.Converter.ToDataObject(application);
                                        result.Add(item);
                                    }
                                }
                            }

                        } while (!allApplicationsGot);


                        // The enumeration is released only after all pages are read; a failed
                        // release fails the whole call even though the list was built.
                        destroy_hypas_application_enumerationRequest destroyRequest = new destroy_hypas_application_enumerationRequest();
                        destroyRequest.enumeration = enumerationResponse.enumeration;

                        destroy_hypas_application_enumerationResponse destroyResponse = ManagementService.destroy_hypas_application_enumeration(destroyRequest);
                        if (destroyResponse == null || destroyResponse.result != RESULT_CODE_TYPE.SUCCESS)
                        {
                            throw new HyPASControllerException("exc_unexpected");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including "exc_unexpected" from the steps above, leaves as a
                // HyPASControllerException.
                throw ConvertException(ex);
            }
            finally
            {
                // This is the throwing Logout, not LogoutQuietly. If it fails, its converted
                // exception leaves the method in place of the result or of any exception already
                // in flight.
                Logout();
                _logger.Debug("Get installed hyPAS application. Execution finished");
            }

            return result;
        }

        #endregion Implementation of abstract base methods

        /// <summary>
        /// Looks up one application by its number on the device and converts it. It returns null on
        /// a null response, a non-success code or a missing entry, without throwing. The shown
        /// callers call it only after Login.
        /// </summary>
        public ApplicationValue SearchApplicationByNumber(string applicationNumber)
        {
            ApplicationValue result = null;

            search_hypas_application_by_idRequest searchRequest = new search_hypas_application_by_idRequest();
            searchRequest.application_number = applicationNumber;
            search_hypas_application_by_idResponse response = ManagementService.search_hypas_application_by_id(searchRequest);
            if (response != null && response.result == RESULT_CODE_TYPE.SUCCESS)
            {
                if (response.hypas_application != null)
                {
                    result = HyPasApplicationConverter.Converter.ToDataObject(response.hypas_application);
                }
            }

            return result;
        }

        /// <summary>
        /// Decides whether a package with this application number may be installed. An application
        /// already on the device can always be installed over; otherwise there must be a free slot.
        /// </summary>
        private bool CanInstall(string applicationNumber)
        {
            bool result = false;

            // An existing application is accepted before the limit is checked, so updating an
            // installed application never fails on a full device.
            ApplicationValue application = SearchApplicationByNumber(applicationNumber);
            if (application != null)
            {
                return true;
            }

            get_hypas_application_maximum_numberRequest countRequest = new get_hypas_application_maximum_numberRequest();

            get_hypas_application_maximum_numberResponse countResponse = ManagementService.get_hypas_application_maximum_number(countRequest);
            // If either the maximum query or the count query fails or lacks a value, the result
            // stays false and Install reports MAXAPPDFAILURE.
            if (countResponse != null && countResponse.result == RESULT_CODE_TYPE.SUCCESS && countResponse.numberSpecified)
            {
                get_hypas_application_countRequest getCountRequest = new get_hypas_application_countRequest();
                get_hypas_application_countResponse getCountResponse = ManagementService.get_hypas_application_count(getCountRequest);
                if (getCountResponse != null && getCountResponse.result == RESULT_CODE_TYPE.SUCCESS && getCountResponse.countSpecified)
                {
                    // Strictly less than the maximum: with a maximum of 10, a device holding 9
                    // applications can take a new one, but one holding 10 cannot.
                    result = getCountResponse.count < countResponse.number;
                }
            }

            return result;
        }

    }
}
