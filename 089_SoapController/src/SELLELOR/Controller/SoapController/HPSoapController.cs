/*
 * Drives a device's workflow-settings SOAP service over WCF. The constructor builds a SOAP 1.2
 * client for the device address taken from a settings object. InitProc then reads the service
 * information and, depending on the configured or reported authentication mode, logs in and keeps
 * the returned token in UserToken. Later calls attach that token as a security header before they
 * list, read, add, update, delete or count workflows. Two large private converters translate
 * between WorkflowSettingsValue objects and the generated WSDL entry types, setting each optional
 * value's Specified flag so that unset values stay unsent. Every public call logs, then turns
 * non-OK result codes, SOAP faults and communication errors into SoapControllerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using BRAVALIA.PasswordEncrypt;
using log4net;
using SELLELOR.Controller.SoapController.WSDLDataType;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.SoapController.ValueObject;


namespace SELLELOR.Controller.SoapController
{
    /// <summary>
    /// An instance holds exactly one WCF client and one session token for one device. InitProc is
    /// meant to run before the workflow operations that rely on a login, because it is the only
    /// place in this class that calls Login and so fills UserToken. The private converters at the
    /// end are used by the public workflow methods and carry no state of their own.
    /// </summary>
    public class HPSoapController : ISoapContoller
    {
        /// <summary>
        /// Holds the session token returned by login_system. It starts as an empty string, and
        /// every method that needs it tests Length. An empty value therefore means no session: the
        /// workflow calls go out without a security header, while Logout and GetUserInfomation
        /// return early.
        /// </summary>
        private string m_strUserToken;
        /// <summary>
        /// Generated WCF proxy for the settings service. It is created once in the constructor with
        /// a fixed endpoint and reused by every call. Its InnerChannel is where WsseSecurity
        /// attaches the token header before each workflow operation.
        /// </summary>
        private sellelor_settingsClient m_Client;
        /// <summary>
        /// Supplies the device address at construction, and the credentials and authentication type
        /// that InitProc reads. SetDeviceInfoData and the DeviceValue setter can replace it later,
        /// but neither of them touches the client's endpoint.
        /// </summary>
        private SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue deviceValue = null;
        /// <summary>
        /// A single static log4net logger shared by every instance. It is internal, so other
        /// classes in the assembly can write to the same named log.
        /// </summary>
        internal static ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");
        private static readonly Object lockObject = new Object();

        /// <summary>
        /// Milliseconds that GetWorkflowList sleeps between polls while the device answers
        /// PREPARING_NOW. Each wait blocks the calling thread for one second.
        /// </summary>
        protected const int nWaitingTime = 1000;

        /// <summary>
        /// Checks the settings before anything is built, because the address is the only
        /// caller-supplied part of the endpoint besides the port. A null deviceData makes the first
        /// property access throw NullReferenceException instead of SoapControllerException. No
        /// traffic reaches the device here; the first request is sent by InitProc or by whichever
        /// public method runs first.
        /// </summary>
        public HPSoapController(SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue deviceData, int nPortNumber)
        {
            // A null address and an empty address both fail with SoapControllerException("Invalid
            // argument"). A constructed instance therefore always has a non-empty host in its
            // endpoint.
            if (deviceData.IPAddress == null || deviceData.IPAddress.Length == 0)
            {
                logger.Error("HPSoapController HPSoapController(): failed IPAddress is not set");
                throw new SoapControllerException("Invalid argument");
            }
            // The settings object is kept by reference, so any later change the caller makes to it
            // is seen by InitProc.
            deviceValue = deviceData;

            // The endpoint is the plain http scheme, then the address, a colon, the decimal port
            // and the fixed path /ws/sellelor_settings. For example, host dev1 and port 8080 give
            // dev1 port 8080 under that path. The address is inserted exactly as stored.
            string strEndpoint = "http://" + deviceValue.IPAddress + ":"  + nPortNumber.ToString() + "/ws/sellelor_settings";
            System.ServiceModel.Channels.HttpTransportBindingElement transport = new System.ServiceModel.Channels.HttpTransportBindingElement();
            // Buffered mode reads each reply completely before it is parsed. The transport's
            // MaxReceivedMessageSize is not set here, so the WCF default limit applies to every
            // reply.
            transport.TransferMode = TransferMode.Buffered;
            System.ServiceModel.Channels.TextMessageEncodingBindingElement soapBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
            // Selects SOAP 1.2 with WS-Addressing 1.0 headers. Changing the version changes the
            // envelope namespace and the addressing headers on every request, and the service has
            // to accept whichever version is chosen.
            soapBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10;
            soapBindingElement.WriteEncoding = Encoding.UTF8;
            // Both limits are one million. MaxReadPoolSize is how many readers the encoder may
            // pool. MaxStringContentLength lets a single string element in a reply reach one
            // million characters instead of the smaller reader-quota default.
            soapBindingElement.MaxReadPoolSize = 1000000;
            soapBindingElement.ReaderQuotas.MaxStringContentLength = 1000000;
            // The element order matters to WCF. The message encoding element comes first and the
            // transport comes last, because a custom binding's stack must end with its transport.
            System.ServiceModel.Channels.CustomBinding binding = new System.ServiceModel.Channels.CustomBinding(soapBindingElement, transport);
            // Thirty seconds covers sending a request and waiting for its reply on this
            // request-reply channel. A slow device therefore shows up as a TimeoutException, which
            // is not a CommunicationException, so each method's last general handler is the one
            // that rewraps it.
            binding.SendTimeout = new TimeSpan(0, 0, 30);
            // The proxy is built over the custom binding and the endpoint address. It is not
            // reopened or rebuilt anywhere else in this class.
            m_Client = new sellelor_settingsClient(binding, new EndpointAddress(strEndpoint));
            // The token starts as an empty string instead of null, so the Length checks in the
            // other methods work before any login has happened.
            m_strUserToken = "";
        }

        /// <summary>
        /// Returns true when the instance is ready: either the device needs no login, or
        /// login_system succeeded. The order is fixed. Service information comes first because its
        /// information string is the challenge Login uses to encrypt the password; then the
        /// authentication mode is decided, then the login runs. False means missing settings,
        /// missing service fields or a failed Login precondition, while network errors, faults and
        /// result codes arrive as SoapControllerException.
        /// </summary>
        public bool InitProc()
        {
            // deviceValue can be null here only after the DeviceValue setter stored null. The
            // constructor and SetDeviceInfoData never store null.
            if (deviceValue == null)
            {
                logger.Error("HPSoapController initProc(): failed deviceValue is null");
                return false;
            }
            bool bResult;
            // GetServiceInformation throws SoapControllerException on any failure, so reaching the
            // next line means the device answered OK.
            ServiceInformation serviceInfo = GetServiceInformation();
            // An OK reply can still leave out the version or the information. Without the
            // information string Login has no challenge to encrypt the password with, so
            // initialisation stops here.
            if (serviceInfo.sVersion == null || serviceInfo.sInformation == null)
            {
                return false;
            }

            // A configured Local or Network type wins; any other authtype asks the device through
            // GetAuthStatus. For example, authtype Network skips the query and logs in with
            // NETWORK_AUTHENTICATION. An unset authtype with the device reporting local
            // authentication logs in with LOCAL_AUTHENTICATION, and a device reporting OFF leads
            // to no login at all.
            AuthenticationStatus authStatus = AuthenticationStatus.OFF;
            if(deviceValue.CommunicationData.authtype == SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue.AUTHENTICATION_TYPE.Local)
            {
                authStatus = AuthenticationStatus.LOCAL;
            }
            else if (deviceValue.CommunicationData.authtype == SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue.AUTHENTICATION_TYPE.Network)
            {
                authStatus = AuthenticationStatus.NETWORK;
            }
            else
            {
                //authentication is not set automatically
                GetAuthStatus(ref authStatus);
            }
            // Only LOCAL and NETWORK need credentials. With OFF the method returns true and
            // UserToken stays empty, so later calls are sent without a security header.
            if (authStatus == AuthenticationStatus.LOCAL || authStatus == AuthenticationStatus.NETWORK)
            {
                UserInfo userInfo = new UserInfo();
                userInfo.loginUserName = deviceValue.CommunicationData.strUserName;
                // An empty configured password is not copied into UserInfo. Login returns false
                // when the password it receives is null, and sends no password element when the
                // password is empty.
                if (deviceValue.CommunicationData.strPassword.Length != 0)
                {
                    userInfo.password = deviceValue.CommunicationData.strPassword;
                }
                // The service information string is passed into Login as the challenge for the
                // encrypted password. A false return from Login is handed straight back to the
                // caller.
                bResult = Login(userInfo, authStatus, serviceInfo.sInformation);
                if (bResult == false)
                {
                    return false;
                }
            }
            // Reached either for OFF with no login, or after a successful login. In the second
            // case the token is now held in UserToken.
            return true;
        }


        // GetServiceInformation() gets ServiceInfomation from WebService
        public ServiceInformation GetServiceInformation()
        {
            // Returns the model name, release date, version and information from
            // get_service_information. No security header is attached here, so this call can run
            // before any login, which InitProc relies on. The result object is returned only after
            // an OK reply, so a failed call never returns the nulls set below. Nulls can still
            // come back when the reply itself leaves those fields out.
            get_service_informationRequest request = new get_service_informationRequest();
            get_service_informationResponse response = new get_service_informationResponse();
            ServiceInformation result;
            try
            {
                result = new ServiceInformation();
                result.sModelName = null;
                result.sReleaseData = null;
                result.sVersion = null;
                result.sInformation = null;

                response = m_Client.get_service_information(request);

                // Any code other than OK is logged and thrown. The enum name of the result is
                // copied into ResultCode.
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController getServiceInformation(): failed: get_service_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                // The information field is logged at debug level as the challenge code. It is the
                // same string that InitProc later hands to Login.
                logger.Debug("HPSoapController getServiceInformation(): challenge code: " + response.information);

                // sReleaseData receives the reply's release_date field. All four strings are
                // copied exactly as sent.
                result.sModelName = response.model_name;
                result.sReleaseData = response.release_date;
                result.sVersion = response.version;
                result.sInformation = response.information;
                return result;
            }

            catch (System.ServiceModel.FaultException fe)
            {
                // In WCF, FaultException derives from CommunicationException, so it must be caught
                // first. Otherwise SOAP faults would land in the next handler and lose their
                // subcode and reason, which are copied here onto the new exception for the caller.
                logger.Error("HPSoapController getServiceInformation(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController getServiceInformation(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController getServiceInformation(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                // Transport-level failures, such as an unreachable host or a dropped connection,
                // end up here. Only their message is kept.
                logger.Error("HPSoapController getServiceInformation(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                // Everything else is rewrapped with only its message. That includes timeouts. It
                // also includes the exception thrown above for a non-OK result, unless
                // SoapControllerException derives from a WCF exception type; in that case the
                // ResultCode set above does not reach the caller.
                logger.Error("HPSoapController GetServiceInformation():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }

        }

        // GetAuthStatus() to gets autentoication status from MFP
        public void GetAuthStatus(ref AuthenticationStatus o_Auth)
        {
            // Asks the device which authentication it currently enforces, and writes the mapped
            // value into o_Auth through the ref parameter. No token is sent, so InitProc can call
            // this before any login. o_Auth is written only after an OK reply; on every failure it
            // keeps the caller's value and an exception is thrown instead.
            get_authentication_statusRequest request = new get_authentication_statusRequest();
            get_authentication_statusResponse response = new get_authentication_statusResponse();
            try
            {
                response = m_Client.get_authentication_status(request);
                // A non-OK result throws before o_Auth is written. This is what keeps the caller's
                // value intact on that path.
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController getAuthStatus(): failed: get_authentication_status(). result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // The overload that takes the WSDL status type maps LOCAL_AUTHENTICATION to LOCAL
                // and NETWORK_AUTHENTICATION to NETWORK. Anything else maps to OFF, which InitProc
                // treats as no login needed.
                o_Auth = MapAuthStatus(response.authentication_method);
                // The value logged here as the challenge code is the authentication method name,
                // not the challenge string from the service information.
                logger.Debug("HPSoapController getAuthStatus(): challenge code: " + response.authentication_method);
            }

            catch (System.ServiceModel.FaultException fe)
            {
                // When any of these handlers runs, o_Auth is still unchanged, because the
                // assignment comes after the call and after the result check.
                logger.Error("HPSoapController getAuthStatus(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController getAuthStatus(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController getAuthStatus(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController getAuthStatus(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController getAuthStatus():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }
        }

        // Login() login to manager application
        public bool Login(UserInfo userInfo, AuthenticationStatus authStatus, string information)
        {
            // Sends login_system with the user id, the chosen authentication method and, when one
            // is present, the password encrypted against the challenge. The returned token is then
            // stored in UserToken. False is returned without any network call when the user name,
            // password or challenge is null, or when the user name or challenge is empty. An empty
            // password is allowed and is simply not sent. Every failure after the request is built
            // surfaces as SoapControllerException, never as false.
            login_systemRequest request = new login_systemRequest();
            login_systemResponse response = new login_systemResponse();
            string sEncPwd;
            try
            {
                // These checks run before any request field is set. For example, user admin with
                // an empty password and a present challenge passes. The same user with an empty
                // challenge returns false, and so does a null password.
                if (userInfo.loginUserName == null || userInfo.password == null || information == null)
                {
                    logger.Error("HPSoapController login(): failed: necessary informatin is null");
                    return false;
                }
                if (userInfo.loginUserName.Length == 0 || information.Length == 0)
                {
                    logger.Error("HPSoapController login(): failed: necessary string is empty");
                    return false;
                }

                // set the authentication status
                switch (authStatus)
                {
                    // Only NETWORK selects network authentication. LOCAL and every other value,
                    // OFF included, log in with local authentication.
                    case AuthenticationStatus.NETWORK:
                        request.authentication_method = AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION;
                        break;
                    case AuthenticationStatus.LOCAL:
                    default:
                        request.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
                        break;
                }
                // Under the Specified convention of these generated types, the method assigned
                // above counts as present only when this flag is true.
                request.authentication_methodSpecified = true;
                request.userid = userInfo.loginUserName;
                // With user admin and an empty password, only the user id and the method are sent.
                // With a non-empty password, the encrypted string is sent in the password field.
                if (userInfo.password.Length > 0)
                {
                    PasswordEncrypt pass = new PasswordEncrypt();
                    // The three-argument form takes the user id, the plain password and the
                    // challenge from get_service_information. The workflow passwords elsewhere in
                    // this class use the one-argument form instead.
                    sEncPwd = pass.getPasswordString(userInfo.loginUserName, userInfo.password, information);
                    request.password = sEncPwd;
                }

                // On success, the token is the only state this method changes.
                response = m_Client.login_system(request);
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController login(): failed: login_system() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                // UserToken is overwritten only here, after an OK reply. The token's encoding is
                // logged below but not stored, and the token string is kept exactly as received.
                UserToken = response.usertoken.token;
                logger.Debug("HPSoapController login(): Token received");
                logger.Debug("HPSoapController login(): Encoding: " + response.usertoken.encode.ToString());
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A failed login leaves any earlier token in UserToken untouched, because storing
                // the token is the last step inside the try.
                logger.Error("HPSoapController login(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController login(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController login(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController login(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController login():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }

            // Reached only after a successful login. Every other path has either returned false
            // earlier or thrown.
            return true;
        }

        // Logout() logout to manager application
        public bool Logout()
        {
            // Ends the session on the device by sending the stored token to logout_system. With no
            // token it returns true at once, since no session exists. UserToken is not changed by
            // this method on any path, so after the call it still holds the same value.
            logout_systemRequest request = new logout_systemRequest();
            logout_systemResponse response = new logout_systemResponse();
            try
            {
                // The check runs inside the try, so a null token would raise
                // NullReferenceException here, and the general handler would rewrap it.
                if (UserToken.Length == 0)
                {
                    logger.Debug("HPSoapController logout(): UserToken.Length = 0 ");
                    return true; // just ignore logout request. No access token is issued from MFP.
                }

                // The token goes into the message body as a USERTOKEN_ENTRY. This is different
                // from the security header used by the workflow calls.
                USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();
                userToken.token = UserToken;
                request.usertoken = userToken;

                response = m_Client.logout_system(request);

                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController logout(): failed: logout_system() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A failed logout also leaves the token stored, exactly as a successful one does.
                logger.Error("HPSoapController logout(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController logout(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController logout(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController logout(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController logout():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }

            // True means either that no token existed or that the device accepted the logout. This
            // method never returns false.
            return true;
        }

        // GetUserInformation() gets User information
        public void GetUserInfomation(ref UserInformation o_UserInfo)
        {
            // Fills the caller's UserInformation with the access level, user name and email from
            // get_user_information, passing the token in the request body. With no token it logs
            // an error and returns without a call or an exception, so the caller gets back an
            // unchanged object.
            try
            {
                // The early return sits inside the try, so this path raises nothing and simply
                // leaves o_UserInfo as the caller passed it.
                if (UserToken.Length == 0)
                {
                    logger.Error("HPSoapController GetUserInfomation(): failed: user token is empty ");
                    return;
                }

                get_user_informationRequest request = new get_user_informationRequest();
                get_user_informationResponse response = new get_user_informationResponse();
                USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();
                userToken.token = UserToken;
                request.usertoken = userToken;

                // As in Logout, the token is carried in the request body rather than in a security
                // header.
                response = m_Client.get_user_information(request);
                // Only an OK reply writes into o_UserInfo, and it writes the level, name and email
                // together. Any other result throws before anything is written.
                if (response.result == RESULT_CODE_TYPE.OK)
                {
                    // Map the access level
                    if (response.user_information.access_level == ACCESS_LEVEL_TYPE.ADMINISTRATOR)
                    {
                        // ADMINISTRATOR maps to Admin, DEFAULT_ADMINISTRATOR to DefaultAdmin and
                        // USER to User. Any other value the device sends becomes NotSet.
                        o_UserInfo.accessLevel = AccessLevel.Admin;
                    }
                    else if (response.user_information.access_level == ACCESS_LEVEL_TYPE.DEFAULT_ADMINISTRATOR)
                    {
                        o_UserInfo.accessLevel = AccessLevel.DefaultAdmin;
                    }
                    else if (response.user_information.access_level == ACCESS_LEVEL_TYPE.USER)
                    {
                        o_UserInfo.accessLevel = AccessLevel.User;
                    }
                    else
                    {
                        o_UserInfo.accessLevel = AccessLevel.NotSet;
                    }
                    // The name and email are copied as sent, including null when the reply leaves
                    // them out.
                    o_UserInfo.sUserName = response.user_information.user_name;
                    o_UserInfo.sEmailAddress = response.user_information.email_address;
                    
                }
                else
                {
                    logger.Error("HPSoapController GetUserInfomation(): failed get_user_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // o_UserInfo is untouched on every path that ends here, because only the OK branch
                // writes to it.
                logger.Error("HPSoapController GetUserInfomation(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController GetUserInfomation(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController GetUserInfomation(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController GetUserInfomation(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController GetUserInfomation():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }
        }

        // GetWorkflowList() gets the list of workflows that has already been set within MFP
        public List<WorkflowSettingsValue> GetWorkflowList()
        {
            // Reads every workflow through the service's enumeration protocol: create an
            // enumeration, poll it until the device reports ALL_GET_COMPLETE, then destroy it.
            // Each OK poll returns a batch of reference entries, which is converted and appended
            // in arrival order. For example, poll 1 answers PREPARING_NOW (sleep one second), poll
            // 2 OK with three entries, poll 3 OK with two, and poll 4 ALL_GET_COMPLETE; the result
            // is five workflows.
            logger.Debug("HPSoapController GetWorkflowList(): starting GetWorkflowList");
            // Created before the try so it can be returned after the loop. An exception discards
            // it together with any entries collected so far.
            List<WorkflowSettingsValue> workflowList = new List<WorkflowSettingsValue>();
            try
            {
                create_sending_workflow_information_enumerationRequest request = new create_sending_workflow_information_enumerationRequest();
                create_sending_workflow_information_enumerationResponse response = new create_sending_workflow_information_enumerationResponse();
                //write uer token information here 
                if (UserToken.Length > 0)
                {
                    // The token travels as a security header attached to the client's inner
                    // channel. With an empty token the request is sent without one.
                    WsseSecurity.AttachSecurityHeader(UserToken, m_Client.InnerChannel);
                }
                request.number = 1;

                response = m_Client.create_sending_workflow_information_enumeration(request) ;
                // A failed create means no enumeration handle exists, so the method throws before
                // any poll or destroy call.
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController GetWorkflowList(): failed create_sending_workflow_information_enumration() result = " + response.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // The same request object is reused for every poll. Only its enumeration handle is
                // set, and it is set to the same value on each pass.
                get_sending_workflow_information_listRequest wkflwlistRequest = new get_sending_workflow_information_listRequest();
                get_sending_workflow_information_listResponse wkflwlistResponse = new get_sending_workflow_information_listResponse();

                // The loop has no retry limit. It ends on ALL_GET_COMPLETE, on any result other
                // than OK or PREPARING_NOW, or when a call throws. As long as the device keeps
                // answering PREPARING_NOW, polling continues at one-second intervals.
                while (true)
                {
                    // The handle comes from the create reply and is the same on every pass.
                    wkflwlistRequest.enumeration = response.enumeration;
                    wkflwlistResponse = m_Client.get_sending_workflow_information_list(wkflwlistRequest);
                    if (wkflwlistResponse.result == RESULT_CODE_TYPE.PREPARING_NOW)
                    {
                        // the board is preparing workflow list ;  Go to sleep for a while
                        logger.Debug("HPSoapController GetWorkflowList(): Go to sleep for a while");
                        // Thread.Sleep blocks the calling thread for nWaitingTime, one second per
                        // PREPARING_NOW reply, before the same handle is polled again.
                        System.Threading.Thread.Sleep(nWaitingTime);
                    }
                    else if (wkflwlistResponse.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
                    {
                        logger.Debug("HPSoapController GetWorkflowList(): \"ALL_GET_COMPLETE\" is returned from MFP");
                        // ALL_GET_COMPLETE ends the loop before the conversion branch is reached.
                        // Only OK replies add entries to the list.
                        break;
                    }
                    else if (wkflwlistResponse.result != RESULT_CODE_TYPE.OK && wkflwlistResponse.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE)
                    {
                        // Any result that is not PREPARING_NOW, ALL_GET_COMPLETE or OK throws, and
                        // the result name goes into ResultCode.
                        logger.Error("HPSoapController GetWorkflowList(): failed get_sending_workflow_information_list() result = " + wkflwlistResponse.result.ToString());
                        SoapControllerException ex = new SoapControllerException();
                        ex.ResultCode = wkflwlistResponse.result.ToString();
                        throw ex;
                    }
                    else
                    {
                        // conversion Soap Data(got form MFP) into Workflow Data
                        GetWorkflowReferenceDataListfromSoapData(wkflwlistResponse.sending_workflow_information, ref workflowList);
                    }
                }

                // The enumeration handle is released only after the whole list has been read. A
                // non-OK destroy result throws, and the caller then receives no list at all, even
                // though every entry was collected.
                destroy_sending_workflow_information_enumerationRequest deleteEnumRequest = new destroy_sending_workflow_information_enumerationRequest();
                destroy_sending_workflow_information_enumerationResponse deleteEnumResponse = new destroy_sending_workflow_information_enumerationResponse();
                deleteEnumRequest.enumeration = response.enumeration;
                deleteEnumResponse = m_Client.destroy_sending_workflow_information_enumeration(deleteEnumRequest);
                if (deleteEnumResponse.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController GetWorkflowList(): failed destroy_sending_workflow_information_enumeration() result = " + deleteEnumResponse.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = deleteEnumResponse.result.ToString();
                    throw ex;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A fault raised partway through the enumeration discards the partial list.
                // Callers get either the whole list or an exception.
                logger.Error("HPSoapController GetWorkflowList(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController GetWorkflowList(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController GetWorkflowList(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController GetWorkflowList(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController GetWorkflowList():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }

            // An empty list, not null, is returned when the device reports no workflows.
            return workflowList;

        }

        // GetWorkflowDetailData() gets detailed data of the specified workflow
        public WorkflowSettingsValue GetWorkflowDetailData(int id, string password)
        {
            // Fetches one workflow's full settings by id. The workflow password is encrypted with
            // the one-argument PasswordEncrypt form and sent inside a one-element identification
            // array. The reply's detail entries are converted, and the first is returned, or null
            // when the reply held none. For example, id 4 with password abc sends one entry
            // holding 4 and the encrypted abc, and an OK reply with one detail entry returns that
            // workflow with its index items, destination and scan settings.
            logger.Debug("HPSoapController GetWorkflowDetailData(): starting GetWorkflowDetailData");
            // A local list that receives the converted entries. Only its first element leaves the
            // method.
            List<WorkflowSettingsValue> workflowList = new List<WorkflowSettingsValue>();
            try
            {
                get_detail_sending_worklow_informationRequest request = new get_detail_sending_worklow_informationRequest();
                get_detail_sending_worklow_informationResponse response = new get_detail_sending_worklow_informationResponse();

                // This single identification entry is all the request carries. The request object
                // declared just above is never sent.
                SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY req = new SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();
                List<SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY> reqList = new List<SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY>();

                //write uer token information here 
                if (UserToken.Length > 0)
                {
                    // As in the other workflow operations, the session token is attached as a
                    // header only when one exists.
                    WsseSecurity.AttachSecurityHeader(UserToken, m_Client.InnerChannel);
                }

                // create request message
                req.id = id;
                PasswordEncrypt pass = new PasswordEncrypt();
                // The caller's password is passed to the encryptor as it is, including an empty
                // string.
                string strEncPwd = pass.getPasswordString(password);
                req.password = strEncPwd;
                // The service expects an array of identifications, so the single entry is wrapped
                // in a list and turned into an array.
                reqList.Add(req);

                // send the request message
                response = m_Client.get_detail_sending_worklow_information(reqList.ToArray());

                // conversion Soap Data(got form MFP) into Workflow Data
                GetWorkflowDetailDataListfromSoapData(response.detail_information, ref workflowList);
                // INDIVIDUAL_ERROR and any other non-OK result throw in the same way, with the
                // result name in ResultCode. The list converted just above is then discarded.
                if (response.result == RESULT_CODE_TYPE.INDIVIDUAL_ERROR)
                {
                    logger.Error("HPSoapController GetWorkflowDetailData(): failed get_detail_sending_worklow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController GetWorkflowDetailData(): failed get_detail_sending_worklow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // No partial result escapes from here, because the converted list is local and is
                // dropped when any handler throws.
                logger.Error("HPSoapController GetWorkflowDetailData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController GetWorkflowDetailData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController GetWorkflowDetailData(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController GetWorkflowDetailData(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController GetWorkflowDetailData():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }

            // Only the first converted entry is returned and any further ones are ignored. Null
            // means the reply carried no detail entries, or the converter skipped a null array.
            if (workflowList.Count != 0)
            {
                return workflowList[0];
            }
            return null;
        }

        //SetWorkflowData() sends the data of new workflow to MFP
        public int SetWorkflowData(SELLELOR.Controller.SoapController.ValueObject.WorkflowSettingsValue data)
        {
            // Adds a new workflow on the device and returns the id the device assigned, or 0 when
            // the reply carries no id. The value object goes through the shared converter. The id
            // is then withheld from the request so that the device chooses it, even when
            // data.WorkflowNumber is non-zero.
            logger.Debug("HPSoapController SetWorkflowData(): starting SetWorkflowData");
            try
            {
                //write uer token information here 
                if (UserToken.Length > 0)
                {
                    // Attach user token information to the SOAP Header message
                    WsseSecurity.AttachSecurityHeader(UserToken, m_Client.InnerChannel);
                }
                // The request, the entry the converter fills, and a placeholder response that the
                // call below replaces.
                add_sending_workflow_informationRequest request = new add_sending_workflow_informationRequest();
                SENDING_WORKFLOW_INFORMATION_ENTRY req = new SENDING_WORKFLOW_INFORMATION_ENTRY();
                add_sending_workflow_informationResponse response = new add_sending_workflow_informationResponse();
                // Builds the common part, index items, destination and scan settings, encrypting
                // the share and login passwords along the way.
                GetSoapDatafromWorkflowData(data, ref req);

                // Overrides the converter, which marks the id present whenever WorkflowNumber is
                // not zero. For example, WorkflowNumber 12 leaves 12 in the field but unmarked, so
                // no id is sent with the add.
                req.common.idSpecified = false;
                request.sending_workflow_information = req;

                // The add call takes the single workflow entry. Unlike update and delete, it is
                // not wrapped in an array.
                response = m_Client.add_sending_workflow_information(request);
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController SetWorkflowData(): failed add_sending_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                // idSpecified tells whether the reply actually contained an id. Otherwise 0 is
                // returned, the same value the converter treats as having no id.
                if (response.idSpecified == true)
                {
                    return response.id;
                }
                return 0;
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // The conversion runs inside the try, so an error there, such as a null nested
                // settings object on data, is also reported through these handlers.
                logger.Error("HPSoapController SetWorkflowData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController SetWorkflowData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController SetWorkflowData(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController SetWorkflowData(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController SetWorkflowData():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }
        }

        // UpdateWorkflowData() sends the new data to MFP to update the workflow
        public void UpdateWorkflowData(SELLELOR.Controller.SoapController.ValueObject.WorkflowSettingsValue data, string sOriginalPassword)
        {
            // Replaces the settings of an existing workflow. The identification carries
            // data.WorkflowNumber and the workflow's current password, encrypted from
            // sOriginalPassword; the information part carries the new settings. Two flags on the
            // value object decide whether the new workflow password and the destination login
            // password are kept in the request.
            logger.Debug("HPSoapController UpdateWorkflowData(): starting UpdateWorkflowData");
            try
            {
                //write uer token information here 
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_Client.InnerChannel);
                }
                
                //create Request                
                List<SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY> reqList = new List<SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY>();
                // The single update entry, later wrapped in a one-element array like the delete
                // and detail requests.
                SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY req = new SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY();
                
                //create Response
                update_sending_workflow_informationResponse response = new update_sending_workflow_informationResponse();
                
                //set Request
                GetSoapDatafromWorkflowDataForUpdate(data, sOriginalPassword, ref req);
                // The converter always fills both passwords: the share password as an encrypted
                // value or an empty string, and the login password as an encrypted value. Here
                // they are set to null when the caller marked them as not specified. For example,
                // WorkflowPasswordSpecified false with LoginUserPasswordSpecified true keeps only
                // the new login password in the request.
                if (data.WorkflowPasswordSpecified == false)
                {
                    req.information.password = null;
                }
                if (data.LoginUserPasswordSpecified == false)
                {
                    req.information.destination_settings.login_password = null;
                }
                
                // One entry per call, even though the service takes an array.
                reqList.Add(req);

                //send request and get Response
                response = m_Client.update_sending_workflow_information(reqList.ToArray());

                // As with delete and detail, INDIVIDUAL_ERROR and the other non-OK results both
                // throw with the result name. Nothing is retried.
                if (response.result == RESULT_CODE_TYPE.INDIVIDUAL_ERROR)
                {
                    logger.Error("HPSoapController UpdateWorkflowData(): failed update_sending_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController UpdateWorkflowData(): failed update_sending_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // Conversion errors, such as a null item list on an item-selection entry, are
                // reported through these handlers as well, because the conversion runs inside the
                // try.
                logger.Error("HPSoapController UpdateWorkflowData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController UpdateWorkflowData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController UpdateWorkflowData(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController UpdateWorkflowData(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController UpdateWorkflowData():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }

            return;
        }
        // DeleteWorkflowData() deletes workflow that has the id
        public void DeleteWorkflowData(int id, string password)
        {
            // Deletes one workflow by id, proving access with its password encrypted in the
            // one-argument form. The request is a one-element identification array, built the same
            // way as in the detail call.
            logger.Debug("HPSoapController DeleteWorkflowData(): starting DeleteWorkflowData");
            try
            {
                //write uer token information here 
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_Client.InnerChannel);
                }
                //create Response
                delete_sending_workflow_informationResponse response = new delete_sending_workflow_informationResponse();

                //create Request
                List<SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY> reqList = new List<SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY>();
                // Each identification pairs an id with its encrypted password. Only this one entry
                // is sent.
                SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY req = new SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();
                req.id = id;
                PasswordEncrypt pass = new PasswordEncrypt();
                // The caller's password is encrypted as given, with no empty check. The result
                // fills the identification's password field.
                string strEncPwd = pass.getPasswordString(password);
                req.password = strEncPwd;
                reqList.Add(req);

                //send request and get Response
                response = m_Client.delete_sending_workflow_information(reqList.ToArray());
                // INDIVIDUAL_ERROR is checked separately from the other non-OK results, but both
                // throw the same exception with the result name.
                if (response.result == RESULT_CODE_TYPE.INDIVIDUAL_ERROR)
                {
                    logger.Error("HPSoapController DeleteWorkflowData(): failed delete_all_sending_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController DeleteWorkflowData(): failed delete_all_sending_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A failure here leaves the device's workflows as the device left them. This
                // method does not reread them.
                logger.Error("HPSoapController DeleteWorkflowData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController DeleteWorkflowData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController DeleteWorkflowData(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController DeleteWorkflowData(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }
            catch (Exception e)
            {
                logger.Error("HPSoapController DeleteWorkflowData():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }
        }

        // DeleteAllWorkflowData() deletes all the workflow
        public void DeleteAllWorkflowData()
        {
            // Removes every workflow on the device with one request that carries no workflow ids
            // or passwords. The session token header is attached only when a token exists.
            logger.Debug("HPSoapController DeleteAllWorkflowData(): starting DeleteAllWorkflowData");
            try
            {
                //write uer token information here 
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_Client.InnerChannel);
                }
                delete_all_sending_workflow_informationRequest request = new delete_all_sending_workflow_informationRequest();
                delete_all_sending_workflow_informationResponse response = new delete_all_sending_workflow_informationResponse();
                // The request object is empty. The only state sent is the header attached above.
                response = m_Client.delete_all_sending_workflow_information(request);
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController GetWorkflowList(): failed delete_all_sending_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // Every failure path ends in SoapControllerException, and the method has no return
                // value to report partial success.
                logger.Error("HPSoapController DeleteAllWorkflowData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController DeleteAllWorkflowData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController DeleteAllWorkflowData(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController DeleteAllWorkflowData(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }
            catch (Exception e)
            {
                logger.Error("HPSoapController DeleteAllWorkflowData():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }
        }

        // SetDeviceInfoData() : store the device information of the MFP user registered with RegistryData
        public bool SetDeviceInfoData(SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue deviceSettingsValue)
        {
            // Replaces the stored device settings that InitProc reads. Null is refused with false,
            // leaving the current settings in place. The client endpoint built in the constructor
            // is not rebuilt, so a changed address here does not redirect later calls.
            if (deviceSettingsValue == null)
            {
                return false;
            }
            deviceValue = deviceSettingsValue;
            return true;
        }

        // GetWorkflowCount() gets the number of workflows
        public int GetWorkflowCount()
        {
            // Returns the number of workflows reported by get_sending_workflow_information_count,
            // or -1 when an OK reply leaves the count out.
            logger.Debug("HPSoapController GetWorkflowCount(): starting GetWorkflowCount");
            // Declared outside the try so the count can be read after it. Every handler throws, so
            // the compiler treats the variable as assigned when the try exits normally.
            get_sending_workflow_information_countResponse response;
            try
            {
                //write user token information here 
                if (UserToken.Length > 0)
                {
                    // The session token header is attached before the count request, as in the
                    // other workflow operations.
                    WsseSecurity.AttachSecurityHeader(UserToken, m_Client.InnerChannel);
                }
                get_sending_workflow_information_countRequest request = new get_sending_workflow_information_countRequest();
                response = m_Client.get_sending_workflow_information_count(request);
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController GetWorkflowCount(): failed get_sending_workflow_information_count() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // No count value is returned from any failure path. Each one throws.
                logger.Error("HPSoapController GetWorkflowCount(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController GetWorkflowCount(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController GetWorkflowCount(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController GetWorkflowCount(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }
            catch (Exception e)
            {
                logger.Error("HPSoapController GetWorkflowCount():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }

            // countSpecified separates a real count of 0 from a missing one. A missing count gives
            // -1, so -1 can only mean the count was left out.
            if (response.countSpecified)
            {
                return response.count;
            }
            return -1;
        }
        
        // SearchWorkflowByName() searchs workflow associated with the specified name
        public List<WorkflowSettingsValue> SearchWorkflowByName(string sName)
        {
            // Looks up workflows by name and converts the common entries of the reply. An OK reply
            // with no entries yields an empty list. No token header is attached in this method.
            logger.Debug("HPSoapController SearchWorkflowByName(): starting SearchWorkflowByName");
            // Stays null only on paths that throw. A normal return always hands back a new list.
            List<WorkflowSettingsValue> workflowList = null;
            search_sending_workflow_information_by_nameRequest request = new search_sending_workflow_information_by_nameRequest();
            search_sending_workflow_information_by_nameResponse response = new search_sending_workflow_information_by_nameResponse();
            try
            {
                // The name is sent exactly as given.
                request.workflow_name = sName;

                response = m_Client.search_sending_workflow_information_by_name(request);
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController SearchWorkflowByName(): failed search_sending_workflow_information_by_name() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                workflowList = new List<WorkflowSettingsValue>();
                // Uses the common-entry converter, so the results carry id, name, owner and
                // publicity but no scan settings or access permission.
                GetWorkflowCommonDataListfromSoapData(response.sending_workflow_information, ref workflowList);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // Errors from the search and from the conversion both end up in these handlers.
                logger.Error("HPSoapController SearchWorkflowByName(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController SearchWorkflowByName(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController SearchWorkflowByName(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController SearchWorkflowByName(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController SearchWorkflowByName():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }

            return workflowList;
        }

        // SearchWorkflowById() searchs workflow by the specified id
        public WorkflowSettingsValue SearchWorkflowById(int nID)
        {
            // Looks up one workflow by id and returns it as a WorkflowSettingsValue with only the
            // common fields filled, or null when the conversion produced nothing. No token header
            // is attached here either.
            logger.Debug("HPSoapController SearchWorkflowById(): starting SearchWorkflowByName");
            List<WorkflowSettingsValue> workflowList = null;
            search_sending_workflow_information_by_idRequest request = new search_sending_workflow_information_by_idRequest();
            search_sending_workflow_information_by_idResponse response = new search_sending_workflow_information_by_idResponse();
            try
            {
                // The id is the value the device uses to identify the workflow.
                request.workflow_id = nID;

                response = m_Client.search_sending_workflow_information_by_id(request);
                if (response.result != RESULT_CODE_TYPE.OK)
                {
                    logger.Error("HPSoapController SearchWorkflowById(): failed search_sending_workflow_information_by_name() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString(); 
                    throw ex;
                }
                // The reply holds a single entry, so it is wrapped in a one-element array to reuse
                // the same converter as the name search.
                List<SENDING_WORKFLOW_COMMON_ENTRY> commonEntries = new List<SENDING_WORKFLOW_COMMON_ENTRY>();
                commonEntries.Add(response.sending_workflow_information);
                workflowList = new List<WorkflowSettingsValue>();
                GetWorkflowCommonDataListfromSoapData(commonEntries.ToArray(), ref workflowList);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // As in the name search, a failed lookup is reported only by exception, never by a
                // null return.
                logger.Error("HPSoapController SearchWorkflowById(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController SearchWorkflowById(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController SearchWorkflowById(): Reason:  " + fe.Reason);

                SoapControllerException ex = new SoapControllerException(fe.Message);
                ex.SubCode = fe.Code.SubCode.ToString();
                ex.Reason = fe.Reason.ToString();
                throw ex;
            }

            catch (System.ServiceModel.CommunicationException ce)
            {
                logger.Error("HPSoapController SearchWorkflowById(): CommunicationException occurred: " + ce.Message);
                throw new SoapControllerException(ce.Message);
            }

            catch (Exception e)
            {
                logger.Error("HPSoapController SearchWorkflowById():Exception occurred: " + e.Message);
                throw new SoapControllerException(e.Message);
            }
            // workflowList is never null here, because every path that leaves it null throws. With
            // one entry wrapped, the list holds one slot.
            if (workflowList.Count != 0)
            {
                return workflowList[0];
            }
            return null;
        }

        /// <summary>
        /// Callers can read the token after InitProc or set one obtained elsewhere, and whatever is
        /// stored is what the next calls send. A null value makes the Length checks in the other
        /// methods throw NullReferenceException, which those methods rewrap.
        /// </summary>
        public string UserToken
        {
            get { return m_strUserToken; }
            set { m_strUserToken = value; }
        }

        /// <summary>
        /// Unlike SetDeviceInfoData, this setter accepts null. InitProc then returns false at its
        /// first check.
        /// </summary>
        public SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue DeviceValue
        {
            get { return deviceValue; }
            set { deviceValue = value; }
        }

        // MapAuthStatus() : transrate Authentification Status into SOAP-WSDL type
        private AUTHENTICATION_STATUS_TYPE MapAuthStatus(AuthenticationStatus authStatus)
        {
            // Maps the interface status to the WSDL status type. LOCAL and NETWORK map to the
            // matching authentication types, and OFF or any other value maps to OFF.
            AUTHENTICATION_STATUS_TYPE authType = AUTHENTICATION_STATUS_TYPE.OFF;

            switch (authStatus)
            {
                case AuthenticationStatus.LOCAL:
                    authType = AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION;
                    break;
                case AuthenticationStatus.NETWORK:
                    authType = AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION;
                    break;
                case AuthenticationStatus.OFF:
                default:
                    break;
            }

            return authType;
        }

        // MapAuthStatus() : transrate Authentification Status into IF type
        private AuthenticationStatus MapAuthStatus(AUTHENTICATION_STATUS_TYPE authStatus)
        {
            // The reverse mapping, used by GetAuthStatus. Every value other than the two
            // authentication types becomes OFF, which InitProc treats as no login needed.
            AuthenticationStatus authType = AuthenticationStatus.OFF;

            switch (authStatus)
            {
                case AUTHENTICATION_STATUS_TYPE.LOCAL_AUTHENTICATION:
                    authType = AuthenticationStatus.LOCAL;
                    break;
                case AUTHENTICATION_STATUS_TYPE.NETWORK_AUTHENTICATION:
                    authType = AuthenticationStatus.NETWORK;
                    break;
                case AUTHENTICATION_STATUS_TYPE.OFF:
                default:
                    break;
            }

            return authType;
        }

        /// <summary>
        /// Appends one WorkflowSettingsValue per common entry to the caller's list, keeping reply
        /// order. A null list or a null array is logged and ignored, and the list is left as it
        /// was.
        /// </summary>
        private void GetWorkflowCommonDataListfromSoapData(SENDING_WORKFLOW_COMMON_ENTRY[] sending_workflow_common, ref List<WorkflowSettingsValue> workflowList)
        {
            if (workflowList == null || sending_workflow_common == null)
            {
                logger.Error("HPSoapController GetWorkflowReferenceDataListfromSoapData(): one of arguments is null");
                return;
            }

            // Each entry gets a fresh value object, so the slots never share state.
            foreach (SENDING_WORKFLOW_COMMON_ENTRY common in sending_workflow_common)
            {
                WorkflowSettingsValue slot = new WorkflowSettingsValue();
                // The id is copied only when the reply marks it present. Otherwise WorkflowNumber
                // keeps the new object's default.
                if (common.idSpecified)
                {
                    slot.WorkflowNumber = common.id;
                }
                slot.WorkflowName = common.workflow_name;
                slot.OwnerName = common.owner_name;
                // A present owner type maps LOCAL to Local and any other value to Network; an
                // absent one becomes NotSet. Publicity below follows the same three-way rule,
                // where only PUBLISH counts as Published.
                if (common.owner_typeSpecified)
                {
                    if (common.owner_type == OWNER_TYPE.LOCAL)
                    {
                        slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                    }
                    else
                    {
                        slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                    }
                }
                else
                {
                    slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                }
                // For example, published_settingSpecified true with NOT_PUBLISH gives None, while
                // a missing flag gives NotSet whatever the field holds.
                if (common.published_settingSpecified)
                {
                    if (common.published_setting == PUBLICITY_TYPE.PUBLISH)
                    {
                        slot.PublicityData = WorkflowSettingsValue.Publicity.Published;
                    }
                    else
                    {
                        slot.PublicityData = WorkflowSettingsValue.Publicity.None;
                    }
                }
                else
                {
                    slot.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                }
                workflowList.Add(slot);
            }
        }

        /// <summary>
        /// Works like the common converter but reads the common part from refe.common and also maps
        /// access permission. The list follows reply order. The id is copied without checking
        /// idSpecified, so an absent id arrives as the generated field's default value.
        /// </summary>
        private void GetWorkflowReferenceDataListfromSoapData(SENDING_WORKFLOW_REFERENCE_ENTRY[] sending_workflow_reference, ref List<WorkflowSettingsValue> workflowList)
        {
            if (workflowList == null || sending_workflow_reference == null)
            {
                logger.Error("HPSoapController GetWorkflowReferenceDataListfromSoapData(): one of arguments is null");
                return;
            }

            foreach (SENDING_WORKFLOW_REFERENCE_ENTRY refe in sending_workflow_reference)
            {
                WorkflowSettingsValue slot = new WorkflowSettingsValue();
                slot.WorkflowNumber = refe.common.id;
                slot.WorkflowName = refe.common.workflow_name;
                slot.OwnerName = refe.common.owner_name;
                if (refe.common.owner_typeSpecified)
                {
                    if (refe.common.owner_type == OWNER_TYPE.LOCAL)
                    {
                        slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                    }
                    else
                    {
                        slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                    }
                }
                else
                {
                    slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                }
                if (refe.common.published_settingSpecified)
                {
                    if (refe.common.published_setting == PUBLICITY_TYPE.PUBLISH)
                    {
                        slot.PublicityData = WorkflowSettingsValue.Publicity.Published;
                    }
                    else
                    {
                        slot.PublicityData = WorkflowSettingsValue.Publicity.None;
                    }
                }
                else
                {
                    slot.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                }
                // access_permission has no Specified check. FREE gives Free, PASSWORD gives
                // Password, and anything else gives NotSet.
                if (refe.access_permission == ACCESS_PERMISSION_TYPE.FREE)
                {
                    slot.AccessPermissionData = WorkflowSettingsValue.AccessPermission.Free;
                }
                else if (refe.access_permission == ACCESS_PERMISSION_TYPE.PASSWORD)
                {
                    slot.AccessPermissionData = WorkflowSettingsValue.AccessPermission.Password;
                }
                else
                {
                    slot.AccessPermissionData = WorkflowSettingsValue.AccessPermission.NotSet;
                }
                workflowList.Add(slot);
            }
        }

        /// <summary>
        /// Converts full workflow entries into value objects. The common fields are handled as in
        /// the other converters, then the index items, the destination and the scan settings, with
        /// each optional enum falling back to NotSet when it is absent or unknown. Entries are
        /// appended in reply order. The nested parts destination_settings and sending_job_settings,
        /// together with its common, black-and-white and color parts, are read directly, so each
        /// must be present in the reply.
        /// </summary>
        private void GetWorkflowDetailDataListfromSoapData(SENDING_WORKFLOW_INFORMATION_ENTRY[] sending_workflow_information, ref List<WorkflowSettingsValue> workflowList)
        {
            List<WorkflowSettingsValue.WorkflowData> workflow = new List<WorkflowSettingsValue.WorkflowData>();
            // Replaced with a fresh list for every item-selection entry, so each entry keeps its
            // own choices.
            List<string> itemList = new List<string>();
            // A null list or a null array logs an error and returns with nothing added. The caller
            // then sees whatever the list already held.
            if (workflowList == null || sending_workflow_information == null)
            {
                logger.Error("HPSoapController GetWorkflowReferenceDataListfromSoapData(): one of arguments is null");
                return;
            }

            foreach (SENDING_WORKFLOW_INFORMATION_ENTRY info in sending_workflow_information)
            {
                WorkflowSettingsValue slot = new WorkflowSettingsValue();
                slot.WorkflowNumber = info.common.id;
                slot.WorkflowName = info.common.workflow_name;
                slot.OwnerName = info.common.owner_name;
                if (info.common.owner_typeSpecified)
                {
                    if (info.common.owner_type == OWNER_TYPE.LOCAL)
                    {
                        slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                    }
                    else
                    {
                        slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                    }
                }
                else
                {
                    slot.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                }
                if (info.common.published_settingSpecified)
                {
                    if (info.common.published_setting == PUBLICITY_TYPE.PUBLISH)
                    {
                        slot.PublicityData = WorkflowSettingsValue.Publicity.Published;
                    }
                    else
                    {
                        slot.PublicityData = WorkflowSettingsValue.Publicity.None;
                    }
                }
                else
                {
                    slot.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                }

                // get Workflow data
                if (info.workflow_settings != null)
                {
                    // Index items are read only when the reply includes them.
                    foreach (WORKFLOW_SETTINGS_ENTRY ent in info.workflow_settings)
                    {
                        WorkflowSettingsValue.WorkflowData flow = new WorkflowSettingsValue.WorkflowData();
                        flow.sItemName = ent.index_item_name;
                        flow.sInstructionMessage = ent.message;
                        // The item type decides the category. Only SELECT_ITEM also reads a
                        // property block, and an absent type or an unknown value becomes NotSet.
                        if (ent.index_item_typeSpecified)
                        {
                            switch (ent.index_item_type)
                            {
                                case INDEX_ITEM_TYPE.INPUT_COMMENT:
                                    flow.indexCategory = WorkflowSettingsValue.IndexCategory.EnterComment;
                                    break;
                                case INDEX_ITEM_TYPE.INPUT_NUMERICAL_VALUE:
                                    flow.indexCategory = WorkflowSettingsValue.IndexCategory.EnterNumber;
                                    break;
                                case INDEX_ITEM_TYPE.SELECT_ITEM:
                                    flow.indexCategory = WorkflowSettingsValue.IndexCategory.ItemSelection;
                                    // Each of the three select options follows the same rule:
                                    // present ON gives On, any other present value gives Off, and
                                    // absent gives NotSet. For example, multiple_item_selected
                                    // present as OFF, at_least_one_item absent and allow_new_item
                                    // present as ON give Off, NotSet and On.
                                    if (ent.property.select_item_property.multiple_item_selectedSpecified)
                                    {
                                        if (ent.property.select_item_property.multiple_item_selected == SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON)
                                        {
                                            flow.bMultipleSelected = WorkflowSettingsValue.OnOff.On;
                                        }
                                        else
                                        {
                                            flow.bMultipleSelected = WorkflowSettingsValue.OnOff.Off;
                                        }
                                    }
                                    else
                                    {
                                        flow.bMultipleSelected = WorkflowSettingsValue.OnOff.NotSet;
                                    }

                                    if (ent.property.select_item_property.at_least_one_itemSpecified)
                                    {
                                        if (ent.property.select_item_property.at_least_one_item == SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON)
                                        {
                                            flow.bMustSelect = WorkflowSettingsValue.OnOff.On;
                                        }
                                        else
                                        {
                                            flow.bMustSelect = WorkflowSettingsValue.OnOff.Off;
                                        }
                                    }
                                    else
                                    {
                                        flow.bMustSelect = WorkflowSettingsValue.OnOff.NotSet;
                                    }

                                    if (ent.property.select_item_property.allow_new_itemSpecified)
                                    {
                                        if (ent.property.select_item_property.allow_new_item == SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON)
                                        {
                                            flow.bNewItem = WorkflowSettingsValue.OnOff.On;
                                        }
                                        else
                                        {
                                            flow.bNewItem = WorkflowSettingsValue.OnOff.Off;
                                        }
                                    }
                                    else
                                    {
                                        flow.bNewItem = WorkflowSettingsValue.OnOff.NotSet;
                                    }
                                    itemList = new List<string>();
                                    // The choice strings are copied one by one into the new list,
                                    // keeping their order.
                                    foreach (string s in ent.property.select_item_property.item_list)
                                    {
                                        itemList.Add(s);
                                    }
                                    flow.itemDataList = itemList;
                                    break;
                                // SET_DATE maps to SettingDataAndTime. This category, like the
                                // comment and number inputs, carries no property data.
                                case INDEX_ITEM_TYPE.SET_DATE:
                                    flow.indexCategory = WorkflowSettingsValue.IndexCategory.SettingDataAndTime;
                                    break;
                                default:
                                    flow.indexCategory = WorkflowSettingsValue.IndexCategory.NotSet;
                                    break;
                            }
                        }
                        else
                        {
                            flow.indexCategory = WorkflowSettingsValue.IndexCategory.NotSet;
                        }
                        workflow.Add(flow);
                    }
                }
                slot.WorkFlowList = workflow;

                // get IF Address data
                slot.IPAddress = info.destination_settings.server_name;
                // The destination fields are copied as sent. No PasswordEncrypt step is applied to
                // the login password on the way in.
                slot.ShareFolder = info.destination_settings.file_path;
                slot.LoginUserName = info.destination_settings.login_name;
                slot.LoginPassword = info.destination_settings.login_password;

                // get Scan Settings
                //  Image Mode
                if (info.sending_job_settings.image_modeSpecified)
                {
                    // Image mode maps the six device values one to one. An absent or unmatched
                    // value gives NotSet, the same fallback used for resolution, orientation,
                    // duplex and the sizes below.
                    switch (info.sending_job_settings.image_mode)
                    {
                        case IMAGE_MODE_TYPE.FULL_COLOR:
                            slot.ImageModeData = WorkflowSettingsValue.ImageMode.FullColor;
                            break;
                        case IMAGE_MODE_TYPE.GRAYSCALE:
                            slot.ImageModeData = WorkflowSettingsValue.ImageMode.GrayScale;
                            break;
                        case IMAGE_MODE_TYPE.BLACK_AND_WHITE:
                            slot.ImageModeData = WorkflowSettingsValue.ImageMode.BlackAndWhite;
                            break;
                        case IMAGE_MODE_TYPE.AUTO:
                            slot.ImageModeData = WorkflowSettingsValue.ImageMode.Auto;
                            break;
                        case IMAGE_MODE_TYPE.AUTO_BLACK_AND_WHITE:
                            slot.ImageModeData = WorkflowSettingsValue.ImageMode.AutoBlackAndWhite;
                            break;
                        case IMAGE_MODE_TYPE.AUTO_GRAYSCALE:
                            slot.ImageModeData = WorkflowSettingsValue.ImageMode.AutoGrayScale;
                            break;
                        default:
                            slot.ImageModeData = WorkflowSettingsValue.ImageMode.NotSet;
                            break;
                    }
                }
                else
                {
                    slot.ImageModeData = WorkflowSettingsValue.ImageMode.NotSet;
                }

                // Common Settings
                WorkflowSettingsValue.CommonSettings comSetting = new WorkflowSettingsValue.CommonSettings();

                // Resolution keeps the device's dimension names; for example, RESOLUTION_300X300
                // becomes Resolution300X300.
                if (info.sending_job_settings.common_settings.resolutionSpecified)
                {
                    switch (info.sending_job_settings.common_settings.resolution)
                    {
                        case SCAN_RESOLUTION_TYPE.RESOLUTION_200X100:
                            comSetting.resolution = WorkflowSettingsValue.Resolution.Resolution200X100;
                            break;
                        case SCAN_RESOLUTION_TYPE.RESOLUTION_200X200:
                            comSetting.resolution = WorkflowSettingsValue.Resolution.Resolution200X200;
                            break;
                        case SCAN_RESOLUTION_TYPE.RESOLUTION_200X400:
                            comSetting.resolution = WorkflowSettingsValue.Resolution.Resolution200X400;
                            break;
                        case SCAN_RESOLUTION_TYPE.RESOLUTION_300X300:
                            comSetting.resolution = WorkflowSettingsValue.Resolution.Resolution300X300;
                            break;
                        case SCAN_RESOLUTION_TYPE.RESOLUTION_400X400:
                            comSetting.resolution = WorkflowSettingsValue.Resolution.Resolution400X400;
                            break;
                        case SCAN_RESOLUTION_TYPE.RESOLUTION_600X600:
                            comSetting.resolution = WorkflowSettingsValue.Resolution.Resolution600X600;
                            break;
                        default:
                            comSetting.resolution = WorkflowSettingsValue.Resolution.NotSet;
                            break;
                    }
                }
                else
                {
                    comSetting.resolution = WorkflowSettingsValue.Resolution.NotSet;
                }

                // The ON/OFF settings go through a switch whose default turns any value other than
                // ON or OFF into NotSet.
                if (info.sending_job_settings.common_settings.output_per_pageSpecified)
                {
                    switch (info.sending_job_settings.common_settings.output_per_page)
                    {
                        case SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.OFF:
                            comSetting.bOutputPerPage = WorkflowSettingsValue.OnOff.Off;
                            break;
                        case SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON:
                            comSetting.bOutputPerPage = WorkflowSettingsValue.OnOff.On;
                            break;
                        default:
                            comSetting.bOutputPerPage = WorkflowSettingsValue.OnOff.NotSet;
                            break;
                    }
                }
                else
                {
                    comSetting.bOutputPerPage = WorkflowSettingsValue.OnOff.NotSet;
                }

                // The file name has no Specified flag and is copied as is, null included.
                comSetting.sFileName = info.sending_job_settings.common_settings.file_name;

                if (info.sending_job_settings.common_settings.continuous_scan_modeSpecified)
                {
                    switch (info.sending_job_settings.common_settings.continuous_scan_mode)
                    {
                        case SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.OFF:
                            comSetting.bContinueScan = WorkflowSettingsValue.OnOff.Off;
                            break;
                        case SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON:
                            comSetting.bContinueScan = WorkflowSettingsValue.OnOff.On;
                            break;
                        default:
                            comSetting.bContinueScan = WorkflowSettingsValue.OnOff.NotSet;
                            break;
                    }
                }
                else
                {
                    comSetting.bContinueScan = WorkflowSettingsValue.OnOff.NotSet;
                }

                // Each device original size maps to the member of the same name; for example, A4_R
                // becomes A4_R. GetSoapDatafromWorkflowData writes back with the same pairs, so a
                // value that is read and then written returns to the device unchanged.
                if (info.sending_job_settings.common_settings.original_sizeSpecified)
                {
                    switch (info.sending_job_settings.common_settings.original_size)
                    {
                        case ORIGINAL_SIZE_TYPE._11_X_15:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize._11_X_15;
                            break;
                        case ORIGINAL_SIZE_TYPE._16K:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize._16K;
                            break;
                        case ORIGINAL_SIZE_TYPE._16K_R:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize._16K_R;
                            break;
                        case ORIGINAL_SIZE_TYPE._8_5_X_13_5:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize._8_5_X_13_5;
                            break;
                        case ORIGINAL_SIZE_TYPE._8K:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize._8K;
                            break;
                        case ORIGINAL_SIZE_TYPE.A3:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.A3;
                            break;
                        case ORIGINAL_SIZE_TYPE.A4:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.A4;
                            break;
                        case ORIGINAL_SIZE_TYPE.A4_R:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.A4_R;
                            break;
                        case ORIGINAL_SIZE_TYPE.A5:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.A5;
                            break;
                        case ORIGINAL_SIZE_TYPE.A5_R:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.A5_R;
                            break;
                        case ORIGINAL_SIZE_TYPE.A6:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.A6;
                            break;
                        case ORIGINAL_SIZE_TYPE.AUTO:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.Auto;
                            break;
                        case ORIGINAL_SIZE_TYPE.B4:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.B4;
                            break;
                        case ORIGINAL_SIZE_TYPE.B5:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.B5;
                            break;
                        case ORIGINAL_SIZE_TYPE.B5_ISO:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.B5_ISO;
                            break;
                        case ORIGINAL_SIZE_TYPE.B5_R:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.B5_R;
                            break;
                        case ORIGINAL_SIZE_TYPE.B6:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.B6;
                            break;
                        case ORIGINAL_SIZE_TYPE.B6_R:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.B6_R;
                            break;
                        case ORIGINAL_SIZE_TYPE.CUSTOM:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.CUSTOM;
                            break;
                        case ORIGINAL_SIZE_TYPE.ENVELOPE_10:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_10;
                            break;
                        case ORIGINAL_SIZE_TYPE.ENVELOPE_6:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_6;
                            break;
                        case ORIGINAL_SIZE_TYPE.ENVELOPE_9:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_9;
                            break;
                        case ORIGINAL_SIZE_TYPE.ENVELOPE_C5:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_C5;
                            break;
                        case ORIGINAL_SIZE_TYPE.ENVELOPE_DL:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_DL;
                            break;
                        case ORIGINAL_SIZE_TYPE.ENVELOPE_MONARCH:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_MONARCH;
                            break;
                        case ORIGINAL_SIZE_TYPE.EXECUTIVE:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.EXECUTIVE;
                            break;
                        case ORIGINAL_SIZE_TYPE.FOLIO:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.FOLIO;
                            break;
                        case ORIGINAL_SIZE_TYPE.HAGAKI:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.HAGAKI;
                            break;
                        case ORIGINAL_SIZE_TYPE.LEDGER:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.LEDGER;
                            break;
                        case ORIGINAL_SIZE_TYPE.LEGAL:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.LEGAL;
                            break;
                        case ORIGINAL_SIZE_TYPE.LETTER:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.LETTER;
                            break;
                        case ORIGINAL_SIZE_TYPE.LETTER_R:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.LETTER_R;
                            break;
                        case ORIGINAL_SIZE_TYPE.OFICIO_II:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.OFICIO_II;
                            break;
                        case ORIGINAL_SIZE_TYPE.OUFUKU_HAGAKI:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.OUFUKU_HAGAKI;
                            break;
                        case ORIGINAL_SIZE_TYPE.STATEMENT:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.STATEMENT;
                            break;
                        case ORIGINAL_SIZE_TYPE.STATEMENT_R:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.STATEMENT_R;
                            break;
                        case ORIGINAL_SIZE_TYPE.YOUKEI_2:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.YOUKEI_2;
                            break;
                        case ORIGINAL_SIZE_TYPE.YOUKEI_4:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.YOUKEI_4;
                            break;
                        default:
                            comSetting.originalSize = WorkflowSettingsValue.OriginalSize.NotSet;
                            break;
                    }
                }
                else
                {
                    comSetting.originalSize = WorkflowSettingsValue.OriginalSize.NotSet;
                }
                // Orientation has two values, TOP_EDGE_LEFT and TOP_EDGE_TOP. Anything else
                // present becomes NotSet.
                if (info.sending_job_settings.common_settings.original_orientationSpecified)
                {
                    switch (info.sending_job_settings.common_settings.original_orientation)
                    {
                        case ORIGINAL_ORIENTATION_TYPE.TOP_EDGE_LEFT:
                            comSetting.originalOrientation = WorkflowSettingsValue.OriginalOrientation.TopEdgeLeft;
                            break;
                        case ORIGINAL_ORIENTATION_TYPE.TOP_EDGE_TOP:
                            comSetting.originalOrientation = WorkflowSettingsValue.OriginalOrientation.TopEdgeTop;
                            break;
                        default:
                            comSetting.originalOrientation = WorkflowSettingsValue.OriginalOrientation.NotSet;
                            break;
                    }
                }
                else
                {
                    comSetting.originalOrientation = WorkflowSettingsValue.OriginalOrientation.NotSet;
                }

                // Duplex maps BOOK, DUPLEX and SIMPLEX one to one.
                if (info.sending_job_settings.common_settings.duplex_modeSpecified)
                {
                    switch (info.sending_job_settings.common_settings.duplex_mode)
                    {
                        case DUPLEX_MODE_TYPE.BOOK:
                            comSetting.duplexMode = WorkflowSettingsValue.DuplexMode.Book;
                            break;
                        case DUPLEX_MODE_TYPE.DUPLEX:
                            comSetting.duplexMode = WorkflowSettingsValue.DuplexMode.Duplex;
                            break;
                        case DUPLEX_MODE_TYPE.SIMPLEX:
                            comSetting.duplexMode = WorkflowSettingsValue.DuplexMode.Simplex;
                            break;
                        default:
                            comSetting.duplexMode = WorkflowSettingsValue.DuplexMode.NotSet;
                            break;
                    }
                }
                else
                {
                    comSetting.duplexMode = WorkflowSettingsValue.DuplexMode.NotSet;
                }


                // Exposure level has no Specified flag, so it is always read. It covers AUTO,
                // NEUTRAL_0 and half steps from NEGATIVE_7 to POSITIVE_7. A value with no case
                // here leaves comSetting.exposureLevel at the new object's default.
                switch (info.sending_job_settings.common_settings.exposure_level)
                {
                    case EXPOSURE_LEVEL_TYPE.AUTO:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.AUTO;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_0_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_0_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_1:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_1;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_1_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_1_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_2:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_2;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_2_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_2_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_3:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_3;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_3_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_3_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_4:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_4;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_4_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_4_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_5_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_5_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_6:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_6;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_6_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_6_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEGATIVE_7:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_7;
                        break;
                    case EXPOSURE_LEVEL_TYPE.NEUTRAL_0:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEUTRAL_0;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_0_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_0_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_1:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_1;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_1_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_1_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_2:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_2;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_2_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_2_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_3:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_3;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_3_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_3_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_4:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_4;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_4_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_4_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_5_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_5_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_6:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_6;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_6_5:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_6_5;
                        break;
                    case EXPOSURE_LEVEL_TYPE.POSITIVE_7:
                        comSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_7;
                        break;
                }

                // Sending size mirrors original size but has no rotated _R variants and adds
                // SAME_AS_ORIGINAL.
                if (info.sending_job_settings.common_settings.sending_sizeSpecified)
                {
                    switch (info.sending_job_settings.common_settings.sending_size)
                    {
                        case SENDING_SIZE_TYPE._11_X_15:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize._11_X_15;
                            break;
                        case SENDING_SIZE_TYPE._16K:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize._16K;
                            break;
                        case SENDING_SIZE_TYPE._8_5_X_13_5:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize._8_5_X_13_5;
                            break;
                        case SENDING_SIZE_TYPE._8K:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize._8K;
                            break;
                        case SENDING_SIZE_TYPE.A3:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.A3;
                            break;
                        case SENDING_SIZE_TYPE.A4:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.A4;
                            break;
                        case SENDING_SIZE_TYPE.A5:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.A5;
                            break;
                        case SENDING_SIZE_TYPE.A6:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.A6;
                            break;
                        case SENDING_SIZE_TYPE.B4:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.B4;
                            break;
                        case SENDING_SIZE_TYPE.B5:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.B5;
                            break;
                        case SENDING_SIZE_TYPE.B5_ISO:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.B5_ISO;
                            break;
                        case SENDING_SIZE_TYPE.B6:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.B6;
                            break;
                        case SENDING_SIZE_TYPE.ENVELOPE_10:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_10;
                            break;
                        case SENDING_SIZE_TYPE.ENVELOPE_6:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_6;
                            break;
                        case SENDING_SIZE_TYPE.ENVELOPE_9:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_9;
                            break;
                        case SENDING_SIZE_TYPE.ENVELOPE_C5:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_C5;
                            break;
                        case SENDING_SIZE_TYPE.ENVELOPE_DL:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_DL;
                            break;
                        case SENDING_SIZE_TYPE.ENVELOPE_MONARCH:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_MONARCH;
                            break;
                        case SENDING_SIZE_TYPE.EXECUTIVE:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.EXECUTIVE;
                            break;
                        case SENDING_SIZE_TYPE.FOLIO:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.FOLIO;
                            break;
                        case SENDING_SIZE_TYPE.HAGAKI:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.HAGAKI;
                            break;
                        case SENDING_SIZE_TYPE.LEDGER:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.LEDGER;
                            break;
                        case SENDING_SIZE_TYPE.LEGAL:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.LEGAL;
                            break;
                        case SENDING_SIZE_TYPE.LETTER:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.LETTER;
                            break;
                        case SENDING_SIZE_TYPE.OFICIO_II:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.OFICIO_II;
                            break;
                        case SENDING_SIZE_TYPE.OUFUKU_HAGAKI:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.OUFUKU_HAGAKI;
                            break;
                        case SENDING_SIZE_TYPE.SAME_AS_ORIGINAL:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.SAME_AS_ORIGINAL;
                            break;
                        case SENDING_SIZE_TYPE.STATEMENT:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.STATEMENT;
                            break;
                        case SENDING_SIZE_TYPE.YOUKEI_2:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.YOUKEI_2;
                            break;
                        case SENDING_SIZE_TYPE.YOUKEI_4:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.YOUKEI_4;
                            break;
                        default:
                            comSetting.sendingSize = WorkflowSettingsValue.SendingSize.NotSet;
                            break;
                    }
                }
                else
                {
                    comSetting.sendingSize = WorkflowSettingsValue.SendingSize.NotSet;
                }


                // The common settings object is attached only after all its fields have been
                // filled.
                slot.CommonSettingsData = comSetting;

                // Black and White
                WorkflowSettingsValue.BlackAndWhite blackAndWhite = new WorkflowSettingsValue.BlackAndWhite();
                // The black-and-white and color parts each keep their own file type and use the
                // same four-value mapping, in which HIGH_COMPRESSION_PDF becomes
                // HIGHCOMPRESSEDPDF.
                if (info.sending_job_settings.black_and_white.file_typeSpecified)
                {
                    switch (info.sending_job_settings.black_and_white.file_type)
                    {
                        case FILE_TYPE.HIGH_COMPRESSION_PDF:
                            blackAndWhite.fileType = WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF;
                            break;
                        case FILE_TYPE.JPEG:
                            blackAndWhite.fileType = WorkflowSettingsValue.FileType.JPEG;
                            break;
                        case FILE_TYPE.PDF:
                            blackAndWhite.fileType = WorkflowSettingsValue.FileType.PDF;
                            break;
                        case FILE_TYPE.TIFF:
                            blackAndWhite.fileType = WorkflowSettingsValue.FileType.TIFF;
                            break;
                        default:
                            blackAndWhite.fileType = WorkflowSettingsValue.FileType.NotSet;
                            break;
                    }
                }
                else
                {
                    blackAndWhite.fileType = WorkflowSettingsValue.FileType.NotSet;
                }
                // Original image uses four values, FOR_OCR, PHOTO, TEXT and TEXT_AND_PHOTO, in
                // both the black-and-white and the color parts.
                if (info.sending_job_settings.black_and_white.original_imageSpecified)
                {
                    switch (info.sending_job_settings.black_and_white.original_image)
                    {
                        case ORIGINAL_IMAGE_TYPE.FOR_OCR:
                            blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.FOR_OCR;
                            break;
                        case ORIGINAL_IMAGE_TYPE.PHOTO:
                            blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.PHOTO;
                            break;
                        case ORIGINAL_IMAGE_TYPE.TEXT:
                            blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.TEXT;
                            break;
                        case ORIGINAL_IMAGE_TYPE.TEXT_AND_PHOTO:
                            blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                            break;
                        default:
                            blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                            break;
                    }
                }
                else
                {
                    blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                }
                slot.BlackAndWhiteData = blackAndWhite;

                // Color and Grayscale
                WorkflowSettingsValue.ColorGrayscale colGray = new WorkflowSettingsValue.ColorGrayscale();
                if (info.sending_job_settings.color_grayscale_mode.file_typeSpecified)
                {
                    switch (info.sending_job_settings.color_grayscale_mode.file_type)
                    {
                        case FILE_TYPE.HIGH_COMPRESSION_PDF:
                            colGray.fileType = WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF;
                            break;
                        case FILE_TYPE.JPEG:
                            colGray.fileType = WorkflowSettingsValue.FileType.JPEG;
                            break;
                        case FILE_TYPE.PDF:
                            colGray.fileType = WorkflowSettingsValue.FileType.PDF;
                            break;
                        case FILE_TYPE.TIFF:
                            colGray.fileType = WorkflowSettingsValue.FileType.TIFF;
                            break;
                        default:
                            colGray.fileType = WorkflowSettingsValue.FileType.NotSet;
                            break;
                    }
                }
                else
                {
                    colGray.fileType = WorkflowSettingsValue.FileType.NotSet;
                }
                // jpeg_image has five levels, POSITIVE_1 to POSITIVE_5, each copied to the member
                // of the same name.
                if (info.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified)
                {
                    switch (info.sending_job_settings.color_grayscale_mode.jpeg_image)
                    {
                        case JPEG_IMAGE_TYPE.POSITIVE_1:
                            colGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_1;
                            break;
                        case JPEG_IMAGE_TYPE.POSITIVE_2:
                            colGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_2;
                            break;
                        case JPEG_IMAGE_TYPE.POSITIVE_3:
                            colGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_3;
                            break;
                        case JPEG_IMAGE_TYPE.POSITIVE_4:
                            colGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_4;
                            break;
                        case JPEG_IMAGE_TYPE.POSITIVE_5:
                            colGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_5;
                            break;
                        default:
                            colGray.jpegImage = WorkflowSettingsValue.JpegImage.NotSet;
                            break;
                    }
                }
                else
                {
                    colGray.jpegImage = WorkflowSettingsValue.JpegImage.NotSet;
                }
                if (info.sending_job_settings.color_grayscale_mode.original_imageSpecified)
                {
                    switch (info.sending_job_settings.color_grayscale_mode.original_image)
                    {
                        case ORIGINAL_IMAGE_TYPE.FOR_OCR:
                            colGray.originalImage = WorkflowSettingsValue.OriginalImage.FOR_OCR;
                            break;
                        case ORIGINAL_IMAGE_TYPE.PHOTO:
                            colGray.originalImage = WorkflowSettingsValue.OriginalImage.PHOTO;
                            break;
                        case ORIGINAL_IMAGE_TYPE.TEXT:
                            colGray.originalImage = WorkflowSettingsValue.OriginalImage.TEXT;
                            break;
                        case ORIGINAL_IMAGE_TYPE.TEXT_AND_PHOTO:
                            colGray.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                            break;
                        default:
                            colGray.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                            break;
                    }
                }
                slot.ColorGrayscaleData = colGray;
               
                // set Password here
                slot.SharePassword = info.password;

                // The share password is taken from info.password as sent, and then the finished
                // slot is appended in reply order.
                workflowList.Add(slot);    // Add the workflow
            }
        }

        /// <summary>
        /// Builds a complete SENDING_WORKFLOW_INFORMATION_ENTRY from a value object, for both add
        /// and update: common part, share password, index items, destination and scan settings.
        /// Each value-object enum is translated to its WSDL counterpart with the Specified flag
        /// set, while NotSet and unknown values clear the flag so the value is not sent. Every
        /// sub-entry of req is newly created here.
        /// </summary>
        private void GetSoapDatafromWorkflowData(SELLELOR.Controller.SoapController.ValueObject.WorkflowSettingsValue data, ref SENDING_WORKFLOW_INFORMATION_ENTRY req)
        {
            // The index-item entries gathered here become req.workflow_settings once the loop
            // ends.
            List<WORKFLOW_SETTINGS_ENTRY> workflows = new List<WORKFLOW_SETTINGS_ENTRY>();
            // A buffer reused for the select-item choices. It is cleared after each use.
            List<string> strList = new List<string>();

            // Receives the encrypted share password and, later, the encrypted login password.
            string sEncPwd;

            // create common entry
            SENDING_WORKFLOW_COMMON_ENTRY common = new SENDING_WORKFLOW_COMMON_ENTRY();
            // The common entry is attached first and then filled through req.common.
            req.common = common;
            req.common.id = data.WorkflowNumber;
            // An id of 0 counts as no id: WorkflowNumber 0 sends no id, and WorkflowNumber 9 sends
            // 9. SetWorkflowData clears the flag again after this call.
            if (data.WorkflowNumber != 0)
            {
                req.common.idSpecified = true;
            }
            else
            {
                req.common.idSpecified = false;
            }
            // The name and owner are copied as given, null included.
            req.common.workflow_name = data.WorkflowName;
            req.common.owner_name = data.OwnerName;
            // Owner type is never sent from here. The flag is cleared whatever data.OwnerTypeData
            // holds.
            req.common.owner_typeSpecified = false; // this item does not used for threr request


            // Publicity NotSet or an unknown value sends nothing. None sends NOT_PUBLISH and
            // Published sends PUBLISH.
            switch (data.PublicityData)
            {
                case WorkflowSettingsValue.Publicity.NotSet:
                   req.common.published_settingSpecified = false;
                   break;
                case WorkflowSettingsValue.Publicity.None:
                   req.common.published_settingSpecified = true;
                   req.common.published_setting = PUBLICITY_TYPE.NOT_PUBLISH;
                   break;
                case WorkflowSettingsValue.Publicity.Published:
                   req.common.published_settingSpecified = true;
                   req.common.published_setting = PUBLICITY_TYPE.PUBLISH;
                   break;
                default:
                   req.common.published_settingSpecified = false;
                   break;
            }

            // A non-empty share password is encrypted with the one-argument form, and null or
            // empty becomes an empty string. req.password is therefore never null after this step,
            // although UpdateWorkflowData may set it to null afterwards.
            if (data.SharePassword != null && data.SharePassword.Length != 0)
            {
                PasswordEncrypt pass = new PasswordEncrypt();
                sEncPwd = pass.getPasswordString(data.SharePassword);
                req.password = sEncPwd;
            }
            else
            {
                req.password = string.Empty;
            }

            // create Workflow Item entry
            foreach (WorkflowSettingsValue.WorkflowData flow in data.WorkFlowList)
            {
                // A fresh entry is created for each item. Its name and message are copied after
                // the category switch, whatever the category.
                WORKFLOW_SETTINGS_ENTRY ent = new WORKFLOW_SETTINGS_ENTRY();
                switch (flow.indexCategory)
                {
                    case WorkflowSettingsValue.IndexCategory.NotSet:
                        ent.index_item_typeSpecified = false;
                        break;
                    case WorkflowSettingsValue.IndexCategory.EnterComment:
                        ent.index_item_typeSpecified = true;
                        ent.index_item_type = INDEX_ITEM_TYPE.INPUT_COMMENT;
                        break;
                    case WorkflowSettingsValue.IndexCategory.EnterNumber:
                        ent.index_item_typeSpecified = true;
                        ent.index_item_type = INDEX_ITEM_TYPE.INPUT_NUMERICAL_VALUE;
                        break;
                    case WorkflowSettingsValue.IndexCategory.ItemSelection:
                        ent.index_item_typeSpecified = true;
                        ent.index_item_type = INDEX_ITEM_TYPE.SELECT_ITEM;
                        // Only item selection builds a property block. The other categories leave
                        // ent.property unset.
                        PROPERTY_ENTRY pro = new PROPERTY_ENTRY();
                        SELECT_ITEM_PROPERTY_ENTRY propEnt = new SELECT_ITEM_PROPERTY_ENTRY();

                        // NotSet clears the flag, while On and Off set it with the matching value.
                        // The same shape repeats for at_least_one_item and allow_new_item.
                        if (flow.bMultipleSelected == WorkflowSettingsValue.OnOff.NotSet)
                        {
                            propEnt.multiple_item_selectedSpecified = false;
                        }
                        else if (flow.bMultipleSelected == WorkflowSettingsValue.OnOff.On)
                        {
                            propEnt.multiple_item_selectedSpecified = true;
                            propEnt.multiple_item_selected = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON;
                        }
                        else if (flow.bMultipleSelected == WorkflowSettingsValue.OnOff.Off)
                        {
                            propEnt.multiple_item_selectedSpecified = true;
                            propEnt.multiple_item_selected = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.OFF;
                        }
                        if (flow.bMustSelect == WorkflowSettingsValue.OnOff.NotSet)
                        {
                            propEnt.at_least_one_itemSpecified = false;
                        }
                        else if (flow.bMustSelect == WorkflowSettingsValue.OnOff.On)
                        {
                            propEnt.at_least_one_itemSpecified = true;
                            propEnt.at_least_one_item = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON;
                        }
                        else if (flow.bMustSelect == WorkflowSettingsValue.OnOff.Off)
                        {
                            propEnt.at_least_one_itemSpecified = true;
                            propEnt.at_least_one_item = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.OFF;
                        }
                        if (flow.bNewItem == WorkflowSettingsValue.OnOff.NotSet)
                        {
                            propEnt.allow_new_itemSpecified = false;
                        }
                        else if (flow.bNewItem == WorkflowSettingsValue.OnOff.On)
                        {
                            propEnt.allow_new_itemSpecified = true;
                            propEnt.allow_new_item = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON;
                        }
                        else if (flow.bNewItem == WorkflowSettingsValue.OnOff.Off)
                        {
                            propEnt.allow_new_itemSpecified = true;
                            propEnt.allow_new_item = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.OFF;
                        }

                        // flow.itemDataList is iterated directly, so an item-selection entry needs
                        // a non-null list.
                        foreach (string s in flow.itemDataList)
                        {
                            strList.Add(s);
                        }
                        // ToArray copies the choices into a new array, so clearing the shared
                        // buffer right after leaves this entry's list intact and empties the
                        // buffer for the next item-selection entry.
                        propEnt.item_list = strList.ToArray();
                        strList.Clear();

                        pro.select_item_property = propEnt;
                        ent.property = pro;
                        break;
                    case WorkflowSettingsValue.IndexCategory.SettingDataAndTime:
                        ent.index_item_typeSpecified = true;
                        ent.index_item_type = INDEX_ITEM_TYPE.SET_DATE;
                        break;
                    default:
                        ent.index_item_typeSpecified = false;
                        break;
                }
                // The name and message are copied as given, null included.
                ent.index_item_name = flow.sItemName;
                ent.message = flow.sInstructionMessage;
                workflows.Add(ent);
            }
            // An empty WorkFlowList gives an empty array rather than null.
            req.workflow_settings = workflows.ToArray();

            // create Destination entry
            {
                // create Destination
                DESTINATION_ENTRY des = new DESTINATION_ENTRY();
                // The destination entry is attached first and then filled through
                // req.destination_settings.
                req.destination_settings = des;

                // The server name, folder path and login name are copied as given.
                req.destination_settings.server_name = data.IPAddress;
                req.destination_settings.file_path = data.ShareFolder;
                req.destination_settings.login_name = data.LoginUserName;
                // The login password is always passed to the one-argument encryptor, whatever its
                // value. UpdateWorkflowData can replace the result with null afterwards.
                PasswordEncrypt pass = new PasswordEncrypt();
                sEncPwd = pass.getPasswordString(data.LoginPassword);
                req.destination_settings.login_password = sEncPwd;

               // create SendingSettings  
               {
                   // The sending job settings and their three sub-entries are created and attached
                   // before any switch runs. Each switch writes through req.sending_job_settings
                   // and its children, and those would be null references otherwise.
                   SENDING_JOB_SETTINGS_ENTRY send = new SENDING_JOB_SETTINGS_ENTRY();

                   // create CommonSetting
                   COMMON_SETTINGS_ENTRY comEnt = new COMMON_SETTINGS_ENTRY();

                   // create Black and White
                   BLACK_AND_WHITE_MODE_ENTRY blEnt = new BLACK_AND_WHITE_MODE_ENTRY();

                   //create Color Gray
                   COLOR_GRAYSCALE_MODE_ENTRY colEnt = new COLOR_GRAYSCALE_MODE_ENTRY();

                   send.common_settings = comEnt;
                   send.black_and_white = blEnt;
                   send.color_grayscale_mode = colEnt;
                   req.sending_job_settings = send;


                   // Image mode NotSet or an unknown value clears image_modeSpecified. The six
                   // named modes map one to one.
                   switch (data.ImageModeData)
                   {
                       case WorkflowSettingsValue.ImageMode.NotSet:
                           req.sending_job_settings.image_modeSpecified = false;
                           break;
                       case WorkflowSettingsValue.ImageMode.Auto:
                           req.sending_job_settings.image_modeSpecified = true;
                           req.sending_job_settings.image_mode = IMAGE_MODE_TYPE.AUTO;
                           break;
                       case WorkflowSettingsValue.ImageMode.AutoBlackAndWhite:
                           req.sending_job_settings.image_modeSpecified = true;
                           req.sending_job_settings.image_mode = IMAGE_MODE_TYPE.AUTO_BLACK_AND_WHITE;
                           break;
                       case WorkflowSettingsValue.ImageMode.AutoGrayScale:
                           req.sending_job_settings.image_modeSpecified = true;
                           req.sending_job_settings.image_mode = IMAGE_MODE_TYPE.AUTO_GRAYSCALE;
                           break;
                       case WorkflowSettingsValue.ImageMode.BlackAndWhite:
                           req.sending_job_settings.image_modeSpecified = true;
                           req.sending_job_settings.image_mode = IMAGE_MODE_TYPE.BLACK_AND_WHITE;
                           break;
                       case WorkflowSettingsValue.ImageMode.FullColor:
                           req.sending_job_settings.image_modeSpecified = true;
                           req.sending_job_settings.image_mode = IMAGE_MODE_TYPE.FULL_COLOR;
                           break;
                       case WorkflowSettingsValue.ImageMode.GrayScale:
                           req.sending_job_settings.image_modeSpecified = true;
                           req.sending_job_settings.image_mode = IMAGE_MODE_TYPE.GRAYSCALE;
                           break;
                       default:
                           req.sending_job_settings.image_modeSpecified = false;
                           break;
                   }

                   //common setting
                   switch (data.CommonSettingsData.resolution)
                   {
                       // Resolution follows the same pattern, where NotSet clears the flag and a
                       // value sets it; for example, Resolution600X600 sets the flag and
                       // RESOLUTION_600X600.
                       case WorkflowSettingsValue.Resolution.NotSet:
                           req.sending_job_settings.common_settings.resolutionSpecified = false;
                           break;
                       case WorkflowSettingsValue.Resolution.Resolution200X100:
                           req.sending_job_settings.common_settings.resolutionSpecified = true;
                           req.sending_job_settings.common_settings.resolution = SCAN_RESOLUTION_TYPE.RESOLUTION_200X100;
                           break;
                       case WorkflowSettingsValue.Resolution.Resolution200X200:
                           req.sending_job_settings.common_settings.resolutionSpecified = true;
                           req.sending_job_settings.common_settings.resolution = SCAN_RESOLUTION_TYPE.RESOLUTION_200X200;
                           break;
                       case WorkflowSettingsValue.Resolution.Resolution200X400:
                           req.sending_job_settings.common_settings.resolutionSpecified = true;
                           req.sending_job_settings.common_settings.resolution = SCAN_RESOLUTION_TYPE.RESOLUTION_200X400;
                           break;
                       case WorkflowSettingsValue.Resolution.Resolution300X300:
                           req.sending_job_settings.common_settings.resolutionSpecified = true;
                           req.sending_job_settings.common_settings.resolution = SCAN_RESOLUTION_TYPE.RESOLUTION_300X300;
                           break;
                       case WorkflowSettingsValue.Resolution.Resolution400X400:
                           req.sending_job_settings.common_settings.resolutionSpecified = true;
                           req.sending_job_settings.common_settings.resolution = SCAN_RESOLUTION_TYPE.RESOLUTION_400X400;
                           break;
                       case WorkflowSettingsValue.Resolution.Resolution600X600:
                           req.sending_job_settings.common_settings.resolutionSpecified = true;
                           req.sending_job_settings.common_settings.resolution = SCAN_RESOLUTION_TYPE.RESOLUTION_600X600;
                           break;
                       default:
                           req.sending_job_settings.common_settings.resolutionSpecified = false;
                           break;
                   }
                   // An OnOff value other than NotSet, On or Off matches no branch and leaves the
                   // flag as the newly created entry had it.
                   if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.NotSet)
                   {
                       req.sending_job_settings.common_settings.output_per_pageSpecified = false;
                   }
                   else if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.On)
                   {
                       req.sending_job_settings.common_settings.output_per_pageSpecified = true;
                       req.sending_job_settings.common_settings.output_per_page = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON;
                   }
                   else if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.Off)
                   {
                       req.sending_job_settings.common_settings.output_per_pageSpecified = true;
                       req.sending_job_settings.common_settings.output_per_page = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.OFF;
                   }

                   // file_name has no flag and is copied as is, null included.
                   req.sending_job_settings.common_settings.file_name = data.CommonSettingsData.sFileName;

                   // Continuous scan uses the same three-branch OnOff mapping as output per page.
                   if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.NotSet)
                   {
                       req.sending_job_settings.common_settings.continuous_scan_modeSpecified = false;
                   }
                   else if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.On)
                   {
                       req.sending_job_settings.common_settings.continuous_scan_modeSpecified = true;
                       req.sending_job_settings.common_settings.continuous_scan_mode = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.ON;
                   }
                   else if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.Off)
                   {
                       req.sending_job_settings.common_settings.continuous_scan_modeSpecified = true;
                       req.sending_job_settings.common_settings.continuous_scan_mode = SELLELOR.Controller.SoapController.WSDLDataType.ON_OFF_TYPE.OFF;
                   }

                   // Each original size is written with its flag set, and NotSet or an unknown
                   // value clears the flag. The pairs match the read mapping in
                   // GetWorkflowDetailDataListfromSoapData.
                   switch (data.CommonSettingsData.originalSize)
                   {
                       case WorkflowSettingsValue.OriginalSize.NotSet:
                           req.sending_job_settings.common_settings.original_sizeSpecified = false;
                           break;
                       case WorkflowSettingsValue.OriginalSize._11_X_15:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE._11_X_15;
                           break;
                       case WorkflowSettingsValue.OriginalSize._16K:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE._16K;
                           break;
                       case WorkflowSettingsValue.OriginalSize._16K_R:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE._16K_R;
                           break;
                       case WorkflowSettingsValue.OriginalSize._8_5_X_13_5:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE._8_5_X_13_5;
                           break;
                       case WorkflowSettingsValue.OriginalSize._8K:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE._8K;
                           break;
                       case WorkflowSettingsValue.OriginalSize.A3:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.A3;
                           break;
                       case WorkflowSettingsValue.OriginalSize.A4:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.A4;
                           break;
                       case WorkflowSettingsValue.OriginalSize.A4_R:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.A4_R;
                           break;
                       case WorkflowSettingsValue.OriginalSize.A5:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.A5;
                           break;
                       case WorkflowSettingsValue.OriginalSize.A5_R:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.A5_R;
                           break;
                       case WorkflowSettingsValue.OriginalSize.A6:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.A6;
                           break;
                       case WorkflowSettingsValue.OriginalSize.Auto:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.AUTO;
                           break;
                       case WorkflowSettingsValue.OriginalSize.B4:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.B4;
                           break;
                       case WorkflowSettingsValue.OriginalSize.B5:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.B5;
                           break;
                       case WorkflowSettingsValue.OriginalSize.B5_ISO:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.B5_ISO;
                           break;
                       case WorkflowSettingsValue.OriginalSize.B5_R:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.B5_R;
                           break;
                       case WorkflowSettingsValue.OriginalSize.B6:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.B6;
                           break;
                       case WorkflowSettingsValue.OriginalSize.B6_R:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.B6_R;
                           break;
                       case WorkflowSettingsValue.OriginalSize.CUSTOM:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.CUSTOM;
                           break;
                       case WorkflowSettingsValue.OriginalSize.ENVELOPE_10:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.ENVELOPE_10;
                           break;
                       case WorkflowSettingsValue.OriginalSize.ENVELOPE_6:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.ENVELOPE_6;
                           break;
                       case WorkflowSettingsValue.OriginalSize.ENVELOPE_9:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.ENVELOPE_9;
                           break;
                       case WorkflowSettingsValue.OriginalSize.ENVELOPE_C5:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.ENVELOPE_C5;
                           break;
                       case WorkflowSettingsValue.OriginalSize.ENVELOPE_DL:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.ENVELOPE_DL;
                           break;
                       case WorkflowSettingsValue.OriginalSize.ENVELOPE_MONARCH:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.ENVELOPE_MONARCH;
                           break;
                       case WorkflowSettingsValue.OriginalSize.EXECUTIVE:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.EXECUTIVE;
                           break;
                       case WorkflowSettingsValue.OriginalSize.FOLIO:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.FOLIO;
                           break;
                       case WorkflowSettingsValue.OriginalSize.HAGAKI:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.HAGAKI;
                           break;
                       case WorkflowSettingsValue.OriginalSize.LEDGER:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.LEDGER;
                           break;
                       case WorkflowSettingsValue.OriginalSize.LEGAL:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.LEGAL;
                           break;
                       case WorkflowSettingsValue.OriginalSize.LETTER:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.LETTER;
                           break;
                       case WorkflowSettingsValue.OriginalSize.LETTER_R:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.LETTER_R;
                           break;
                       case WorkflowSettingsValue.OriginalSize.OFICIO_II:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.OFICIO_II;
                           break;
                       case WorkflowSettingsValue.OriginalSize.OUFUKU_HAGAKI:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.OUFUKU_HAGAKI;
                           break;
                       case WorkflowSettingsValue.OriginalSize.STATEMENT:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.STATEMENT;
                           break;
                       case WorkflowSettingsValue.OriginalSize.STATEMENT_R:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.STATEMENT_R;
                           break;
                       case WorkflowSettingsValue.OriginalSize.YOUKEI_2:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.YOUKEI_2;
                           break;
                       case WorkflowSettingsValue.OriginalSize.YOUKEI_4:
                           req.sending_job_settings.common_settings.original_sizeSpecified = true;
                           req.sending_job_settings.common_settings.original_size = ORIGINAL_SIZE_TYPE.YOUKEI_4;
                           break;
                       default:
                           req.sending_job_settings.common_settings.original_sizeSpecified = false;
                           break;
                   }
                   // Orientation writes TOP_EDGE_LEFT or TOP_EDGE_TOP with the flag set. Anything
                   // else clears the flag.
                   switch (data.CommonSettingsData.originalOrientation)
                   {
                       case WorkflowSettingsValue.OriginalOrientation.NotSet:
                           req.sending_job_settings.common_settings.original_orientationSpecified = false;
                           break;
                       case WorkflowSettingsValue.OriginalOrientation.TopEdgeLeft:
                           req.sending_job_settings.common_settings.original_orientationSpecified = true;
                           req.sending_job_settings.common_settings.original_orientation = ORIGINAL_ORIENTATION_TYPE.TOP_EDGE_LEFT;
                           break;
                       case WorkflowSettingsValue.OriginalOrientation.TopEdgeTop:
                           req.sending_job_settings.common_settings.original_orientationSpecified = true;
                           req.sending_job_settings.common_settings.original_orientation = ORIGINAL_ORIENTATION_TYPE.TOP_EDGE_TOP;
                           break;
                       default:
                           req.sending_job_settings.common_settings.original_orientationSpecified = false;
                           break;
                   }
                   // Duplex writes BOOK, DUPLEX or SIMPLEX with the flag set. NotSet or an unknown
                   // value clears it.
                   switch (data.CommonSettingsData.duplexMode)
                   {
                       case WorkflowSettingsValue.DuplexMode.NotSet:
                           req.sending_job_settings.common_settings.duplex_modeSpecified = false;
                           break;
                       case WorkflowSettingsValue.DuplexMode.Book:
                           req.sending_job_settings.common_settings.duplex_modeSpecified = true;
                           req.sending_job_settings.common_settings.duplex_mode = DUPLEX_MODE_TYPE.BOOK;
                           break;
                       case WorkflowSettingsValue.DuplexMode.Duplex:
                           req.sending_job_settings.common_settings.duplex_modeSpecified = true;
                           req.sending_job_settings.common_settings.duplex_mode = DUPLEX_MODE_TYPE.DUPLEX;
                           break;
                       case WorkflowSettingsValue.DuplexMode.Simplex:
                           req.sending_job_settings.common_settings.duplex_modeSpecified = true;
                           req.sending_job_settings.common_settings.duplex_mode = DUPLEX_MODE_TYPE.SIMPLEX;
                           break;
                       default:
                           req.sending_job_settings.common_settings.duplex_modeSpecified = false;
                           break;
                   }

                   // exposure_level has no flag and is always part of the entry. A value with no
                   // case here leaves the field as the new entry had it.
                   switch (data.CommonSettingsData.exposureLevel)
                   {

                       case WorkflowSettingsValue.ExposureLevel.AUTO:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.AUTO;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_0_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_0_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_1:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_1;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_1_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_1_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_2:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_2;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_2_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_2_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_3:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_3;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_3_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_3_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_4:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_4;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_4_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_4_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_5_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_5_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_6:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_6;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_6_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_6_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEGATIVE_7:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEGATIVE_7;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.NEUTRAL_0:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.NEUTRAL_0;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_0_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_0_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_1:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_1;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_1_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_1_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_2:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_2;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_2_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_2_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_3:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_3;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_3_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_3_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_4:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_4;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_4_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_4_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_5_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_5_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_6:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_6;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_6_5:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_6_5;
                           break;
                       case WorkflowSettingsValue.ExposureLevel.POSITIVE_7:
                           req.sending_job_settings.common_settings.exposure_level = EXPOSURE_LEVEL_TYPE.POSITIVE_7;
                           break;
                   }

                   // Sending size uses the same pairs as the read side, including
                   // SAME_AS_ORIGINAL, and NotSet or an unknown value clears the flag.
                   switch (data.CommonSettingsData.sendingSize)
                   {
                       case WorkflowSettingsValue.SendingSize.NotSet:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = false;
                           break;
                       case WorkflowSettingsValue.SendingSize._11_X_15:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE._11_X_15;
                           break;
                       case WorkflowSettingsValue.SendingSize._16K:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE._16K;
                           break;
                       case WorkflowSettingsValue.SendingSize._8_5_X_13_5:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE._8_5_X_13_5;
                           break;
                       case WorkflowSettingsValue.SendingSize._8K:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE._8K;
                           break;
                       case WorkflowSettingsValue.SendingSize.A3:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.A3;
                           break;
                       case WorkflowSettingsValue.SendingSize.A4:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.A4;
                           break;
                       case WorkflowSettingsValue.SendingSize.A5:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.A5;
                           break;
                       case WorkflowSettingsValue.SendingSize.A6:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.A6;
                           break;
                       case WorkflowSettingsValue.SendingSize.B4:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.B4;
                           break;
                       case WorkflowSettingsValue.SendingSize.B5:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.B5;
                           break;
                       case WorkflowSettingsValue.SendingSize.B5_ISO:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.B5_ISO;
                           break;
                       case WorkflowSettingsValue.SendingSize.B6:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.B6;
                           break;
                       case WorkflowSettingsValue.SendingSize.ENVELOPE_10:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.ENVELOPE_10;
                           break;
                       case WorkflowSettingsValue.SendingSize.ENVELOPE_6:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.ENVELOPE_6;
                           break;
                       case WorkflowSettingsValue.SendingSize.ENVELOPE_9:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.ENVELOPE_9;
                           break;
                       case WorkflowSettingsValue.SendingSize.ENVELOPE_C5:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.ENVELOPE_C5;
                           break;
                       case WorkflowSettingsValue.SendingSize.ENVELOPE_DL:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.ENVELOPE_DL;
                           break;
                       case WorkflowSettingsValue.SendingSize.ENVELOPE_MONARCH:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.ENVELOPE_MONARCH;
                           break;
                       case WorkflowSettingsValue.SendingSize.EXECUTIVE:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.EXECUTIVE;
                           break;
                       case WorkflowSettingsValue.SendingSize.FOLIO:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.FOLIO;
                           break;
                       case WorkflowSettingsValue.SendingSize.HAGAKI:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.HAGAKI;
                           break;
                       case WorkflowSettingsValue.SendingSize.LEDGER:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.LEDGER;
                           break;
                       case WorkflowSettingsValue.SendingSize.LEGAL:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.LEGAL;
                           break;
                       case WorkflowSettingsValue.SendingSize.LETTER:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.LETTER;
                           break;
                       case WorkflowSettingsValue.SendingSize.OFICIO_II:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.OFICIO_II;
                           break;
                       case WorkflowSettingsValue.SendingSize.OUFUKU_HAGAKI:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.OUFUKU_HAGAKI;
                           break;
                       case WorkflowSettingsValue.SendingSize.SAME_AS_ORIGINAL:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.SAME_AS_ORIGINAL;
                           break;
                       case WorkflowSettingsValue.SendingSize.STATEMENT:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.STATEMENT;
                           break;
                       case WorkflowSettingsValue.SendingSize.YOUKEI_2:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.YOUKEI_2;
                           break;
                       case WorkflowSettingsValue.SendingSize.YOUKEI_4:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                           req.sending_job_settings.common_settings.sending_size = SENDING_SIZE_TYPE.YOUKEI_4;
                           break;
                       default:
                           req.sending_job_settings.common_settings.sending_sizeSpecified = false;
                           break;
                   }


                   // The black-and-white file type and original image, then the color part's file
                   // type, JPEG level and original image, all follow the same flag rule.
                   switch (data.BlackAndWhiteData.fileType)
                   {
                       case WorkflowSettingsValue.FileType.NotSet:
                           req.sending_job_settings.black_and_white.file_typeSpecified = false;
                           break;
                       case WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF:
                           req.sending_job_settings.black_and_white.file_typeSpecified = true;
                           req.sending_job_settings.black_and_white.file_type = FILE_TYPE.HIGH_COMPRESSION_PDF;
                           break;
                       case WorkflowSettingsValue.FileType.JPEG:
                           req.sending_job_settings.black_and_white.file_typeSpecified = true;
                           req.sending_job_settings.black_and_white.file_type = FILE_TYPE.JPEG;
                           break;
                       case WorkflowSettingsValue.FileType.PDF:
                           req.sending_job_settings.black_and_white.file_typeSpecified = true;
                           req.sending_job_settings.black_and_white.file_type = FILE_TYPE.PDF;
                           break;
                       case WorkflowSettingsValue.FileType.TIFF:
                           req.sending_job_settings.black_and_white.file_typeSpecified = true;
                           req.sending_job_settings.black_and_white.file_type = FILE_TYPE.TIFF;
                           break;
                       default:
                           req.sending_job_settings.black_and_white.file_typeSpecified = false;
                           break;
                   }
                   // Black-and-white original image: FOR_OCR, PHOTO, TEXT or TEXT_AND_PHOTO with
                   // the flag set, or no value.
                   switch (data.BlackAndWhiteData.originalImage)
                   {
                       case WorkflowSettingsValue.OriginalImage.NotSet:
                           req.sending_job_settings.black_and_white.original_imageSpecified = false;
                           break;
                       case WorkflowSettingsValue.OriginalImage.FOR_OCR:
                           req.sending_job_settings.black_and_white.original_imageSpecified = true;
                           req.sending_job_settings.black_and_white.original_image = ORIGINAL_IMAGE_TYPE.FOR_OCR;
                           break;
                       case WorkflowSettingsValue.OriginalImage.PHOTO:
                           req.sending_job_settings.black_and_white.original_imageSpecified = true;
                           req.sending_job_settings.black_and_white.original_image = ORIGINAL_IMAGE_TYPE.PHOTO;
                           break;
                       case WorkflowSettingsValue.OriginalImage.TEXT:
                           req.sending_job_settings.black_and_white.original_imageSpecified = true;
                           req.sending_job_settings.black_and_white.original_image = ORIGINAL_IMAGE_TYPE.TEXT;
                           break;
                       case WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO:
                           req.sending_job_settings.black_and_white.original_imageSpecified = true;
                           req.sending_job_settings.black_and_white.original_image = ORIGINAL_IMAGE_TYPE.TEXT_AND_PHOTO;
                           break;
                       default:
                           req.sending_job_settings.black_and_white.original_imageSpecified = false;
                           break;
                   }

                   // The color file type uses the same four-value mapping as black-and-white, with
                   // HIGHCOMPRESSEDPDF becoming HIGH_COMPRESSION_PDF.
                   switch (data.ColorGrayscaleData.fileType)
                   {
                       case WorkflowSettingsValue.FileType.NotSet:
                           req.sending_job_settings.color_grayscale_mode.file_typeSpecified = false;
                           break;
                       case WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF:
                           req.sending_job_settings.color_grayscale_mode.file_typeSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.file_type = FILE_TYPE.HIGH_COMPRESSION_PDF;
                           break;
                       case WorkflowSettingsValue.FileType.JPEG:
                           req.sending_job_settings.color_grayscale_mode.file_typeSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.file_type = FILE_TYPE.JPEG;
                           break;
                       case WorkflowSettingsValue.FileType.PDF:
                           req.sending_job_settings.color_grayscale_mode.file_typeSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.file_type = FILE_TYPE.PDF;
                           break;
                       case WorkflowSettingsValue.FileType.TIFF:
                           req.sending_job_settings.color_grayscale_mode.file_typeSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.file_type = FILE_TYPE.TIFF;
                           break;
                       default:
                           req.sending_job_settings.color_grayscale_mode.file_typeSpecified = false;
                           break;
                   }
                   // The JPEG level writes POSITIVE_1 to POSITIVE_5 with the flag set. NotSet or
                   // an unknown value clears it.
                   switch (data.ColorGrayscaleData.jpegImage)
                   {
                       case WorkflowSettingsValue.JpegImage.NotSet:
                           req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = false;
                           break;
                       case WorkflowSettingsValue.JpegImage.POSITIVE_1:
                           req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.jpeg_image = JPEG_IMAGE_TYPE.POSITIVE_1;
                           break;
                       case WorkflowSettingsValue.JpegImage.POSITIVE_2:
                           req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.jpeg_image = JPEG_IMAGE_TYPE.POSITIVE_2;
                           break;
                       case WorkflowSettingsValue.JpegImage.POSITIVE_3:
                           req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.jpeg_image = JPEG_IMAGE_TYPE.POSITIVE_3;
                           break;
                       case WorkflowSettingsValue.JpegImage.POSITIVE_4:
                           req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.jpeg_image = JPEG_IMAGE_TYPE.POSITIVE_4;
                           break;
                       case WorkflowSettingsValue.JpegImage.POSITIVE_5:
                           req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.jpeg_image = JPEG_IMAGE_TYPE.POSITIVE_5;
                           break;
                       default:
                           req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = false;
                           break;
                   }
                   // The color original image is written the same way as the black-and-white one.
                   switch (data.ColorGrayscaleData.originalImage)
                   {
                       case WorkflowSettingsValue.OriginalImage.NotSet:
                           req.sending_job_settings.color_grayscale_mode.original_imageSpecified = false;
                           break;
                       case WorkflowSettingsValue.OriginalImage.FOR_OCR:
                           req.sending_job_settings.color_grayscale_mode.original_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.original_image = ORIGINAL_IMAGE_TYPE.FOR_OCR;
                           break;
                       case WorkflowSettingsValue.OriginalImage.PHOTO:
                           req.sending_job_settings.color_grayscale_mode.original_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.original_image = ORIGINAL_IMAGE_TYPE.PHOTO;
                           break;
                       case WorkflowSettingsValue.OriginalImage.TEXT:
                           req.sending_job_settings.color_grayscale_mode.original_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.original_image = ORIGINAL_IMAGE_TYPE.TEXT;
                           break;
                       case WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO:
                           req.sending_job_settings.color_grayscale_mode.original_imageSpecified = true;
                           req.sending_job_settings.color_grayscale_mode.original_image = ORIGINAL_IMAGE_TYPE.TEXT_AND_PHOTO;
                           break;
                       default:
                           req.sending_job_settings.color_grayscale_mode.original_imageSpecified = false;
                           break;
                   }
               }
            }
        }

        /// <summary>
        /// Builds the update entry from two parts: an identification with the workflow id and its
        /// current password, and a full information entry from the shared converter. The
        /// identification password is encrypted from sOriginalPassword when non-empty and is an
        /// empty string otherwise. The information part carries the new passwords, so a password
        /// change sends the old password for identification and the new one as data.
        /// </summary>
        private void GetSoapDatafromWorkflowDataForUpdate(SELLELOR.Controller.SoapController.ValueObject.WorkflowSettingsValue data, string sOriginalPassword, ref SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY sendingInformation)
        {
            //create identification entry
            SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification = new SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();
            // The id tells the device which workflow to change, so data.WorkflowNumber must be
            // that workflow's id on the device.
            identification.id = data.WorkflowNumber;

            //extract password for identification from UpdateData
            string sEncPwd;
            // Null and empty both lead to an empty string rather than an encrypted value.
            if (sOriginalPassword != null && sOriginalPassword.Length != 0)
            {
                PasswordEncrypt pass = new PasswordEncrypt();
                sEncPwd = pass.getPasswordString(sOriginalPassword);
                identification.password = sEncPwd;
            }
            else
            {
                identification.password = string.Empty;
            }
            // The identification and the information are separate objects, so attaching this one
            // first does not affect how the other is built.
            sendingInformation.identification = identification;

            //create sending information entry
            SENDING_WORKFLOW_INFORMATION_ENTRY information = new SENDING_WORKFLOW_INFORMATION_ENTRY();
            // The converter writes the same WorkflowNumber into information.common, marked present
            // when it is non-zero, so an update with a non-zero id sends it in both parts.
            GetSoapDatafromWorkflowData(data, ref information);
            sendingInformation.information = information;
        }
    }
}
