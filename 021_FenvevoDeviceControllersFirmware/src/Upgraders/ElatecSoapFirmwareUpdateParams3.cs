/*
 * Builds the parameters for a card-reader firmware update and sends them over SOAP.
 * ElatecSoapFirmwareUpdateParams3 holds where the device should fetch the firmware from: host name
 * or IPv4/IPv6 address, port, path and master file name. ElatecSoapFirmwareUpdateCommunicator2
 * logs in when it is constructed and copies the resulting user token onto its firmware service. It
 * then turns those parameters into a start_card_reader_firmware_update request and returns the
 * operation id. The caller passes that id to CheckDownloadStatus to poll the download, then calls
 * Logout. The nested authentication communicator waits out busy or undefined server states and
 * turns each failure into one of a few short error-code strings.
 */
using System;
using System.Text;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Mutable value holder; instances come only from Create, because every constructor is private.
    /// </summary>
    public class ElatecSoapFirmwareUpdateParams3
    {
        #region Private Properties

        /// <summary>
        /// Backing fields for the public properties; the constructors set the strings to
        /// string.Empty rather than leaving them null.
        /// </summary>
        private string _hostName;
        private string _ipv4Address;
        private string _ipv6Address;
        private int _portNumber;
        private string _path;
        private string _masterFileName;

        #endregion


        #region Public Properties

        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }

        public string Ipv4Address
        {
            get { return _ipv4Address; }
            set { _ipv4Address = value; }
        }

        public string Ipv6Address
        {
            get { return _ipv6Address; }
            set { _ipv6Address = value; }
        }

        public int PortNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string MasterFileName
        {
            get { return _masterFileName; }
            set { _masterFileName = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Used by Create through the object initializer. The chain ends in the six-argument
        /// constructor with every string set to string.Empty and the port set to 0.
        /// </summary>
        private ElatecSoapFirmwareUpdateParams3()
            : this(string.Empty, 0, string.Empty, string.Empty)
        {
        }

        private ElatecSoapFirmwareUpdateParams3(string hostName, int portNumber, string path, string masterFileName)
            : this(string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// The only constructor that assigns fields; the other two reach it through constructor
        /// chaining.
        /// </summary>
        private ElatecSoapFirmwareUpdateParams3(string hostName, string ipv4, string ipv6, int portNumber, string path,
            string masterFileName)
        {
            HostName = hostName;
            Ipv4Address = ipv4;
            Ipv6Address = ipv6;
            PortNumber = portNumber;
            Path = path;
            MasterFileName = masterFileName;
        }

        #endregion

        #region Public static methods

        public static ElatecSoapFirmwareUpdateParams3 Create(string ipv4, int portNumber, string path,
            string masterFileName)
        {
            return new ElatecSoapFirmwareUpdateParams3
            {
                Ipv4Address = ipv4,
                PortNumber = portNumber,
                Path = path,
                MasterFileName = masterFileName
            };
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            var result = new StringBuilder();

            result.AppendFormat(" HostName: {0};", HostName ?? "null");
            result.AppendFormat(" Ipv4Address: {0};", Ipv4Address ?? "null");
            result.AppendFormat(" Ipv6Address: {0};", Ipv6Address ?? "null");
            result.AppendFormat(" PortNumber: {0};", PortNumber);
            result.AppendFormat(" Path: {0};", Path ?? "null");
            result.AppendFormat(" MasterFileName: {0};", MasterFileName ?? "null");

            return result.ToString();
        }

        #endregion

        #region ElatecSoapConverterHelper class


        public class ElatecSoapConverterHelper2
        {
            #region Public methods

            /// <summary>
            /// Maps the server's authentication status to the authentication method for a login
            /// request. Only External maps to External. Disabled, Undefined and any other value map
            /// to Internal.
            /// </summary>
            public static AUTHENTICATION_TYPE ToAuthenticationType(
                AUTHENTICATION_STATUS_TYPE authenticationStatusType)
            {
                switch (authenticationStatusType)
                {
                    case AUTHENTICATION_STATUS_TYPE.Disabled:
                    case AUTHENTICATION_STATUS_TYPE.Undefined:
                        return AUTHENTICATION_TYPE.Internal;
                    case AUTHENTICATION_STATUS_TYPE.External:
                        return AUTHENTICATION_TYPE.External;
                    default:
                        return AUTHENTICATION_TYPE.Internal;
                }
            }

            #endregion
        }

        #endregion

        #region ElatecSoapAuthenticationAuthorizationCommunicator class

        /// <summary>
        /// Wraps the SOAP authentication service for one set of connection parameters and keeps the
        /// user token from the last successful login.
        /// </summary>
        public class ElatecSoapAuthenticationAuthorizationCommunicator2
        {
            #region Available errors
            
            /// <summary>
            /// These strings are used as exception messages, so callers tell failures apart by
            /// Exception.Message.
            /// </summary>
            internal const string RESULT_UNEXPECTED2 = "exc_unexpected";
            internal const string RESULT_AUTH_FAILED2 = "auth_fail";
            internal const string RESULT_TIMEOUT2 = "exc_timeout";

            #endregion

            #region Constructor
            
            public ElatecSoapAuthenticationAuthorizationCommunicator2(Fenvevo.Core.Adaptors.Soap.SoapParams soapParams)
            {
                _soapParams = soapParams;
                // The service proxy is built once here and reused by LoginSystem. LogoutSystem
                // builds its own instance.
                _authenticationAuthorizationService = CreateAuthenticationAuthorizationService2(soapParams);
            }
            

            #endregion

            #region Private Members

            private readonly Fenvevo.Core.Adaptors.Soap.SoapParams _soapParams;
            /// <summary>
            /// Stays null until LoginSystem succeeds; LogoutSystem uses the null check to decide
            /// whether to send a logout at all.
            /// </summary>
            private USERTOKEN_ENTRY _userToken;
            private readonly IAuthenticationAuthorizationService _authenticationAuthorizationService;


            #endregion

            #region Public Properties

            /// <summary>
            /// Read-only to callers; LoginSystem sets it by writing the backing field directly.
            /// </summary>
            public USERTOKEN_ENTRY UserToken2
            {
                get { return _userToken; }
                private set { _userToken = value; }
            }

            #endregion


            #region Private static field

            private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("fenvevo.log");

            #endregion

            #region Private methods

            /// <summary>
            /// Points a new proxy at the configured server and applies the configured timeout.
            /// </summary>
            private static IAuthenticationAuthorizationService CreateAuthenticationAuthorizationService2(
                Fenvevo.Core.Adaptors.Soap.SoapParams soapParams)
            {
                IAuthenticationAuthorizationService service = new AuthenticationAuthorizationService();

                service.Url = service.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
                service.Timeout = soapParams.SoapTimeout;

                return service;
            }

            #endregion

            #region Public methods

            /// <summary>
            /// Queries the authentication status, builds and sends login_system, and stores the
            /// returned token. It throws an Exception whose message is one of the error constants
            /// when login does not succeed.
            /// </summary>
            public void LoginSystem()
            {
                var logger = log4net.LogManager.GetLogger("fenvevo.log");

                logger.Debug("SoapAuthenticationAuthorizationCommunicator.LoginSystem(): Started");

                try
                {
                    var loginSystemRequest = new login_systemRequest();

                    var authenticationStatusRequest = new get_authentication_statusRequest();

                    //Wait maximum of 10 * 5 = 50 seconds if the authentication status
                    //is undefined or indeterminate
                    var authenticationStatusResponse = _authenticationAuthorizationService
                        .get_authentication_status(authenticationStatusRequest);
                    // Counts retries after the first query, so get_authentication_status is called
                    // at most 11 times.
                    var loopCount = 10;
                    while ((authenticationStatusResponse.result == RESULT_CODE_TYPE.authentication_undefined) &&
                           (loopCount > 0))
                    {
                        // Sleep five seconds
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));

                        authenticationStatusResponse = _authenticationAuthorizationService.get_authentication_status(
                            authenticationStatusRequest);
                        loopCount--;
                    }

                    // Any state other than auth_state_ok ends the login, including a status still
                    // undefined after the retries. This exception is caught below and rethrown, so
                    // the caller sees auth_fail, not exc_unexpected.
                    if (authenticationStatusResponse.result != RESULT_CODE_TYPE.auth_state_ok)
                    {
                        logger.ErrorFormat(
                            "SoapAuthenticationAuthorizationCommunicator.LoginSystem(): authenticationStatusResponse.result = '{0}'",
                            authenticationStatusResponse.result);
                        throw new Exception(RESULT_UNEXPECTED2);
                    }

                    //For some reason here we have to check the received authentication_method 
                    //rather than just depending on the soapParams.AuthenticationMode
                    if (_soapParams.AuthenticationMode == Fenvevo.Core.Adaptors.Soap.SoapParams.AuthenticationModeValues.External)
                    {
                        loginSystemRequest.authentication_method =
                            SoapConverterHelper.ToAuthenticationType(authenticationStatusResponse.authentication_method);
                    }
                    else
                    {
                        loginSystemRequest.authentication_method =
                            SoapConverterHelper.ToAuthenticationType(AUTHENTICATION_STATUS_TYPE.Disabled);
                    }

                    // The user id goes in as given. The password field gets the string that
                    // PasswordEncrypt.getPasswordString builds from the user and the password, not
                    // the raw password.
                    loginSystemRequest.userid = _soapParams.User;
                    loginSystemRequest.password = new BRAVALIA.PasswordEncrypt.PasswordEncrypt().getPasswordString(_soapParams.User, _soapParams.Password);

                    var loginSystemResponse = _authenticationAuthorizationService.login_system(loginSystemRequest);

                    //Wait maximum of 10 * 5 = 50 seconds if result is resp_busy
                    loopCount = 10;
                    // As above, up to 10 retries after the first call, so login_system is sent at
                    // most 11 times with the same request object.
                    while ((loginSystemResponse.result == RESULT_CODE_TYPE.busy) && (loopCount > 0))
                    {
                        // Sleep five seconds
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));

                        loginSystemResponse = _authenticationAuthorizationService.login_system(loginSystemRequest);
                        loopCount--;
                    }

                    if (loginSystemResponse.result != RESULT_CODE_TYPE.auth_state_ok)
                    {
                        logger.ErrorFormat(
                            "SoapAuthenticationAuthorizationCommunicator.LoginSystem(): loginSystemResponse.result = '{0}'",
                            loginSystemResponse.result);
                        throw new Exception(RESULT_AUTH_FAILED2);
                    }

                    // Only reached when login returned auth_state_ok, so a token is stored only
                    // for a successful login.
                    _userToken = loginSystemResponse.usertoken;
                }
                catch (Exception exception)
                {
                    // Every exception lands here, including the ones thrown above with the error
                    // constants, and is logged with its details.
                    logger.Error("SoapAuthenticationAuthorizationCommunicator.LoginSystem(): Exeption caught:",
                        exception);

                    var webException = exception as System.Net.WebException;
                    if (webException != null)
                    {
                        // Timeouts and refused connections both report as exc_timeout. Everything
                        // else, including other WebException statuses, falls through to auth_fail.
                        if ((webException.Status == System.Net.WebExceptionStatus.Timeout) ||
                            (webException.Status == System.Net.WebExceptionStatus.ConnectFailure))
                        {
                            throw new Exception(RESULT_TIMEOUT2);
                        }
                    }

                    throw new Exception(RESULT_AUTH_FAILED2);
                }

                logger.Debug("SoapAuthenticationAuthorizationCommunicator.LoginSystem(): Finished");
            }

            /// <summary>
            /// Sends logout_system for the token from the last successful login. Any exception is
            /// logged and swallowed, so logout never throws to the caller.
            /// </summary>
            public void LogoutSystem(USERTOKEN_ENTRY userToken)
            {
                var logger = log4net.LogManager.GetLogger("fenvevo.log");

                logger.Debug("SoapAuthenticationAuthorizationCommunicator.LogoutSystem(): Started");

                try
                {
                    if (UserToken2 != null)
                    {
                        // A separate proxy with the same URL and timeout is built for each logout.
                        var service = CreateAuthenticationAuthorizationService2(_soapParams);

                        var logoutSystemRequest = new logout_systemRequest();
                        logoutSystemRequest.usertoken = UserToken2;

                        service.logout_system(logoutSystemRequest);
                    }
                }
                catch (Exception exception)
                {
                    logger.Error("SoapAuthenticationAuthorizationCommunicator.LogoutSystem(): Exception caught:",
                        exception);
                }
            }

            #endregion
        }

        #endregion

        #region ElatecSoapFirmwareUpdateCommunicator


        /// <summary>
        /// Handles one firmware-update session: it logs in during construction, then starts the
        /// update, polls download status and finally logs out.
        /// </summary>
        public class ElatecSoapFirmwareUpdateCommunicator2
        {
            private readonly Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.IFirmwareUpdateService
                _firmwareUpdateService;

            private readonly SoapAuthenticationAuthorizationCommunicator _authenticationService;

            public ElatecSoapFirmwareUpdateCommunicator2(Fenvevo.Core.Adaptors.Soap.SoapParams soapParams)
            {
                _authenticationService = new SoapAuthenticationAuthorizationCommunicator(soapParams);
                // Login runs before the firmware service is created. The token is read on the next
                // line only after LoginSystem returns, so the service carries the token from this
                // login.
                _authenticationService.LoginSystem();

                _firmwareUpdateService = CreateFirmwareUpdateService(soapParams);
                // Every later start and status call sends this token.
                _firmwareUpdateService.UserToken = _authenticationService.UserToken;
            }

            private static Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.IFirmwareUpdateService
                CreateFirmwareUpdateService(Fenvevo.Core.Adaptors.Soap.SoapParams soapParams)
            {
                Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.IFirmwareUpdateService service =
                    new Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.FirmwareUpdateService();

                service.Url = service.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
                service.Timeout = soapParams.SoapTimeout;

                return service;
            }

            private static readonly log4net.ILog Log2 = log4net.LogManager.GetLogger("fenvevo.log");

            /// <summary>
            /// Fills FirmwareUpdateResult2 from the start response. Id and Result2 are copied only
            /// when the response is non-null and idSpecified is true.
            /// </summary>
            public ElatecSoapFirmwareUpdateParams3.FirmwareUpdateResult2 SendElatecUpdateRequest(
                ElatecSoapFirmwareUpdateParams3 firmwareUpgradeParams)
            {
                Log2.Debug("SoapFirmwareUpdateCommunicator.SendElatecUpdateRequest(): Started");
                // With no match below, the struct keeps its defaults: Id 0 and the enum's default
                // value for Result2.
                var resStruct = new FirmwareUpdateResult2();

                // Built outside the try, so this step is not mapped to a result code.
                var request = GetElatecFirmwareUpdateRequest(firmwareUpgradeParams);

                try
                {
                    var getSendUpdateStatus = _firmwareUpdateService.start_card_reader_firmware_update(request);
                    if (getSendUpdateStatus != null && getSendUpdateStatus.idSpecified)
                    {
                        resStruct.Id = getSendUpdateStatus.id;
                        resStruct.Result2 = getSendUpdateStatus.result;
                    }
                    else if (getSendUpdateStatus.result ==
                             Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.RESULT_CODE_TYPE.resp_fatal_internal_error)
                        resStruct.Result2 =
                            Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.RESULT_CODE_TYPE
                                .resp_fatal_internal_error;
                    else if (getSendUpdateStatus.result ==
                             Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.RESULT_CODE_TYPE
                                 .resp_parameter_error)
                        resStruct.Result2 =
                            Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.RESULT_CODE_TYPE
                                .resp_parameter_error;
                }
                catch (Exception ex)
                {
                    Log2.Error("SoapFirmwareUpdateCommunicator.SendElatecUpdateRequest(): Exception caught:", ex);
                    // Any exception, such as a SOAP fault or a timeout, is reported as a fatal
                    // internal error with Id left at 0.
                    resStruct.Result2 =
                        Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.RESULT_CODE_TYPE
                            .resp_fatal_internal_error;
                }

                Log2.Debug("SoapFirmwareUpdateCommunicator.SendUpgradeRequest(): Finished");
                return resStruct;
            }

            /// <summary>
            /// Asks the server for the state of one download. The id is the one obtained in
            /// FirmwareUpdateResult2.Id from the start call.
            /// </summary>
            public DownloadStatusResult CheckDownloadStatus(int id)
            {
                Log2.Debug("SoapFirmwareUpdateCommunicator.CheckDownloadStatus(): Started");
                var resStruct = new DownloadStatusResult();

                var request =
                    new Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.get_download_statusRequest();

                request.id = id;


                try
                {
                    var getDownloadStatusResponse = _firmwareUpdateService.get_download_status(request);
                    // A null response leaves Result and Status at their default values.
                    if (getDownloadStatusResponse != null)
                    {
                        resStruct.Result = getDownloadStatusResponse.result;
                        resStruct.Status = getDownloadStatusResponse.status;
                    }
                }
                catch (Exception ex)
                {
                    Log2.Error("SoapFirmwareUpdateCommunicator.CheckDownloadStatus(): Exception caught:", ex);
                    // Exceptions are logged and turned into a fatal-internal-error result; Status
                    // keeps its default value.
                    resStruct.Result =
                        Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.RESULT_CODE_TYPE
                            .resp_fatal_internal_error;
                }

                Log2.Debug("SoapFirmwareUpdateCommunicator.CheckDownloadStatus(): Finished");
                return resStruct;
            }

            /// <summary>
            /// Maps ElatecSoapFirmwareUpdateParams3 onto the SOAP request. Null or empty host name
            /// and address fields are left unset, while port, path and file name are always copied
            /// as-is.
            /// </summary>
            private static Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.start_card_reader_firmware_updateRequest
                GetElatecFirmwareUpdateRequest(ElatecSoapFirmwareUpdateParams3 firmwareUpgradeParams)
            {
                var srequest =
                    new Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.start_card_reader_firmware_updateRequest();

                var hostInf =
                    new Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.HOST_INFORMATION_ENTRY();

                //set name of host if not empty
                if (!string.IsNullOrEmpty(firmwareUpgradeParams.HostName))
                {
                    hostInf.host_name = firmwareUpgradeParams.HostName;
                }

                //set ipv4 if not empty
                if (!string.IsNullOrEmpty(firmwareUpgradeParams.Ipv4Address))
                {
                    // The address wrapper is created only when there is a value, so an empty IPv4
                    // string leaves ipv4_address null rather than an empty wrapper.
                    hostInf.ipv4_address =
                        new Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.IPV4_ADDRESS_TYPE();
                    hostInf.ipv4_address.Value = firmwareUpgradeParams.Ipv4Address;
                }

                //set ipv6 if not empty
                if (!string.IsNullOrEmpty(firmwareUpgradeParams.Ipv6Address))
                {
                    hostInf.ipv6_address =
                        new Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.IPV6_ADDRESS_TYPE();
                    hostInf.ipv6_address.Value = firmwareUpgradeParams.Ipv6Address;
                }

                // The host entry is attached even when all three fields were empty.
                srequest.host_information = hostInf;
                srequest.port_number = firmwareUpgradeParams.PortNumber;
                srequest.path = firmwareUpgradeParams.Path;
                srequest.file_name = firmwareUpgradeParams.MasterFileName;

                return srequest;
            }

            /// <summary>
            /// Ends the session opened in the constructor by passing the stored token to
            /// LogoutSystem.
            /// </summary>
            public void Logout()
            {
                if (_authenticationService != null)
                {
                    _authenticationService.LogoutSystem(_authenticationService.UserToken);
                }
            }
        }

        /// <summary>
        /// Holds a download-status result; the fields keep their default values until they are
        /// assigned.
        /// </summary>
        public struct DownloadStatusResult2
        {
            public Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.RESULT_CODE_TYPE Result2;
            public Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.STATUS_TYPE Status;
        }

        /// <summary>
        /// Holds the outcome of a start request. Id stays 0 unless the server returned one with
        /// idSpecified set.
        /// </summary>
        public struct FirmwareUpdateResult2
        {
            public int Id;
            public Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade.RESULT_CODE_TYPE Result2;
        }


        #endregion
    }
}
