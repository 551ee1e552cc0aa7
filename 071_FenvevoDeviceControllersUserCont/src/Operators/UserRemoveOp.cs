/*
 * Deletes user rows on the device over SNMP. The checked RemoveUser confirms that the row at index
 * holds the expected login and refuses to delete the default user, whose position depends on
 * UserModel.ModelType. The other overload sends the purge request with no checks. Both write the
 * row index as an integer to the purge key, and both throw UserOperatorException when the device
 * rejects the write.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ICSharpCode.Core;

using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ModelHandling;

namespace Fenvevo.Device.Controllers.UserController.Operators
{
	internal class UserRemoveOp : UserOperator
	{
		#region variables
		private UserModel userModel;
		#endregion

		#region constructor
		public UserRemoveOp(Dictionary<string, string> mibDictionary, UserModel userModel)
			: base(mibDictionary)
		{
			this.userModel = userModel;
		}
		#endregion

		#region public methods
		public void RemoveUser(string userToRemoveLogin, int index, int currInnerIndex)
		{
			string login = SendGetMessage(USER_LOGIN, index);
			if (login.Equals(userToRemoveLogin))
			{
				if (userModel.ModelType.Equals("WC1"))
				{
					// cannot remove default user... Default user is on maxIndex position
					if (index == userModel.MaxUsers)
					{
						throw new UserOperatorException(ResourceService.GetString("exc_cannot_remove_default_user"));
					}
				}
				else if (userModel.ModelType.Equals("WC3"))
				{
					GetUserCount();
					// index is window-relative, so the absolute position is index + currInnerIndex
					// - 1; this model protects position 1, for example index 1 with window start
					// 1.
					if ((index + (currInnerIndex - 1)) == 1)
					{
						throw new UserOperatorException(ResourceService.GetString("exc_cannot_remove_default_user"));
					}
				}
				else
				{
					// With a total count of 30, window start 21 and index 10, the position is 10 +
					// 20 = 30, so the delete is refused.
					int maxIndex = GetUserCount();
					// cannot remove default user... Default user is on maxIndex position
					if ((index + (currInnerIndex - 1)) == maxIndex)
					{
						throw new UserOperatorException(ResourceService.GetString("exc_cannot_remove_default_user"));
					}
				}

				// The purge key takes the index passed in as its value, with no row suffix on the
				// OID.
				bool result = SendSetMessage(USER_LIST_REMOVE_USER, index);
				if (!result)
				{
					throw new UserOperatorException(ResourceService.GetString("exc_remove_unexpected"));
				}
			}
			else
			{
				throw new UserOperatorException(ResourceService.GetString("exc_remove_cannot_find"));
			}
		}

		public void RemoveUser(int index)
		{
			bool result = SendSetMessage(USER_LIST_REMOVE_USER, index);
			if (!result)
			{
				throw new UserOperatorException(ResourceService.GetString("exc_remove_unexpected"));
			}
		}
		#endregion
	}
}
