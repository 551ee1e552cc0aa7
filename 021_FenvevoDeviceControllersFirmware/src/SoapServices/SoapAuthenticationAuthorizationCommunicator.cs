/*
 * Logs in to a device's SOAP authentication service and keeps the returned user token for other
 * SOAP clients, such as the firmware update communicator, to attach to their calls. The
 * constructor builds a service proxy pointed at the configured URI and timeout. LoginSystem first
 * asks for the authentication status and then logs in with the method it reports. Both steps retry
 * while the device answers that it is in deep sleep. Failures surface as exceptions whose message
 * is one of the result constants, and LogoutSystem later uses the stored token to end the session.
 */
using log4net;
using Fenvevo.Core.Adaptors.Soap;
using BRAVALIA.PasswordEncrypt;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization;

namespace Fenvevo.Device.Controllers.FirmwareController.SoapServices
{
	/// <summary>
	/// This class obtains SOAP connect to server and provides authentication methods
	/// </summary>
	public sealed class SoapAuthenticationAuthorizationCommunicator
	{
		/// <summary>
		/// This constant is a annotation of Result as authentication method unexpected.
		/// </summary>
		internal const string RESULT_UNEXPECTED = "exc_unexpected";

		/// <summary>
		/// This constant is a annotation of Result as authentication method fail.
		/// </summary>
		internal const string RESULT_AUTH_FAILED = "auth_fail";

		/// <summary>
		/// Message used when the login fails because of a web timeout or a connection failure
		/// rather than a rejected login.
		/// </summary>
		internal const string RESULT_TIMEOUT = "exc_timeout";

		/// <summary>
		/// Kept so that LogoutSystem can build a new proxy with the same endpoint and timeout, and
		/// so that LoginSystem can read the user and password.
		/// </summary>
		private SoapParams _soapParams;
		/// <summary>
		/// Return the UserToken hold by Communicator.
		/// </summary>
		public USERTOKEN_ENTRY UserToken
        {
			get
            {
				return _userToken;
			}
            private set
            {
                _userToken = value;
            }
		}

		/// <summary>
		/// This field holds the instance of ILog object to use
		/// in logging the debug and error messages of this class.
		/// </summary>
		private readonly ILog _log = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Stays null until LoginSystem succeeds; LogoutSystem sends nothing while it is null.
		/// </summary>
		private USERTOKEN_ENTRY _userToken;
		private IAuthenticationAuthorizationService _authenticationAuthorizationService;

		/// <summary>
		/// The constructor for SoapCommunicator
		/// </summary>
		/// <param name="soapParams"></param>
		public SoapAuthenticationAuthorizationCommunicator(SoapParams soapParams)
		{
			_soapParams = soapParams;
			// Create authentication authorization service
			_authenticationAuthorizationService = CreateAuthenticationAuthorizationService(soapParams);
		}

		/// <summary>
		/// Builds a proxy whose default endpoint prefix is replaced by soapParams.Uri. If the
		/// default Url does not contain that prefix, Replace leaves it unchanged.
		/// </summary>
		private static IAuthenticationAuthorizationService CreateAuthenticationAuthorizationService(
			SoapParams soapParams)
		{
			IAuthenticationAuthorizationService authenticationAuthorizationService = 
				new AuthenticationAuthorizationService();

			authenticationAuthorizationService.Url = authenticationAuthorizationService.Url
				.Replace("http://127.0.0.1:9090", soapParams.Uri);

			// In milliseconds
			authenticationAuthorizationService.Timeout = soapParams.SoapTimeout;

			return authenticationAuthorizationService;
		}

		/// <summary>
		/// Logs in to the device and keeps the obtained user token.
		/// </summary>
		public void LoginSystem()
		{
			_log.Debug("SoapAuthenticationAuthorizationCommunicator.Login called");
			try
			{
				var loginRequest = new login_systemRequest();
				var authenticationStatusRequest = new get_authentication_statusRequest();

				// The status call comes first because its reply decides which authentication
				// method the login request carries.
				var authenticationStatusResponse = _authenticationAuthorizationService.get_authentication_status(authenticationStatusRequest);

                // Allows at most 10 extra status calls 5 seconds apart, which is about 50 seconds
                // of waiting, for as long as the device reports deep sleep. Any other result ends
                // the loop at once.
                int i = 10;
                while (i > 0 && authenticationStatusResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR)
                {
                    Thread.Sleep(5000);
                    authenticationStatusResponse = _authenticationAuthorizationService.get_authentication_status(authenticationStatusRequest);
                    i--;
                }

				if (authenticationStatusResponse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					_log.Error("SoapAuthenticationAuthorizationCommunicator.Login: authenticationStatusResponse.result == " + 
						authenticationStatusResponse.result);

					throw new Exception(RESULT_UNEXPECTED);
				}

                // Takes the method from the status reply through SoapConverterHelper, so a device
                // with authentication off is still sent a local login.
                loginRequest.authentication_method = 
					SoapConverterHelper.ToAuthenticationType(authenticationStatusResponse.authentication_method);
				loginRequest.userid = _soapParams.User;
				loginRequest.password = 
					new PasswordEncrypt().getPasswordString(_soapParams.User, _soapParams.Password);

				var loginResponse = _authenticationAuthorizationService.login_system(loginRequest);

                // Same deep-sleep retry as above, with a fresh budget of 10 tries for the login
                // call.
                i = 10;
                while (i > 0 && loginResponse.result == RESULT_CODE_TYPE.DEEP_SLEEP_NOW_ERROR)
                {
                    Thread.Sleep(5000);
                    loginResponse = _authenticationAuthorizationService.login_system(loginRequest);
                    i--;
                }

				if (loginResponse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					_log.Error("SoapAuthenticationAuthorizationCommunicator.Login: loginResponse.result == " + 
						loginResponse.result);

					throw new Exception(RESULT_AUTH_FAILED);
				}

				// The token is stored only after a successful result, so an earlier failure leaves
				// any previous token in place.
				_userToken = loginResponse.usertoken;
			}
			catch (Exception e)
			{
                _log.Error("SoapAuthenticationAuthorizationCommunicator.Login: Exeption.Message: " + e.Message);

                _log.Error("SoapAuthenticationAuthorizationCommunicator.Login: Exeption.StackTrace: " + e.StackTrace);

				// Every exception from the try block ends up here, including the two thrown above.
				// Callers therefore only ever see the message RESULT_TIMEOUT or
				// RESULT_AUTH_FAILED.
				var webException = e as WebException;
				if (webException != null)
				{
					if(webException.Status == WebExceptionStatus.Timeout ||
                        webException.Status == WebExceptionStatus.ConnectFailure)
						{ 
							throw new Exception(RESULT_TIMEOUT);
						}
				}
				throw new Exception(RESULT_AUTH_FAILED);
			}
			_log.Debug("SoapAuthenticationAuthorizationCommunicator.Login: Login Finished.");
		}

		public void LogoutSystem(USERTOKEN_ENTRY userToken)
		{
			_log.Debug("SoapAuthenticationAuthorizationCommunicator.Logout was invoked.");
			try
			{
				// Logout uses a new proxy and the token stored by LoginSystem. Any error is logged
				// and not rethrown, so logging out does not raise to the caller.
				if (UserToken != null)
				{
					IAuthenticationAuthorizationService authenticationAuthorizationService =
						CreateAuthenticationAuthorizationService(_soapParams);
					logout_systemRequest logoutRequest = new logout_systemRequest();
					logoutRequest.usertoken = UserToken;
					authenticationAuthorizationService.logout_system(logoutRequest);
				}
			}
			catch (Exception e)
			{
				_log.Error("SoapAuthenticationAuthorizationCommunicator.Logout Error while logout: ", e);
			}
		}
	} // End of class
} // End of namespace
