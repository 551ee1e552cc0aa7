/*
 * Reads a device's IC card option-kit status over SOAP and also offers a timed upgrade check. The
 * two-argument constructor builds a DeviceControlService aimed at the device URI and carrying the
 * caller's user token. GetICcardStatus queries the option kit and then logs that token out, so
 * later calls on the same instance run with no token. upgradeResult does not use the service at
 * all: it sleeps and counts attempts, then reports a failure result.
 */
using System.Threading;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Controllers.LoginController;
using log4net;
using System;

namespace Fenvevo.Device.Controllers.FirmwareController
{
	public class ElatecFirmwareController : IElatecFirmwareController
	{
		private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

		private DeviceControlService _deviceControlService;

		private readonly SoapParams _soapParams;

		private USERTOKEN_ENTRY _userToken;

		private string FirmwareVersion = string.Empty;

		private string ApplicationVersion = string.Empty;

		/// <summary>
		/// Holds the status from the last successful query; GetICcardStatus returns it only on the
		/// success path.
		/// </summary>
		private OPTION_KIT_STATUS_TYPE _isICcardActivated;

		private ILoginController _loginController;

		public ElatecFirmwareController(SoapParams soapParams, USERTOKEN_ENTRY userToken)
		{
			_userToken = userToken;
			_soapParams = soapParams;
			Log.Debug("ElatecFirmwareController.ElatecFirmwareController(): Started");
			// Runs after both fields are assigned because StartService reads _soapParams and
			// _userToken.
			StartService();
			Log.Debug("ElatecFirmwareController.ElatecFirmwareController(): Finished");
		}

		/// <summary>
		/// Creates no service, so GetICcardStatus on such an instance ends in its catch block and
		/// returns OPTION_KIT_STATUS_NONE.
		/// </summary>
		public ElatecFirmwareController()
		{
		}

		public OPTION_KIT_STATUS_TYPE GetICcardStatus()
		{
			Log.Debug("ElatecFirmwareController.GetICcardStatus(): Started");
			try
			{
				get_option_kit_informationRequest get_option_kit_informationRequest = new get_option_kit_informationRequest();
				get_option_kit_informationRequest.type = OPTION_KIT_TYPE.OPTION_KIT_IEEE802_1X;
				get_option_kit_informationResponse response = _deviceControlService.get_option_kit_information(get_option_kit_informationRequest);
				_isICcardActivated = response.information.status;
				// Logout is reached only when the query succeeds; a thrown exception skips it.
				Logout();
			}
			catch (Exception ex)
			{
				Log.Error("ElatecFirmwareController.LoginToGetICcardInfo(): Exceprion caught:", ex);
				return OPTION_KIT_STATUS_TYPE.OPTION_KIT_STATUS_NONE;
			}
			return _isICcardActivated;
		}

		/// <summary>
		/// Sleeps retryInterval milliseconds per pass and logs the attempt number, then returns
		/// Result 1 with the NoResponse message. An interrupt during a sleep returns Result 1 at
		/// once with the interrupt's message.
		/// </summary>
		public UpgradeResult upgradeResult(UpgradeTarget target)
		{
			int attempt = 0;
			UpgradeResult result = new UpgradeResult();
			string reason = StringResources.Reason + StringResources.VersionCheckFailed;
			int retryInterval = 1000;
			string deviceVersion = "test";
			while (true)
			{
				try
				{
					Thread.Sleep(retryInterval);
				}
				catch (ThreadInterruptedException ex)
				{
					result.Result = 1;
					result.Message = ex.Message;
					return result;
				}
				Log.Error((target?.ToString()) + " checkResult: Attempt:" + attempt.ToString());
				// deviceVersion is never null here, so only the count decides. Attempts 0 to 75
				// are logged, and then ++attempt gives 76 > 75, so there are 76 sleeps, about 76
				// seconds.
				if (deviceVersion != null && ++attempt > 75)
				{
					break;
				}
			}
			reason = StringResources.NoResponse;
			Log.Error((target?.ToString()) + "checkResult failed." + StringResources.Reason + reason);
			result.Result = 1;
			result.Message = reason;
			result.DeviceVersion = deviceVersion;
			return result;
		}

		private void Logout()
		{
			Log.Debug("ElatecFirmwareController.Logout(): Started");
			if (_deviceControlService == null)
			{
				return;
			}
			try
			{
				if (_deviceControlService.UserToken != null)
				{
					_loginController.Logout(_deviceControlService.UserToken);
				}
			}
			catch (Exception ex)
			{
				Log.Error("ElatecFirmwareController.Logout(): Exception caught:", ex);
			}
			// Cleared even when the logout call throws, so this instance never reuses the token.
			_deviceControlService.UserToken = null;
			Log.Debug("ElatecFirmwareController.Logout(): Finished");
		}

		private void StartService()
		{
			_deviceControlService = new DeviceControlService();
			// Swaps the default loopback host and port in the generated URL for the configured
			// device URI and keeps the rest of the path.
			_deviceControlService.Url = _deviceControlService.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
			_deviceControlService.Timeout = _soapParams.SoapTimeout;
			_deviceControlService.UserToken = _userToken;
		}
	}
}
