using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;           
using System.Net;          
using System.Text;         
using System.Threading;
using System.Web.Services.Protocols;       
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Interfaces;        
using KMWSDL.PasswordEncrypt;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DeviceController;                      
using log4net;
using Fenvevo.Device.Controllers.DeviceController.Session;
using Fenvevo.Device.Controllers.LoginController.AuthenticationAuthorizationService;
using Fenvevo.Device.Controllers.LoginController.DeviceSettings;

namespace Fenvevo.Device.Controllers.LoginController
{
    /// <summary>
    /// Authienticates an application access to the device with the end-user.
    /// This object implements login algorithm for the concrete devices. 
    /// </summary>
    public class LoginController : ILoginController
    {

        /// <summary>
        /// Authienticates an application access to the device with the end-user.
        /// This object implements login algorithm for the concrete devices. 
        /// </summary>
        /// <param name="adaptorParams">The adapter communications parameters.</param>
        /// <param name="modelName">The model name of device.</param>
        /// <param name="deviceID">The device unique identifier.</param>
        /// <returns></returns>
        public static ILoginController GetLoginController(AdaptorParams adaptorParams, string modelName, string deviceID)
		{
            // Each call builds a new controller, so loginStyle, devGen, LoginErrors and the 404
            // flag start fresh per controller and are never shared between two controllers made
            // here.
            return new LoginController(adaptorParams, modelName, deviceID);
        }

        #region Fields

        /// <summary>
        /// One named logger per instance, used by every method below for diagnostics; log output
        /// never affects a login result.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Whether an unexpected response was received during login via CommandCenter.
        /// </summary>
        private bool isExceptionOccurredDuringLoginViaCC = false;

        #endregion

        #region Constants

        private const string LOGIN_CONTROLLER_PROPERTIES = "device.controllers.logincontroller";

        private const string REQUIRE_KM_WSDL_VERSION = "1.0";

        /// <summary>
        /// Appended as the last byte of the SNMP unlock message when local authentication is
        /// chosen; for network authentication the byte is left out entirely, so that message is one
        /// byte shorter.
        /// </summary>
        private const byte LOCAL_AUTHENTICATION = 1;

        /// <summary>
        /// Read to learn the lock state, written with the packed credentials or the accounting code
        /// to unlock, written with fifteen 'F' bytes to lock again, and probed for its SNMP error
        /// status to decide whether the SNMP login route applies.
        /// </summary>
        private const string SECURITY_LOCK_OID = "1.3.6.1.4.1.1347.42.1.2.1.1.1.2.1";

        /// <summary>
        /// A one-character string: IsSecurityUnlocked needs the whole decoded reply to equal it,
        /// and LockSecurity repeats its first character to build the lock message.
        /// </summary>
        private const string SECURITY_UNLOCKED_MASK = "F";

        /// <summary>
        /// Read as an integer through SendGetIntMessage; its value is compared with the three masks
        /// below, and the -1 that a failed read returns is treated like the off value.
        /// </summary>
        private const string SECURITY_AUTHENTICATION_OID = ".1.3.6.1.4.1.1347.42.23.1.8.0";

        /// <summary>
        /// Queried with GET-NEXT by IsSecurityUnlockedAcc, which tests whether the OID that comes
        /// back still starts with this text.
        /// </summary>
        private const string ACCOUNT_NUMBER_OID = "1.3.6.1.4.1.1347.42.1.2.1.2.1.2.1";

        /// <summary>
        /// Any reading other than 4, -1 and 3 is mapped to network authentication, so this value
        /// ends up there as well.
        /// </summary>
        private const int SECURITY_AUTHENTICATION_NETWORK_MASK = 2;

        /// <summary>
        /// A reading of 3 selects local authentication in both LoginBySNMP and
        /// GetAuthenticationTypeBySNMP.
        /// </summary>
        private const int SECURITY_AUTHENTICATION_LOCAL_MASK = 3;

        /// <summary>
        /// A reading of 4 (or -1 from a failed read) counts as authentication off:
        /// GetAuthenticationTypeBySNMP returns OFF, and LoginBySNMP uses local authentication with
        /// the Command Center fallback allowed, except on GDI3 devices.
        /// </summary>
        private const int SECURITY_AUTHENTICATION_OFF_MASK = 4;

        private const bool isUseKMWSDL = true;

        /// <summary>
        /// Parsed from AdaptorLoginParams.AuthenticationMode by exact comparison: the string
        /// "DeviceSetting" gives DeviceSetting, and any other text, including
        /// "LocalAuthentication", gives LocalAuthentication.
        /// </summary>
        private enum AuthenticateModeValues
        {
            LocalAuthentication = 0,
            DeviceSetting = 1
        }

        #endregion

        #region Poperties

        /// <summary>
        /// The login parameters for this adapter.
        /// </summary>
        private AdaptorParams adaptorParams;

        /// <summary>
        /// The managing printer model name.
        /// </summary>
        private string modelName;

        /// <summary>
        /// The device unique identifier.
        /// </summary>
        private string deviceID;
		
		/// <summary>
        /// The device login style.
        /// </summary>
        private LoginStyle loginStyle;

        /// <summary>
        /// The user name.
        /// </summary>
        private string userName;

        /// <summary>
        /// The password.
        /// </summary>
        private string password;

        /// <summary>
        /// The device generation (WCII or WCIII)
        /// </summary>
        private string devGen;

        /// <summary>
        /// The the device IfSupportLocalAuthentification
        /// </summary>
        private bool IfSupportLocalAuthentification;

        /// <summary>
        /// The login status for Aathentification process.
        /// </summary>
        private List<string> loginErrors;

        #endregion

        #region Constructor and destructor
        /// <summary>
        /// Object constructor, Login Controller.
        /// </summary>
        /// <param name="adaptorParams">The adapter communications parameters.</param>
        /// <param name="modelName">The model name of device.</param>
        /// <param name="deviceID">The device unique identifier.</param>
        private LoginController(AdaptorParams adaptorParams, string modelName, string deviceID)
        {
            this.adaptorParams = adaptorParams;
            this.modelName = modelName;
            this.deviceID = deviceID;
			// Stored once from the model name; nothing in this controller assigns it again
			// afterwards.
			this.IfSupportLocalAuthentification = DeviceController.DeviceController.CheckIfSupportsLocalAuthentification(modelName);
			// SF is the default; Login overwrites it only on the routes that choose another style,
			// so an early return (unknown or check-free generations, NotSecure) leaves whatever
			// style the previous call set.
			this.loginStyle = LoginStyle.SF;
        }

        #endregion

        #region Public methods and properties
        /// <summary>
        /// The device login style.
        /// </summary>
        public LoginStyle DeviceLoginStyle
        {
            // Reports the style of the most recent route on this instance; fallbacks overwrite it,
            // so a SOAP or SNMP login that fell back to the Command Center password reports SF.
            get { return loginStyle; }
        }

        /// <summary>
        /// The login errors.
        /// </summary>
        public List<string> LoginErrors
        {
            // Null until LoginByKMWSDL or Login(bool) replaces it with a new list; each of those
            // calls starts a fresh list, so errors from earlier calls are dropped.
            get { return loginErrors; }
            private set
            {
                loginErrors = value;
            }
        }

        /// <summary>
        /// The login level.
        /// </summary>
        public enum LoginLevel
        {
            /// <summary>
            /// NotSecure makes the routes return true without attempting a login; the SOAP route
            /// tests wsdlLoginLevel for it, the others test loginLevel.
            /// </summary>
            NotSecure,
            Level1,
            /// <summary>
            /// On the SF route Level2 switches to the accounting administrator code; on the SNMP
            /// route it blocks the Command Center fallback; the GDI3 route forces Level2 whatever
            /// the caller asked.
            /// </summary>
            Level2,
            // 049's names: both are the device administrator's login (Level2 is the accounting administrator's)
            DEVICE_ADMINISTRATIVE_LEVEL = Level1,
            FACTORY_LEVEL = Level1
        };

		/// <summary>
        /// The login style.
        /// </summary>
        public enum LoginStyle
        {
            /// <summary>
            /// SF is the Command Center password over HTTP or FTP, WC_SNMP the user and password
            /// written over SNMP, WC_WSDL the SOAP login and ACC_CODE the accounting code over
            /// SNMP; ChangeCommandCenterPassword distinguishes SF from the rest when wording a
            /// failure.
            /// </summary>
            SF,
            WC_SNMP,
            WC_WSDL,
            ACC_CODE
        };

        /// <summary>
        /// Activates this object.
        /// </summary>
        public static void Activate()
        {
        }

        /// <summary>
        /// Login settings.
        /// </summary>
        /// <param name="loginLevel">The requested security access level.</param>
		/// <returns>Whether Login Process is done or not.</returns>
        public bool Login(LoginLevel loginLevel)
        {
            // The same level is used for the SOAP route, so a caller that needs a different SOAP
            // level must use the two-level overload.
            return Login(loginLevel, loginLevel);
        }

        /// <summary>
        /// Login settings.
        /// </summary>
        /// <param name="loginLevel">The requested security access level.</param>
        /// <param name="userName">The user name (empty string if not needed).</param>
        /// <param name="password">The password (empty string if not needed).</param>
		/// <returns>Whether Login Process is done or not.</returns>
        public bool Login(LoginLevel loginLevel, string userName, string password)
        {
            // Uses one level for both routes; the given credentials are placed in AdaptorParams
            // only for the duration of that call.
            return Login(loginLevel, loginLevel, userName, password);
        }

        /// <summary>
        /// Login settings.
        /// </summary>
        /// <param name="loginLevel">The requested security access level.</param>
        /// <param name="wsdlLoginLevel">The requested security access level for KM or WSDL login process.</param>
		/// <returns>Whether Login Process is done or not.</returns>
        public bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel)
        {
            // The caller's timeouts are saved here because the try block raises them in the shared
            // AdaptorParams and the finally block puts these exact values back, including after an
            // exception or an early return.
            int snmpTimeout = adaptorParams.AdaptorSnmpParams.Timeout;
            int soapTimeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
            // The FTP timeout is held as a long here and cast back to int when it is restored.
            long ftpTimeout = adaptorParams.AdaptorFtpParams.Timeout;
            int httpTimeout = adaptorParams.AdaptorTcpParams.Timeout;

            try
            {
                // this must be done, because we'll A LOT of time ;)
                adaptorParams.AdaptorSnmpParams.Timeout = adaptorParams.AdaptorSnmpParams.Timeout < 30000 ? 30000 : adaptorParams.AdaptorSnmpParams.Timeout;
                // Each timeout is raised to a floor and never lowered: SNMP and SOAP to 30000, FTP
                // and TCP to 30, in whatever unit each adaptor uses. Example: a SOAP timeout of
                // 5000 becomes 30000 while 60000 is kept; LoginBySNMP later counts this SNMP value
                // down in steps of 1000.
                adaptorParams.AdaptorSoapParams.SoapTimeout = adaptorParams.AdaptorSoapParams.SoapTimeout < 30000 ? 30000 : adaptorParams.AdaptorSoapParams.SoapTimeout;
                // LoginByCommandCenterPasswordFTP multiplies an FTP timeout below 1000 by 1000, so
                // the floor of 30 becomes 30000 on that path; the finally block undoes both
                // changes.
                adaptorParams.AdaptorFtpParams.Timeout = adaptorParams.AdaptorFtpParams.Timeout < 30 ? 30 : adaptorParams.AdaptorFtpParams.Timeout;
                adaptorParams.AdaptorTcpParams.Timeout = adaptorParams.AdaptorTcpParams.Timeout < 30 ? 30 : adaptorParams.AdaptorTcpParams.Timeout;
				
                #region Login type detection.

                // devGen is a field: the routing below may rewrite it to "SF", and
                // LoginByCommandCenterPassword reads it later to choose the WC3 form login over
                // URL probing.
                devGen = DeviceController.DeviceController.GetDeviceGeneration(modelName);

                try
                {
                    // Diagnostics only; any exception while building these messages, such as from
                    // the feature list loop, is logged at debug level and ignored so the login
                    // still proceeds.
                    log.Debug("Login controller: Login Started");
                    log.Debug("Login controller: Login level: " + loginLevel.ToString());
                    log.Debug("Login controller: WSDL Login level: " + wsdlLoginLevel.ToString());
                    log.Debug("Login controller: Model Name: " + modelName);
                    log.Debug("Login controller: KM-WSDL version: " + adaptorParams.AdaptorSoapParams.Version);
                    log.Debug("Login controller: System Firmware: " + adaptorParams.AdaptorSoapParams.VersionSystem);
                    foreach (KeyValuePair<SoapParams.FeatureList, string> pair in adaptorParams.AdaptorSoapParams.RequestVersion)
                        log.DebugFormat("Login controller: Feature: {0}, Request Firmware: {1}", pair.Key.ToString(), pair.Value);                    
                }
                catch (Exception ex)
                {
                    log.Debug("Login controller: Exception. ", ex);
                }

                // An unrecognised generation fails at once without any request to the device; the
                // finally block still restores the timeouts.
                if (devGen.Equals("Unknown"))
                    return false;

                // These generations return true without sending any credentials to the device, and
                // loginStyle is left unchanged.
                if (devGen.Equals("RALVIRIX") || devGen.Equals("GDI") || devGen.Equals("GDI2"))
                   return true;

                bool result = false;
                string supportUsers = "no";

                // Request XML_USERLIST_PARAM property
                log.Debug("ValidateLogin(): Requesting XML_USERLIST_PARAM...");
                var controller = DeviceController.DeviceController.GetController(this.modelName, null);
                // The controller is obtained with null adaptor parameters and the property is read
                // once; its error string is logged whether or not the read succeeded.
                RequestResult reqResult = (RequestResult)controller.GetProperty(2104325, null);
                log.Debug("ValidateLogin(): reqResult.ErrorString = " + reqResult.ErrorString);
                // Only a successful read replaces the default "no", so a device that cannot answer
                // is routed as if it had no user support.
                if (!reqResult.isError())
                    supportUsers = reqResult.StringValue;

                log.Debug("ValidateLogin(): supportUsers = " + supportUsers);

                // Without user support every generation except WC3 is routed as SF; the comparison
                // ignores case, so "Yes" also counts. Example: a WC2 device answering "no" takes
                // the Command Center password route, while a WC3 device stays on the user route.
                if (supportUsers.ToLower() != "yes" && devGen!="WC3")
                    devGen = "SF";

                bool loginResult = false;

                // Branches are tested in this order; a generation that is not SF and contains
                // neither "WC" nor "GDI3" falls through with loginResult still false.
                if (devGen.Equals("SF"))
                {
                    #region SF

                    log.Debug("Login controller: Login SF");

                    // NotSecure needs no check on this route, so the style is not touched either.
                    if (loginLevel == LoginLevel.NotSecure)
                        return true;

                    loginStyle = LoginStyle.SF;
                    // Level1 tries the Command Center password over HTTP or FTP; Level2 is
                    // redirected inside to the accounting code, which resets the style to
                    // ACC_CODE.
                    loginResult = LoginByCommandCenterPassword(loginLevel);

                    #endregion

                }
                else if (devGen.Contains("WC")) // WC2 or WC3
                {
                    #region WC
                    // Both levels are passed so LoginByUsers can use wsdlLoginLevel on the SOAP
                    // route and loginLevel on the SNMP and Command Center routes; LoginByUsers
                    // sets loginStyle itself.
                    loginResult = LoginByUsers(loginLevel, wsdlLoginLevel);
                    #endregion
                }
                else if (devGen.Contains("GDI3"))
                {
                    // GDI3 with NotSecure passes without any login attempt, before the level is
                    // overridden below.
                    if (loginLevel == LoginLevel.NotSecure)
                        return true;

                    log.Debug("LoginController: Login WC or GDI3");

                    // GDI3 always asks for Level2, which on the SNMP route stops the fallback to
                    // the Command Center password; wsdlLoginLevel is left as the caller gave it.
                    loginLevel = LoginLevel.Level2;

                    loginResult = LoginByUsers(loginLevel, wsdlLoginLevel);
                }

                return loginResult;
                #endregion

            }
            catch (Exception ex)
            {
                log.Error("LoginController.Login: Exception.Message == " + ex.Message);
                log.Error("LoginController.Login: Exception.StackTrace == " + ex.StackTrace);

                // Timeout and device-controller exceptions reach the caller so it can tell an
                // unreachable device from rejected credentials; every other exception becomes
                // false.
                if (ex is DeviceControllerTimeoutException || ex is DeviceControllerException)
                    throw;
                else
                    return false;
            }
            finally
            {
                // Restores the values saved at entry on every exit, including the early returns
                // above and the FTP path's own multiplication.
                adaptorParams.AdaptorSnmpParams.Timeout = snmpTimeout;
                adaptorParams.AdaptorSoapParams.SoapTimeout = soapTimeout;
                adaptorParams.AdaptorFtpParams.Timeout = (int)ftpTimeout;
                adaptorParams.AdaptorTcpParams.Timeout = httpTimeout;
            }
        }

        /// <summary>
        /// Login settings.
        /// </summary>
        /// <param name="loginLevel">The requested security access level.</param>
        /// <param name="wsdlLoginLevel">The requested security access level for KM or WSDL login process.</param>
        /// <param name="userName">The user name (empty string if not needed).</param>
        /// <param name="password">The password (empty string if not needed).</param>
		/// <returns>Whether Login Process is done or not.</returns>
        public bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel, string userName, string password)
        {
            // Nine credential fields across the FTP, SOAP and login parameter groups are saved so
            // they can be put back once the nested Login returns.
            string ftpUserNameBackup = this.adaptorParams.AdaptorFtpParams.User;
            string ftpPassBackup = this.adaptorParams.AdaptorFtpParams.Pass;
            string soapUserNameBackup = this.adaptorParams.AdaptorSoapParams.User;
            string soapPassBackup = this.adaptorParams.AdaptorSoapParams.Password;
            string userAccessLoginBackup = this.adaptorParams.AdaptorLoginParams.UserAccessLogin;
            string userAccessPasswordBackup = this.adaptorParams.AdaptorLoginParams.UserAccessPassword;
            string commandCenterLoginBackup = this.adaptorParams.AdaptorLoginParams.CommandCenterLogin;
            string commandCenterPasswordBackup = this.adaptorParams.AdaptorLoginParams.CommandCenterPassword;
            string accountAdministrationCodeBackup = this.adaptorParams.AdaptorLoginParams.AccountAdministrationCode;

            // FTP
            this.adaptorParams.AdaptorFtpParams.User = userName;
            // The same user name and password go to FTP, SOAP and both login-parameter pairs, so
            // whichever route Login chooses reads them.
            this.adaptorParams.AdaptorFtpParams.Pass = password;

            // SOAP
            this.adaptorParams.AdaptorSoapParams.User = userName;
            this.adaptorParams.AdaptorSoapParams.Password = password;

            // Login
            this.adaptorParams.AdaptorLoginParams.UserAccessLogin = userName;
            this.adaptorParams.AdaptorLoginParams.UserAccessPassword = password;
            this.adaptorParams.AdaptorLoginParams.CommandCenterLogin = userName;
            this.adaptorParams.AdaptorLoginParams.CommandCenterPassword = password;
            // The password also becomes the accounting administrator code, which the Level2 SF
            // route sends over SNMP as raw UTF-8.
            this.adaptorParams.AdaptorLoginParams.AccountAdministrationCode = password;

            // Delegates to the two-level overload, which reads the credentials just written from
            // adaptorParams on every route.
            bool ret = Login(loginLevel, wsdlLoginLevel);

            // FTP
            this.adaptorParams.AdaptorFtpParams.User = ftpUserNameBackup;
            // Puts back the caller's values saved at entry, group by group in the same order they
            // were replaced.
            this.adaptorParams.AdaptorFtpParams.Pass = ftpPassBackup;
            // SOAP
            this.adaptorParams.AdaptorSoapParams.User = soapUserNameBackup;
            this.adaptorParams.AdaptorSoapParams.Password = soapPassBackup;

            // Login
            this.adaptorParams.AdaptorLoginParams.UserAccessLogin = userAccessLoginBackup;
            this.adaptorParams.AdaptorLoginParams.UserAccessPassword = userAccessPasswordBackup;
            this.adaptorParams.AdaptorLoginParams.CommandCenterLogin = commandCenterLoginBackup;
            this.adaptorParams.AdaptorLoginParams.CommandCenterPassword = commandCenterPasswordBackup;
            this.adaptorParams.AdaptorLoginParams.AccountAdministrationCode = accountAdministrationCodeBackup;

            return ret;
        }

        /// <summary>
        /// Login settings.
        /// </summary>
        /// <param name="loginLevel">The requested security access level.</param>
        /// <param name="useLocalAuthentication">Local authentication flag.</param>
		/// <returns>Whether Login Process is done or not.</returns>
        public bool Login(LoginLevel loginLevel, bool useLocalAuthentication)
        {
            // AuthenticationMode is the string LoginByKMWSDL and LoginBySNMP parse:
            // "DeviceSetting" lets a device that reports network authentication be logged into
            // with network authentication, while "LocalAuthentication" forces local
            // authentication. It is set for this call only and then put back.
            string authenticationModeType = this.adaptorParams.AdaptorLoginParams.AuthenticationMode;
            this.adaptorParams.AdaptorLoginParams.AuthenticationMode = useLocalAuthentication ? "LocalAuthentication" : "DeviceSetting";

            bool ret = Login(loginLevel);
            this.adaptorParams.AdaptorLoginParams.AuthenticationMode = authenticationModeType;
            return ret;
        }

        /// <summary>
        /// Login settings.
        /// </summary>
        /// <param name="loginLevel">The requested security access level.</param>
        /// <param name="userName">The user name (empty string if not needed).</param>
        /// <param name="password">The password (empty string if not needed).</param>
        /// <param name="useLocalAuthentication">Local authentication flag.</param>
		/// <returns>Whether Login Process is done or not.</returns>
        public bool Login(LoginLevel loginLevel, string userName, string password, bool useLocalAuthentication)
        {
            // Same temporary AuthenticationMode override as above, wrapped around the overload
            // that swaps in the given user name and password.
            string authenticationModeType = this.adaptorParams.AdaptorLoginParams.AuthenticationMode;
            this.adaptorParams.AdaptorLoginParams.AuthenticationMode = useLocalAuthentication ? "LocalAuthentication" : "DeviceSetting";

            bool ret = Login(loginLevel, userName, password);
            this.adaptorParams.AdaptorLoginParams.AuthenticationMode = authenticationModeType;
            return ret;
        }

        /// <summary>
        /// Login settings.
        /// </summary>
        /// <param name="loginLevel">The requested security access level.</param>
        /// <param name="wsdlLoginLevel">The requested security access level for KM or WSDL login process.</param>
        /// <param name="useLocalAuthentication">Local authentication flag.</param>
        /// <returns>Whether Login Process is done or not.</returns>
        public bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel, bool useLocalAuthentication)
        {
            // Same temporary AuthenticationMode override, wrapped around the two-level overload
            // with the configured credentials.
            string authenticationModeType = this.adaptorParams.AdaptorLoginParams.AuthenticationMode;
            this.adaptorParams.AdaptorLoginParams.AuthenticationMode = useLocalAuthentication ? "LocalAuthentication" : "DeviceSetting";

            bool ret = Login(loginLevel, wsdlLoginLevel);
            this.adaptorParams.AdaptorLoginParams.AuthenticationMode = authenticationModeType;
            return ret;
        }

        /// <summary>
        /// Login settings.
        /// </summary>
        /// <param name="loginLevel">The requested security access level.</param>
        /// <param name="wsdlLoginLevel">The requested security access level for KM or WSDL login process.</param>
        /// <param name="userName">The user name (empty string if not needed).</param>
        /// <param name="password">The password (empty string if not needed).</param>
        /// <param name="useLocalAuthentication">Local authentication flag.</param>
        /// <returns>Whether Login Process is done or not.</returns>
        public bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel, string userName, string password, bool useLocalAuthentication)
        {
            // Same temporary AuthenticationMode override, wrapped around the two-level overload
            // that also swaps in the given credentials.
            string authenticationModeType = this.adaptorParams.AdaptorLoginParams.AuthenticationMode;
            this.adaptorParams.AdaptorLoginParams.AuthenticationMode = useLocalAuthentication ? "LocalAuthentication" : "DeviceSetting";

            bool ret = Login(loginLevel, wsdlLoginLevel, userName, password);
            this.adaptorParams.AdaptorLoginParams.AuthenticationMode = authenticationModeType;
            return ret;
        }

        /// <summary>
        /// Changes Command Center password
        /// </summary>
        /// <param name="newPassword">The new Command Center password.</param>
        /// <param name="nicFirmwareVersion">The Network Interface Card firmware version.</param>
        public void ChangeCommandCenterPassword(string newPassword, string nicFirmwareVersion)
        {
            log.Debug("ChangeCommandCenterPassword(): Called.");
            // Fails before any other work when the device's URL list is exactly the single
            // "[MISSING]" entry, which IsCCPasswordNotSupported treats as no Command Center
            // password.
            if (IsCCPasswordNotSupported())
            {
                throw new Exception("Command Center password is not supported");
            }

            // The new password is passed through LogProtector before being logged; the firmware
            // version is logged as given.
            log.DebugFormat("ChangeCommandCenterPassword(): newPassword: {0}", Core.Security.Protection.LogProtector.Protect(newPassword));
            log.DebugFormat("ChangeCommandCenterPassword(): nicFirmwareVersion: {0}", nicFirmwareVersion);

            // A null version skips this test and takes the form-based path below; a version
            // containing "IB-23" uses the separate flow, which does not log in first.
            if (nicFirmwareVersion != null && nicFirmwareVersion.Contains("IB-23"))
            {
                log.DebugFormat("ChangeCommandCenterPassword(): nicFirmwareVersion contains IB-23");
                ChangeCommandCenterPasswordIB23(newPassword);
            }
            else
            {
                bool isLogined = false;
                try
                {
                    // Cleared before the login because only the HTTP Command Center routes set it
                    // (on a 404); reading it afterwards separates a device that answered
                    // unexpectedly from one that rejected the old password.
                    this.isExceptionOccurredDuringLoginViaCC = false;
                    // Login(Level1) runs with the configured credentials, whose FTP password is
                    // the old password sent in the form below; the route it takes sets loginStyle,
                    // which decides the error message on failure.
                    isLogined = Login(LoginLevel.Level1);

                    if(!isLogined)
                    {
                        // SF means the Command Center password route was the last one tried, so
                        // its failure is reported as either an unexpected reply or a wrong old
                        // password; any other style is reported as an authentication error.
                        if (this.loginStyle == LoginStyle.SF)
                        {
                            if (this.isExceptionOccurredDuringLoginViaCC)
                            {
                                this.log.Debug("ChangeCommandCenterPassword(): Login failed: Unexpected response.");
                                throw new Exception("Unexpected response");
                            }
                            else
                            {
                                this.log.Debug("ChangeCommandCenterPassword(): Login failed: The old command center password is incorrect");
                                throw new Exception("The old command center password is incorrect");
                            }
                        }
                        else
                        {
                            this.log.Debug("ChangeCommandCenterPassword(): Login failed: Authentication error");
                            throw new Exception("Authentication error");
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.log.Debug("ChangeCommandCenterPassword(): e.Message" + ex.Message);
                    this.log.Debug("ChangeCommandCenterPassword(): e.StackTrace" + ex.StackTrace);
                    // A timeout is replaced by a fresh one with a fixed message; every other
                    // exception, including the three thrown just above, is rethrown and ends the
                    // method.
                    if (ex is DeviceControllerTimeoutException)
                        throw new DeviceControllerTimeoutException("Could not connect to device");
                    else
                        throw ex;
                }

                // SSL only changes the scheme and the fixed port, 443 or 80; no configured HTTP
                // port is used in building the URL.
                bool useSSL = this.adaptorParams.AdaptorSoapParams.IsUseSSL;
                // The password field is overwritten with the current FTP password, which the form
                // sends as the old password in arg01.
                password = this.adaptorParams.AdaptorFtpParams.Pass;

                HttpWebRequest httpWebRequest;
                HttpWebResponse httpWebResponse = null;

                bool success = false;

                try
                {
                    // basicUrl only appears in the first log line; the request itself goes to
                    // /basic/set.cgi.
                    const string basicUrl = "/basic/SecAcct.htm";
                    string url = basicUrl;
                    try
                    {
                        this.log.Debug("ChangeCommandCenterPassword(): url is = " + url);

                        // Queried before the request so the credential choice below can use it; it
                        // may throw a timeout or "Unexpected response", which the catch below
                        // maps.
                        AuthenticationAuthorizationService.AUTHENTICATION_STATUS_TYPE status = GetAuthenticationType();

                        string http = useSSL ? "https://" : "http://";
                        string port = useSSL ? ":443" : ":80";

                        url = "/basic/set.cgi";

                        IPAddress result;
                        // An IPv6 literal is wrapped in brackets with its zone index removed, so
                        // "fe80::1%3" (ScopeId 3) becomes "[fe80::1]"; IPv4 addresses are used as
                        // written, and host names, which do not parse, are too.
                        if (IPAddress.TryParse(this.adaptorParams.AdaptorSoapParams.Address, out result) && result.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                            httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + "[" + this.adaptorParams.AdaptorSoapParams.Address.Replace("%" + result.ScopeId, "") + "]" + port) + url);
                        else
                            httpWebRequest = (HttpWebRequest) WebRequest.Create(new Uri(http + this.adaptorParams.AdaptorSoapParams.Address + port + url));

                        httpWebRequest.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
                        httpWebRequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);

                        // The generation is read again from the model because Login may have
                        // rewritten the devGen field to "SF"; the WC3 tests below depend on the
                        // generation itself.
                        devGen = DeviceController.DeviceController.GetDeviceGeneration(modelName);

                        // On non-WC3 devices the HTTP credentials depend on the authentication
                        // state: with authentication off the FTP pair is sent, otherwise the
                        // user-access pair; WC3 requests carry no credentials.
                        if ("WC3" != devGen)
                        {
                            if (status == AuthenticationAuthorizationService.AUTHENTICATION_STATUS_TYPE.OFF)
                                httpWebRequest.Credentials = new NetworkCredential(this.adaptorParams.AdaptorFtpParams.User, this.adaptorParams.AdaptorFtpParams.Pass);
                            else
                                httpWebRequest.Credentials = new NetworkCredential(this.adaptorParams.AdaptorLoginParams.UserAccessLogin, this.adaptorParams.AdaptorLoginParams.UserAccessPassword);
                        }

                        httpWebRequest.KeepAlive = true;
                        httpWebRequest.Method = "POST";
                        httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                        // The two form bodies differ only in okhtmfile: WC3 names
                        // BasicApply_2.htm, other generations BasicApply.htm, and the WC3 success
                        // test below accepts either page in the ETAG header.
                        string postData = "okhtmfile=%2Fbasic%2FBasicApply_2.htm&failhtmfile=%2Fbasic%2FBasicError.htm&func=setAccount&arg01=";
                        if ("WC3" != devGen)
                            postData = "okhtmfile=%2Fbasic%2FBasicApply.htm&failhtmfile=%2Fbasic%2FBasicError.htm&func=setAccount&arg01=";

                        // arg01 carries the old password and arg02 and arg03 the new one twice,
                        // each URL-encoded; for example a new password "a&b" is sent as "a%26b" so
                        // it cannot split the form.
                        postData += System.Web.HttpUtility.UrlEncode(password) + "&arg02=" + System.Web.HttpUtility.UrlEncode(newPassword) + "&arg03=" + System.Web.HttpUtility.UrlEncode(newPassword) + "&submit001=Submit";
                        UTF8Encoding encoding = new UTF8Encoding();
                        byte[] data = encoding.GetBytes(postData);
                        // ContentLength is the UTF-8 byte count, which is larger than the
                        // character count when a password has non-ASCII characters.
                        httpWebRequest.ContentLength = data.Length;

                        httpWebRequest.GetRequestStream().Write(data, 0, data.Length);
                        // GetResponse throws a WebException for error status codes, so a 401 lands
                        // in the catch below rather than reaching the checks after it.
                        httpWebResponse = (HttpWebResponse) httpWebRequest.GetResponse();
                        string content = string.Empty;

                        // Only non-WC3 replies are read, with one read of up to 65536 bytes
                        // decoded as UTF-8; WC3 success is judged from the ETAG header instead.
                        if (devGen != "WC3")
                        {
                            Stream stream = httpWebResponse.GetResponseStream();
                            byte[] buffer = new byte[65536];

                            stream.Read(buffer, 0, 65536);
                            content = System.Text.Encoding.UTF8.GetString(buffer);
                        }

                        httpWebResponse.Close();

                        // A reply without an ETAG header makes Contains throw, and the catch below
                        // reports that as "Unexpected response".
                        if (devGen == "WC3")
                        {
                            string eTag = httpWebResponse.Headers["ETAG"];
                            if (!eTag.Contains("/basic/BasicApply_2.htm") && !eTag.Contains("/basic/BasicApply.htm"))
                                throw new Exception("The old command center password is incorrect");
                        }
                        else
                        {
                            // A reply body that links back to the account page is taken as the
                            // device rejecting the old password.
                            if (content.Contains("../basic/SecAcct.htm"))
                                throw new Exception("The old command center password is incorrect");
                        }
                    }
                    catch (Exception ex)
                    {
                        this.log.Debug("ChangeCommandCenterPassword(): Exception.Message: " + ex.Message);
                        this.log.Debug("ChangeCommandCenterPassword(): Exception.StackTrace: " + ex.StackTrace);

                        // Connection-level failures become a timeout exception; a protocol error
                        // whose message contains "401" means the old password was refused.
                        if (ex is WebException)
                        {
                            if (((WebException)ex).Status == WebExceptionStatus.Timeout
                                || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure
                                || ((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                                throw new DeviceControllerTimeoutException("Could not connect to device");
                            if (((WebException)ex).Status == WebExceptionStatus.ProtocolError && ex.Message.Contains("401"))
                                throw new Exception("The old command center password is incorrect");
                        }

                        // Only the two known messages pass through by their text; anything else,
                        // such as a 500 reply or a missing header, becomes "Unexpected response".
                        if (ex.Message == "Authentication error" || ex.Message == "The old command center password is incorrect")
                            throw ex;

                        throw new Exception("Unexpected response");
                    }
                    finally
                    {
                        // The response may already be closed above; closing it here covers the
                        // paths that threw before reaching that line.
                        if (httpWebResponse != null)
                            httpWebResponse.Close();
                    }
                }
                catch (Exception ex)
                {
                    this.log.Debug("ChangeCommandCenterPassword(): ex.Message: " + ex.Message);
                    this.log.Debug("ChangeCommandCenterPassword(): ex.StackTrace: " + ex.StackTrace);

                    // The outer catch repeats the mapping, so this block ends in a timeout
                    // exception, "The old command center password is incorrect", or "Unexpected
                    // response".
                    if (ex is DeviceControllerTimeoutException)
                        throw new DeviceControllerTimeoutException("Could not connect to device");

                    if (ex.Message == "Authentication error" || ex.Message == "The old command center password is incorrect")
                        throw ex;

                    throw new Exception("Unexpected response");
                }

                this.log.Debug("ChangeCommandCenterPassword(): Command center password was changed.");
            }
        }

        /// <summary>
        /// Checks Validation Result.
        /// </summary>        
        public bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return true; // Always accept
        }

        #endregion

        /// <summary>
        /// Login by CommandCenter password.
        /// </summary>
        /// <param name="loginLevel">The login level.</param>
        private bool LoginByCommandCenterPassword(LoginLevel loginLevel)
        {
            bool loginResult = false;

            // Level2 never uses the password form: it switches to the accounting administrator
            // code over SNMP and sets ACC_CODE; any other level takes the HTTP route.
            if (loginLevel == LoginLevel.Level2)
            {
                loginStyle = LoginStyle.ACC_CODE;
                return LoginByAccountingAdministratorCode();
            }
            else
            {
				// devGen here is the field Login may have rewritten; Login keeps "WC3" as it is,
				// so a WC3 device uses the form login, while other generations probe URLs with FTP
				// after them.
				if (devGen.Equals("WC3"))
					loginResult = LoginByCommandCenterPasswordHttpWc3(adaptorParams.AdaptorSoapParams.IsUseSSL);
				else
					loginResult = LoginByCommandCenterPasswordHttp(adaptorParams.AdaptorSoapParams.IsUseSSL);
            }   

            return loginResult;
        }
		
		/// <summary>
        /// Login by CommandCenter password. Using WC3
        /// </summary>
        /// <param name="useSSL">IsSSL OR NOT:True is SSL.</param>
        private bool LoginByCommandCenterPasswordHttpWc3(bool useSSL)
        {
            HttpWebRequest httpWebRequest;
            HttpWebResponse httpWebResponse = null;

            try
            {
                // Posts the login form at most twice, first with an empty password and then with
                // the FTP password; the ETAG header of each reply is searched for
                // "//eng//index.htm", and any other value counts as failure.
                const string basicUrl = "/start/login.cgi";
                string url = basicUrl;
                try
                {
                    this.log.Debug("LoginByCommandCenterPasswordHttpWc3(): url is = " + url);

                    string http = useSSL ? "https://" : "http://";
                    string port = useSSL ? ":443" : ":80";

                    #region Login
                    UTF8Encoding encoding;
                    string postData;
                    byte[] data;

                    IPAddress result;
                    if (IPAddress.TryParse(this.adaptorParams.AdaptorSoapParams.Address, out result) && result.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + "[" + this.adaptorParams.AdaptorSoapParams.Address.Replace("%" + result.ScopeId, "") + "]" + port) + url);
                    else
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + this.adaptorParams.AdaptorSoapParams.Address + port + url));

                    httpWebRequest.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
                    httpWebRequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);

                    // KeepAlive is off here, unlike the password-change request, so each attempt
                    // uses its own connection.
                    httpWebRequest.KeepAlive = false;
                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                    // The first attempt sends an empty password, so when the device accepts it the
                    // configured password is never sent.
                    postData = "okhtmfile=//eng//index.htm&failhtmfile=//start//StartAccessDenied.htm&func=authLogin&arg01_UserName=&arg02_Password=&arg03_LoginType=&submit001=OK&arg01_UserName=&language=..%2Feng%2Findex.htm";
                    encoding = new UTF8Encoding();
                    data = encoding.GetBytes(postData);
                    httpWebRequest.ContentLength = data.Length;

                    httpWebRequest.GetRequestStream().Write(data, 0, data.Length);
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    httpWebResponse.Close();

                    string eTag = httpWebResponse.Headers["ETAG"];
                    // A reply without an ETAG header makes Contains throw, and the catch below
                    // turns that into false rather than an error.
                    bool retValue = eTag.Contains("//eng//index.htm");
                    
                    // Success on the empty password returns at once; only a failed first attempt
                    // leads to the second request.
                    if (retValue)
                        return retValue;

                    IPAddress ip;
                    if (IPAddress.TryParse(this.adaptorParams.AdaptorSoapParams.Address, out ip) && ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + "[" + this.adaptorParams.AdaptorSoapParams.Address.Replace("%" + ip.ScopeId, "") + "]" + port) + url);
                    else
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + this.adaptorParams.AdaptorSoapParams.Address + port + url));

                    httpWebRequest.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
                    httpWebRequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);

                    httpWebRequest.KeepAlive = false;
                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                    // The configured FTP password is URL-encoded into arg02_Password; the rest of
                    // the form matches the first attempt.
                    postData = "okhtmfile=//eng//index.htm&failhtmfile=//start//StartAccessDenied.htm&func=authLogin&arg01_UserName=&arg02_Password=" + System.Web.HttpUtility.UrlEncode(this.adaptorParams.AdaptorFtpParams.Pass) + "&arg03_LoginType=&submit001=OK&arg01_UserName=&language=..%2Feng%2Findex.htm";
                    encoding = new UTF8Encoding();
                    data = encoding.GetBytes(postData);
                    httpWebRequest.ContentLength = data.Length;

                    httpWebRequest.GetRequestStream().Write(data, 0, data.Length);
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    httpWebResponse.Close();

                    eTag = httpWebResponse.Headers["ETAG"];
                    retValue = eTag.Contains("//eng//index.htm");
                    
                    return retValue;

                    #endregion
                }
                catch (Exception ex)
                {
                    this.log.Debug("LoginByCommandCenterPasswordHttpWc3(): Exception.Message" + ex.Message);

                    // A message mentioning 404 marks the attempt as an unexpected reply for
                    // ChangeCommandCenterPassword; the flag stays set until that method clears it.
                    if (ex.Message.Contains("404"))
                        this.isExceptionOccurredDuringLoginViaCC = true;

                    if (ex is WebException)
                    {
                        // Only timeouts, refused connections and proxy name failures raise the
                        // timeout exception; every other failure, including a 401 or 404 reply,
                        // returns false.
                        if (((WebException)ex).Status == WebExceptionStatus.Timeout
                        || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure
                        || ((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                            throw new DeviceControllerTimeoutException("Timeout was expired.");
                        else
                            return false;
                    }
                    else
                        return false;
                }
                finally
                {
                    if (httpWebResponse != null)
                        httpWebResponse.Close();
                }
            }
            catch (Exception ex)
            {
                this.log.Debug("LoginByCommandCenterPasswordHttpWc3(): ex.Message" + ex.Message);
                // The outer catch lets only the timeout exception through; any other exception,
                // including one raised while building the request, becomes false.
                if (ex is DeviceControllerTimeoutException)
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// Login by CommandCenter password. Using HTTP.
        /// </summary>
        /// <param name="useSSL">Use SSL or not.</param>
        private bool LoginByCommandCenterPasswordHttp(bool useSSL)
        {
            HttpWebRequest httpWebRequest;
            HttpWebResponse httpWebResponse = null;

            try
            {
                // A null list means the URL property could not be read or was empty, and the login
                // goes straight to FTP.
                string[] urls = GetAllHttpUrls();
                if (urls == null)
                {
                    this.log.Debug("LoginByCommandCenterPasswordHttp(): urls is null. Login by ftp.");
                    return LoginByCommandCenterPasswordFTP();
                }

                foreach (string url in urls)
                {
                    // The placeholder entry is skipped; a list holding nothing else ends in the
                    // FTP attempt after the loop.
                    if (url == "[MISSING]") continue;

                    try
                    {
                        this.log.Debug("LoginByCommandCenterPasswordHttp(): url is = " + url);

                        string http = useSSL ? "https://" : "http://";
                        string port = useSSL ? ":443" : ":80";
                        IPAddress result;
                        if (IPAddress.TryParse(this.adaptorParams.AdaptorSoapParams.Address, out result) && result.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                            httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + "[" +this.adaptorParams.AdaptorSoapParams.Address.Replace("%"+result.ScopeId,"")+ "]" + port) + url);
                        else
                            httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http +this.adaptorParams.AdaptorSoapParams.Address + port + url));

                        httpWebRequest.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
                        httpWebRequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);

                        // The FTP user and password are sent as HTTP credentials on a GET of the
                        // URL taken from the device's list.
                        httpWebRequest.Credentials = new NetworkCredential(this.adaptorParams.AdaptorFtpParams.User, this.adaptorParams.AdaptorFtpParams.Pass);
                        httpWebRequest.KeepAlive = false;
                        httpWebRequest.Method = "GET";

                        // Any response that GetResponse returns without throwing counts as logged
                        // in, so the first URL that answers with a success status decides the
                        // result.
                        httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                        httpWebResponse.Close();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        this.log.Debug("LoginByCommandCenterPasswordHttp(): Exception.Message" + ex.Message);

                        // A 404 means this URL is absent on the device: the flag is set and the
                        // loop moves on to the next URL.
                        if (ex.Message.Contains("404"))
                            this.isExceptionOccurredDuringLoginViaCC = true;

                        // Exceptions other than WebException also move on to the next URL without
                        // deciding the result.
                        if (ex is WebException)
                        {
                            this.log.Error("LoginController.LoginByCommandCenterPasswordHttp: WebException.Status == " + ((WebException)ex).Status.ToString());

                            if (((WebException)ex).Status == WebExceptionStatus.ProtocolError && ex.Message.Contains("404"))
                            {
                                this.isExceptionOccurredDuringLoginViaCC = true;
                            }
                            else
                            {
                                // Connection failures abort with a timeout exception; other web
                                // errors, such as a 401, end with false without trying the rest.
                                // Example: for URLs A and B, A answering 404 leads to B; B
                                // answering 401 gives false, while B also answering 404 leads to
                                // FTP.
                                if (((WebException)ex).Status == WebExceptionStatus.Timeout
                                || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure
                                || ((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                                    throw new DeviceControllerTimeoutException("Timeout was expired.");
                                else
                                    return false;
                            }
                        }
                    }
                    finally
                    {
                        if (httpWebResponse != null)
                            httpWebResponse.Close();
                    }
                }

                // Reached when every URL was skipped, answered 404 or failed with a non-web
                // exception; FTP is then the last attempt.
                return LoginByCommandCenterPasswordFTP();
            }
            catch (Exception ex)
            {
                this.log.Debug("LoginByCommandCenterPasswordHttp(): ex.Message" + ex.Message);
                if (ex is DeviceControllerTimeoutException)
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// Login by CommandCenter password. Using FTP.
        /// </summary>
        private bool LoginByCommandCenterPasswordFTP()
        {
            this.log.Debug("LoginController: LoginByCommandCenterPasswordFTP: STARTED.");
            IFtpAdaptor adaptor = AdaptorFactory.Instance.GetFtpAdaptor();

            // An FTP timeout below 1000 is multiplied by 1000, so 30 becomes 30000, while values
            // from 1000 up are kept; the change is made in the shared parameters and undone by
            // Login's finally block.
            if (adaptorParams.AdaptorFtpParams.Timeout < 1000)
                adaptorParams.AdaptorFtpParams.Timeout *= 1000;

            this.log.Debug("LoginController: LoginByCommandCenterPasswordFTP: Trying to connect...");
            
            // The result is exactly what TryConnect reports for the FTP parameters, which hold the
            // Command Center user and password.
            bool result = adaptor.TryConnect(this.adaptorParams.AdaptorFtpParams);
            
            this.log.Debug("LoginController: LoginByCommandCenterPasswordFTP: TryConnect() finished. Result = " + result);

            this.log.Debug("LoginController: LoginByCommandCenterPasswordFTP: Returning " + result);
            return result;
        }

        /// <summary>
        /// Login By Users.
        /// </summary>
        /// <param name="loginLevel">The login level requiered for any operation.</param>
        /// <param name="wsdlLoginLevel">The login level requiered for WSDL login process.</param>
        private bool LoginByUsers(LoginLevel loginLevel, LoginLevel wsdlLoginLevel)
        {
            // Checking for WSDL login supports.
            if (adaptorParams.AdaptorSoapParams.IsUseSoap)
            {
                // Get the system firmware version.
                if (adaptorParams.AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.AuthenticationAuthorization))
                {
                    // The SOAP route needs SOAP enabled and a system firmware that passes the
                    // AuthenticationAuthorization feature test; once taken, only wsdlLoginLevel
                    // matters and SNMP is not tried, even if the SOAP login fails.
                    if (wsdlLoginLevel == LoginLevel.NotSecure)
                        return true;

                    // Login with username & password
                    log.Debug("LoginController.LoginByUsers(): Login By wsdl");
                    loginStyle = LoginStyle.WC_WSDL;
                    return LoginByKMWSDL(wsdlLoginLevel);
                }
            }

            // Without the SOAP route, loginLevel decides: NotSecure needs nothing, a device whose
            // lock OID read returns an error status other than 2 uses SNMP, and otherwise the
            // Command Center password is tried at Level1.
            if (loginLevel == LoginLevel.NotSecure)
                return true;
            else if (IsSupporAccountOID())
            {
                // Login with username & password
                log.Debug("LoginController.LoginByUsers(): Login By snmp");
                loginStyle = LoginStyle.WC_SNMP;
                return LoginBySNMP(loginLevel);
            }
            else
            {
                log.Debug("LoginController.LoginByUsers(): Login By CommandCenter");
                loginStyle = LoginStyle.SF;
                // Level1 is passed explicitly, so a Level2 request arriving here uses the password
                // route, never the accounting code.
                return LoginByCommandCenterPassword(LoginLevel.Level1);
            }
        }

        /// <summary>
        /// Login by KM-WSDL
        /// </summary>
        /// <param name="loginLevel">The login level.</param>
        /// <returns>True</returns>
        private bool LoginByKMWSDL(LoginLevel loginLevel)
        {
            bool retVal = false;

            // Network authentication is requested only when AuthenticationMode is exactly
            // "DeviceSetting" and the device reports network authentication; every other
            // combination sends a local authentication request.
            AuthenticateModeValues authenticateType = this.adaptorParams.AdaptorLoginParams.AuthenticationMode.Equals("DeviceSetting") ? AuthenticateModeValues.DeviceSetting : AuthenticateModeValues.LocalAuthentication;
            AuthenticationAuthorizationService.AUTHENTICATION_TYPE authType = AuthenticationAuthorizationService.AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;

            // create a soap proxy with binding http on 127.0.0.1 at port 9090
            AuthenticationAuthorizationService.AuthenticationAuthorizationService authenticationAuthorizationService =
                new AuthenticationAuthorizationService.AuthenticationAuthorizationService();
            // The generated proxy's default address is rewritten to the device's SOAP URI and
            // given the SOAP timeout that Login raised.
            authenticationAuthorizationService.Url = authenticationAuthorizationService.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
            authenticationAuthorizationService.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;

            
            // Starts a fresh error list; FillLoginErrors appends to it during the admin check.
            LoginErrors = new List<string>();

            try
            {
                // get non-authenticated auth_status  
                AuthenticationAuthorizationService.get_authentication_statusRequest wsdlRequest = new AuthenticationAuthorizationService.get_authentication_statusRequest();
                AuthenticationAuthorizationService.get_authentication_statusResponse statusResponse = authenticationAuthorizationService.get_authentication_status(wsdlRequest);
                // Deep Sleep fix. Retry during 60s
                int timeout = 12;
                while (timeout > 0 && statusResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR)
                {
                    System.Threading.Thread.Sleep(5000);
                    statusResponse = authenticationAuthorizationService.get_authentication_status(wsdlRequest);
                    timeout--;
                }

                if (statusResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR)
                    throw new DeviceControllerException("Connection error");

                // Any non-success status other than deep sleep fails the login without sending
                // credentials.
                if (statusResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    log.Error("LoginController.LoginByKMWSDL: statusResponse.result == " + statusResponse.result.ToString());
                    return false;
                }

                // check authenticaion type                
                switch (statusResponse.authentication_method)
                {
                    case AuthenticationAuthorizationService.AUTHENTICATION_STATUS_TYPE.OFF:
                        authType = AuthenticationAuthorizationService.AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                        // Authentication off still goes through the admin check below, but retVal
                        // marks that the Command Center password may be tried if that check fails.
                        retVal = true;
                        break;
                    case AuthenticationAuthorizationService.AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION:
                        authType = AuthenticationAuthorizationService.AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                        break;
                    case AuthenticationAuthorizationService.AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION:
                        // Example: when the device reports network authentication, mode
                        // "LocalAuthentication" sends a local request and mode "DeviceSetting"
                        // sends a network one; status values without a case keep the local
                        // default.
                        authType = authenticateType == AuthenticateModeValues.DeviceSetting ? AuthenticationAuthorizationService.AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION : AuthenticationAuthorizationService.AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                        break;
                }
            }
            catch (Exception ex)
            {
                log.Error("LoginController.LoginByKMWSDL: Exception.Message == " + ex.Message);
                log.Error("LoginController.LoginByKMWSDL: Exception.StackTrace == " + ex.StackTrace);
                // Connection-level web failures become a timeout exception, a deserialisation
                // failure whose XML contains "HTTP Error: 307" becomes a connection error, and
                // anything else makes the login false.
                if (ex is WebException)
                        if (((WebException)ex).Status == WebExceptionStatus.Timeout
                        || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure
                        || ((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                        throw new DeviceControllerTimeoutException("Timeout was expired.");

                KmwsdlDeserializationException deserializationException = ex as KmwsdlDeserializationException;
                if (deserializationException != null && deserializationException.Xml != null && deserializationException.Xml.Contains("HTTP Error: 307"))
                {
                    log.Error("LoginController.LoginByKMWSDL: Exception.XML == " + deserializationException.Xml);
                    throw new DeviceControllerException("Connection error", deserializationException);
                }

                return false;
                
            }

            log.Debug("LoginController.LoginByKMWSDL: checking whether user is admin: authType = " + authType);
            // The admin check may answer from the session cache without sending a login to the
            // device.
            bool loginRes = this.CheckUserIsAdminByWsdlWithCache(authenticationAuthorizationService, authType);
                
            log.Debug("LoginController.LoginByKMWSDL: checking whether user is admin: loginRes = " + loginRes);

            // The fallback needs all four conditions: the admin check failed, authentication is
            // off, the request is Level1, and the device has a Command Center password. Example:
            // authentication off, Level1 and a rejected token lead to an HTTP or FTP password
            // attempt with style SF.
            if (!loginRes && retVal && loginLevel == LoginLevel.Level1 && !IsCCPasswordNotSupported())
            {
                log.Debug("LoginController.LoginByKMWSDL: It's LoginLevel.Level1 and device supports CommandCenter password. So trying to login with CommandCenter password...");
                this.loginStyle = LoginStyle.SF;
                loginRes = LoginByCommandCenterPassword(LoginLevel.Level1);
            }
                  
            log.Debug("LoginController.LoginByKMWSDL: returning : " + loginRes);
            return loginRes;
        }

        /// <summary>
        /// Login By KM-WSDL.
        /// </summary>
        /// <param name="authenticationAuthorizationService">The AuthenticationAuthorizationService object.</param>
        /// <param name="authenticationType">The authentication type.</param>
        /// <returns>True</returns>
        private bool CheckUserIsAdminByWSDL(AuthenticationAuthorizationService.AuthenticationAuthorizationService authenticationAuthorizationService, AuthenticationAuthorizationService.AUTHENTICATION_TYPE authenticationType)
        {
            AuthenticationAuthorizationService.USERTOKEN_ENTRY userToken = null;
            
            try
            {
                // create login request 
                AuthenticationAuthorizationService.login_systemRequest loginRequest = new AuthenticationAuthorizationService.login_systemRequest();
                // The request uses the AdaptorSoapParams user and a password string produced by
                // PasswordEncrypt from that user and password, with the authentication type chosen
                // by the caller.
                loginRequest.authentication_method = authenticationType;
                loginRequest.authentication_methodSpecified = true;
                loginRequest.userid = adaptorParams.AdaptorSoapParams.User;
                loginRequest.password = new PasswordEncrypt().getPasswordString(adaptorParams.AdaptorSoapParams.User, adaptorParams.AdaptorSoapParams.Password);
                
                // invoke login 
                AuthenticationAuthorizationService.login_systemResponse loginResponse = authenticationAuthorizationService.login_system(loginRequest);
                log.Debug("LoginController.CheckUserIsAdminByWSDL(): loginResponse.result == " + loginResponse.result.ToString());

                // LoginErrors must already hold a list here; LoginByKMWSDL creates it before the
                // admin check runs.
                FillLoginErrors(loginResponse.result);

                // No token means the login was not accepted, whatever result code was recorded.
                if (loginResponse.usertoken == null)
                    return false;

                bool isSupportAuthenticationInformation = false;
                try
                {
                    var controller = DeviceController.DeviceController.GetController(this.modelName, null);
                    // Only a readable vector whose first item's text is exactly "Yes" enables the
                    // user-information check; an empty vector throws on its first item, and any
                    // exception here is logged and counts as no.
                    RequestResult reqResult = (RequestResult)controller.GetProperty(2108252);
                    if (reqResult != null)
                    {
                        if (!reqResult.isError() && reqResult.VectorValue != null)
                        {
                            isSupportAuthenticationInformation = reqResult.VectorValue[0].ToString() == "Yes";
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    this.log.Error("LoginController.LoginByKMWSDL:XML_KMWS_IS_SUPPORT_GET_USER_INFORMATION_PARAM Ex: ", ex);
                }

                // With user information available, the token must belong to an account whose
                // access level is not USER; without it, the test is that a settings read made with
                // the token completes.
                if (isSupportAuthenticationInformation)
                {
                    // create get_user_information request 
                    AuthenticationAuthorizationService.get_user_informationRequest userInformationRequest = new AuthenticationAuthorizationService.get_user_informationRequest();
                    userInformationRequest.usertoken = loginResponse.usertoken;
                    // invoke get_user_information 
                    AuthenticationAuthorizationService.get_user_informationResponse statusResponse = authenticationAuthorizationService.get_user_information(userInformationRequest);
                    if (statusResponse.result != RESULT_CODE_TYPE.SUCCESS)
                    {
                        log.Error("LoginController.LoginByKMWSDL: statusResponse.result == " + statusResponse.result.ToString());
                        return false;
                    }
                    // Any access level other than USER passes, so only plain user accounts are
                    // rejected here.
                    if (statusResponse.user_information.access_level == ACCESS_LEVEL_TYPE.USER)
                        return false;
                }
                else
                {
                    // create a setting soap proxy
                    DeviceSettingService deviceSettingService = new DeviceSettingService();
                    // The settings proxy gets the same URI rewrite and timeout as the
                    // authentication proxy, plus the new token.
                    deviceSettingService.Url = deviceSettingService.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
                    deviceSettingService.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
                    userToken = loginResponse.usertoken;
                    deviceSettingService.UserToken = loginResponse.usertoken;
                    // request setting values 
                    DeviceSettings.get_network_settingRequest settingReq = new get_network_settingRequest();
                    settingReq.type = DeviceSettings.NETWORK_SETTING_ENTRY_TYPE.WSD_PRINT;
                    // The reply is not examined; reaching the return below only requires the call
                    // to complete without an exception.
                    deviceSettingService.get_network_setting(settingReq);
                }

                return true;
            }
            catch (Exception ex)
            {
                log.Error("LoginController.LoginByKMWSDL: Exception.Message == " + ex.Message);
                log.Error("LoginController.LoginByKMWSDL: Exception.StackTrace == " + ex.StackTrace);
                // Connection-level failures become a timeout exception; any other exception,
                // including a SOAP fault, gives false.
                if (ex is WebException)
                {
                    log.Error("LoginController.LoginByKMWSDL: WebException.Status == " + ((WebException)ex).Status.ToString());
                    if (((WebException)ex).Status == WebExceptionStatus.Timeout
                        || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure
                        || ((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                        throw new DeviceControllerTimeoutException("Timeout was expired.");
                }

                return false;
            }
            finally
            {
                // Logout returns at once when token caching is on or when userToken is null.
                Logout(userToken, adaptorParams.AdaptorSoapParams.UseCache);
            }
        }

        /// <summary>
        /// Login by SNMP.
        /// </summary>
        /// <param name="loginLevel">The login level.</param>
        private bool LoginBySNMP(LoginLevel loginLevel)
        {
            bool hasCCPassword = false;

            // Credentials come from the user-access pair, not from the FTP or SOAP parameters.
            string userName = this.adaptorParams.AdaptorLoginParams.UserAccessLogin;
            string userPassword = this.adaptorParams.AdaptorLoginParams.UserAccessPassword;
            string authenticationModeType = this.adaptorParams.AdaptorLoginParams.AuthenticationMode;
            AuthenticateModeValues authenticateType = authenticationModeType.Equals("DeviceSetting") ? AuthenticateModeValues.DeviceSetting : AuthenticateModeValues.LocalAuthentication;

            // Every SNMP call in this method goes to this one target, built from the SNMP
            // parameters whose timeout Login has raised to at least 30000.
            SnmpTarget target = new SnmpTarget(this.adaptorParams.AdaptorSnmpParams.ToHashtable());

            bool isLocalAuth = false;

            // -1 means the read returned an error status or no value.
            int status = SendGetIntMessage(target, SECURITY_AUTHENTICATION_OID);

            string generation = DeviceController.DeviceController.GetDeviceGeneration(modelName);
            // Choosing the trailing auth byte: off or unreadable (except on GDI3) forces local and
            // allows the Command Center fallback, 3 forces local, and any other value follows
            // AuthenticationMode. Example: a reading of 2 with "DeviceSetting" sends no trailing
            // byte, with "LocalAuthentication" it appends 1.
            if ((status == SECURITY_AUTHENTICATION_OFF_MASK || status == -1) && !"GDI3".Equals(generation))
            {
                isLocalAuth = true;
                hasCCPassword = true;
            }
            else if (status == SECURITY_AUTHENTICATION_LOCAL_MASK)
                isLocalAuth = true;
            else
                isLocalAuth = authenticateType == AuthenticateModeValues.LocalAuthentication;

            // Waits while the lock already reads as unlocked, which the log records as another
            // user logged in. The countdown starts from the SNMP timeout: with 30000 the loop
            // sleeps 30 times and throws on the 31st unlocked reading.
            int timeout = this.adaptorParams.AdaptorSnmpParams.Timeout;
            while (IsSecurityUnlocked(target))
            {
                this.log.DebugFormat("LoginController: LoginBySNMP: isOtherUserLoggedIn is '{0}'.", true);
                if ((timeout -= 1000) < 0)
                    throw new DeviceControllerTimeoutException("Timeout was expired.");
                Thread.Sleep(1000);
            }

            this.log.DebugFormat("LoginController: LoginBySNMP: isOtherUserLoggedIn is '{0}'.", false);

            // Writes the packed login, password and optional auth byte to the lock OID; the
            // write's own status is ignored and the outcome is judged by reading the lock back.
            UnLockSecurity(target, userName, userPassword, isLocalAuth);

            bool isSucess = IsSecurityUnlocked(target);
            
            this.log.Debug("LoginController: LoginBySNMP: isSuccess is " + isSucess);
            // A successful unlock is locked again at once, so the login tests the credentials
            // without keeping the device unlocked.
            if (isSucess)
            {
                this.log.Debug("LoginController: LoginBySNMP: Locking security...");
                LockSecurity(target);
            }

            // Level2 never falls back, so GDI3 requests, which Login forces to Level2, end here
            // with the SNMP result.
            if (!isSucess && hasCCPassword && loginLevel != LoginLevel.Level2 && !IsCCPasswordNotSupported())
            {
                this.log.Debug("LoginController: LoginBySNMP: It's not LoginLevel.Level2 and device supports CommandCenter password. So trying to login with CommandCenter password...");
                loginStyle = LoginStyle.SF;
                return LoginByCommandCenterPassword(LoginLevel.Level1);
            }

            this.log.Debug("LoginController: LoginBySNMP: Returning " + isSucess);
            return isSucess;
        }

        /// <summary>
        /// Login by Accounting Administrator Code.
        /// </summary>
        private bool LoginByAccountingAdministratorCode()
        {
            // The code comes from AccountAdministrationCode, which the user-name overloads fill
            // with the password.
            string code = this.adaptorParams.AdaptorLoginParams.AccountAdministrationCode;

            SnmpTarget target = new SnmpTarget(this.adaptorParams.AdaptorSnmpParams.ToHashtable());

            this.log.DebugFormat("LoginController: LoginByAccountingAdministratorCode: isOtherUserLoggedIn is '{0}'.", false);

            // Success is just an SNMP set answered with error status 0; unlike LoginBySNMP, there
            // is no wait for another session and the lock state is not read back.
            bool isSucess = UnLockSecurity(target, code);

            if(!isSucess)
                return false;

            this.log.Debug("LoginController: LoginByAccountingAdministratorCode: isSuccess is " + isSucess);
            // After a successful set the lock OID is written again with the 'F' pattern before
            // returning true.
            if (isSucess)
            {
                this.log.Debug("LoginController: LoginByAccountingAdministratorCode: Locking security...");
                LockSecurity(target);
            }

            this.log.Debug("LoginController: LoginByAccountingAdministratorCode: Returning " + isSucess);
            return isSucess;
        }

        /// <summary>
        /// Gets the device authentification type by WSDL or SNMP.
        /// </summary>
        private AUTHENTICATION_STATUS_TYPE GetAuthenticationType()
        {
            // Uses the same feature test as LoginByUsers but without checking IsUseSoap, so the
            // SOAP query can be chosen here even for a device whose login went over SNMP.
            if (adaptorParams.AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.AuthenticationAuthorization))
                return this.GetAuthenticationTypeByWSDL();
            else
                return this.GetAuthenticationTypeBySNMP();
        }

        /// <summary>
        /// Gets the device authentification type by WSDL.
        /// </summary>
        private AUTHENTICATION_STATUS_TYPE GetAuthenticationTypeByWSDL()
        {
            // create a soap proxy with binding http on 127.0.0.1 at port 9090
            AuthenticationAuthorizationService.AuthenticationAuthorizationService authenticationAuthorizationService =
                new AuthenticationAuthorizationService.AuthenticationAuthorizationService();
            authenticationAuthorizationService.Url = authenticationAuthorizationService.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
            authenticationAuthorizationService.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;

            try
            {
                // get non-authenticated auth_status
                AuthenticationAuthorizationService.get_authentication_statusRequest wsdlRequest = new AuthenticationAuthorizationService.get_authentication_statusRequest();
                AuthenticationAuthorizationService.get_authentication_statusResponse statusResponse = authenticationAuthorizationService.get_authentication_status(wsdlRequest);

                // Five further polls five seconds apart, about 25 seconds, compared with 12 in
                // LoginByKMWSDL.
                int timeout = 5;
                while (timeout > 0 && statusResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR)
                {
                    System.Threading.Thread.Sleep(5000);
                    statusResponse = authenticationAuthorizationService.get_authentication_status(wsdlRequest);
                    timeout--;
                }

                // Any remaining non-success, including a device still asleep, is reported as
                // "Unexpected response" through the catch below.
                if (statusResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    log.Error("LoginController.GetAuthenticationTypeByWSDL: statusResponse.result == " + statusResponse.result.ToString());
                    throw new Exception("Unexpected response");
                }

                return statusResponse.authentication_method;
            }
            catch (Exception ex)
            {
                log.Error("LoginController.GetAuthenticationTypeByWSDL: Exception.Message == " + ex.Message);
                log.Error("LoginController.GetAuthenticationTypeByWSDL: Exception.StackTrace == " + ex.StackTrace);
                // Connection failures and the 307 case both become a timeout exception with the
                // message "Could not connect to device"; every other exception becomes "Unexpected
                // response", so this method never returns a default.
                if (ex is WebException)
                    if (((WebException)ex).Status == WebExceptionStatus.Timeout
                    || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure
                    || ((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                        throw new DeviceControllerTimeoutException("Could not connect to device");


                KmwsdlDeserializationException deserializationException = ex as KmwsdlDeserializationException;
                if (deserializationException != null && deserializationException.Xml != null && deserializationException.Xml.Contains("HTTP Error: 307"))
                {
                    log.Error("LoginController.GetAuthenticationTypeByWSDL: Exception.XML == " + deserializationException.Xml);
                    throw new DeviceControllerTimeoutException("Could not connect to device");
                }

                throw new Exception("Unexpected response");
            }
        }

        /// <summary>
        /// Gets the device authentification type by SNMP.
        /// </summary>
        private AUTHENTICATION_STATUS_TYPE GetAuthenticationTypeBySNMP()
        {
            try
            {
                SnmpTarget target = new SnmpTarget(this.adaptorParams.AdaptorSnmpParams.ToHashtable());

                int status = SendGetIntMessage(target, SECURITY_AUTHENTICATION_OID);

                // Example mapping: 4 or -1 gives OFF, 3 gives LOCAL_AUTHENTICATION, and 2 or any
                // other number gives NETWORK_AUTHENTICATION.
                if (status == SECURITY_AUTHENTICATION_OFF_MASK || status == -1)
                {
                    return AUTHENTICATION_STATUS_TYPE.OFF;
                }

                if (status == SECURITY_AUTHENTICATION_LOCAL_MASK)
                    return AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION;
                else
                    return AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION;
            }
            catch (Exception ex)
            {
                // A timeout is rethrown with a new message; any other failure, including in
                // building the target, becomes "Unexpected response".
                if (ex is DeviceControllerTimeoutException)
                    throw new DeviceControllerTimeoutException("Could not connect to device");
                throw new Exception("Unexpected response");
            }
        }

        /// <summary>
        /// Gets all of the XML_GET_URL_REQUEST_PARAM (Http urls).
        /// </summary>
        /// <returns>All of the XML_GET_URL_REQUEST_PARAM (Http urls).</returns>
        private string[] GetAllHttpUrls()
        {
            // Unlike the property read in Login, this controller is obtained with the adaptor
            // parameters.
            var controller = DeviceController.DeviceController.GetController(modelName, adaptorParams);
            RequestResult reqResult = (RequestResult)controller.GetProperty(2104355, null);
            log.Debug("GetAllHttpUrls(): reqResult.ErrorString = " + reqResult.ErrorString);
            // Null covers both a failed read and an empty list, so callers treat the two alike;
            // otherwise the vector is copied to a string array.
            if (!reqResult.isError() && reqResult.VectorValue != null && reqResult.VectorValue.Count > 0)
            {
                return reqResult.VectorValue.ToArray(Type.GetType("System.String")) as string[];
            }
            else
            {
                log.Debug("GetAllHttpUrls(): (!reqResult.isError() && reqResult.VectorValue != null && reqResult.VectorValue.Count > 0) == false");
                log.Debug("GetAllHttpUrls(): Result = Empty.");
                return null;
            }           
        }

        /// <summary>
        /// Gets XML_GET_URL_REQUEST_PARAM (Http url).
        /// </summary>
        /// <returns>XML_GET_URL_REQUEST_PARAM (Http url)</returns>
        private string GetHttpUrl()
        {
            var controller = DeviceController.DeviceController.GetController(modelName, adaptorParams);
            RequestResult reqResult = (RequestResult)controller.GetProperty(2104355, null);
            log.Debug("GetHttpUrl(): reqResult.ErrorString = " + reqResult.ErrorString);
            if (!reqResult.isError() && reqResult.VectorValue != null && reqResult.VectorValue.Count > 0)
            {
                // A single URL is returned directly; with several, a second property read chooses
                // index 1 when its string contains "IB-" and index 0 otherwise. Example: two URLs
                // and a value "IB-50" return the second URL.
                if (reqResult.VectorValue.Count == 1) return (string)reqResult.VectorValue[0];

                log.Debug("GetHttpUrl(): reqResult.VectorValue.Count = " + reqResult.VectorValue.Count.ToString());

                int elemNumber = 0;

                RequestResult reqNic = (RequestResult)controller.GetProperty(5127, null);

                // A null string from that read gives null, just as a failed URL read does.
                if (reqNic.StringValue == null)
                {
                    log.Debug("GetHttpUrl(): reqNic.StringValue = Null");
                    return null;
                }

                log.Debug("GetHttpUrl(): reqNic.StringValue = " + reqNic.StringValue);

                if (reqNic.StringValue.Contains("IB-")) elemNumber = 1;

                log.Debug("GetHttpUrl(): Result = " + (string)reqResult.VectorValue[elemNumber]);
                return (string)reqResult.VectorValue[elemNumber];
            }
            else
            {
                log.Debug("GetHttpUrl(): (!reqResult.isError() && reqResult.VectorValue != null && reqResult.VectorValue.Count > 0) == false");
                log.Debug("GetHttpUrl(): Result = Empty.");
                return null;
            }
        }

        /// <summary>
        /// Whether Command Center Password Supported or Not 
        /// </summary>
        /// <returns>True/False</returns>
        private bool IsCCPasswordNotSupported()
        {
            string[] urls = this.GetAllHttpUrls();
            // True only for the exact one-entry list "[MISSING]"; a null list, several entries, or
            // the placeholder among real URLs all count as supported.
            return urls != null && urls.Length == 1 && urls[0] == "[MISSING]";
        }
		
		/// <summary>
        /// Whether PrinterOID Supported or Not 
        /// </summary>
        /// <returns>True/False</returns>
        private bool IsSupporAccountOID()
        {
			bool retVal = true;

            SnmpTarget target = new SnmpTarget(this.adaptorParams.AdaptorSnmpParams.ToHashtable());
                       
            this.log.Debug("LoginController.IsSupporAccountOID(): Getting 1.3.6.1.4.1.1347.42.1.2.1.1.1.2.1");
			// Only the error status is used: 2 sends the login to the Command Center password
			// route, while 0 or any other status keeps the SNMP route; a timeout throws instead.
			int result = SendGetErrorStatusMessage(target, SECURITY_LOCK_OID);
            
			if(result==2)
				retVal=false;
			
            return retVal;
        }

        /// <summary>
        /// Whether security is unlocked or not.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <returns>True/False</returns>
        private bool IsSecurityUnlocked(SnmpTarget target)
        {
            bool isSecure = false;
            
            this.log.Debug("LoginController.IsSecurityUnlocked(): Getting 1.3.6.1.4.1.1347.42.1.2.1.1.1.2.1");
            string result = SendGetMessage(target, SECURITY_LOCK_OID);
            this.log.Debug("LoginController.IsSecurityUnlocked(): Response is [" + result + "]");
            // The decoded reply must equal "F" exactly; the empty string that SendGetMessage
            // returns on an error or absent value reads as locked.
            if (result.Equals(SECURITY_UNLOCKED_MASK))
                isSecure = true;

            this.log.Debug("LoginController.IsSecurityUnlocked(): Returning " + isSecure);
            return isSecure;
        }
		
		 /// <summary>
        /// Whether security is unlocked or not using Account OID.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <returns>True/False</returns>
        private bool IsSecurityUnlockedAcc(SnmpTarget target)
        {
            bool isSecure = false;
            
            this.log.Debug("LoginController.IsSecurityUnlockedAcc(): Getting 1.3.6.1.4.1.1347.42.1.2.1.1.1.2.1");
            int result = SendGetNextErrorStatusMessage(target, ACCOUNT_NUMBER_OID);
            this.log.Debug("LoginController.IsSecurityUnlocked(): Response is [" + result.ToString() + "]");
            // 0 from the GET-NEXT helper, meaning the next OID still starts with
            // ACCOUNT_NUMBER_OID, reads as unlocked; any error status or an OID outside it reads
            // as locked.
            if (result == 0)
                isSecure = true;

            this.log.Debug("LoginController.IsSecurityUnlockedAcc(): Returning " + isSecure);
            return isSecure;
        }

        /// <summary>
        /// Locks security.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        private void LockSecurity(SnmpTarget target)
        {
            this.log.Debug("LoginController.LockSecurity(): STARTED");
            // Fifteen copies of the first character of SECURITY_UNLOCKED_MASK, that is fifteen 'F'
            // bytes; the result of the set is not checked.
            byte[] message = new byte[] { (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0],
                (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0],
                (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0], (byte)SECURITY_UNLOCKED_MASK[0],
                (byte)SECURITY_UNLOCKED_MASK[0]};
            SendSetMessage(target, SECURITY_LOCK_OID, message);
            this.log.Debug("LoginController.LockSecurity(): FINISHED");
        }

        /// <summary>
        /// Authientificates user by userName and password.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <param name="userLogin">The user login.</param>
        /// <param name="userPassword">The user password.</param>
        /// <param name="isLocalAuth">Authentification flag.</param>
        private void UnLockSecurity(SnmpTarget target, string userLogin, string userPassword, bool isLocalAuth)
        {
            this.log.Debug("LoginController.UnLockSecurity(): STARTED");
            // The set's status is discarded; LoginBySNMP checks the outcome by reading the lock
            // afterwards.
            byte[] data = GenerateSecurityMessage(userLogin, userPassword, isLocalAuth);
            SendSetMessage(target, SECURITY_LOCK_OID, data);
            this.log.Debug("LoginController.UnLockSecurity(): FINISHED");
        }

        /// <summary>
        /// Authientificates user by Accounting Administrator Code.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <param name="userPassword">The user password.</param>
        /// <returns>State of operation.</returns>
        private bool UnLockSecurity(SnmpTarget target, string userPassword)
        {
            this.log.Debug("LoginController.UnLockSecurity(): STARTED");
            // The code is sent as raw UTF-8 with no length prefix or auth byte, unlike the user
            // and password message.
            byte[] data = Encoding.UTF8.GetBytes(userPassword);
            bool state = SendSetMessage(target, SECURITY_LOCK_OID, data);
            this.log.DebugFormat("LoginController.UnLockSecurity(): FINISHED. Result {0}", state);
            return state;
        }

        /// <summary>
        /// Genetares message for UnLockSecurity.
        /// </summary>
        /// <param name="userLogin">The user name.</param>
        /// <param name="userPassword">The password.</param>
        /// <param name="isLocalAuth">Authentification flag.</param>
        private static byte[] GenerateSecurityMessage(string userLogin, string userPassword, bool isLocalAuth)
        {
            // userName and password messages in UTF8
            UTF8Encoding enc = new UTF8Encoding();
            byte[] userLoginUTF8 = enc.GetBytes(userLogin);
            byte[] userPasswordUTF8 = enc.GetBytes(userPassword);

            // Each length fits in one byte, so a login or password longer than 255 UTF-8 bytes
            // cannot be represented in its prefix.
            byte loginLength = (byte)userLoginUTF8.Length;
            byte passwordLength = (byte)userPasswordUTF8.Length;

            byte[] message;

            // Layout is login length, login bytes, password length, password bytes, then a final
            // byte 1 for local authentication. Example: login "ab" and password "xyz" with local
            // give 8 bytes 2,'a','b',3,'x','y','z',1; network gives the first 7.
            if (isLocalAuth)
                message = new byte[1 + loginLength + 1 + passwordLength + 1];
            else
                message = new byte[1 + loginLength + 1 + passwordLength];

            // add account name.
            byte[] length = new byte[1];
            length[0] = loginLength;
            length.CopyTo(message, 0);
            userLoginUTF8.CopyTo(message, 1);

            // add password.
            length = new byte[1];
            length[0] = passwordLength;
            // The password length sits right after the login bytes, at index 1 + loginLength, and
            // the password starts one byte later.
            length.CopyTo(message, 1 + loginLength);
            userPasswordUTF8.CopyTo(message, 1 + loginLength + 1);

            // add authentifization type (default local auth).
            if (isLocalAuth) message[message.Length - 1] = LOCAL_AUTHENTICATION;

            return message;
        }

        /// <summary>
        /// Sends message.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <param name="oid">Desired OID.</param>
        private string SendGetMessage(SnmpTarget target, string oid)
        {
            this.log.Debug("LoginController.SendGetMessage(): STARTED. OID is " + oid);

            string retVal = string.Empty;
            
            UTF8Encoding enc = new UTF8Encoding();

            SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, oid);
            this.log.Debug("LoginController.SendGetMessage(): responseData.OpStatus = " + responseData.OpStatus);
            // A timeout throws; any SNMP error status, a null value or a null octet buffer returns
            // an empty string instead.
            if (responseData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new DeviceControllerTimeoutException("Timeout was expired.");
            this.log.Debug("LoginController.SendGetMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);
            if (responseData.ErrorStatus == 0)
            {
                SnmpValue val = responseData.ToValue(0);
                if ((val != null))
                {
                    byte[] buffer = val.Octet;
                    if ((buffer != null))
                        retVal = enc.GetString(buffer);
                }
            }

            this.log.Debug("LoginController.SendGetMessage(): returning " + retVal);
            return retVal;
        }
		
		/// <summary>
        /// Sends message.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <param name="oid">Desired OID.</param>
        private int SendGetErrorStatusMessage(SnmpTarget target, string oid)
        {
            this.log.Debug("LoginController.SendGetErrorStatusMessage(): STARTED. OID is " + oid);

            int retVal = 0;

            UTF8Encoding enc = new UTF8Encoding();

            SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, oid);
            this.log.Debug("LoginController.SendGetErrorStatusMessage(): responseData.OpStatus = " + responseData.OpStatus);
            if (responseData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new DeviceControllerTimeoutException("Timeout was expired.");
            this.log.Debug("LoginController.SendGetErrorStatusMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);

            // Returns the raw error status, 0 included; the value in the response is not read.
            retVal = responseData.ErrorStatus;
            
            this.log.Debug("LoginController.SendGetErrorStatusMessage(): returning " + retVal);
            return retVal;
        }
		
		/// <summary>
        /// Sends message.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <param name="oid">Desired OID.</param>
        private int SendGetNextErrorStatusMessage(SnmpTarget target, string oid)
        {
            this.log.Debug("LoginController.SendGetErrorStatusMessage(): STARTED. OID is " + oid);

            int retVal = 0;

            UTF8Encoding enc = new UTF8Encoding();

            SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendGetNext(target, oid);
            this.log.Debug("LoginController.SendGetErrorStatusMessage(): responseData.OpStatus = " + responseData.OpStatus);
            if (responseData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new DeviceControllerTimeoutException("Timeout was expired.");
            this.log.Debug("LoginController.SendGetErrorStatusMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);

			// A nonzero error status is returned as it is; with status 0 the result is 0 when the
			// returned OID begins with the requested text and 1 when it does not or cannot be
			// read. The test is a plain string prefix match.
			if (responseData.ErrorStatus != 0)
			retVal = responseData.ErrorStatus;
			else{			
				try{
					retVal = responseData.GetOid(0).StartsWith(oid) ? 0 : 1; 
				}
				catch{
					retVal = 1;
				}
			}
			
            this.log.Debug("LoginController.SendGetErrorStatusMessage(): returning " + retVal);
            return retVal;
        }
		
        /// <summary>
        /// Sends message.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <param name="oid">Desired OID.</param>
        private int SendGetIntMessage(SnmpTarget target, string oid)
        {
            this.log.Debug("CheckLogin.SendGetIntMessage(): STARTED. OID is " + oid);

            // -1 is returned for any error status or absent value; both callers treat it like
            // authentication off.
            int retVal = -1;

            SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, oid);
            this.log.Debug("CheckLogin.SendGetIntMessage(): responseData.OpStatus = " + responseData.OpStatus);
            if (responseData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new DeviceControllerTimeoutException("Timeout was expired.");
            this.log.Debug("CheckLogin.SendGetIntMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);
            if (responseData.ErrorStatus == 0)
            {
                SnmpValue val = responseData.ToValue(0);
                if ((val != null))
                    retVal = (int)val.Num;
            }

            this.log.Debug("CheckLogin.SendGetIntMessage(): returning " + retVal);
            return retVal;
        }

        /// <summary>
        /// Sends message.
        /// </summary>
        /// <param name="target">The SNMP target.</param>
        /// <param name="oid">Desired OID.</param>
        private bool SendSetMessage(SnmpTarget target, string oid, byte[] message)
        {
            this.log.Debug("CheckLogin.SendSetMessage(): STARTED. OID is " + oid);

            SnmpValue val = new SnmpValue();
            // The payload always goes as an octet string; success is error status 0, and a timeout
            // throws instead of returning false.
            val.Type = (int)SnmpWrapper.SnmpType.ASN_OCTET_STR;
            val.SetValue(message);
            SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendSet(target, oid, val);
            this.log.Debug("CheckLogin.SendSetMessage(): responseData.OpStatus = " + responseData.OpStatus);
            if (responseData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                throw new DeviceControllerTimeoutException("Timeout was expired.");
            this.log.Debug("CheckLogin.SendSetMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);
            this.log.Debug("CheckLogin.SendSetMessage(): returning " + ((responseData.ErrorStatus == 0) ? true : false));
            return (responseData.ErrorStatus == 0) ? true : false;
        }
        /// <summary>
        /// The logout method.
        /// </summary>
        /// <param name="userToken">The user token.</param>
        /// <param name="isCacheAllowed">Specifies the cache allow.</param>
        private void Logout(AuthenticationAuthorizationService.USERTOKEN_ENTRY userToken, bool isCacheAllowed)
        {
            log.Debug("LoginController.Logout: Logout called.");

            // With token caching on, the token is left open so the session cache can reuse it;
            // LogoutCallBack calls this with caching off to close a cached token.
            if (isCacheAllowed)
            {
                log.Debug("LoginController.Logout: User token caching is active. Skipped logout_system request");
                return;
            }

            if (userToken == null)
                return;
            // A failed logout is only logged, so it never changes the outcome of the login that
            // triggered it.
            try
            {
                //Logout
                AuthenticationAuthorizationService.AuthenticationAuthorizationService authenticationAuthorizationService =
                    new AuthenticationAuthorizationService.AuthenticationAuthorizationService();
                authenticationAuthorizationService.Url = authenticationAuthorizationService.Url.Replace("http://127.0.0.1:9090", this.adaptorParams.AdaptorSoapParams.Uri);
                authenticationAuthorizationService.Timeout = this.adaptorParams.AdaptorSoapParams.SoapTimeout;

                // create logout request 
                AuthenticationAuthorizationService.logout_systemRequest logoutRequest = new AuthenticationAuthorizationService.logout_systemRequest();
                logoutRequest.usertoken = userToken;
                // invoke logout 
                authenticationAuthorizationService.logout_system(logoutRequest);
            }
            catch (Exception ex)
            {
                this.log.ErrorFormat("LoginController.Logout: Exception was caused. Exception details {0}", ex);
            }
            log.Debug("LoginController.Logout: Logout Finished.");
        }

        /// <summary>
        /// Changes Command Center password
        /// </summary>
        /// <param name="newPassword">The new Command Center password.</param>
        public void ChangeCommandCenterPasswordIB23(string newPassword)
        {
            this.log.Debug("ChangeCommandCenterPasswordIB23(): Called.");

            bool useSSL = this.adaptorParams.AdaptorSoapParams.IsUseSSL;
            // The current FTP password is sent in the form as the old password, and the same FTP
            // pair is also sent as HTTP credentials.
            password = this.adaptorParams.AdaptorFtpParams.Pass;

            HttpWebRequest httpWebRequest;
            HttpWebResponse httpWebResponse = null;

            bool isLogined = false;
            
            try
            {
                string url = string.Empty;
                try
                {
                    this.log.Debug("ChangeCommandCenterPasswordIB23(): url is = " + url);

                    string http = useSSL ? "https://" : "http://";
                    string port = useSSL ? ":443" : ":80";

                    url = "/eng/basic/BasicApply.htm";

                    IPAddress result;
                    if (IPAddress.TryParse(this.adaptorParams.AdaptorSoapParams.Address, out result) && result.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + "[" + this.adaptorParams.AdaptorSoapParams.Address.Replace("%" + result.ScopeId, "") + "]" + port) + url);
                    else
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + this.adaptorParams.AdaptorSoapParams.Address + port + url));

                    httpWebRequest.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
                    httpWebRequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);

                    httpWebRequest.Credentials = new NetworkCredential(this.adaptorParams.AdaptorFtpParams.User, this.adaptorParams.AdaptorFtpParams.Pass);
                    httpWebRequest.KeepAlive = true;
                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                    // The old password goes in the first field and the new one twice, each
                    // URL-encoded; the field names are fixed strings expected by the device's
                    // form.
                    string postData = "CTX1802__0000=" +
                        System.Web.HttpUtility.UrlEncode(password) + "&NEWPASS=" + System.Web.HttpUtility.UrlEncode(newPassword) + "&PASSWORD=" + System.Web.HttpUtility.UrlEncode(newPassword) + "&CTX180B__0000=1";
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] data = encoding.GetBytes(postData);
                    httpWebRequest.ContentLength = data.Length;

                    httpWebRequest.GetRequestStream().Write(data, 0, data.Length);
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    string content = string.Empty;

                    Stream stream = httpWebResponse.GetResponseStream();
                    byte[] buffer = new byte[65536];
                    stream.Read(buffer, 0, 65536);
                    content = System.Text.Encoding.UTF8.GetString(buffer);

                    httpWebResponse.Close();

                    // A reply body containing this marker is reported as "Authentication error";
                    // no other check of the content is made.
                    if (content.Contains("0*1000"))
                        throw new Exception("Authentication error");

                    // Once the form is accepted, a GET of /reboot.htm follows and the method then
                    // blocks for a fixed 35 seconds before reporting success.
                    url = "/reboot.htm";

                    if (IPAddress.TryParse(this.adaptorParams.AdaptorSoapParams.Address, out result) && result.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + "[" + this.adaptorParams.AdaptorSoapParams.Address.Replace("%" + result.ScopeId, "") + "]" + port) + url);
                    else
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(http + this.adaptorParams.AdaptorSoapParams.Address + port + url));

                    httpWebRequest.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
                    httpWebRequest.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);

                    httpWebRequest.KeepAlive = true;
                    httpWebRequest.Method = "GET";
                    
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    httpWebResponse.Close();

                    this.log.Debug("ChangeCommandCenterPasswordIB23(): Start wainting 35 seconds...");
                    System.Threading.Thread.Sleep(35000);
                    this.log.Debug("ChangeCommandCenterPasswordIB23(): Wainting completed.");
                }
                catch (Exception ex)
                {
                    this.log.Debug("ChangeCommandCenterPasswordIB23(): Exception.Message" + ex.Message);
                    this.log.Debug("ChangeCommandCenterPasswordIB23(): Exception.StackTrace" + ex.StackTrace);

                    if (ex is WebException)
                    {
                        if (((WebException)ex).Status == WebExceptionStatus.Timeout
                            || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure
                            || ((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                            throw new DeviceControllerTimeoutException("Could not connect to device");
                        // A 401 on either request, like the body marker, becomes "Authentication
                        // error"; connection failures become a timeout exception; everything else
                        // becomes "Unexpected response".
                        if (((WebException)ex).Status == WebExceptionStatus.ProtocolError && ex.Message.Contains("401"))
                            throw new Exception("Authentication error");
                    }

                    if (ex.Message == "Authentication error")
                        throw ex;

                    throw new Exception("Unexpected response");
                }
                finally
                {
                    if (httpWebResponse != null)
                        httpWebResponse.Close();
                }
            }
            catch (Exception ex)
            {
                this.log.Debug("ChangeCommandCenterPasswordIB23(): ex.Message" + ex.Message);
                this.log.Debug("ChangeCommandCenterPasswordIB23(): ex.StackTrace" + ex.StackTrace);

                // The outer catch repeats the mapping, so a caller sees a timeout exception,
                // "Authentication error" or "Unexpected response".
                if (ex is DeviceControllerTimeoutException)
                    throw new DeviceControllerTimeoutException("Could not connect to device");

                if (ex.Message == "Authentication error")
                    throw ex;

                throw new Exception("Unexpected response");
            }

            this.log.Debug("ChangeCommandCenterPasswordIB23(): Command center password was changed.");
        }

        /// <summary>
        /// Login By KM-WSDL.
        /// </summary>
        /// <param name="authenticationAuthorizationService">The AuthenticationAuthorizationService object.</param>
        /// <param name="authenticationType">The authentication type.</param>
        /// <returns>True</returns>
        private AuthenticationAuthorizationService.USERTOKEN_ENTRY GetAdminUserTokenByWsdl(AuthenticationAuthorizationService.AuthenticationAuthorizationService authenticationAuthorizationService, AuthenticationAuthorizationService.AUTHENTICATION_TYPE authenticationType)
        {
            // Follows the same steps as CheckUserIsAdminByWSDL but returns the token, or null
            // where that method returns false, so the caller can validate and cache it.
            AuthenticationAuthorizationService.USERTOKEN_ENTRY userToken = null;

            try
            {
                // create login request 
                AuthenticationAuthorizationService.login_systemRequest loginRequest = new AuthenticationAuthorizationService.login_systemRequest();
                loginRequest.authentication_method = authenticationType;
                loginRequest.authentication_methodSpecified = true;
                loginRequest.userid = adaptorParams.AdaptorSoapParams.User;
                loginRequest.password = new PasswordEncrypt().getPasswordString(adaptorParams.AdaptorSoapParams.User, adaptorParams.AdaptorSoapParams.Password);

                // invoke login 
                AuthenticationAuthorizationService.login_systemResponse loginResponse = authenticationAuthorizationService.login_system(loginRequest);
                log.Debug("LoginController.CheckUserIsAdminByWSDL(): loginResponse.result == " + loginResponse.result.ToString());

                FillLoginErrors(loginResponse.result);

                if (loginResponse.usertoken == null)
                    return null;

                bool isSupportAuthenticationInformation = false;
                try
                {
                    var controller = DeviceController.DeviceController.GetController(this.modelName, null);
                    RequestResult reqResult = (RequestResult)controller.GetProperty(2108252);
                    if (reqResult != null)
                    {
                        if (!reqResult.isError() && reqResult.VectorValue != null)
                        {
                            isSupportAuthenticationInformation = reqResult.VectorValue[0].ToString() == "Yes";
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    this.log.Error("LoginController.LoginByKMWSDL:XML_KMWS_IS_SUPPORT_GET_USER_INFORMATION_PARAM Ex: ", ex);
                }

                if (isSupportAuthenticationInformation)
                {
                    // create get_user_information request 
                    AuthenticationAuthorizationService.get_user_informationRequest userInformationRequest = new AuthenticationAuthorizationService.get_user_informationRequest();
                    userInformationRequest.usertoken = loginResponse.usertoken;
                    // invoke get_user_information 
                    AuthenticationAuthorizationService.get_user_informationResponse statusResponse = authenticationAuthorizationService.get_user_information(userInformationRequest);
                    if (statusResponse.result != RESULT_CODE_TYPE.SUCCESS)
                    {
                        log.Error("LoginController.LoginByKMWSDL: statusResponse.result == " + statusResponse.result.ToString());
                        return null;
                    }
                    if (statusResponse.user_information.access_level == ACCESS_LEVEL_TYPE.USER)
                        return null;
                }
                else
                {
                    // create a setting soap proxy
                    DeviceSettingService deviceSettingService = new DeviceSettingService();
                    deviceSettingService.Url = deviceSettingService.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
                    deviceSettingService.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
                    userToken = loginResponse.usertoken;
                    deviceSettingService.UserToken = loginResponse.usertoken;
                    // request setting values 
                    DeviceSettings.get_network_settingRequest settingReq = new get_network_settingRequest();
                    settingReq.type = DeviceSettings.NETWORK_SETTING_ENTRY_TYPE.WSD_PRINT;
                    deviceSettingService.get_network_setting(settingReq);
                }

                // With token caching on, the Logout in the finally block does nothing, so this
                // token stays open for CacheResult to store.
                return loginResponse.usertoken;
            }
            catch (Exception ex)
            {
                log.Error("LoginController.LoginByKMWSDL: Exception.Message == " + ex.Message);
                log.Error("LoginController.LoginByKMWSDL: Exception.StackTrace == " + ex.StackTrace);
                if (ex is WebException)
                {
                    log.Error("LoginController.LoginByKMWSDL: WebException.Status == " + ((WebException)ex).Status.ToString());
                    if (((WebException)ex).Status == WebExceptionStatus.Timeout
                        || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure
                        || ((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure)
                        throw new DeviceControllerTimeoutException("Timeout was expired.");
                }

                return null;
            }
            finally
            {
                Logout(userToken, adaptorParams.AdaptorSoapParams.UseCache);
            }
        }

        /// <summary>
        /// A session the cache reports as usable answers true without contacting the device.
        /// Otherwise a SOAP login is tried only while the session's retry count is not zero, and
        /// its token or failure is recorded in the session.
        /// </summary>
        private bool CheckUserIsAdminByWsdlWithCache(AuthenticationAuthorizationService.AuthenticationAuthorizationService authenticationAuthorizationService,
            AuthenticationAuthorizationService.AUTHENTICATION_TYPE authenticationType)
        {
            bool result = false;

            string address = this.adaptorParams.AdaptorSoapParams.Address;
            // Runs on every call before the lookup, so the session found below comes from the
            // cache after expired ones are destroyed.
            SessionCacheManager.Instance.DestroyExpiredSessions(true);
            SessionRecord session = this.Cache(address);

            if (!SessionCacheManager.Instance.CanUseSession(session))
            {
                // A retry count of zero gives false without any SOAP call.
                if (session.RetriesCount != 0)
                {
                    AuthenticationAuthorizationService.USERTOKEN_ENTRY userToken = null;
                    try
                    {
                        userToken = this.GetAdminUserTokenByWsdl(authenticationAuthorizationService, authenticationType);
                        result = IsUserTokenValid(userToken);
                    }
                    finally
                    {
                        // In finally so that a timeout exception from the token request still
                        // records a failed attempt before it propagates.
                        this.CacheResult(session, userToken);
                    }
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// A token entry counts only when present and holding a non-empty token string.
        /// </summary>
        private static bool IsUserTokenValid(AuthenticationAuthorizationService.USERTOKEN_ENTRY userToken)
        {
            return userToken != null && !String.IsNullOrEmpty(userToken.token);
        }

        /// <summary>
        /// With caching off the result is SessionRecord.Empty and nothing is registered; with
        /// caching on an existing session for the address is reused, or a new one is created with
        /// LogoutCallBack and the value 2.
        /// </summary>
        private SessionRecord Cache(string address)
        {
            SessionRecord session = SessionRecord.Empty;

            if (this.adaptorParams.AdaptorSoapParams.UseCache)
            {
                if (SessionCacheManager.Instance.SessionExists(address))
                {
                    session = SessionCacheManager.Instance.GetSession(address);
                    log.DebugFormat("LoginController.Cache: use cached session. Session info {0}", session);
                }
                else
                {
                    session = SessionCacheManager.Instance.CreateNewSession(address, string.Empty, EncodingType.Plain, this.LogoutCallBack, 2);
                    log.DebugFormat("LoginController.Cache: create new session. Session info {0}", session);
                }
            }

            return session;
        }

        private void CacheResult(SessionRecord session, AuthenticationAuthorizationService.USERTOKEN_ENTRY userToken)
        {
            // A valid token is written into the session with its encode value cast to the cache's
            // EncodingType; anything else decrements the session's retry count.
            if (IsUserTokenValid(userToken))
            {
                session.UserToken.Access = userToken.token;
                session.UserToken.EncodingType = (EncodingType)userToken.encode;
                log.DebugFormat("LoginController.CacheResult: cached retrieved user token");
            }
            else
            {
                session.DecrementRetryCount();
                log.DebugFormat("LoginController.CacheResult: decrement retry count");
            }
        }

        private void LogoutCallBack(TokenRecord tokenRecord)
        {
            // Rebuilds a SOAP token from the cached record and passes false for caching, so Logout
            // sends logout_system instead of skipping it.
            AuthenticationAuthorizationService.USERTOKEN_ENTRY userToken = new AuthenticationAuthorizationService.USERTOKEN_ENTRY();
            userToken.token = tokenRecord.Access;
            userToken.encode = (AuthenticationAuthorizationService.ENCODE_TYPE)tokenRecord.EncodingType;
            this.Logout(userToken, false);
        }

        /// <summary>
        /// Converts AuthenticationAuthorizationService.RESULT_CODE_TYPE type to LoginErrors enumeration.
        /// </summary>
        /// <param name="result">AuthenticationAuthorizationService.RESULT_CODE_TYPE enumeration value.</param>
        private void FillLoginErrors(AuthenticationAuthorizationService.RESULT_CODE_TYPE result)
        {
            // SUCCESS adds nothing; each failure code adds one name, and codes without their own
            // case add "authenticationError". The list must already exist.
            if (result == AuthenticationAuthorizationService.RESULT_CODE_TYPE.SUCCESS) {
                return;
            }

            switch(result){
                case AuthenticationAuthorizationService.RESULT_CODE_TYPE.ACCOUNT_LOCKOUT_ERROR:
                    LoginErrors.Add("AccountLockoutError");
                    break;
                case AuthenticationAuthorizationService.RESULT_CODE_TYPE.PASSWORD_POLICY_ERROR:
                    LoginErrors.Add("PasswordPolicyError");
                    break;
                case AuthenticationAuthorizationService.RESULT_CODE_TYPE.PASSWORD_EXPIRED_ERROR:
                    LoginErrors.Add("PasswordExpiredError");
                    break;
                case AuthenticationAuthorizationService.RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR:
                    LoginErrors.Add("DeepSleepNowError");
                    break;
                default:
                    LoginErrors.Add("authenticationError");
                    break;
		    }
        }
        /// <summary>
        /// Logs in to the device's web services with the device user (SOAP parameters) and hands
        /// the token to the caller, who logs it out with Logout(token). A rejected user or password
        /// gives AuthenticationError, any other failure InternalError; LoginErrors tells which.
        /// </summary>
        public LoginResult Login(bool ignoreLocalAuthOff = false)
        {
            LoginErrors = new List<string>();
            AuthenticationAuthorizationService.AuthenticationAuthorizationService service = new AuthenticationAuthorizationService.AuthenticationAuthorizationService();
            service.Url = service.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
            service.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
            AuthenticationAuthorizationService.login_systemRequest loginRequest = new AuthenticationAuthorizationService.login_systemRequest();
            // Always asks for local authentication, with no status query or deep-sleep wait first
            // and no try block, so SOAP and connection exceptions reach the caller unchanged.
            loginRequest.authentication_method = AuthenticationAuthorizationService.AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
            loginRequest.authentication_methodSpecified = true;
            loginRequest.userid = adaptorParams.AdaptorSoapParams.User;
            loginRequest.password = new PasswordEncrypt().getPasswordString(adaptorParams.AdaptorSoapParams.User, adaptorParams.AdaptorSoapParams.Password);
            AuthenticationAuthorizationService.login_systemResponse loginResponse = service.login_system(loginRequest);
            FillLoginErrors(loginResponse.result);
            LoginResult result = new LoginResult();
            // Example: SUCCESS with an empty token string gives InternalError; any non-success
            // code, such as PASSWORD_EXPIRED_ERROR, gives AuthenticationError with its name added
            // to LoginErrors.
            if (loginResponse.result == RESULT_CODE_TYPE.SUCCESS && IsUserTokenValid(loginResponse.usertoken))
            {
                result.ResultCode = LoginResult.LoginResultCodeType.Success;
                // Only the token string is copied into the core USERTOKEN_ENTRY; the encode value
                // is not carried over, and the token is not logged out here.
                result.UserToken = new Fenvevo.Core.Services.Soap.AuthenticationAuthorization.USERTOKEN_ENTRY { token = loginResponse.usertoken.token };
            }
            else
            {
                result.ResultCode = loginResponse.result == RESULT_CODE_TYPE.SUCCESS ? LoginResult.LoginResultCodeType.InternalError : LoginResult.LoginResultCodeType.AuthenticationError;
            }
            return result;
        }

        /// <summary>Logs out a token that Login(bool) handed out.</summary>
        public void Logout(Fenvevo.Core.Services.Soap.AuthenticationAuthorization.USERTOKEN_ENTRY userToken)
        {
            // A null token is ignored; otherwise only the token string is copied, and caching is
            // bypassed so a logout_system request is attempted.
            if (userToken != null)
            {
                AuthenticationAuthorizationService.USERTOKEN_ENTRY token = new AuthenticationAuthorizationService.USERTOKEN_ENTRY();
                token.token = userToken.token;
                Logout(token, false);
            }
        }
    }
}
