using System.Collections.Generic;

using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Controllers.UserController
{
	/// <summary>The users, account codes and simple logins of one device.</summary>
	public interface IUserController
	{
		UserModel GetUserModel();
		int GetUsersCount();
		/// <summary>Reads every user; each one also goes out as a USER_CONTROLLER_RESULT event.</summary>
		UserListValue GetUserList();
		void AddUser(UserValue user);
		void EditUser(UserValue user);
		void RemoveUser(UserValue user);
		/// <summary>Adds each user; the others go on past one that fails, which is thrown after.</summary>
		void AddUsers(UserValue[] users);
		/// <summary>Adds each user, or edits the one with its login.</summary>
		void SetUsers(UserValue[] users);
		/// <summary>Removes every user but the ones the device keeps.</summary>
		void ClearUsers();
		List<AccountValue> GetAccountCodes();
		SecurityValue GetSecurity();
		void SetSecurity(SecurityValue security);
		void CancelCurrentOperation();

		List<SimpleLoginValue> GetSimpleLoginList(UserControllerResultDelegate callback);
		void AddSimpleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback);
		void EditSimpleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback);
		void RemoveSingleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback);
		void ClearSimpleLogins();

		List<string> AllLanguages { get; }
		List<string> AllOperations { get; }
		List<string> AllShortCuts { get; }
		List<string> AllCardTypes { get; }
		bool IsIdCardActivated { get; }
		bool IsFaxBoardInstalled { get; }
	}
}
