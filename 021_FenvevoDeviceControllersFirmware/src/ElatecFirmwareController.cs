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

		private OPTION_KIT_STATUS_TYPE _isICcardActivated;

		private ILoginController _loginController;

		public ElatecFirmwareController(SoapParams soapParams, USERTOKEN_ENTRY userToken)
		{
			_userToken = userToken;
			_soapParams = soapParams;
			Log.Debug("ElatecFirmwareController.ElatecFirmwareController(): Started");
			StartService();
			Log.Debug("ElatecFirmwareController.ElatecFirmwareController(): Finished");
		}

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
				get_option_kit_informationResponse val = _deviceControlService.get_option_kit_information(get_option_kit_informationRequest);
				_isICcardActivated = val.information.status;
				Logout();
			}
			catch (Exception ex)
			{
				Log.Error("ElatecFirmwareController.LoginToGetICcardInfo(): Exceprion caught:", ex);
				return OPTION_KIT_STATUS_TYPE.OPTION_KIT_STATUS_NONE;
			}
			return _isICcardActivated;
		}

		public UpgradeResult upgradeResult(UpgradeTarget target)
		{
			int num = 0;
			UpgradeResult val = new UpgradeResult();
			string text = StringResources.Reason + StringResources.VersionCheckFailed;
			int num2 = 1000;
			string text2 = "test";
			while (true)
			{
				try
				{
					Thread.Sleep(num2);
				}
				catch (ThreadInterruptedException ex)
				{
					val.Result = 1;
					val.Message = ex.Message;
					return val;
				}
				Log.Error((target?.ToString()) + " checkResult: Attempt:" + num.ToString());
				if (text2 != null && ++num > 75)
				{
					break;
				}
			}
			text = StringResources.NoResponse;
			Log.Error((target?.ToString()) + "checkResult failed." + StringResources.Reason + text);
			val.Result = 1;
			val.Message = text;
			val.DeviceVersion = text2;
			return val;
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
			_deviceControlService.UserToken = null;
			Log.Debug("ElatecFirmwareController.Logout(): Finished");
		}

		private void StartService()
		{
			_deviceControlService = new DeviceControlService();
			_deviceControlService.Url = _deviceControlService.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
			_deviceControlService.Timeout = _soapParams.SoapTimeout;
			_deviceControlService.UserToken = _userToken;
		}
	}
}
