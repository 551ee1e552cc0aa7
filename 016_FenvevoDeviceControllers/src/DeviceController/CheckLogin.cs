/*
 * Checks whether a user may act on a device, either by an FTP login or by an SNMP lock exchange.
 * Validate reads a device property to choose the path. The FTP path connects as admin with the
 * given or configured password. The SNMP path writes a length-prefixed login and password to the
 * lock OID, reads that OID back to see whether access opened, and relocks it if this call was what
 * opened it. ValidateAsMFP and ValidateWC go straight to the SNMP path, and ValidateAsMFP can skip
 * it when the device reports authentication off. The FTP path writes user, password and timeout
 * into the controller's shared FTP parameters, so later users of those parameters see the changes.
 */
using System;
using System.Text;
using log4net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Device.Controllers.DeviceController
{
	/// <summary>
	/// This class provide validation functionality for MFPs. 
	/// </summary>
	class CheckLogin
	{

		//
		// Fields
		//
		static readonly byte LOCAL_AUTHENTICATION = 1;
		/// <summary>
		/// The same OID is read by IsSecurityUnlocked and written by both UnLockSecurity and
		/// LockSecurity.
		/// </summary>
		const string SECURITY_LOCK_OID = "1.3.6.1.4.1.1347.42.24.1.6.0";
		/// <summary>
		/// IsSecurityUnlocked counts the lock OID as open only when its UTF-8 text equals this
		/// exactly.
		/// </summary>
		const string SECURITY_UNLOCKED_MASK = "F";
		const string SECURITY_AUTHENTICATION_OID = ".1.3.6.1.4.1.1347.42.23.1.8.0";
		/// <summary>
		/// This is compared by equality, not tested as bits: only exactly 4 counts as off, so the
		/// -1 from a failed read counts as on.
		/// </summary>
		const int SECURITY_AUTHENTICATION_OFF_MASK = 4;

		/// <summary>
		/// Supplies every parameter object this class uses; the FTP user, password and timeout on
		/// it are overwritten here.
		/// </summary>
		SnmpDeviceController controller;

		private ILog log = LogManager.GetLogger("fenvevo.log");


		//
		// Constructors
		//
		public CheckLogin(SnmpDeviceController dc)
		{
			controller = dc;
		}

        #region "April, 2011: NEW!"
        /// <summary>
        /// With checkAuthentication true, the device's authentication setting is read first and
        /// credentials are checked only when it is on; with false, they are always checked. Any
        /// exception is logged and turned into false, including ArgumentNullException from
        /// ValidateWC for a null name or password, and timeouts.
        /// </summary>
        public bool ValidateAsMFP(string userName, string userPassword, bool checkAuthentication)
        {
            log.DebugFormat("CheckLogin: ValidateAsMFP: STARTED. UserName is '{0}'. checkAuthentication is {1}", userName, checkAuthentication);
            bool result = false;
            Exception ex;

            log.DebugFormat("CheckLogin: ValidateAsMFP: checkAuthentication is {0}", checkAuthentication);


            if (checkAuthentication)
            {
                try
                {
                    if (IsWCAuthenticationOn())
                    {
                        log.DebugFormat("CheckLogin: ValidateAsMFP: Authentication is on.");
                        result = ValidateWC(userName, userPassword);
                    }
                    else
                    {
                        log.DebugFormat("CheckLogin: ValidateAsMFP: Authentication is off.");
                        // Authentication off lets any credentials through without touching the
                        // lock OID.
                        result = true;
                    }
                }
                catch (Exception exception)
                {
                    ex = exception;
                    log.ErrorFormat("Check Authentication is fail. Reason: {0}", ex);
                    result = false;
                }
            }
            else
            {
                try
                {
                    log.DebugFormat("CheckLogin: ValidateAsMFP: after //check User Name and Password");
                    result = ValidateWC(userName, userPassword);
                }
                catch( Exception exception )
                {
                    ex = exception;
                    log.ErrorFormat("Check Authentication is fail. Reason: {0}", ex);
                    result = false;
                }
            }

            log.Debug("CheckLogin: ValidateAsMFP: Returning " + result);
            return result;
        }
        #endregion


		/// <summary>
		/// Надо определить SF или WC и пароли
		/// </summary>
		/// <returns>true - пользователь позволен. false - облом</returns>
		public bool Validate(string userName, string userPassword)
		{
			// A failed read of property 2105152 counts as SF; otherwise the type is the text of
			// the first vector element. The SF path never returns false, because CheckSF throws
			// instead. The WC path returns true with no credential check when the type is not WC1
			// and authentication is off.
			bool result = false;

			// ThrowDCException always throws, so each such call acts as a guard, and later lines
			// can rely on the value it checked.
			if (controller.AllParams.AdaptorLoginParams == null)
			{
				ThrowDCException(typeof(DeviceControllerAuthenticationException),
					"Authentication fail. Authentication parameters are not set.");
			}

			string stapType = "";
			RequestResult requestResult = (RequestResult)controller.GetProperty(2105152, null);
			if (requestResult.isError())
			{
				stapType = "SF";
			}
			else
			{
				stapType = requestResult.VectorValue[ 0 ].ToString();
			}

			bool authEnableInfo = false;

			requestResult = (RequestResult)controller.GetProperty(2104325, null);
			if (!requestResult.isError())
				authEnableInfo = requestResult.getValue() != null && string.Compare("yes", requestResult.getValue().ToString(), true) == 0;

			if (stapType == "SF")
			{
				if (controller.AllParams.AdaptorLoginParams.CommandCenterPassword == null)
					ThrowDCException(typeof(DeviceControllerAuthenticationException),
						"Authentication fail. Command center is not set.");

				// Only a null password falls back to the configured command-center password; an
				// empty string is kept and sent as is.
				if (userPassword == null)
					userPassword = controller.AllParams.AdaptorLoginParams.CommandCenterPassword;

				// This writes into the controller's shared FTP parameters, which keep this user
				// and password after the call.
				controller.AllParams.AdaptorFtpParams.User = "admin";
				controller.AllParams.AdaptorFtpParams.Pass = userPassword;
				result = CheckSF(controller.AllParams.AdaptorFtpParams);
			}
			else    // WC
			{

				SnmpTarget target = new SnmpTarget(controller.AllParams.AdaptorSnmpParams.ToHashtable());

				// WC1 always requires credentials. Any other type requires them only when the
				// device reports authentication on, which costs one SNMP GET.
				if (stapType == "WC1" || IsAuthenticationOn(target))
				{
					// Null arguments fall back to the configured user access login and password.
					// The check below throws only when both the argument and the configured value
					// are null.
					if (userName == null)
						userName = controller.AllParams.AdaptorLoginParams.UserAccessLogin;

					if (userPassword == null)
						userPassword = controller.AllParams.AdaptorLoginParams.UserAccessPassword;

					if (userName == null)
						ThrowDCException(typeof(DeviceControllerAuthenticationException),
							"Authentication fail. User login is not set.");

					if (userPassword == null)
						ThrowDCException(typeof(DeviceControllerAuthenticationException),
							"Authentication fail. User password is not set.");

					result = CheckWC(controller.AllParams.AdaptorSnmpParams, userName, userPassword);
				}
				else
					result = true;
			}

			return result;
		}


		/// <summary>
		/// Валидация SNMP
		/// </summary>
		public bool ValidateWC(string user, string password)
		{
			// Unlike Validate, there is no fallback to configured credentials; either null throws
			// before any SNMP traffic.
			if (user == null || password == null)
				throw new ArgumentNullException();

			return CheckWC(controller.AllParams.AdaptorSnmpParams, user, password);
		}

		/// <summary>
		/// Определить включена ли аутентификация
		/// </summary>
		public bool IsWCAuthenticationOn()
		{
			SnmpTarget target = new SnmpTarget(controller.AllParams.AdaptorSnmpParams.ToHashtable());
			log.DebugFormat("CheckLogin: IsWCAuthenticationOn: Requesting .1.3.6.1.4.1.1347.42.23.1.8.0");
			
			// A timed-out read throws DeviceControllerTimeoutException; any other read failure
			// returns -1.
			int authSetting = SendGetIntMessage(target, SECURITY_AUTHENTICATION_OID);
			
			log.Debug("CheckLogin: IsWCAuthenticationOn: returning " + !( authSetting == SECURITY_AUTHENTICATION_OFF_MASK ));

            return !(authSetting == SECURITY_AUTHENTICATION_OFF_MASK);
		}

		/// <summary>
		/// Валидация FTP
		/// </summary>
		public bool ValidateSF(string password)
		{
			log.DebugFormat("CheckLogin: ValidateSF: STARTED.");
			// CheckSF throws on a failed connection, so this returns true or throws
			// DeviceControllerAuthenticationException, never false.
			controller.AllParams.AdaptorFtpParams.User = "admin";
			controller.AllParams.AdaptorFtpParams.Pass = password;

			bool result = CheckSF(controller.AllParams.AdaptorFtpParams);

			log.Debug( string.Format( "CheckLogin: ValidateSF: Returning '{0}'.", result ) );
			return result;
		}

		//
		// Private methods
		//

		/// <summary>
		/// Проверить WC
		/// </summary>
		private bool CheckWC(SnmpParams parameters, string userLogin, string userPassword)
		{
			log.Debug( string.Format( "CheckLogin: CheckWC: Login is '{0}'.", userLogin ) );

			// The lock state is read, the credentials are sent, and the state is read again; that
			// second read is the result. Relocking happens only when the state was locked before
			// this call, so a session that was already open stays open.
			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			//Check if other user is logged in
			bool isOtherUserLoggedIn = IsSecurityUnlocked(target);
			log.Debug(string.Format("CheckLogin: CheckWC: isOtherUserLoggedIn is '{0}'.", isOtherUserLoggedIn));

			UnLockSecurity( target, userLogin, userPassword );
			bool isSuccess = IsSecurityUnlocked(target);

			log.Debug(string.Format("CheckLogin: CheckWC: isSuccess is {0}", isSuccess));

			if (!isOtherUserLoggedIn && isSuccess)
			{
				log.Debug("CheckLogin: CheckWC: Locking security...");
				LockSecurity(target);
			}

			log.Debug("CheckLogin: CheckWC: Returning " + isSuccess);
			return isSuccess;
		}

		/// <summary>
		/// Проверить SF
		/// </summary>
		private bool CheckSF(FtpParams parameters)
		{
			log.Debug("CheckLogin: CheckSF: STARTED.");

			IFtpAdaptor ftpAdapter = AdaptorFactory.Instance.GetFtpAdaptor();
			// A timeout under 1000 is multiplied in place, so 30 becomes 30000, while 1000 or more
			// is kept. Because the shared object changes, a later call sees 30000 and leaves it
			// alone; 0 stays 0.
			if (parameters.Timeout < 1000)
				parameters.Timeout = parameters.Timeout * 1000;

			log.Debug("CheckLogin: CheckSF: Trying to connect...");
			bool result = ftpAdapter.TryConnect(parameters);
			log.Debug("CheckLogin: CheckSF: TryConnect() finished. Result = " + result);
			// A failed connection throws DeviceControllerAuthenticationException, so the method
			// reaches its return only with true.
			if (!result)
				ThrowDCException(typeof(DeviceControllerAuthenticationException), "Authentication fail.");

			log.Debug("CheckLogin: CheckSF: Returning " + result);

			return result;
		}

		/// <summary>
		/// Matching is on the simple type name only; any unlisted type produces a plain
		/// DeviceControllerException with the same message.
		/// </summary>
		private void ThrowDCException(Type exType, string message)
		{
			DeviceControllerException ex;

			if (exType.Name.Equals("DeviceControllerAuthenticationException"))
				ex = new DeviceControllerAuthenticationException(message);
			else if (exType.Name.Equals("DeviceControllerSystemErrorException"))
				ex = new DeviceControllerSystemErrorException(message);
			else if (exType.Name.Equals("DeviceControllerTimeoutException"))
				ex = new DeviceControllerTimeoutException(message);
			else
				ex = new DeviceControllerException(message);

			throw ex;
		}



		/// <summary>
		/// LockSecurity
		/// </summary>
		private void LockSecurity(SnmpTarget target)
		{
			log.Debug("CheckLogin.LockSecurity(): STARTED");

			// A fixed 15-byte value written to the lock OID to close access again.
			byte[] message = new byte[] { 0x46, //F
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, 
														0x46, };//15 FFs

			SendSetMessage(target, SECURITY_LOCK_OID, message);

			log.Debug("CheckLogin.LockSecurity(): FINISHED");
		}


		/// <summary>
		/// UnLockSecurity
		/// </summary>
		private void UnLockSecurity(SnmpTarget target, string userLogin, string userPassword)
		{
			log.Debug("CheckLogin.UnLockSecurity(): STARTED");

			// Generate message
			byte[] message = GenerateSecurityMessage(userLogin, userPassword, false);
			// The first attempt carries no trailing flag byte.
			SendSetMessage(target, SECURITY_LOCK_OID, message);


			log.Debug("CheckLogin.UnLockSecurity(): before second attempt with local authentication");
			// One extra GET decides whether to retry with LOCAL_AUTHENTICATION appended. The
			// outcome of the retry is not checked here; CheckWC reads the lock OID again
			// afterwards.
			if (!IsSecurityUnlocked(target))
			{
				//second attempt: for local authentification init only
				log.Debug("CheckLogin.UnLockSecurity(): inside if( !IsSecurityUnlocked( target) )");
				message = GenerateSecurityMessage(userLogin, userPassword, true);
				SendSetMessage(target, SECURITY_LOCK_OID, message);
			}

			log.Debug("CheckLogin.UnLockSecurity(): FINISHED");
		}


		/// <summary>
		/// IsSecurityUnlocked
		/// Проверка открыт ли доступ
		/// </summary>
		private bool IsSecurityUnlocked(SnmpTarget target)
		{
			bool isUnlocked = false;

			log.Debug("CheckLogin.IsSecurityUnlocked(): Getting 1.3.6.1.4.1.1347.42.24.1.6.0");
			// An SNMP error status yields an empty string, which reads as locked; a timeout
			// throws.
			string response = SendGetMessage(target, SECURITY_LOCK_OID);
			log.Debug("CheckLogin.IsSecurityUnlocked(): Response is [" + response + "]");

			if (response.Equals(SECURITY_UNLOCKED_MASK))
				isUnlocked = true;

			log.Debug("CheckLogin.IsSecurityUnlocked(): Returning " + isUnlocked);
			return isUnlocked;
		}

		/// <summary>
		/// Проверяет включена ли аутентификация
		/// </summary>
		private bool IsAuthenticationOn(SnmpTarget target)
		{
			int authSetting = SendGetIntMessage(target, SECURITY_AUTHENTICATION_OID);
			return !(authSetting == SECURITY_AUTHENTICATION_OFF_MASK);
		}

		/// <summary>
		/// конвертит User и Password в сообщение для устройства
		/// </summary>
		private static byte[] GenerateSecurityMessage(string userLogin, string userPassword, bool isLocalAuth)
		{
			byte[] message;

			// The layout is [login length][login][password length][password], plus a trailing
			// LOCAL_AUTHENTICATION byte when isLocalAuth is true. For example, "ab" and "xyz" give
			// 2,a,b,3,x,y,z, which is 7 bytes, or 8 bytes ending in 1. A null argument makes
			// GetBytes throw ArgumentNullException.
			UTF8Encoding encoder = new UTF8Encoding();
			byte[] userLoginBytes = encoder.GetBytes(userLogin);
			byte[] userPasswordBytes = encoder.GetBytes(userPassword);
			// Lengths are UTF-8 byte counts, not character counts, and each must fit in 255. A
			// longer value wraps its length byte, so the cast or the following CopyTo throws.
			byte userLoginLength = (byte)userLoginBytes.Length;
			byte userPasswordLength = (byte)userPasswordBytes.Length;

			if (isLocalAuth)
				message = new byte[1 + userLoginLength + 1 + userPasswordLength + 1];
			else
				message = new byte[1 + userLoginLength + 1 + userPasswordLength];

			byte[] temp = new byte[1];

			temp[0] = userLoginLength;
			temp.CopyTo(message, 0);
			userLoginBytes.CopyTo(message, 1);


			temp = new byte[1];
			temp[0] = userPasswordLength;
			temp.CopyTo(message, 1 + userLoginLength);
			userPasswordBytes.CopyTo(message, 1 + userLoginLength + 1);

			//Optional
			if (isLocalAuth)
				message[message.Length - 1] = LOCAL_AUTHENTICATION;

			return message;
		}

		private string SendGetMessage(SnmpTarget target, string oid)
		{
			log.Debug("CheckLogin.SendGetMessage(): STARTED. OID is " + oid);

			string result = string.Empty;
			UTF8Encoding encoder = new UTF8Encoding();
			SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, oid);

			log.Debug("CheckLogin.SendGetMessage(): responseData.OpStatus = " + responseData.OpStatus);
			// Timeouts throw; every other failure falls through and returns an empty string.
			if (responseData.OpStatus == SnmpWrapper.OperationStatus.STATUS_TIMEOUT)
				throw new DeviceControllerTimeoutException("Timeout was expired.");

			log.Debug("CheckLogin.SendGetMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);
			if (responseData.ErrorStatus == 0)
			{
				// Only the first value is read, and its octets are decoded as UTF-8; a null value
				// or null octets also give an empty string.
				SnmpValue value = responseData.ToValue(0);
				if (value != null)
				{
					byte[] bytes = value.Octet;
					if (bytes != null)
						result = encoder.GetString(bytes);
				}
			}

			log.Debug("CheckLogin.SendGetMessage(): returning " + result);
			return result;
		}

		private int SendGetIntMessage(SnmpTarget target, string oid)
		{
			log.Debug("CheckLogin.SendGetIntMessage(): STARTED. OID is " + oid);

			// The method returns -1 when the error status is non-zero or the value is null.
			int result = -1;
			SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, oid);

			log.Debug("CheckLogin.SendGetIntMessage(): responseData.OpStatus = " + responseData.OpStatus);
			if (responseData.OpStatus == SnmpWrapper.OperationStatus.STATUS_TIMEOUT)
				throw new DeviceControllerTimeoutException("Timeout was expired.");

			log.Debug("CheckLogin.SendGetIntMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);
			if (responseData.ErrorStatus == 0)
			{
				SnmpValue value = responseData.ToValue(0);
				if (value != null)
					result = (int)value.Num;
			}

			log.Debug("CheckLogin.SendGetIntMessage(): returning " + result);
			return result;
		}


		/// <summary>
		/// The bytes are sent as an OCTET STRING value. Timeouts throw, and the bool reports a zero
		/// error status. The callers here confirm the outcome by reading the lock OID rather than
		/// using this bool.
		/// </summary>
		private bool SendSetMessage(SnmpTarget target, string oid, byte[] message)
		{
			log.Debug("CheckLogin.SendSetMessage(): STARTED. OID is " + oid);

			SnmpValue value = new SnmpValue();
			value.Type = (int)SnmpWrapper.AsnType.TYPE_OCTET;

			value.SetValue(message);

			SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendSet(target, oid, value);

			log.Debug("CheckLogin.SendSetMessage(): responseData.OpStatus = " + responseData.OpStatus);
			if (responseData.OpStatus == SnmpWrapper.OperationStatus.STATUS_TIMEOUT)
				throw new DeviceControllerTimeoutException("Timeout was expired.");

			log.Debug("CheckLogin.SendSetMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);

			log.Debug("CheckLogin.SendSetMessage(): returning " + (responseData.ErrorStatus == 0));
			return responseData.ErrorStatus == 0;
		}
	}
}
