using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting;

namespace Fenvevo.Device.Controllers.DevicePACController {
	/// <summary>
	/// The authentication settings of a model that Conf\AuthSettingsGroup.xml lists. They are read
	/// from and written to the device's authentication_authorization_setting web service (after a
	/// login with the connection's device user), as far as its contract types declare them: the
	/// user login mode, the network authentication's domain and server, keyboard login and printing
	/// without a login id.
	/// </summary>
	public class SNMPAuthSettingsController : IAuthSettingsController {
		private readonly AdaptorParams adaptorParams;
		private readonly string deviceModel;
		private readonly SecurityModel model;
		private SecurityValue settings = new SecurityValue();

		public bool isDataChanged { get; set; }

		private SNMPAuthSettingsController(AdaptorParams adaptorParams, string deviceModel, SecurityModel model) {
			this.adaptorParams = adaptorParams;
			this.deviceModel = deviceModel;
			this.model = model;
		}

		/// <summary>True when Conf\AuthSettingsGroup.xml lists the model (false without the table).</summary>
		public static bool CheckSupportedModel(string modelName) {
			try {
				return !string.IsNullOrEmpty(modelName) && ModelHandler.GetModelHandler().GetSecurityModelGroupHandler().CheckModel(modelName);
			} catch (HandlerNotInitedException) {
				return false;
			}
		}

		public static SecurityModel GetSecurityModel(string modelName) {
			return ModelHandler.GetModelHandler().GetSecurityModelGroupHandler().GetSecurityModel(modelName);
		}

		/// <summary>
		/// The controller of a device: the model the table lists under its switched (workspace) name
		/// or its corrected name. The web service is used only when the model does not ask for the
		/// KM-WSDL version check or the device passes it.
		/// </summary>
		public static IAuthSettingsController GetController(SnmpParams snmpParams, string switchedModel, string deviceModel, string[] authParams, bool kmwsdlControllable, AdaptorParams adaptorParams) {
			string modelName = CheckSupportedModel(switchedModel) ? switchedModel : deviceModel;
			if (!CheckSupportedModel(modelName))
				throw new UnsupportedDeviceModelException(modelName);
			SecurityModel securityModel = GetSecurityModel(modelName);
			if (securityModel.CheckKMWSDLVersion && !kmwsdlControllable)
				throw new UnsupportedDeviceModelException(modelName);
			SNMPAuthSettingsController controller = new SNMPAuthSettingsController(adaptorParams, deviceModel, securityModel);
			controller.Reinitialize();
			return controller;
		}

		public SecurityModel GetModel() {
			return model;
		}

		/// <summary>Reads the settings from the device.</summary>
		public void Reinitialize() {
			SecurityValue value = new SecurityValue();
			Call(service => {
				get_authentication_authorization_configurationResponse response = service.get_authentication_authorization_configuration(new get_authentication_authorization_configurationRequest());
				AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY information = response == null ? null : response.information;
				USER_AUTHENTICATION_SETTING_ENTRY user = information == null ? null : information.user_authentication_setting;
				if (user == null)
					return;
				if (user.authentication_modeSpecified)
					value.AuthenticationType = user.authentication_mode == AUTHENTICATION_MODE_TYPE.OFF ? SecurityValue.AuthenticationTypes.Off
						: user.authentication_mode == AUTHENTICATION_MODE_TYPE.LOCAL_AUTHENTICATION ? SecurityValue.AuthenticationTypes.Local : SecurityValue.AuthenticationTypes.Network;
				if (user.network_authentication_setting != null) {
					value.DomainName = user.network_authentication_setting.domain_name;
					value.ServerName = user.network_authentication_setting.host_name;
				}
				if (user.keybord_loginSpecified)
					value.KeyboardLogin = user.keybord_login == PERMIT_PROHIBIT_TYPE.PERMIT;
				if (user.permit_no_login_id_printSpecified)
					value.PermitUnknownJob = user.permit_no_login_id_print == PERMIT_PROHIBIT_TYPE.PERMIT;
			});
			settings = value;
			isDataChanged = false;
		}

		public SecurityValue GetSettingsValue() {
			return (SecurityValue)settings.Clone();
		}

		/// <summary>Writes the settings to the device; true when the device took them.</summary>
		public bool SetSettingsValue(SecurityValue settingsValue) {
			USER_AUTHENTICATION_SETTING_ENTRY user = new USER_AUTHENTICATION_SETTING_ENTRY();
			user.network_authentication_setting = new NETWORK_AUTHENTICATION_SETTING_ENTRY();
			user.network_authentication_setting.domain_name = settingsValue.DomainName;
			user.network_authentication_setting.host_name = settingsValue.ServerName;
			if (settingsValue.AuthenticationType.HasValue) {
				user.authentication_mode = settingsValue.AuthenticationType == SecurityValue.AuthenticationTypes.Off ? AUTHENTICATION_MODE_TYPE.OFF
					: settingsValue.AuthenticationType == SecurityValue.AuthenticationTypes.Local ? AUTHENTICATION_MODE_TYPE.LOCAL_AUTHENTICATION : AUTHENTICATION_MODE_TYPE.NETWORK_AUTHENTICATION;
				user.authentication_modeSpecified = true;
			}
			if (settingsValue.KeyboardLogin.HasValue) {
				user.keybord_login = settingsValue.KeyboardLogin.Value ? PERMIT_PROHIBIT_TYPE.PERMIT : PERMIT_PROHIBIT_TYPE.PROHIBIT;
				user.keybord_loginSpecified = true;
			}
			if (settingsValue.PermitUnknownJob.HasValue) {
				user.permit_no_login_id_print = settingsValue.PermitUnknownJob.Value ? PERMIT_PROHIBIT_TYPE.PERMIT : PERMIT_PROHIBIT_TYPE.PROHIBIT;
				user.permit_no_login_id_printSpecified = true;
			}
			set_authentication_authorization_configurationRequest request = new set_authentication_authorization_configurationRequest();
			request.information = new AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY();
			request.information.user_authentication_setting = user;
			request.type = AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.USER_AUTHENTICATION_SETTING;
			Call(service => service.set_authentication_authorization_configuration(request));
			settings = (SecurityValue)settingsValue.Clone();
			isDataChanged = false;
			return true;
		}

		/// <summary>Logs in, runs the call on the service and logs out; a refused login throws.</summary>
		private void Call(Action<AuthenticationAuthorizationSettingService> call) {
			ILoginController login = LoginController.LoginController.GetLoginController(adaptorParams, deviceModel, string.Empty);
			LoginResult result = login.Login(true);
			if (result.ResultCode != LoginResult.LoginResultCodeType.Success)
				throw new PACControllerException(string.Join(" ", login.LoginErrors.ToArray()));
			AuthenticationAuthorizationSettingService service = new AuthenticationAuthorizationSettingService();
			service.Url = service.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
			service.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
			service.UserToken = new Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY { token = result.UserToken.token };
			try {
				call(service);
			} finally {
				login.Logout(result.UserToken);
			}
		}
	}
}
