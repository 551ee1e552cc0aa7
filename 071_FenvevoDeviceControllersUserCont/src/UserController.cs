/*
 * Manages the users of one device. Listing, counting, adding, editing, removing and clearing go
 * through the device's user_list web service. The login mode and account codes go through SNMP
 * operators built with OIDs looked up by name. A controller is obtained only through
 * GetController, which refuses models the user model table does not list. The first request logs
 * in and keeps the token; each call makes a fresh client, stores it for CancelCurrentOperation,
 * and turns any result other than success or end of list into a UserControllerException.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ICSharpCode.Core;
using log4net;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Controllers.SOAP.Authentication;
using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.KMWSDL;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.Operators;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Controllers.UserController
{
	/// <summary>
	/// The user list of one device: users through the device web service user_list (logged in
	/// with the login the controller is made with), the user-login mode and account codes through
	/// the SNMP operators (names of the MIB table). Which models it serves and what their lists
	/// hold: ModelHandling.UserModel.
	/// </summary>
	public class UserController : IUserController
	{
		/// <summary>
		/// Call replaces this address's fixed local host prefix with the configured SOAP Uri.
		/// Requests are tagged with the namespace constant below.
		/// </summary>
		public const string USER_LIST_URL = "http://127.0.0.1:9090/ws/km-wsdl/setting/user_list";
		public const string USER_LIST_NS = "http://www.jalrovikmita.com/ws/km-wsdl/setting/user_list";
		private const string PREFIX = "ns1";

		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Used to log into the web service, and in ClearUsers as the one user that is kept.
		/// </summary>
		private readonly UserValue login;
		private readonly AdaptorParams adaptorParams;
		private readonly UserModel model;
		/// <summary>
		/// Holds the client of the latest call and is replaced on every call.
		/// </summary>
		private SoapClientService service;
		/// <summary>
		/// Null until the first request. After a successful login, the same token is sent with
		/// every request of this controller.
		/// </summary>
		private string token;

		/// <summary>
		/// Private, so instances come only from GetController, which has already checked the model.
		/// </summary>
		private UserController(UserValue login, AdaptorParams adaptorParams, UserModel model)
		{
			this.login = login;
			this.adaptorParams = adaptorParams;
			this.model = model;
		}

		/// <summary>The workspace id of the device, put into every result the controller sends.</summary>
		public string DeviceID { get; set; }

		/// <summary>A controller for a model that UserModel lists; else UserControllerException.</summary>
		public static IUserController GetController(UserValue login, AdaptorParams adaptorParams, string modelName)
		{
			// Only adaptorParams is checked here; login is not.
			if (adaptorParams == null)
				throw new ArgumentNullException("adaptorParams");
			// A missing table file also yields null and therefore the unsupported-model exception,
			// with the model name appended.
			UserModel model = UserModel.GetModel(modelName);
			if (model == null)
				throw new UserControllerException(ResourceService.GetString("exc_unsupported_model") + " (" + modelName + ")");
			return new UserController(login, adaptorParams, model);
		}

		/// <summary>The user model of a device model, null when UserModel does not list it.</summary>
		public static UserModel GetDeviceUserModel(string modelName)
		{
			return UserModel.GetModel(modelName);
		}

		/// <summary>
		/// Reads the table file again on each call.
		/// </summary>
		public static bool CheckSupportedModel(string modelName)
		{
			return UserModel.GetModel(modelName) != null;
		}

		#region users (user_list)
		public UserModel GetUserModel()
		{
			return model;
		}

		public int GetUsersCount()
		{
			SoapRequest req = Request("get_user_information_count");
			get_user_information_countResponse resp = (get_user_information_countResponse)Call(req, typeof(get_user_information_countResponse));
			// The count as the device reports it; no list is fetched.
			return resp.count;
		}

		public UserListValue GetUserList()
		{
			// The enumeration returned by the first call is the handle the list call reads. Both
			// calls go through Call, so a failure in either throws before any user is sent.
			SoapRequest req = Request("create_user_information_enumeration");
			create_user_information_enumerationResponse en = (create_user_information_enumerationResponse)Call(req, typeof(create_user_information_enumerationResponse));
			req = Request("get_user_information_list");
			req.addParam("enumeration", en.enumeration);
			get_user_information_listResponse resp = (get_user_information_listResponse)Call(req, typeof(get_user_information_listResponse));
			UserListValue users = new UserListValue();
			// A response without entries gives an empty list and fires no events.
			foreach (USER_INFORMATION_ENTRY entry in resp.user_information ?? new USER_INFORMATION_ENTRY[0])
			{
				UserValue user = ToUser(entry);
				users.AddUser(user);
				// Each user is published as its own event with Count 1 as soon as it is converted,
				// before the whole list is returned.
				UserControllerResult result = new UserControllerResult();
				result.DeviceID = DeviceID;
				result.Count = 1;
				result.User = user;
				Send(result);
			}
			return users;
		}

		public void AddUser(UserValue user)
		{
			// The existence check fetches the device's whole list first, and a login already
			// present throws before anything is sent.
			if (FindUser(user.UserLogin) != null)
				throw new UserControllerException(ResourceService.GetString("exc_ctrl_user_exists") + ": " + user.UserLogin);
			SoapRequest req = Request("add_user_information");
			req.addParam("user_information", ToEntry(user, user.UserLogin));
			Call(req, typeof(user_informationResponse));
		}

		/// <summary>A new login (UserNewLogin) must not be another user's; the password changes
		/// only with IsChangePassword.</summary>
		public void EditUser(UserValue user)
		{
			// The user is looked up by its current login, and the old password comes from that
			// listed entry.
			USER_INFORMATION_ENTRY old = FindUser(user.UserLogin);
			if (old == null)
				throw new UserControllerException(ResourceService.GetString("exc_edit_fail_cannot_find"));
			// A null or empty UserNewLogin keeps the login. For example, UserLogin a with
			// UserNewLogin b renames a to b, provided no user b exists.
			string newLogin = string.IsNullOrEmpty(user.UserNewLogin) ? user.UserLogin : user.UserNewLogin;
			if (newLogin != user.UserLogin && FindUser(newLogin) != null)
				throw new UserControllerException(ResourceService.GetString("exc_ctrl_user_exists") + ": " + newLogin);
			USER_INFORMATION_ENTRY entry = ToEntry(user, newLogin);
			// Without IsChangePassword the entry keeps the password the device listed, whatever
			// the UserValue holds.
			if (!user.IsChangePassword)
				entry.login_password = old.login_password;
			SoapRequest req;
			// A rename is a delete of the old login followed by an add of the full new entry. An
			// edit that keeps the login is a single update call.
			if (newLogin != user.UserLogin)
			{
				req = Request("delete_user_information");
				req.addParam("login_user_name", user.UserLogin);
				Call(req, typeof(user_informationResponse));
				req = Request("add_user_information");
			}
			else
				req = Request("update_user_information");
			req.addParam("user_information", entry);
			Call(req, typeof(user_informationResponse));
		}

		public void RemoveUser(UserValue user)
		{
			// The default admin can be removed only when the model's delete-default-admin flag is
			// true. No existence check is made before deleting.
			if (user.IsDefaultAdmin && !model.IsDeleteDefaultAdmin)
				throw new UserControllerException(ResourceService.GetString("exc_cannot_remove_default_user"));
			SoapRequest req = Request("delete_user_information");
			req.addParam("login_user_name", user.UserLogin);
			Call(req, typeof(user_informationResponse));
		}

		public void AddUsers(UserValue[] users)
		{
			// Every user is tried even after a failure, and only the last exception is rethrown
			// once all have been tried.
			Exception exc = null;
			foreach (UserValue user in users)
			{
				try { AddUser(user); }
				catch (Exception ex) { exc = ex; }
			}
			if (exc != null)
				throw exc;
		}

		public void SetUsers(UserValue[] users)
		{
			Exception exc = null;
			foreach (UserValue user in users)
			{
				try
				{
					// Unknown logins are added and known ones edited. The check here and the add
					// or edit each fetch the whole list again.
					if (FindUser(user.UserLogin) == null)
						AddUser(user);
					else
					{
						EditUser(user);
					}
				}
				catch (Exception ex) { exc = ex; }
			}
			if (exc != null)
				throw exc;
		}

		/// <summary>The login the controller works as stays (the device's administrator).</summary>
		public void ClearUsers()
		{
			// The list is read once up front. A RemoveUser exception, such as for the default
			// admin on a model that does not allow deleting it, ends the loop with that exception.
			foreach (UserValue user in GetUserListQuiet())
				if (user.UserLogin != login.UserLogin)
					RemoveUser(user);
		}

		public void CancelCurrentOperation()
		{
			// Copied into a local so a call starting meanwhile cannot swap the field between the
			// null check and the cancel.
			SoapClientService s = service;
			if (s != null)
				s.CancelAsync(null);
		}

		private USER_INFORMATION_ENTRY FindUser(string userLogin)
		{
			// Logins match exactly and case-sensitively. The returned entry is rebuilt from the
			// UserValue, not taken from the device response.
			foreach (UserValue u in GetUserListQuiet())
				if (u.UserLogin == userLogin)
					return ToEntry(u, u.UserLogin);
			return null;
		}

		/// <summary>
		/// Same list read as GetUserList, but without the enumeration call and without firing
		/// events; used for internal lookups.
		/// </summary>
		private List<UserValue> GetUserListQuiet()
		{
			SoapRequest req = Request("get_user_information_list");
			get_user_information_listResponse resp = (get_user_information_listResponse)Call(req, typeof(get_user_information_listResponse));
			List<UserValue> users = new List<UserValue>();
			foreach (USER_INFORMATION_ENTRY entry in resp.user_information ?? new USER_INFORMATION_ENTRY[0])
				users.Add(ToUser(entry));
			return users;
		}

		private static UserValue ToUser(USER_INFORMATION_ENTRY e)
		{
			UserValue user = new UserValue(e.user_name, e.login_user_name, e.login_password, e.e_mail_address,
				e.access_level == ACCESS_LEVEL_TYPE_.USER ? 0 : 1, e.account_id, e.furigana);
			// Every user read from the device is marked as locally authenticated.
			user.UserAuthType = "Local";
			return user;
		}

		private static USER_INFORMATION_ENTRY ToEntry(UserValue u, string userLogin)
		{
			USER_INFORMATION_ENTRY e = new USER_INFORMATION_ENTRY();
			e.login_user_name = userLogin;
			e.user_name = u.UserName;
			e.furigana = u.UserNameKana;
			e.login_password = u.UserPassword;
			e.e_mail_address = u.UserEmail;
			e.account_id = u.UserAccountCode;
			// Any positive authority becomes ADMINISTRATOR, e.g. authority 2 goes out as
			// ADMINISTRATOR and reads back as 1.
			e.access_level = u.UserAuthority > 0 ? ACCESS_LEVEL_TYPE_.ADMINISTRATOR : ACCESS_LEVEL_TYPE_.USER;
			return e;
		}
		#endregion

		#region user login mode and account codes (SNMP)
		public SecurityValue GetSecurity()
		{
			// A new operator and SNMP target are made for each call from the current SNMP
			// parameters.
			AdvancedSecurityOp op = new AdvancedSecurityOp(MibDictionary());
			op.Target = SnmpTarget();
			return op.GetAdvancedSecurity();
		}

		public void SetSecurity(SecurityValue security)
		{
			AdvancedSecurityOp op = new AdvancedSecurityOp(MibDictionary());
			op.Target = SnmpTarget();
			op.SetAdvancedSecurity(security);
		}

		public List<AccountValue> GetAccountCodes()
		{
			UserAccountCodesOp op = new UserAccountCodesOp(MibDictionary());
			op.Target = SnmpTarget();
			return op.GetAccountCodes();
		}

		private Target SnmpTarget()
		{
			// The SNMP parameters are handed to the adaptor factory as a hashtable to build the
			// target.
			return AdaptorFactory.Instance.GetTarget(AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString(), adaptorParams.AdaptorSnmpParams.ToHashtable());
		}

		/// <summary>The operators' MIB names and their OIDs from the MIB table.</summary>
		private static Dictionary<string, string> MibDictionary()
		{
			// The same eight names are looked up in the MIB table on every call, and the map goes
			// to whichever operator is being made.
			Dictionary<string, string> mib = new Dictionary<string, string>();
			foreach (string name in new string[] { "kmUserAuthenEnable", "kmUserAuthenJobPermission", "kmUserAuthenSvrDomainName",
				"kmUserAuthenSvrHostName", "kmGroupAccountNumber", "kmGroupAccountName", "kmGroupEntryNumber", "kmGroupSecurityLock" })
				mib[name] = Fenvevo.Device.Controllers.DeviceController.Mib.Instance.GetOid(name);
			return mib;
		}
		#endregion

		#region simple logins
		/// <summary>Simple logins are kept by models with simple-login keys only.</summary>
		public List<SimpleLoginValue> GetSimpleLoginList(UserControllerResultDelegate callback)
		{
			// Every simple-login operation throws the unsupported-model exception, whatever the
			// model's simple-login count.
			throw new UserControllerException(ResourceService.GetString("exc_unsupported_model"));
		}

		public void AddSimpleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
		{
			throw new UserControllerException(ResourceService.GetString("exc_unsupported_model"));
		}

		public void EditSimpleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
		{
			throw new UserControllerException(ResourceService.GetString("exc_unsupported_model"));
		}

		public void RemoveSingleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
		{
			throw new UserControllerException(ResourceService.GetString("exc_unsupported_model"));
		}

		public void ClearSimpleLogins()
		{
			throw new UserControllerException(ResourceService.GetString("exc_unsupported_model"));
		}
		#endregion

		#region model lists
		public List<string> AllLanguages { get { return model.AllLanguages; } }
		public List<string> AllOperations { get { return model.AllOperations; } }
		/// <summary>
		/// New empty lists each time, so no shortcuts or card types are offered.
		/// </summary>
		public List<string> AllShortCuts { get { return new List<string>(); } }
		public List<string> AllCardTypes { get { return new List<string>(); } }
		/// <summary>
		/// True only when the model has an ID card field description. GetModel never sets one, so
		/// this is false for controllers it creates.
		/// </summary>
		public bool IsIdCardActivated { get { return model.UserIdCardInformation != null; } }
		public bool IsFaxBoardInstalled { get { return model.SupportFaxTx; } }
		#endregion

		#region web service
		private SoapRequest Request(string operation)
		{
			// The login is lazy, so the first request of a controller may throw the authentication
			// failure.
			if (token == null)
				Login();
			return new SoapRequest(PREFIX, operation, USER_LIST_NS, token);
		}

		/// <summary>Any result but success (or the last page of a list) is the device's refusal.</summary>
		private object Call(SoapRequest request, Type responseType)
		{
			// The stored client is replaced before invoking, so CancelCurrentOperation reaches the
			// call in progress.
			service = new SoapClientService(USER_LIST_URL.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri));
			service.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
			object resp = service.Invoke(request, responseType);
			// The result code is read by reflection from a field named result, or else from a
			// property of that name, so one method serves every response type.
			System.Reflection.FieldInfo field = responseType.GetField("result");
			KMWSDL.RESULT_CODE_TYPE result = (KMWSDL.RESULT_CODE_TYPE)(field != null ? field.GetValue(resp) : responseType.GetProperty("result").GetValue(resp, null));
			// E_NO_MORE_OBJECT counts as success because a list read may end with it. Any other
			// code throws with the operation name and the code.
			if (result != KMWSDL.RESULT_CODE_TYPE.SUCCESS && result != KMWSDL.RESULT_CODE_TYPE.E_NO_MORE_OBJECT)
				throw new UserControllerException(ResourceService.GetString("exc_unexpected") + " (" + request.Operation + ": " + result + ")");
			return resp;
		}

		private void Login()
		{
			AuthenticationAuthorizationService auth = new AuthenticationAuthorizationService();
			// Same host swap as in Call, applied to the authentication service's default address.
			auth.Url = auth.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
			login_systemRequest req = new login_systemRequest();
			req.authentication_method = AUTHENTICATION_TYPE.LOCAL_AUTHENTICATION;
			req.authentication_methodSpecified = true;
			req.userid = login.UserLogin;
			// The password is sent in the form PasswordEncrypt derives from the login and
			// password, not as typed.
			req.password = new global::KMWSDL.PasswordEncrypt.PasswordEncrypt().getPasswordString(login.UserLogin, login.UserPassword);
			login_systemResponse resp = auth.login_system(req);
			// A response without a user token throws the authentication-failure message and leaves
			// token null, so the next request tries to log in again.
			if (resp.usertoken == null)
				throw new UserControllerException(ResourceService.GetString("auth_fail"));
			token = resp.usertoken.token;
		}

		private static void Send(UserControllerResult result)
		{
			// The result is stored under the event name itself and fired with no sender through
			// the global event manager.
			GlobalEventArgs args = new GlobalEventArgs(UserControllerResult.EVENT_NAME);
			args[UserControllerResult.EVENT_NAME] = result;
			EventManagerFactory.GetEventManager().FireEvent(UserControllerResult.EVENT_NAME, null, args);
		}
		#endregion
	}
}
