/*
 * Reads, searches and adds users in the device user table over SNMP, following one of two paths
 * chosen by UserModel.ModelType. For "WC1" models rows are addressed directly by index from 1 to
 * MaxUsers, and a row counts only when its ID-check value is 1. For other models the device
 * exposes the table through a movable window. InitIndexing must run first to read the window size
 * into userInnerMax. RecalculateUserIndex then moves the window's start on the device and turns an
 * absolute index into one relative to that window. Any row read or write after it depends on the
 * window staying where it was set.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Controllers.UserController.SNMP.Operators
{
	internal class UserListOp : UserOperator
	{
		private UserModel userModel;

		/// <summary>
		/// Window size for non-WC1 models. It stays -1 until InitIndexing reads it, and
		/// RecalculateUserIndex divides by it.
		/// </summary>
		private int userInnerMax = -1;

		/// <summary>
		/// 1-based start of the device window, as last read or set by RecalculateUserIndex or
		/// ReinitializeUserIndex.
		/// </summary>
		private int currentInnerIndex = 1;

		public int CurrentInnerIndex
		{
			get { return this.currentInnerIndex; }
		}

		public UserListOp(UserModel userModel, Dictionary<string, string> mibDictionary)
			: base(mibDictionary)
		{
			this.userModel = userModel;
		}

		#region public methods
		public void InitIndexing()
		{
			// WC1 models address rows directly and need no window size.
			if (userModel.ModelType.Equals("WC1"))
			{
				return;
			}

			this.userInnerMax = SendGetIntMessage(USER_LIST_INDEX_MAX);
			if (this.userInnerMax == -1) // means, that some snmp error had occurred.
			{
				throw new InvalidOperationException();
			}
		}

		public List<UserValue> GetUserList()
		{
			var result = new List<UserValue>();

			int count;
			// For WC1 every slot up to MaxUsers is visited, and unused slots add null entries to
			// the list. Other models use the device's total count, which is 0 on a read error.
			if (userModel.ModelType.Equals("WC1"))  // WC1
			{
				count = userModel.MaxUsers;
			}
			else
			{
				count = GetUserCount();
			}

			// Each GetUserValue call recalculates the index, so reading many rows may move the
			// device window several times.
			for (int i = 1; i <= count; ++i)
			{
				UserValue user = GetUserValue(i);
				result.Add(user);
			}
			return result;
		}

		public int GetUsersCount()
		{
			int count;
			if (userModel.ModelType.Equals("WC1"))  // WC1
			{
				count = userModel.MaxUsers;
			}
			else
			{
				count = GetUserCount();
			}
			return count;
		}

		/// <summary>
		/// Scans slots from 1 to the device's total count, not MaxUsers, and counts those whose
		/// ID-check is 1. A failed count read gives 0.
		/// </summary>
		public int GetRealUserCountWC1() // current, not maximum count
		{
			int totalCount = GetUserCount();
			int userCount = 0;
			for (int i = 1; i <= totalCount; ++i)
			{
				if (IsUserUsed(i))
				{
					++userCount;
				}
			}
			return userCount;
		}

		/// <summary>
		/// Gets user by it's index.
		/// </summary>
		/// <param name="index">user index</param>
		/// <returns>user value or null, if user not found</returns>
		public UserValue GetUserValue(int index)
		{
			UserValue result = null;
			// The absolute index becomes window-relative before any read; for WC1 it is unchanged.
			index = RecalculateUserIndex(index);

			if (userModel.ModelType.Equals("WC1"))    // WC1 special device
			{
				if (IsUserUsed(index))
				{
					result = GetUser(index);
				}
			}
			else
			{
				result = GetUser(index);
			}
			return result;
		}
		
		public string GetUserLogin(int index)
		{
			return userModel.IsLoginSupported() ? SendGetMessage(USER_LOGIN, index) : "N/A";	
		}

		public UserValue GetUser(int index)
		{
			// Unsupported text fields read as "N/A" and unsupported authority reads as -1. The
			// password is never read and is always empty.
			string login = userModel.IsLoginSupported() ? SendGetMessage(USER_LOGIN, index) : "N/A";
			string name = userModel.IsNameSupported() ? SendGetMessage(USER_NAME, index) : "N/A";
			string password = string.Empty;
			string email = userModel.IsEmailSupported() ? SendGetMessage(USER_EMAIL, index) : "N/A";
			int authority = userModel.IsAuthoritySupported() ? SendGetIntMessage(USER_AUTHORITY, index) : -1;
			string accountCode = userModel.IsAccountCodeSupported() ? SendGetMessage(USER_ACCOUNT_CODE, index) : "N/A";
			string kana = userModel.IsNameKanaSupported() ? SendGetMessage(USER_NAME_KANA, index) : "N/A";

			var result = new UserValue(name, login, password, email, authority, accountCode, kana);
			return result;
		}

		private bool IsUserUsed(int index)
		{
			// A failed read returns -1, so the slot counts as unused.
			int valueId = SendGetIntMessage(USER_ID_CHECK, index);
			return (valueId == 1);
		}

		/// <summary>
		/// WC1 scans used slots and compares logins with case-sensitive Equals. Other models write
		/// the login to a lookup key and read back an index, where a positive value means found.
		/// </summary>
		public bool IsUserExists(string login)
		{
			bool result = false;

			if (userModel.ModelType.Equals("WC1"))    // WC1 special device
			{
				int usersCount = GetUsersCount();

				for (int i = 1; i <= usersCount; ++i)
				{
					if (IsUserUsed(i))
					{					
						string userLogin = SendGetMessage(USER_LOGIN, index: i);
						if (!string.IsNullOrEmpty(userLogin))
						{
							if (login.Equals(userLogin))
							{
								result = true;

								break;
							}
						}
					}
				}
			}
			else
			{
				result = SendSetMessage(USER_LIST_LOGIN_TO_INDEX_SET, login);
				if (result)
				{
					int i = SendGetIntMessage(USER_LIST_LOGIN_TO_GET_INDEX);
					result = (i > 0);
				}
			}
			return result;
		}

		/// <summary>
		/// For WC1 this returns the absolute slot. For other models it returns the looked-up index
		/// converted by RecalculateUserIndex, which is window-relative and also moves the device
		/// window. A looked-up 0 stays 0 after conversion, so CheckIfUserExsistsOnDevice reads it
		/// as absent.
		/// </summary>
		public int GetUserIndex(string login)
		{
			int result = -1;

			if (userModel.ModelType.Equals("WC1"))    // WC1 special device
			{
				int usersCount = GetUsersCount();

				for (int i = 1; i <= usersCount; ++i)
				{
					if (IsUserUsed(i))
					{
						string userLogin = SendGetMessage(USER_LOGIN, index: i);
						if (!string.IsNullOrEmpty(userLogin))
						{
							if (login.Equals(userLogin))
							{
								result = i;

								break;
							}
						}
					}
				}
			}
			else
			{
				bool indexSet = SendSetMessage(USER_LIST_LOGIN_TO_INDEX_SET, login);
				if (indexSet)
				{
					int resIndex = SendGetIntMessage(USER_LIST_LOGIN_TO_GET_INDEX);
					resIndex = RecalculateUserIndex(resIndex);
					result = resIndex;
				}
				else result = -1;
			}
			return result;
		}

		public int UserInnerMax
		{
			get { return this.userInnerMax; }
		}

		public int RecalculateUserIndex(int index)
		{
			if (userModel.ModelType.Equals("WC1"))
				return index;

			Log.DebugFormat("Recalculate user index... Needed index {0}", index);

			// Rounds down to the first index of the window holding the target. With userInnerMax
			// 20 and index 45: 44 / 20 = 2, 2 * 20 + 1 = 41, and the returned index is 45 - 41 + 1
			// = 5.
			int requiredUserIndex = (index - 1) / this.userInnerMax * this.userInnerMax + 1;

			// The device's current start is read on every call, so a window moved elsewhere is
			// noticed before the comparison.
			this.currentInnerIndex = SendGetIntMessage(USER_LIST_START_INDEX);
			if (requiredUserIndex != this.currentInnerIndex) // Current table index and a new one not equals
			{
				// If the window cannot be moved, the relative index would point into the old
				// window, so the call throws.
				if (!SendSetMessage(USER_LIST_START_INDEX, requiredUserIndex))
				{
					throw new InvalidOperationException();
				}
				this.currentInnerIndex = requiredUserIndex;
			}
			index = index - requiredUserIndex + 1;

			Log.DebugFormat("Recalculated. Table index {0}, current table index {1}, returned index {2}", requiredUserIndex, this.currentInnerIndex, index);
            
			return index;
		}

		public void ReinitializeUserIndex()
		{
			if (userModel.ModelType.Equals("WC1")) // WC1
			{
				return;
			}

			Log.Debug("Reinit contact index to 1.");
			// The result of the set is not checked, and currentInnerIndex is reset to 1 either
			// way.
			SendSetMessage(USER_LIST_START_INDEX, 1);
			this.currentInnerIndex = 1;
		}

		public int AddUser(UserValue user)
		{
			// GetNextUserIndex gives the device's next free ID, or 0 on error. The caller gets
			// this absolute index back, while the set uses the window-relative one. Only the login
			// is written here.
			int index = GetNextUserIndex();
			int retIndex = index;

			index = RecalculateUserIndex(index);

			Log.Debug("UserControler: AddUser: nextUserId = " + index);

			bool ok = SendSetMessage(USER_LOGIN, user.UserLogin, index);
			if (!ok)
			{
				// When the login set fails, a lookup tells a duplicate login apart from any other
				// failure.
				if (CheckIfUserExsistsOnDevice(user))
				{
					UserControllerException exc = new UserOperatorException("exc_ctrl_edit_fail_new_login_already_exists");
					exc.AddFormatParams(user.UserLogin);
					throw exc;
				}
				
				throw new UserOperatorException("exc_add_fail_cannot_set_login");
			}

			return retIndex;
		}

		public bool CheckIfUserExsistsOnDevice(UserValue user)
		{
			int userIndex = GetUserIndex(user.UserLogin);
			return (userIndex > 0);
		}

		public int GetMaximunAllowedUsers()
		{
			return SendGetIntMessage(USER_LIST_COUNTER_MAX);
		}
		#endregion public methods
	}
}
