/*
 * Loads a device's user authentication settings from the SOAP authentication_authorization_setting
 * service and writes them back. GetController works out which model name the settings table knows,
 * refuses models it cannot handle, and returns a controller that Reinitialize has already filled.
 * Every exchange with the device goes through Call, which logs in, points the service proxy at the
 * configured SOAP URI with the login token, runs the exchange and logs out even when it fails.
 * Reinitialize also records in two flags whether the device returned the network user property
 * section and the function login section. SetSettingsValue writes those sections back only when
 * their flag is set, and the cached settings change only after a call succeeds.
 */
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
	/// without a login id; the network user property (LDAP) and the function login's guest users
	/// where the device answers them.
	/// </summary>
	public class SNMPAuthSettingsController : IAuthSettingsController {
		/// <summary>
		/// Supplies the login controller's parameters, the SOAP URI and the call timeout for every
		/// Call.
		/// </summary>
		private readonly AdaptorParams adaptorParams;
		/// <summary>
		/// This is the device name as passed in. It is used for login even when the switched name
		/// chose the table entry.
		/// </summary>
		private readonly string deviceModel;
		/// <summary>
		/// Holds the table entry of the chosen name, which GetModel returns unchanged.
		/// </summary>
		private readonly SecurityModel model;
		/// <summary>
		/// Holds the last values read from or written to the device, replaced as a whole after each
		/// successful exchange. SetSettingsValue compares the new guest users against it.
		/// </summary>
		private SecurityValue settings = new SecurityValue();

		/// <summary>
		/// This class only ever sets it to false, after a read or a write.
		/// </summary>
		public bool isDataChanged { get; set; }

		/// <summary>
		/// The constructor is private, so instances come only from GetController, which reads the
		/// device before returning one.
		/// </summary>
		private SNMPAuthSettingsController(AdaptorParams adaptorParams, string deviceModel, SecurityModel model) {
			this.adaptorParams = adaptorParams;
			this.deviceModel = deviceModel;
			this.model = model;
		}

		/// <summary>True when Conf\AuthSettingsGroup.xml lists the model (false without the table).</summary>
		public static bool CheckSupportedModel(string modelName) {
			// A null or empty name returns false before the handler is touched.
			try {
				return !string.IsNullOrEmpty(modelName) && ModelHandler.GetModelHandler().GetSecurityModelGroupHandler().CheckModel(modelName);
			} catch (HandlerNotInitedException) {
				return false;
			}
		}

		public static SecurityModel GetSecurityModel(string modelName) {
			// This method does no membership check of its own; GetController calls
			// CheckSupportedModel first.
			return ModelHandler.GetModelHandler().GetSecurityModelGroupHandler().GetSecurityModel(modelName);
		}

		/// <summary>
		/// The controller of a device: the model the table lists under its switched (workspace) name
		/// or its corrected name. The web service is used only when the model does not ask for the
		/// KM-WSDL version check or the device passes it.
		/// </summary>
		public static IAuthSettingsController GetController(SnmpParams snmpParams, string switchedModel, string deviceModel, string[] authParams, bool kmwsdlControllable, AdaptorParams adaptorParams) {
			// The switched name wins when the table lists it; otherwise the device name is tried.
			// For example, an unlisted switchedModel with a listed deviceModel gives deviceModel,
			// and when both are unlisted the exception names deviceModel.
			string modelName = CheckSupportedModel(switchedModel) ? switchedModel : deviceModel;
			if (!CheckSupportedModel(modelName))
				throw new UnsupportedDeviceModelException(modelName);
			SecurityModel securityModel = GetSecurityModel(modelName);
			// When kmwsdlControllable is false, a model that requires the version check is refused
			// with the same exception as an unlisted model.
			if (securityModel.CheckKMWSDLVersion && !kmwsdlControllable)
				throw new UnsupportedDeviceModelException(modelName);
			SNMPAuthSettingsController controller = new SNMPAuthSettingsController(adaptorParams, deviceModel, securityModel);
			// Reading here means a refused login or a failing service call surfaces as an
			// exception from GetController, and no unread controller is returned.
			controller.Reinitialize();
			return controller;
		}

		public SecurityModel GetModel() {
			return model;
		}

		/// <summary>Reads the settings from the device.</summary>
		public void Reinitialize() {
			// value is filled inside the call and stored only after Call returns. A failure
			// therefore keeps the previous settings and isDataChanged.
			SecurityValue value = new SecurityValue();
			Call(service => {
				get_authentication_authorization_configurationResponse response = service.get_authentication_authorization_configuration(new get_authentication_authorization_configurationRequest());
				// Each level is null-checked. A null response or section yields a value with
				// nothing set, and the read still counts as successful.
				AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY information = response == null ? null : response.information;
				USER_AUTHENTICATION_SETTING_ENTRY user = information == null ? null : information.user_authentication_setting;
				// ReadFurther runs before the user null check, so both read flags are refreshed on
				// every read, even when the user section is missing.
				ReadFurther(information, value);
				if (user == null)
					return;
				// OFF maps to Off, LOCAL_AUTHENTICATION to Local, and every other mode to Network.
				// An unspecified mode leaves AuthenticationType as a new SecurityValue has it.
				if (user.authentication_modeSpecified)
					value.AuthenticationType = user.authentication_mode == AUTHENTICATION_MODE_TYPE.OFF ? SecurityValue.AuthenticationTypes.Off
						: user.authentication_mode == AUTHENTICATION_MODE_TYPE.LOCAL_AUTHENTICATION ? SecurityValue.AuthenticationTypes.Local : SecurityValue.AuthenticationTypes.Network;
				if (user.network_authentication_setting != null) {
					// Domain and server are copied as sent, nulls included.
					value.DomainName = user.network_authentication_setting.domain_name;
					value.ServerName = user.network_authentication_setting.host_name;
				}
				// PERMIT gives true and any other value gives false; the print permission below
				// follows the same rule.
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
			// The network section is always created, so the request always carries it. Every other
			// field gets its Specified flag only when the value has it, and unset fields are left
			// out of the XML.
			USER_AUTHENTICATION_SETTING_ENTRY user = new USER_AUTHENTICATION_SETTING_ENTRY();
			user.network_authentication_setting = new NETWORK_AUTHENTICATION_SETTING_ENTRY();
			user.network_authentication_setting.domain_name = settingsValue.DomainName;
			user.network_authentication_setting.host_name = settingsValue.ServerName;
			if (settingsValue.AuthenticationType.HasValue) {
				// This is the reverse of the read mapping: Off becomes OFF, Local becomes
				// LOCAL_AUTHENTICATION, and Network becomes NETWORK_AUTHENTICATION.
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
			// type selects which section of the entry the device applies, and only
			// user_authentication_setting is filled.
			request.type = AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.USER_AUTHENTICATION_SETTING;
			// The guest users are compared as serialized XML of the entries GuestUser builds from
			// the new value and from settings, which still holds the last known values. Equal
			// contents give equal strings and null equals null, so an unchanged function login is
			// not sent.
			Call(service => {
				// This request is sent first. If it throws, the further sections are not sent and
				// settings is not updated.
				service.set_authentication_authorization_configuration(request);
				// the further parts the device answered on reading, one set each
				NETWORK_USER_PROPERTY_SETTING_ENTRY network = NetworkUserProperty(settingsValue);
				// networkUserPropertyRead comes from the last read, and the section is also sent
				// only when it holds something. For example, a value with only
				// ObtainNetworkUserProperty set gives the specified flag without LDAP or user
				// information, and is sent.
				if (networkUserPropertyRead && (network.obtain_network_user_propertySpecified || network.ldap_setting != null || network.acquisition_of_user_information != null))
					service.set_authentication_authorization_configuration(new set_authentication_authorization_configurationRequest {
						type = AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.NETWORK_USER_PROPERTY_SETTING,
						information = new AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY { network_user_property_setting = network } });
				// (only when changed: a value of a file without them holds the defaults)
				if (functionLoginRead && (Xml(GuestUser(settingsValue.FunctionLoginValue)) != Xml(GuestUser(settings.FunctionLoginValue))
						|| Xml(GuestUser(settingsValue.FunctionLogin2Value)) != Xml(GuestUser(settings.FunctionLogin2Value))))
					service.set_authentication_authorization_configuration(new set_authentication_authorization_configurationRequest {
						type = AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.EACH_FUNCTION_LOGIN_SETTING,
						information = new AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY { each_function_login_setting = new EACH_FUNCTION_LOGIN_SETTING_ENTRY {
							guest_user_setting = GuestUser(settingsValue.FunctionLoginValue), guest2_user_setting = GuestUser(settingsValue.FunctionLogin2Value) } } });
			});
			// This line is reached only when every call returned, so the method only ever returns
			// true. Failures end it with an exception and leave settings as it was.
			settings = (SecurityValue)settingsValue.Clone();
			isDataChanged = false;
			return true;
		}

		/// <summary>
		/// ReadFurther sets both flags on every read, and SetSettingsValue uses them to send only
		/// the sections the device answered with. GetController reads before returning, so they are
		/// set before any write.
		/// </summary>
		private bool networkUserPropertyRead;
		private bool functionLoginRead;

		/// <summary>
		/// The advanced settings (the network user property: LDAP server and the user information
		/// acquired) and the function login's guest users, where the device answers them.
		/// </summary>
		private void ReadFurther(AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY information, SecurityValue value) {
			NETWORK_USER_PROPERTY_SETTING_ENTRY network = information == null ? null : information.network_user_property_setting;
			networkUserPropertyRead = network != null;
			if (network != null) {
				if (network.obtain_network_user_propertySpecified)
					value.ObtainNetworkUserProperty = network.obtain_network_user_property == ON_OFF_TYPE.ON;
				LDAP_SETTING_ENTRY ldap = network.ldap_setting;
				if (ldap != null) {
					value.LDAPServerName = ldap.server_name;
					// Port and timeout are taken only when specified; otherwise they keep what a
					// new SecurityValue holds.
					if (ldap.port_numberSpecified) value.LDAPPortNumber = ldap.port_number;
					if (ldap.search_timeoutSpecified) value.SearchTimeout = ldap.search_timeout;
					// OFF becomes Off, LDAP_V3_TLS becomes StartTLS, and every other value becomes
					// TLSSSL.
					if (ldap.encryptionSpecified)
						value.LDAPEcryption = ldap.encryption == LDAP_ENCRYPTION_TYPE.OFF ? SecurityValue.LDAPEncryption.Off
							: ldap.encryption == LDAP_ENCRYPTION_TYPE.LDAP_V3_TLS ? SecurityValue.LDAPEncryption.StartTLS : SecurityValue.LDAPEncryption.TLSSSL;
					// SASL maps to SASL and any other mode maps to SIMPLE.
					if (ldap.authentication_modeSpecified)
						value.LDAPAuthenticationType = ldap.authentication_mode == LDAP_AUTHENTICATION_MODE_TYPE.SASL ? SecurityValue.LDAPAuthenticationTypes.SASL : SecurityValue.LDAPAuthenticationTypes.SIMPLE;
				}
				// Names and email are copied as sent, nulls included.
				if (network.acquisition_of_user_information != null) {
					value.Name1 = network.acquisition_of_user_information.name1;
					value.Name2 = network.acquisition_of_user_information.name2;
					value.EmailAddress = network.acquisition_of_user_information.email;
				}
			}
			EACH_FUNCTION_LOGIN_SETTING_ENTRY functionLogin = information == null ? null : information.each_function_login_setting;
			functionLoginRead = functionLogin != null;
			if (functionLogin != null) {
				// These calls fill the FunctionLoginValue objects that the new SecurityValue
				// already holds, in place. Each must be non-null whenever the device sends its
				// guest section.
				ReadGuestUser(functionLogin.guest_user_setting, value.FunctionLoginValue);
				ReadGuestUser(functionLogin.guest2_user_setting, value.FunctionLogin2Value);
			}
		}

		private static void ReadGuestUser(GUEST_USER_SETTING_ENTRY guest, FunctionLoginValue value) {
			// A missing guest section leaves the value untouched.
			if (guest == null)
				return;
			value.DefaultUserName = guest.user_name;
			value.DefaultUserNameFurigana = guest.furigana;
			// A null or empty account code keeps the existing AccountCode rather than clearing it.
			if (!string.IsNullOrEmpty(guest.account_code))
				value.AccountCode = guest.account_code;
			JOB_AUTHORIZATION_ENTRY job = guest.job_authorization;
			if (job == null)
				return;
			// Unspecified gives null, PERMIT gives true, and any other value gives false. These
			// nine restrictions are therefore set to null when absent, while the three below keep
			// their value when unspecified.
			Func<bool, PERMIT_PROHIBIT_TYPE, bool?> permit = (specified, type) => specified ? type == PERMIT_PROHIBIT_TYPE.PERMIT : null;
			value.PrintRestriction = permit(job.print_black_and_whiteSpecified, job.print_black_and_white);
			value.PrintRestrictionColor = permit(job.print_full_colorSpecified, job.print_full_color);
			value.CopyRestriction = permit(job.copy_black_and_whiteSpecified, job.copy_black_and_white);
			value.CopyRestrictionColor = permit(job.copy_single_colorSpecified, job.copy_single_color);
			value.CopyRestrictionFullColor = permit(job.copy_full_colorSpecified, job.copy_full_color);
			value.FaxTXRestriction = permit(job.fax_sendSpecified, job.fax_send);
			value.SendRestriction = permit(job.sendSpecified, job.send);
			value.StoringRestrictionInBox = permit(job.storing_in_boxSpecified, job.storing_in_box);
			value.StoringRestrictionInMemory = permit(job.storing_in_memorySpecified, job.storing_in_memory);
			// Only ONLY_USE_DUPLEX reads as true, and the ecoprint field follows the same rule
			// with ONLY_USE_ECOPRINT.
			if (job.copy_print_duplexSpecified)
				value.RestrCopyPrintDuplex = job.copy_print_duplex == DUPLEX_PERMIT_PROHIBIT_TYPE.ONLY_USE_DUPLEX;
			if (job.copy_print_ecoprintSpecified)
				value.RestrCopyPrintEcoPrint = job.copy_print_ecoprint == ECOPRINT_PERMIT_PROHIBIT_TYPE.ONLY_USE_ECOPRINT;
			// The cast goes through int, so it relies on COMBINE_PERMIT_PROHIBIT_TYPE and
			// CombinationRestriction numbering their members alike. GuestUser casts back the same
			// way.
			if (job.copy_print_combineSpecified)
				value.RestrcopyPrintCombination = (FunctionLoginValue.CombinationRestriction)(int)job.copy_print_combine;
		}

		private static NETWORK_USER_PROPERTY_SETTING_ENTRY NetworkUserProperty(SecurityValue value) {
			NETWORK_USER_PROPERTY_SETTING_ENTRY network = new NETWORK_USER_PROPERTY_SETTING_ENTRY();
			// The flag is false when the value is null, which keeps the element out.
			// obtain_network_user_property is OFF for both null and false.
			network.obtain_network_user_propertySpecified = value.ObtainNetworkUserProperty.HasValue;
			network.obtain_network_user_property = value.ObtainNetworkUserProperty == true ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
			// a part the value holds nothing of is left out (the device keeps it)
			if (value.LDAPServerName != null || value.LDAPPortNumber.HasValue || value.SearchTimeout.HasValue || value.LDAPEcryption.HasValue || value.LDAPAuthenticationType.HasValue)
				network.ldap_setting = new LDAP_SETTING_ENTRY { server_name = value.LDAPServerName };
			// User information is sent whenever any of the three strings is set; those left null
			// are omitted.
			if (value.Name1 != null || value.Name2 != null || value.EmailAddress != null)
				network.acquisition_of_user_information = new ACQUISITION_OF_USER_INFORMATION_ENTRY { name1 = value.Name1, name2 = value.Name2, email = value.EmailAddress };
			// Without an LDAP section the entry returns here. For example, SearchTimeout 30 alone
			// creates the section with a null server name, search_timeout 30 specified and every
			// other flag false.
			if (network.ldap_setting == null)
				return network;
			network.ldap_setting.port_numberSpecified = value.LDAPPortNumber.HasValue;
			network.ldap_setting.port_number = value.LDAPPortNumber.GetValueOrDefault();
			network.ldap_setting.search_timeoutSpecified = value.SearchTimeout.HasValue;
			network.ldap_setting.search_timeout = value.SearchTimeout.GetValueOrDefault();
			network.ldap_setting.encryptionSpecified = value.LDAPEcryption.HasValue;
			// StartTLS becomes LDAP_V3_TLS, TLSSSL becomes LDAP_OVER_SSL, and anything else
			// becomes OFF. A value read as LDAP_OVER_SSL is therefore written back as
			// LDAP_OVER_SSL.
			network.ldap_setting.encryption = value.LDAPEcryption == SecurityValue.LDAPEncryption.StartTLS ? LDAP_ENCRYPTION_TYPE.LDAP_V3_TLS
				: value.LDAPEcryption == SecurityValue.LDAPEncryption.TLSSSL ? LDAP_ENCRYPTION_TYPE.LDAP_OVER_SSL : LDAP_ENCRYPTION_TYPE.OFF;
			// the contract has no signed SASL; it is sent as SASL
			network.ldap_setting.authentication_modeSpecified = value.LDAPAuthenticationType.HasValue;
			// SIMPLE becomes NORMAL and every other value becomes SASL. An unset type is still
			// kept out by its Specified flag.
			network.ldap_setting.authentication_mode = value.LDAPAuthenticationType == SecurityValue.LDAPAuthenticationTypes.SIMPLE ? LDAP_AUTHENTICATION_MODE_TYPE.NORMAL : LDAP_AUTHENTICATION_MODE_TYPE.SASL;
			return network;
		}

		/// <summary>
		/// Xml is used only to compare guest users, and null gives null. Entries with the same
		/// contents serialize to the same string.
		/// </summary>
		private static string Xml(GUEST_USER_SETTING_ENTRY entry) {
			if (entry == null)
				return null;
			System.IO.StringWriter writer = new System.IO.StringWriter();
			new System.Xml.Serialization.XmlSerializer(typeof(GUEST_USER_SETTING_ENTRY)).Serialize(writer, entry);
			return writer.ToString();
		}

		/// <summary>
		/// Null gives null, which Xml turns into null, so two missing values compare equal.
		/// </summary>
		private static GUEST_USER_SETTING_ENTRY GuestUser(FunctionLoginValue value) {
			if (value == null)
				return null;
			JOB_AUTHORIZATION_ENTRY job = new JOB_AUTHORIZATION_ENTRY();
			// false gives PROHIBIT, while true and null give PERMIT, and each Specified flag
			// follows HasValue. This mirrors ReadGuestUser, so an entry read and then written back
			// produces the same XML.
			Func<bool?, PERMIT_PROHIBIT_TYPE> permit = restriction => restriction == false ? PERMIT_PROHIBIT_TYPE.PROHIBIT : PERMIT_PROHIBIT_TYPE.PERMIT;
			job.print_black_and_white = permit(value.PrintRestriction); job.print_black_and_whiteSpecified = value.PrintRestriction.HasValue;
			job.print_full_color = permit(value.PrintRestrictionColor); job.print_full_colorSpecified = value.PrintRestrictionColor.HasValue;
			job.copy_black_and_white = permit(value.CopyRestriction); job.copy_black_and_whiteSpecified = value.CopyRestriction.HasValue;
			job.copy_single_color = permit(value.CopyRestrictionColor); job.copy_single_colorSpecified = value.CopyRestrictionColor.HasValue;
			job.copy_full_color = permit(value.CopyRestrictionFullColor); job.copy_full_colorSpecified = value.CopyRestrictionFullColor.HasValue;
			job.fax_send = permit(value.FaxTXRestriction); job.fax_sendSpecified = value.FaxTXRestriction.HasValue;
			job.send = permit(value.SendRestriction); job.sendSpecified = value.SendRestriction.HasValue;
			job.storing_in_box = permit(value.StoringRestrictionInBox); job.storing_in_boxSpecified = value.StoringRestrictionInBox.HasValue;
			job.storing_in_memory = permit(value.StoringRestrictionInMemory); job.storing_in_memorySpecified = value.StoringRestrictionInMemory.HasValue;
			job.copy_print_duplex = value.RestrCopyPrintDuplex == true ? DUPLEX_PERMIT_PROHIBIT_TYPE.ONLY_USE_DUPLEX : DUPLEX_PERMIT_PROHIBIT_TYPE.NO_LIMITATION;
			job.copy_print_duplexSpecified = value.RestrCopyPrintDuplex.HasValue;
			job.copy_print_ecoprint = value.RestrCopyPrintEcoPrint == true ? ECOPRINT_PERMIT_PROHIBIT_TYPE.ONLY_USE_ECOPRINT : ECOPRINT_PERMIT_PROHIBIT_TYPE.NO_LIMITATION;
			job.copy_print_ecoprintSpecified = value.RestrCopyPrintEcoPrint.HasValue;
			job.copy_print_combine = (COMBINE_PERMIT_PROHIBIT_TYPE)(int)value.RestrcopyPrintCombination;
			// The combine restriction is always marked specified, so it is sent whatever was read.
			job.copy_print_combineSpecified = true;
			return new GUEST_USER_SETTING_ENTRY { user_name = value.DefaultUserName, furigana = value.DefaultUserNameFurigana, account_code = value.AccountCode, job_authorization = job };
		}

		/// <summary>Logs in, runs the call on the service and logs out; a refused login throws.</summary>
		private void Call(Action<AuthenticationAuthorizationSettingService> call) {
			// Each exchange gets a fresh login, and its token is used only for this call.
			ILoginController login = LoginController.LoginController.GetLoginController(adaptorParams, deviceModel, string.Empty);
			LoginResult result = login.Login(true);
			// Any result other than Success throws, with the login errors joined by spaces, before
			// the service is created.
			if (result.ResultCode != LoginResult.LoginResultCodeType.Success)
				throw new PACControllerException(string.Join(" ", login.LoginErrors.ToArray()));
			AuthenticationAuthorizationSettingService service = new AuthenticationAuthorizationSettingService();
			// Replaces that base in the proxy's default Url with the configured SOAP URI. A Url
			// without it is left unchanged, because Replace finds no match.
			service.Url = service.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
			service.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
			// Only the token string of the login result is copied, into the Authentication
			// contract's token entry.
			service.UserToken = new Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY { token = result.UserToken.token };
			// The finally logs out even when the call throws, and the exception still reaches the
			// caller.
			try {
				call(service);
			} finally {
				login.Logout(result.UserToken);
			}
		}
	}
}
