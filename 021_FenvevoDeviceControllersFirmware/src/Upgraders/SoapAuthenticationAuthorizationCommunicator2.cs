/*
 * Logs in to the device's SOAP authentication service and logs out again. LoginSystem first polls
 * the authentication status until it is no longer NOT_READY. It then picks an authentication
 * method, sends a login with an encrypted password, retries while the reply is NOT_READY, and
 * stores the returned user token. Login failures surface as exceptions whose message is one of the
 * result constants. LogoutSystem sends a logout only when LoginSystem has stored a token, so it
 * does nothing unless a login succeeded first.
 */
using System;
using System.Threading;
using Fenvevo.Core.Adaptors.Soap;
using log4net;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
	public sealed class SoapAuthenticationAuthorizationCommunicator2
	{
		private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

		#region constants

		/// <summary>
		/// Exception messages thrown by LoginSystem; callers tell failures apart by
		/// Exception.Message.
		/// </summary>
		internal const String RESULT_UNEXPECTED2 = "exc_unexpected";
		internal const String RESULT_AUTH_FAILED2 = "auth_fail";
		internal const String RESULT_TIMEOUT2 = "exc_timeout";

		#endregion constants

		#region private members

		private readonly SoapParams _soapParams;
		private USERTOKEN_ENTRY _userToken;
		private readonly IAuthenticationAuthorizationService _authenticationAuthorizationService;

		#endregion private members

		#region public members

		/// <summary>
		/// Null until LoginSystem succeeds; it is written only through the backing field in
		/// LoginSystem.
		/// </summary>
		public USERTOKEN_ENTRY UserToken2
		{
			get { return _userToken; }
			private set { _userToken = value; }
		}

		#endregion public members

		#region constructors

		public SoapAuthenticationAuthorizationCommunicator2(SoapParams soapParams)
		{
			_soapParams = soapParams;
			// This proxy is reused by every LoginSystem call; logout builds its own.
			_authenticationAuthorizationService = CreateAuthenticationAuthorizationService(soapParams);
		}

		private static IAuthenticationAuthorizationService CreateAuthenticationAuthorizationService(SoapParams soapParams)
		{
			var authenticationAuthorizationService = new AuthenticationAuthorizationService();

			// The configured Uri replaces that prefix wherever it occurs in the proxy's starting
			// Url; if the prefix is absent, Url stays unchanged.
			authenticationAuthorizationService.Url = authenticationAuthorizationService.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
			authenticationAuthorizationService.Timeout = soapParams.SoapTimeout;

			return authenticationAuthorizationService;
		}

		#endregion constructors

		#region public methods

		public void LoginSystem()
		{
			var Logger = LogManager.GetLogger("fenvevo.log");

			Logger.Debug("SoapAuthenticationAuthorizationCommunicator.LoginSystem(): Started"); 

			try
			{
				var loginRequest = new login_systemRequest();

				var authenticationStatusRequest = new get_authentication_statusRequest();
				var authenticationStatusResponse = _authenticationAuthorizationService.get_authentication_status(authenticationStatusRequest);

				// Retry budget: the first call plus up to 10 more, each after a 5 second sleep, so
				// a status stuck at NOT_READY costs about 50 seconds of sleeping before it falls
				// through to the check below.
				int i = 10;
				while (authenticationStatusResponse.result == RESULT_CODE_TYPE.NOT_READY && i > 0)
				{
					// Ожидание освобождения ресурса
					Thread.Sleep(TimeSpan.FromSeconds(5));
					authenticationStatusResponse = _authenticationAuthorizationService.get_authentication_status(authenticationStatusRequest);
					i--;
				}

				// Any result other than SUCCEEDED fails here, including NOT_READY once the retries
				// run out.
				if (authenticationStatusResponse.result != RESULT_CODE_TYPE.SUCCEEDED)
				{
					Logger.ErrorFormat("SoapAuthenticationAuthorizationCommunicator.LoginSystem(): authenticationStatusResponse.result = '{0}'", authenticationStatusResponse.result);
					
					// This is caught by the catch block below and rethrown there as auth_fail.
					throw new Exception(RESULT_UNEXPECTED2);
				}

				// In Actual mode the method reported by the service is used; otherwise the request
				// is built from NOT_AUTHENTICATED.
				if (_soapParams.AuthenticationMode == SoapParams.AuthenticationModeValues.Actual)
				{
					loginRequest.authentication_method = SoapConverterHelper.ToAuthenticationType(authenticationStatusResponse.authentication_method);

				}
				else
				{
					loginRequest.authentication_method = SoapConverterHelper.ToAuthenticationType(AUTHENTICATION_STATUS_TYPE.NOT_AUTHENTICATED);
				}

				loginRequest.userid = _soapParams.User;
				loginRequest.password = new KMWSDL.PasswordEncrypt.PasswordEncrypt().getPasswordString(_soapParams.User, _soapParams.Password);
				
                var loginResponse = _authenticationAuthorizationService.login_system(loginRequest);

				// The counter is reset so the login gets its own budget of 10 retries.
				i = 10;
				while (loginResponse.result == RESULT_CODE_TYPE.NOT_READY && i > 0)
				{
					Thread.Sleep(TimeSpan.FromSeconds(5));
					loginResponse = _authenticationAuthorizationService.login_system(loginRequest);
					i--;
				}

				if (loginResponse.result != RESULT_CODE_TYPE.SUCCEEDED)
				{
					Logger.ErrorFormat("SoapAuthenticationAuthorizationCommunicator.LoginSystem(): authenticationStatusResponse.result = '{0}'", authenticationStatusResponse.result);
					
					throw new Exception(RESULT_AUTH_FAILED2);
				}

				// The token is stored only after a SUCCEEDED login.
				_userToken = loginResponse.usertoken;
			}
			catch (Exception excep)
			{
				Logger.Error("SoapAuthenticationAuthorizationCommunicator.LoginSystem(): Exeption caught:", excep);

				// Only the outer exception is checked: a WebException with Timeout or
				// ConnectFailure becomes exc_timeout, and everything else, including the
				// exceptions thrown above, becomes auth_fail.
				var wex = excep as System.Net.WebException;
				if (wex != null)
					if (wex.Status == System.Net.WebExceptionStatus.Timeout || wex.Status == System.Net.WebExceptionStatus.ConnectFailure)
						throw new Exception(RESULT_TIMEOUT2);

				throw new Exception(RESULT_AUTH_FAILED2);
			}

			Logger.Debug("SoapAuthenticationAuthorizationCommunicator.LoginSystem(): Finished"); 
		}

		public void LogoutSystem(USERTOKEN_ENTRY userToken)
		{
			var Logger = LogManager.GetLogger("fenvevo.log");

			Logger.Debug("SoapAuthenticationAuthorizationCommunicator.LogoutSystem(): Started"); 

			try
			{
				// A logout is sent only if a token was stored, and the request carries that stored
				// token.
				if (UserToken2 != null)
				{
					IAuthenticationAuthorizationService as2 = CreateAuthenticationAuthorizationService(_soapParams);

					var request = new logout_systemRequest();
					request.usertoken = UserToken2;

					as2.logout_system(request);
				}
			}
			catch (Exception excep)
			{
				// Errors are logged and not rethrown, so a failed logout does not reach the
				// caller.
				Logger.Error("SoapAuthenticationAuthorizationCommunicator.LogoutSystem(): Exception caught:", excep);
			}
		}
		#endregion public methods
	}
}
