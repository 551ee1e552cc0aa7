/*
 * Holds users, account codes and quick (simple) logins in memory and serves IUserController calls
 * on them, so a multi-set copy can be worked on without a device. The AccountCodes and UserModel
 * setters must be called before use: AddUser and EditUser iterate accountCodes, and
 * AddSimpleLogins reads the model's maximum login count. The simple-login batch methods share one
 * cancel flag, which each resets on entry and which CancelCurrentOperation sets between items.
 * Clone gives a separate copy of the stored data, so changes made through the clone leave this
 * instance unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Applications.MultiSet
{
	public class FakeUserController : IUserController, ICloneable
	{
		UserListValue users;
		UserModel userModel;
		/// <summary>
		/// The constructor leaves this null; it is filled only by the AccountCodes setter or by
		/// Clone.
		/// </summary>
		List<AccountValue> accountCodes;
		List<SimpleLoginValue> simpleLogins;

		List<string> allLanguages;
		List<string> allOperations;
		
		/// <summary>
		/// Each batch method and GetSimpleLoginList reset this to false on entry, so a cancel
		/// issued before a call has no effect; it is checked only between items.
		/// </summary>
		private bool cancelCurrentOperationFlag = false;
		
		
		public FakeUserController()
		{			
			users = new UserListValue();
			simpleLogins = new List<SimpleLoginValue>();
		}
		
		#region Properties
				
		public UserListValue Users {
			set {
				users = value;
			}
		}
		
		public UserModel UserModel {
			get {
				return userModel;
			}
			// Reads AllLanguages and AllOperations from the model immediately, so a null model
			// throws here. A later AllLanguages or AllOperations set replaces only the field, not
			// the model's list.
			set {
				userModel = value;
				allLanguages = userModel.AllLanguages;
				allOperations = userModel.AllOperations;
			}
		}
		
		public List<AccountValue> AccountCodes {
			set {
				accountCodes = value;
			}
		}
		
		 public List<SimpleLoginValue> SimpleLogins {
			get {
				return simpleLogins;
			}
			set {
				simpleLogins = value;
			}
		}

		#endregion
		
		
		#region IUserController implementation
		
		/// <summary>
		/// A duplicate login throws before any change is made. An account code missing from
		/// accountCodes is appended as a new AccountValue built from that code for both arguments,
		/// so every stored user's code is in the list.
		/// </summary>
		public void AddUser(UserValue user) {
			if (users.IsUserExists(user.UserLogin)) {
				throw new UserControllerException(string.Format(ResourceService.GetString("exc_ctrl_user_exists"), user.UserLogin));
			}
			
			bool isAccountExists = false;
			foreach (AccountValue account in accountCodes) {
				if (account.Code == user.UserAccountCode) {
					isAccountExists = true;
					break;
				}
			}
			
			if (!isAccountExists) {				
				AccountValue account = new AccountValue(user.UserAccountCode, user.UserAccountCode);
				accountCodes.Add(account);
			}			
			
			users.AddUser(user);
		}

		/// <summary>
		/// Continues past failures and rethrows only the last one. Example: for [dup1, new, dup2],
		/// "new" is added and dup2's exception is thrown, while dup1's is lost.
		/// </summary>
		public void AddUsers(UserValue[] users) {
			Exception ex = null;
			foreach (UserValue user in users) {
				try {
					AddUser(user);
				} catch (Exception e) {
					ex = e;
				}
			}
			
			if (ex != null) throw ex;
		}

		/// <summary>
		/// Works as an upsert: any AddUser failure, such as an existing login, falls back to
		/// EditUser. Only EditUser failures are kept, and only the last one is thrown.
		/// </summary>
		public void SetUsers(UserValue[] users) {
			Exception ex = null;
			foreach (UserValue user in users) {
				try {
					AddUser(user);
				} catch (Exception) {
					try {
						EditUser(user);
					} catch (Exception e) {
						ex = e;
					}
				}
			}
			if (ex != null) throw ex;
		}

		/// <summary>
		/// The caller's object itself is stored, and its UserLogin and UserNewLogin are changed. A
		/// new login that is already taken throws before anything changes. This includes a
		/// UserNewLogin equal to the current login, because that login exists.
		/// </summary>
		public void EditUser(UserValue user) {
			int userIndex = users.GetUserIndex(user.UserLogin);
			if (userIndex == -1) {
				throw new UserControllerException(string.Format("Cannot edit user {0}. Cannot find user on the device.", user.UserLogin));
			}
			if (!string.IsNullOrEmpty(user.UserNewLogin)) {
				if (users.IsUserExists(user.UserNewLogin))
				{
					throw new UserControllerException(string.Format(ResourceService.GetString("exc_ctrl_user_exists"), user.UserNewLogin));
				}
			}
			users.RemoveUser(users.GetUser(userIndex));
			if (!string.IsNullOrEmpty(user.UserNewLogin)) {
				user.UserLogin = user.UserNewLogin;
				user.UserNewLogin = null;
			}
			
			bool isAccountExists = false;
			foreach (AccountValue account in accountCodes) {
				if (account.Code == user.UserAccountCode) {
					isAccountExists = true;
					break;
				}
			}
			
			if (!isAccountExists) {				
				AccountValue account = new AccountValue(user.UserAccountCode, user.UserAccountCode);
				accountCodes.Add(account);
			}			
			
			// Reinserting at the old index keeps list order: editing b to d in [a,b,c] gives
			// [a,d,c].
			users.Users.Insert(userIndex, user);
		}

		public List<AccountValue> GetAccountCodes() {
			return accountCodes;
		}
		
		/// <summary>
		/// Fires one USER_CONTROLLER_RESULT event per user, with Count 1. If the cancel event
		/// arrives, it returns null at the next user. Otherwise it returns the live list rather
		/// than a copy.
		/// </summary>
		public UserListValue GetUserList() {
			bool isCancled = false;
			IEventManager manager = EventManagerFactory.GetEventManager();
			
			GlobalEventHandler handler = delegate(object sender, GlobalEventArgs gea) {
				isCancled = true;
			};
			manager.AddHandler("USER_CONTROLLER_CANCLE_EVENT", handler);
			try {
				foreach (UserValue user in users.Users) {
					if (isCancled) return null;
					UserControllerResult resultArgs = new UserControllerResult();
					resultArgs.DeviceID = string.Empty;
					resultArgs.Count = 1;
					resultArgs.Result = true;
					resultArgs.User = user;
	                
					GlobalEventArgs eventArgs = new GlobalEventArgs("USER_CONTROLLER_RESULT");
					eventArgs.GetProperties().Add("USER_CONTROLLER_RESULT", resultArgs);
					EventManagerFactory.GetEventManager().FireEvent("USER_CONTROLLER_RESULT", this, eventArgs);
				}
			} finally {
				// Runs on every exit path, including the early null return, so the temporary
				// cancel handler never stays registered.
				manager.RemoveHandler("USER_CONTROLLER_CANCLE_EVENT", handler);
			}
			return users;
		}

		public UserModel GetUserModel() {
			return userModel;
		}

		/// <summary>
		/// Also drops the first Local-mode simple login whose name matches the user. Breaking right
		/// after Remove is required, because continuing a foreach over a modified List throws
		/// InvalidOperationException.
		/// </summary>
		public void RemoveUser(UserValue user) {
			int userIndex = users.GetUserIndex(user.UserLogin);
			if (userIndex == -1) {
				throw new UserControllerException(string.Format("Cannot remove user {0}. Cannot find user on the device.", user.UserLogin));
			}
			
			if (simpleLogins != null) {
				foreach(SimpleLoginValue login in simpleLogins) {
					if (login.AuthenticationMode == AuthenticationTypes.Local && login.LoginUserName == user.UserLogin) {
						simpleLogins.Remove(login);
						break;
					}
				} 
			}
			
			users.Users.RemoveAt(userIndex);
		}

		/// <summary>
		/// Uses the same continue-and-rethrow-last pattern as AddUsers; users removed before a
		/// failure stay removed.
		/// </summary>
		public void RemoveUsers(UserValue[] users) {
			Exception ex = null;
			foreach (UserValue user in users) {
				try {
					RemoveUser(user);
				} catch (Exception e) {
					ex = e;
				}
			}
			if (ex != null) throw ex;
		}

		public int GetUsersCount() {
			return users.Users.Count;
		}

		public void ClearUsers() {
			throw new NotImplementedException();
		}

		/// <summary>
		/// The getter and setter use the private field, which the UserModel setter also fills.
		/// </summary>
		public List<string> AllLanguages {
			get {
				return allLanguages;
			}
			set {
				allLanguages = value;
			}
		}

		public List<string> AllOperations {
			get {
				return allOperations;
			}
			set {
				allOperations = value;
			}
		}	
		
		public bool IsIdCardActivated {
			get {
				return true;
			}
		}
		
		public bool IsFaxBoardInstalled {
			get {
				return true;
			}
		}

		
		#region Single Login UserController related implementation.
		
		public int GetSimpleLoginsCount()
		{
			return this.SimpleLogins.Count;
		}
		
		/// <summary>
		/// Each entry is cloned once, and that clone is both passed to the callback and returned.
		/// After a cancel, the list returned holds only the entries already visited.
		/// </summary>
		public List<SimpleLoginValue> GetSimpleLoginList(UserControllerResultDelegate callback)
		{
			List<SimpleLoginValue> result = new List<SimpleLoginValue>();
			
			cancelCurrentOperationFlag = false;
			
			foreach (SimpleLoginValue simpleLogin in this.SimpleLogins) {
				
				if (this.cancelCurrentOperationFlag) {
					break;
				}
				
				// Clone to make sure user won't modify our values.
				SimpleLoginValue newObject = (SimpleLoginValue)simpleLogin.Clone();
				
				if (callback != null) {
					UserControllerResult args = new UserControllerResult();
					args.Result = true;
					args.SimpleLogin = newObject;
					callback(this, args);
				}
				
				result.Add(newObject);
			}
			
			return result;
		}
		
		public void CancelCurrentOperation()
		{
			this.cancelCurrentOperationFlag = true;
		}
		
		public void ClearSimpleLogins()
		{
			this.SimpleLogins.Clear();
		}

		/// <summary>
		/// With a callback, each item's error is reported through Result=false and Reason, and the
		/// batch continues. Without one, the first error is rethrown and the remaining items are
		/// skipped. A cancel returns without calling back for the remaining items.
		/// </summary>
		public void AddSimpleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
		{			
			this.cancelCurrentOperationFlag = false;
			
			foreach (SimpleLoginValue simpleLogin in simpleLogins) {
				if (this.cancelCurrentOperationFlag) {
					return;
				}
				
				UserControllerResult args = new UserControllerResult();
				args.Result = true;
				args.SimpleLogin = simpleLogin;
				
				try {
					if (SimpleLogins.Count >= userModel.MaxSipleLogins) {
						throw new Exception(
							string.Format(
								LocalizeManager.GetLocalized("users_sl_max_number_of_simple_logins_has_been_reached"), 
								userModel.MaxSipleLogins)
						);
					}
					
					// An ID of -1 asks for the lowest free ID in 1..MaxSipleLogins. Example: max 4
					// with existing IDs 1 and 3 leaves [2,4], so 2 is assigned. The count check
					// above guarantees that at most max-1 values are removed, so availableIds is
					// never empty here.
					if (simpleLogin.ID == -1) {
						List<int> availableIds = new List<int>();
						
						for (int i = 1; i <= userModel.MaxSipleLogins; i++) {
							availableIds.Add(i);
						}
						
						foreach (SimpleLoginValue existedSimpleLogin in SimpleLogins) {
							availableIds.Remove(existedSimpleLogin.ID);
						}
						
						// The assigned ID is written to the caller's object, not only to the
						// stored clone.
						simpleLogin.ID = availableIds[0];
					} else {
						foreach (SimpleLoginValue existedSimpleLogin in SimpleLogins) {
							if (existedSimpleLogin.ID == simpleLogin.ID) {
								throw new Exception(
									string.Format(
										LocalizeManager.GetLocalized("exc_sl_ctrl_simple_login_exists"), 
										simpleLogin.ID)
								);
							}
						}						
					}
					
					// A clone is stored, so later changes to the caller's object do not reach the
					// store.
					SimpleLogins.Add((SimpleLoginValue)simpleLogin.Clone());
				} catch(Exception e) {
					if (callback == null) throw;
					
					args.Result = false;
					args.Reason = e.Message;
				}
			
				if (callback != null) callback(this, args);
			}			
		}

		/// <summary>
		/// Matches entries by ID and replaces the first match with a clone. Because it removes and
		/// then appends, the edited entry moves to the end of the list. The break is needed because
		/// the list is modified inside the foreach.
		/// </summary>
		public void EditSimpleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
		{			
			this.cancelCurrentOperationFlag = false;
			
			foreach (SimpleLoginValue simpleLogin in simpleLogins) {
				
				if (this.cancelCurrentOperationFlag) {
					return;
				}
				
				UserControllerResult args = new UserControllerResult();
				args.Result = true;
				args.SimpleLogin = simpleLogin;
				
				try {
					bool isFound = false;
					foreach (SimpleLoginValue existedSimpleLogin in this.SimpleLogins) {
						if (existedSimpleLogin.ID == simpleLogin.ID) {
							this.SimpleLogins.Remove(existedSimpleLogin);
							this.SimpleLogins.Add((SimpleLoginValue)simpleLogin.Clone());
							isFound = true;
							break;
						}
					}
					if (isFound == false) {
						throw new Exception(
							string.Format(
								LocalizeManager.GetLocalized("exc_sl_ctrl_edit_fail_not_found"), 
								simpleLogin.ID
							));
					}
				} catch(Exception e) {
					if (callback == null) throw;
					
					args.Result = false;
					args.Reason = e.Message;
				}
			
				if (callback != null) callback(this, args);
			}
		}

		/// <summary>
		/// Removes the first entry with a matching ID. Error, callback and cancel handling are the
		/// same as in AddSimpleLogins.
		/// </summary>
		public void RemoveSingleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
		{
			this.cancelCurrentOperationFlag = false;
			
			foreach (SimpleLoginValue simpleLogin in simpleLogins) {
				
				if (this.cancelCurrentOperationFlag) {
					return;
				}
				
				UserControllerResult args = new UserControllerResult();
				args.Result = true;
				args.SimpleLogin = simpleLogin;
				
				try {
					bool isFound = false;
					foreach (SimpleLoginValue existedSimpleLogin in this.SimpleLogins) {
						if (existedSimpleLogin.ID == simpleLogin.ID) {
							this.SimpleLogins.Remove(existedSimpleLogin);
							isFound = true;
							break;
						}
					}
					if (isFound == false) {
						throw new Exception(
							string.Format(
								LocalizeManager.GetLocalized("exc_sl_ctrl_remove_fail_not_found"), 
								simpleLogin.ID
							));
					}
				} catch(Exception e) {
					if (callback == null) throw;
					
					args.Result = false;
					args.Reason = e.Message;
				}
			
				if (callback != null) callback(this, args);
			}
		}
		#endregion Single  Login UserController related implementation.
		
		#endregion
		
		#region ICloneable Members

		/// <summary>
		/// Deep copy of the users, account codes and quick logins, so copying into the clone cannot
		/// change this store. UserModel itself is shared, not copied.
		/// </summary>
		public object Clone()
		{
			FakeUserController clone = new FakeUserController();
			// Assigned to the field, not through the UserModel setter, so the language and
			// operation lists are copied separately below.
			clone.userModel = this.userModel;
			
			// clone users
			clone.users = new UserListValue();
			foreach (UserValue user in this.users.Users) {
				UserValue newObject = (UserValue)user.Clone();
				clone.users.AddUser(newObject);
			}
			
			// clone account codes
			List<AccountValue> newAccountCodes = new List<AccountValue>();
			// Clone needs accountCodes to be set; a null list makes this foreach throw.
			foreach (AccountValue account in this.accountCodes) {
				AccountValue newObject = new AccountValue();
				newObject.Code = account.Code;
				newObject.Name = account.Name;
				newAccountCodes.Add(newObject);
			}
			clone.AccountCodes = newAccountCodes;

			// clone simple logins
			clone.SimpleLogins = new List<SimpleLoginValue>();
			foreach (SimpleLoginValue simgleLogin in this.SimpleLogins) {
				clone.SimpleLogins.Add((SimpleLoginValue)simgleLogin.Clone());
			}

			// clone languages and operations.
			if (this.allLanguages != null) clone.AllLanguages = new List<string>(this.allLanguages);			
			if (this.allOperations != null) clone.AllOperations = new List<string>(this.allOperations);

			return clone;
		}
		#endregion
	}
}
