/*
 * Registers a device with a remote maintenance manager over SOAP and reads or writes the device's
 * HTTP proxy setting used for that registration. The private constructor, reached through
 * GetController, points both SOAP clients at the configured URI, raises their timeouts to a
 * minimum and logs in once. Each public operation calls Relogin to close any held session and open
 * a new one; the token lives in _userToken, which both clients and Logout share. ConvertException
 * turns login and logout failures into RemoteSettingsControllerException. RegisterDevice and
 * SetRegistrationProxy report other failures as DeviceControllerException, and RegisterDevice also
 * lets RemoteSettingsControllerException through.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.Maintenance;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Controllers.RemoteSettingsController.Exceptions;
using log4net;
using System;
using System.IO;
using System.Net;

namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
    public class DeviceRegistrationController : IDeviceRegistrationController
    {
        /// <summary>
        /// Lower bound, in milliseconds, for every SOAP client timeout set in this class: a
        /// configured SoapTimeout of 10000 is raised to 30000, while 60000 is kept.
        /// </summary>
        protected const int minTimeOut = 30000;     //in ms

        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Client for the maintenance calls; the constructor and StartService replace this instance
        /// with one whose Url and Timeout are configured.
        /// </summary>
        IDeviceMaintenanceService _service = new DeviceMaintenanceService();
        /// <summary>
        /// Client for network settings; the constructor replaces this instance with one whose Url
        /// and Timeout are configured.
        /// </summary>
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.DeviceSettingService _deviceSettingservice = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.DeviceSettingService();
        /// <summary>
        /// Session token from the last successful Login; null means no session is held. Login skips
        /// the server call while it is non-null, and Logout clears it only after a successful
        /// logout.
        /// </summary>
        private USERTOKEN_ENTRY _userToken;
        /// <summary>
        /// Uri replaces the default host in every client Url, and SoapTimeout feeds every client
        /// timeout before clamping.
        /// </summary>
        private readonly SoapParams _soapParams;
        private ILoginController _loginController;

        /// <summary>
        /// Each call builds a new instance, and that instance logs in during construction, so this
        /// can throw whatever Login throws.
        /// </summary>
        public static IDeviceRegistrationController GetController(string modelName, AdaptorParams adaptorParams)
        {
            return new DeviceRegistrationController(modelName, adaptorParams);
        }

        /// <summary>
        /// The login controller is built first because Login, run at the end of the constructor,
        /// depends on it.
        /// </summary>
        private DeviceRegistrationController(string modelName, AdaptorParams adaptorParams)
        {
            //init login controller
            _loginController = LoginController.LoginController.GetLoginController(adaptorParams, modelName, string.Empty);
            _soapParams = adaptorParams.AdaptorSoapParams;

            Log.Debug("DeviceRegistrationController.DeviceRegistrationController(): Started");
            _service = new DeviceMaintenanceService();
            // String.Replace swaps every occurrence of the default host prefix in the client's
            // built-in Url for the configured Uri; a Url without that prefix is left as it is.
            _service.Url = _service.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
            _service.Timeout = _soapParams.SoapTimeout;
            if (_service.Timeout < minTimeOut)
            {
                _service.Timeout = minTimeOut;
            }

            _deviceSettingservice = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.DeviceSettingService();
            _deviceSettingservice.Url = _deviceSettingservice.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
            _deviceSettingservice.Timeout = _soapParams.SoapTimeout;
            if (_deviceSettingservice.Timeout < minTimeOut)
            {
                _deviceSettingservice.Timeout = minTimeOut;
            }

            // InitialLoad only logs through Reinitialize; Login then stores a token or throws a
            // RemoteSettingsControllerException, and in that case no instance is returned.
            InitialLoad();
            Login();

            Log.Debug("DeviceRegistrationController.DeviceRegistrationController(): Finished");
        }

        /// <summary>
        /// Only logs; InitialLoad runs it as its only work.
        /// </summary>
        public void Reinitialize()
        {
            Log.Debug("DeviceRegistrationController.Reinitialize(): Started");
        }

        /// <summary>
        /// Sends register_to_maintenance_manager with the description, URL and a credential built
        /// from RegistrationMode, under a fresh session that the finally block closes.
        /// </summary>
        public void RegisterDevice(DeviceRegistrationObj settingsValue)
        {
            Log.Debug("DeviceRegistrationController.RegisterDevice(): Started");
            try
            {
                // Relogin drops any session left by an earlier call and logs in again, so the
                // request carries a token that was just issued.
                Relogin();

                _service.UserToken = _userToken;

                register_to_maintenance_managerRequest req = new register_to_maintenance_managerRequest();
                // The credential entry is always attached, even when no mode branch below fills
                // it, so the request never carries a null credential.
                req.remote_maintenance_credential = new REMOTE_MAINTENANCE_CREDENTIAL_ENTRY();
                if (settingsValue.Description != null)
                {
                    req.device_description = settingsValue.Description;
                }
                if (settingsValue.URL != null)
                {
                    req.url = settingsValue.URL;
                }
                if (settingsValue.RegistrationMode == DeviceRegistrationObj.RegistrationModeType.UseUsernameAccessCode)
                {
                    // Runs when at least one part is present; concatenation treats null as empty,
                    // so UserName svc with AccessCode 1234 gives svc:1234, and svc with a null
                    // AccessCode gives svc: with a trailing colon.
                    if (settingsValue.UserName != null || settingsValue.AccessCode != null)
                    {
                        req.remote_maintenance_credential.user_name = settingsValue.UserName + ":" + settingsValue.AccessCode;
                        req.remote_maintenance_credential.password = settingsValue.Password;
                    }
                }
                // The three RegistrationMode checks exclude each other, so at most one writes the
                // credential; any other mode sends it empty.
                if (settingsValue.RegistrationMode == DeviceRegistrationObj.RegistrationModeType.UseAccessCode)
                {
                    if (settingsValue.AccessCode != null)
                    {
                        req.remote_maintenance_credential.access_code = settingsValue.AccessCode;
                    }
                }
                if (settingsValue.RegistrationMode == DeviceRegistrationObj.RegistrationModeType.UserUsernamePassword)
                {
                    if (settingsValue.UserName != null || settingsValue.Password != null)
                    {
                        req.remote_maintenance_credential.user_name = settingsValue.UserName;
                        req.remote_maintenance_credential.password = settingsValue.Password;
                    }
                }

                register_to_maintenance_managerResponse result = _service.register_to_maintenance_manager(req);

                // ALREADY_REGISTERED gets a localized message for the user; every other
                // non-success code becomes the generic UNEXPECTED_RESPONSE.
                if (result.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    Log.Error("DeviceRegistrationController.RegisterDevice(): Returned ERROR result: " + result.result.ToString());
                    if (RESULT_CODE_TYPE.ALREADY_REGISTERED == result.result)
                    {
                        throw new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("Device_already_registered"));
                    }
                    else
                    {
                        throw new DeviceControllerException("UNEXPECTED_RESPONSE");
                    }
                }

                Log.Debug("DeviceRegistrationController.RegisterDevice(): Finished");
                return;
            }
            catch (Exception e)
            {
                Log.Error("DeviceRegistrationController.RegisterDevice(): Exception caught:", e);

                // Both controller exception types, including the two thrown just above and any
                // from Relogin, are passed on; anything else, such as an error from the SOAP call
                // itself, is reported as UNEXPECTED_RESPONSE.
                if ((e is DeviceControllerException))
                {
                    throw e;
                }
                else if ((e is RemoteSettingsControllerException))
                {
                    throw e;
                }

                throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }
            finally
            {
                // Closes the session on every path; if Logout throws here, its exception replaces
                // whatever the try or catch block was throwing.
                Logout();
            }
        }

        /// <summary>
        /// Writes the HTTP proxy setting built by GetRegistrationProxyValueBy back to the device
        /// through set_network_setting.
        /// </summary>
        public void SetRegistrationProxy(DeviceRegistrationObj settingsValue)
        {
            Log.Debug("DeviceRegistrationController.SetRegistrationProxy(): Started");

            try
            {
                Relogin();

                // The settings client uses its own token type, so only the token string is copied
                // from the maintenance session token.
                _deviceSettingservice.UserToken = new Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY { token = _userToken.token };
                Fenvevo.Device.Controllers.SOAP.DeviceSettings.set_network_settingRequest req = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.set_network_settingRequest();
                req.type = Fenvevo.Device.Controllers.SOAP.DeviceSettings.NETWORK_SETTING_ENTRY_TYPE.HTTP_PROXY;
                // GetRegistrationProxyValueBy runs Relogin again and sets a new UserToken on the
                // settings client, so the set call below uses the token from that inner login
                // rather than the one assigned above.
                req.information = GetRegistrationProxyValueBy(settingsValue);
                Fenvevo.Device.Controllers.SOAP.DeviceSettings.set_network_settingResponse res = _deviceSettingservice.set_network_setting(req);

                Log.InfoFormat("DeviceRegistrationController.SetSettingsValue(): res.result = {0}", res.result);
                if (res.result != Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE.SUCCESS)
                {
                    Log.Error("DeviceRegistrationController.SetRegistrationProxy(): Returned ERROR result: " + res.result.ToString());
                    throw new DeviceControllerException("UNEXPECTED_RESPONSE");
                }

                Log.Debug("DeviceRegistrationController.SetRegistrationProxy(): Finished");
                return;
            }
            catch (Exception e)
            {
                // Every failure other than DeviceControllerException, including a
                // RemoteSettingsControllerException from Relogin, becomes UNEXPECTED_RESPONSE.
                // There is no finally here, so the session stays open until the next Relogin or
                // Logout.
                Log.Error("DeviceRegistrationController.SetRegistrationProxy(): Exception caught:", e);

                if ((e is DeviceControllerException))
                {
                    throw e;
                }
                throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }
        }

        /// <summary>
        /// Reads the device's current HTTP proxy setting and returns a new entry carrying its SSL
        /// server name, SSL port, port Specified flag and no-proxy list, plus one account whose
        /// user name and password come from value. It logs in anew, leaves that session open and
        /// catches no exceptions.
        /// </summary>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.NETWORK_SETTING_ENTRY GetRegistrationProxyValueBy(DeviceRegistrationObj value)
        {
            Log.Debug("DeviceRegistrationController.GetRegistrationProxyValueBy(): Started");
            Relogin();

            _deviceSettingservice.UserToken = new Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY { token = _userToken.token };
            Fenvevo.Device.Controllers.SOAP.DeviceSettings.get_network_settingRequest req = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.get_network_settingRequest();
            req.type = Fenvevo.Device.Controllers.SOAP.DeviceSettings.NETWORK_SETTING_ENTRY_TYPE.HTTP_PROXY;
            Fenvevo.Device.Controllers.SOAP.DeviceSettings.get_network_settingResponse res = _deviceSettingservice.get_network_setting(req);

            Fenvevo.Device.Controllers.SOAP.DeviceSettings.NETWORK_SETTING_ENTRY networkSetting = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.NETWORK_SETTING_ENTRY();
            // When the device reports NOT_USE, the returned entry keeps http_proxy null and
            // carries no proxy data.
            if (res.information.http_proxy.proxy_mode != Fenvevo.Device.Controllers.SOAP.DeviceSettings.PROXY_MODE_TYPE.NOT_USE)
            {
                networkSetting.http_proxy = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.HTTP_PROXY_ENTRY();
                networkSetting.http_proxy.proxy_server_name_ssl = res.information.http_proxy.proxy_server_name_ssl;
                networkSetting.http_proxy.proxy_port_number_ssl = res.information.http_proxy.proxy_port_number_ssl;
                networkSetting.http_proxy.proxy_port_number_sslSpecified = res.information.http_proxy.proxy_port_number_sslSpecified;
                networkSetting.http_proxy.not_use_proxy = res.information.http_proxy.not_use_proxy;
                var proxy_account = res.information.http_proxy.proxy_account;
                string proxyUsername = proxy_account[0].user_name;
                string proxyPassword = proxy_account[0].password;

                // Exactly one account with service_type ALL is returned; service_typeSpecified is
                // set to true because XmlSerializer omits a field whose Specified flag is false.
                networkSetting.http_proxy.proxy_account = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.PROXY_ACCOUNT_ENTRY[1];
                networkSetting.http_proxy.proxy_account[0] = new Fenvevo.Device.Controllers.SOAP.DeviceSettings.PROXY_ACCOUNT_ENTRY();
                networkSetting.http_proxy.proxy_account[0].service_type = Fenvevo.Device.Controllers.SOAP.DeviceSettings.SERVICE_TYPE.ALL;
                networkSetting.http_proxy.proxy_account[0].service_typeSpecified = true;
                // A null ProxyUsername or ProxyPassword leaves that field unset on the new account
                // instead of copying the device's current value.
                if (value.ProxyUsername != null)
                {
                    networkSetting.http_proxy.proxy_account[0].user_name = value.ProxyUsername;
                }
                if (value.ProxyPassword != null)
                {
                    networkSetting.http_proxy.proxy_account[0].password = value.ProxyPassword;
                }
            }

            return networkSetting;
        }

        /// <summary>
        /// Opens a session only when none is held. Every outcome other than SUCCESS throws and
        /// leaves _userToken null.
        /// </summary>
        private void Login()
        {
            Log.Debug("DeviceRegistrationController.Login(): Started");
            if (_userToken == null)
            {
                try
                {
                                        LoginResult res = _loginController.Login();
                    switch (res.ResultCode)
                    {
                        case LoginResult.LoginResultCodeType.SUCCESS:
                            _userToken = res.UserToken;
                            break;
                        case LoginResult.LoginResultCodeType.AUTHERROR:
                            throw new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_auth_fail"));
                        default:
                            _userToken = null;
                            throw new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_internal"));
                    }
                }
                catch (Exception e)
                {
                    Log.Error("DeviceRegistrationController.Login(): Exception caught:", e);
                    _userToken = null;
                    // ConvertException returns the RemoteSettingsControllerException cases above
                    // unchanged, so their localized messages survive; other errors are mapped to
                    // timeout, connection or unknown messages.
                    throw ConvertException(e);
                }
            }
        }

        /// <summary>
        /// Ends the held session on a newly built authentication client that gets the same Uri and
        /// timeout clamping as the other clients. Without a token it makes no call and only clears
        /// the field.
        /// </summary>
        private void Logout()
        {
            Log.Debug("DeviceRegistrationController.Logout(): Started");
            if (_userToken != null)
            {
                try
                {
                    if (_userToken != null)
                    {
                        AuthenticationAuthorizationService authenticationAuthorizationService = new AuthenticationAuthorizationService();

                        authenticationAuthorizationService.Url = authenticationAuthorizationService.Url.Replace(
                            "http://127.0.0.1:9090",
                            _soapParams.Uri);
                        authenticationAuthorizationService.Timeout = _soapParams.SoapTimeout;

                        if (authenticationAuthorizationService.Timeout < minTimeOut)
                        {
                            authenticationAuthorizationService.Timeout = minTimeOut;
                        }

                        logout_systemRequest logoutSystem = new logout_systemRequest();
                        logoutSystem.usertoken = _userToken;
                        authenticationAuthorizationService.logout_system(logoutSystem);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("DeviceRegistrationController.Logout(): Exception caught:", e);
                    // A failed logout throws before the token is cleared below, so _userToken
                    // still holds the old token after the exception.
                    throw ConvertException(e);
                }
            }
            _userToken = null;
        }

        /// <summary>
        /// Always returns true; its only work is the Reinitialize call.
        /// </summary>
        public bool InitialLoad()
        {
            Log.Debug("DeviceRegistrationController.InitialLoad(): Started");
            Reinitialize();
            return (true);
        }

        /// <summary>
        /// Rebuilds the maintenance client with the configured Url and clamped timeout, then runs
        /// InitialLoad; the settings client and the session are left as they are.
        /// </summary>
        private void StartService()
        {
            _service = new DeviceMaintenanceService();
            _service.Url = _service.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
            _service.Timeout = _soapParams.SoapTimeout;
            if (_service.Timeout < minTimeOut)
            {
                _service.Timeout = minTimeOut;
            }

            InitialLoad();
        }

        /// <summary>
        /// Logout runs first, so a failure there throws before Login is attempted.
        /// </summary>
        private void Relogin()
        {
            Log.Debug("DeviceRegistrationController.Relogin(): Started");
            Logout();
            Login();
        }

        /// <summary>
        /// Maps an exception to a RemoteSettingsControllerException with a localized message,
        /// keeping the original as inner exception. Check order matters: a timed-out WebException,
        /// on e itself or as its InnerException, yields ab_timeout before the general WebException
        /// case could yield ab_connectionproblem.
        /// </summary>
        private Exception ConvertException(Exception e)
        {
            Log.Debug("DeviceRegistrationController.ConvertException(): Started");
            Log.Info("DeviceRegistrationController.ConvertException(): e = ", e);
            if (e.InnerException != null)
            {
                Log.Info("DeviceRegistrationController.ConvertException(): e.InnerException = ", e.InnerException);
            }
            Log.InfoFormat("DeviceRegistrationController.ConvertException(): Current Environment.StackTrace = {0}", Environment.StackTrace);

            // Already converted exceptions come back as they are, so converting twice does not
            // wrap them again.
            if (e is RemoteSettingsControllerException)
            {
                return e;
            }

            if (e is WebException && ((WebException)e).Status == WebExceptionStatus.Timeout)
            {
                return new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_timeout"), e);
            }
            else if (e.InnerException is WebException && ((WebException)e.InnerException).Status == WebExceptionStatus.Timeout)
            {
                return new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_timeout"), e);
            }
            else if (e is WebException)
            {
                return new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_connectionproblem"), e);
            }
            else if (e is IOException)
            {
                return new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_connectionproblem"), e);
            }
            else if (e is SoapClientException)
            {
                return new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_connectionproblem"), e);
            }
            else
            {
                return new RemoteSettingsControllerException(ICSharpCode.Core.ResourceService.GetString("ab_unknown"), e);
            }
        }
    }
}
