/*
 * Reads, counts, looks up and adds users in the device's user table over SNMP, using one of two
 * addressing schemes chosen by UserModel.ModelType. For model "WC1", row numbers are used
 * directly, and a slot holds a user only when its ID check reads 1. For other models, the device
 * exposes a window of userInnerMax rows that begins at a movable start index. InitIndexing must
 * run first, and RecalculateUserIndex turns an absolute number into a window-relative one, moving
 * the window on the device when needed. currentInnerIndex mirrors the window start, and any method
 * that calls RecalculateUserIndex can change it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ICSharpCode.Core;

using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Controllers.UserController.ModelHandling;

namespace Fenvevo.Device.Controllers.UserController.Operators
{
	internal class UserListOp : UserOperator
	{
		#region properties
		public int CurrentInnerIndex
		{
			get { return currentInnerIndex; }
		}

		private UserModel userModel;

		/// <summary>
		/// Stays -1 until InitIndexing reads the window size; RecalculateUserIndex divides by it,
		/// so non-WC1 models need it set to a positive value first.
		/// </summary>
		private int userInnerMax = -1;
		private int currentInnerIndex = 1;
		#endregion

		#region constructor
		public UserListOp(UserModel userModel, Dictionary<string, string> mibDictionary)
			: base(mibDictionary)
		{
			this.userModel = userModel;
		}
		#endregion

		#region public methods
		public void InitIndexing()
		{
			if (userModel.ModelType.Equals("WC1"))
			{
				return;
			}

			userInnerMax = SendGetIntMessage(USER_LIST_INDEX_MAX);
			if (userInnerMax == -1)
			{
				throw new InvalidOperationException();
			}
		}

		public List<UserValue> GetUserList()
		{
			List<UserValue> users = new List<UserValue>();

			int userCount;
			// For WC1, every slot up to MaxUsers is visited, and GetUserValue returns null for
			// unused slots, so the list can hold null entries.
			if (userModel.ModelType.Equals("WC1"))
			{
				userCount = userModel.MaxUsers;
			}
			else
			{
				userCount = GetUserCount();
			}

			for (int i = 1; i <= userCount; i++)
			{
				// For non-WC1 models, the device window advances as i passes each multiple of
				// userInnerMax.
				UserValue user = GetUserValue(i);
				users.Add(user);
			}
			return users;
		}

		public int GetUsersCount()
		{
			int userCount;
			if (userModel.ModelType.Equals("WC1"))
			{
				userCount = userModel.MaxUsers;
			}
			else
			{
				userCount = GetUserCount();
			}
			return userCount;
		}

		public int GetRealUserCountWC1()
		{
			int userCount = GetUserCount();
			int realUserCount = 0;
			for (int i = 1; i <= userCount; i++)
			{
				if (IsUserUsed(i))
				{
					realUserCount++;
				}
			}
			return realUserCount;
		}

		public UserValue GetUserValue(int index)
		{
			UserValue user = null;
			index = RecalculateUserIndex(index);

			if (userModel.ModelType.Equals("WC1"))
			{
				if (IsUserUsed(index))
				{
					user = GetUser(index);
				}
			}
			else
			{
				user = GetUser(index);
			}
			return user;
		}

		public string GetUserLogin(int index)
		{
			if (!userModel.IsLoginSupported())
			{
				return "N/A";
			}
			return SendGetMessage(USER_LOGIN, index);
		}

		public UserValue GetUser(int index)
		{
			// Expects an index already in device terms (window-relative for non-WC1). Unsupported
			// text fields read "N/A", unsupported authority reads -1, and the password is always
			// empty because it is never read.
			string login = userModel.IsLoginSupported() ? SendGetMessage(USER_LOGIN, index) : "N/A";
			string name = userModel.IsNameSupported() ? SendGetMessage(USER_NAME, index) : "N/A";

			string password = string.Empty;

			string email = userModel.IsEmailSupported() ? SendGetMessage(USER_EMAIL, index) : "N/A";
			int authority = userModel.IsAuthoritySupported() ? SendGetIntMessage(USER_AUTHORITY, index) : -1;
			string additionalCode = userModel.IsAccountCodeSupported() ? SendGetMessage(USER_ACCOUNT_CODE, index) : "N/A";
			string kana = userModel.IsNameKanaSupported() ? SendGetMessage(USER_NAME_KANA, index) : "N/A";

			return new UserValue(name, login, password, email, authority, additionalCode, kana);
		}

		private bool IsUserUsed(int index)
		{
			// Any value other than 1, including the -1 from a failed read, marks the slot unused.
			int val = SendGetIntMessage(USER_ID_CHECK, index);
			// Not Found 
			if (val != 1)
			{
				return false;
			}
			return true;
		}

		public bool IsUserExists(string login)
		{
			bool result = false;

			if (userModel.ModelType.Equals("WC1"))
			{
				int userCount = GetUsersCount();
				for (int i = 1; i <= userCount; i++)
				{
					if (IsUserUsed(i))
					{
						string userLogin = SendGetMessage(USER_LOGIN, i);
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
				// Other models look a login up on the device itself: the login is written to one
				// key, the matching index is read back from another, and only a positive index
				// counts as found.
				result = SendSetMessage(USER_LIST_LOGIN_TO_INDEX_SET, login);
				if (result)
				{
					int index = SendGetIntMessage(USER_LIST_LOGIN_TO_GET_INDEX);
					result = index > 0;
				}
			}
			return result;
		}

		public int GetUserIndex(string login)
		{
			int result = -1;
			if (userModel.ModelType.Equals("WC1"))
			{
				int userCount = GetUsersCount();
				for (int i = 1; i <= userCount; i++)
				{
					if (IsUserUsed(i))
					{
						string userLogin = SendGetMessage(USER_LOGIN, i);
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
				bool opResult = SendSetMessage(USER_LIST_LOGIN_TO_INDEX_SET, login);
				if (opResult)
				{
					int index = SendGetIntMessage(USER_LIST_LOGIN_TO_GET_INDEX);
					// The device returns an absolute index, which is converted to a
					// window-relative one and may move the window. With userInnerMax 10, an index
					// of 0 stays 0 and -1 stays -1, so CheckIfUserExsistsOnDevice still treats
					// them as not found.
					index = RecalculateUserIndex(index);
					result = index;
				}
				else
				{
					result = -1;
				}
			}
			return result;
		}

		public int UserInnerMax
		{
			get { return userInnerMax; }
		}

		public int RecalculateUserIndex(int index)
		{
			if (userModel.ModelType.Equals("WC1"))
			{
				return index;
			}
			Log.DebugFormat("Recalculate user index... Needed index {0}", index);

			// Rounds down to the first row of the window that holds index: with userInnerMax 10,
			// index 23 gives (22 / 10) * 10 + 1 = 21 and is returned as 23 - 21 + 1 = 3.
			int tableIndex = (((index - 1) / userInnerMax) * userInnerMax) + 1;
			// The start index is read back from the device on every call rather than taken from
			// currentInnerIndex, and it is written only when it differs.
			currentInnerIndex = SendGetIntMessage(USER_LIST_START_INDEX);

			if (tableIndex != currentInnerIndex)
			{
				if (!SendSetMessage(USER_LIST_START_INDEX, tableIndex))
				{
					throw new InvalidOperationException();
				}
				currentInnerIndex = tableIndex;
			}

			index = index - tableIndex + 1;
			Log.DebugFormat("Recalculated. Table index {0}, current table index {1}, returned index {2}", tableIndex,
				currentInnerIndex, index);

			return index;
		}

		public void ReinitializeUserIndex()
		{
			if (userModel.ModelType.Equals("WC1"))
			{
				// not supported...
				return;
			}
			Log.Debug("Reinit contact index to 1.");
			SendSetMessage(USER_LIST_START_INDEX, 1);
			currentInnerIndex = 1;
		}

		public int AddUser(UserValue user)
		{
			// The next ID is read as an absolute number and returned to the caller unchanged,
			// while the login write uses its window-relative form; here, writing the login is the
			// only step that fills the new row.
			int nextUserId = GetNextUserIndex();
			int userNum = nextUserId;
			nextUserId = RecalculateUserIndex(nextUserId);
			Log.Debug("UserControler: AddUser: nextUserId = " + nextUserId.ToString());
			bool result = SendSetMessage(USER_LOGIN, user.UserLogin, nextUserId);
			if (!result)
			{
				throw new UserOperatorException(ResourceService.GetString("exc_add_fail_cannot_set_login"), this.GetType().ToString());
			}
			return userNum;
		}

		/// <summary>
		/// Метод проверки наличия пользователя среди имеющихся на устройстве
		/// </summary>
		public bool CheckIfUserExsistsOnDevice(UserValue user)
		{
			int result = GetUserIndex(user.UserLogin);
			// Не найден
			if (result <= 0)
			{
				return false;
			}

			return true;
		}
		#endregion
	}
}
