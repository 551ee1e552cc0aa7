/*
 * Deletes a user row from the device table over SNMP by writing the row index to the purge key.
 * The checked RemoveUser first confirms that the login stored at the index matches. It then
 * refuses to remove the default user, whose position depends on the model type, before sending the
 * purge. The other overload purges by index with no checks.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ModelHandling;

namespace Fenvevo.Device.Controllers.UserController.SNMP.Operators
{
	internal class UserRemoveOp : UserOperator
	{
		private UserModel userModel;

		public UserRemoveOp(Dictionary<string, string> mibDictionary, UserModel userModel)
			: base (mibDictionary)
		{
			this.userModel = userModel;
		}

		#region public methods
		public void RemoveUser(string userToRemoveLogin, int index, int currInnerIndex)
		{
			string login = SendGetMessage(USER_LOGIN, index);
			if (login.Equals(userToRemoveLogin))
			{
				// restrict to delete default user
                if (this.userModel.ModelType.Equals("WC1"))  // WC1
				{
					// For WC1 the default user sits in the last slot, MaxUsers.
					if (index == this.userModel.MaxUsers)
					{
						throw new UserOperatorException("exc_cannot_remove_default_user");
					}
				}
				else if (this.userModel.ModelType.Equals("WC3"))  // WC3
				{
					int totalCount = GetUserCount();
					// index is window-relative, so adding currInnerIndex - 1 gives the absolute
					// position: index 3 in a window starting at 21 is 23. For WC3 the default user
					// is at position 1 unless IsDeleteDefaultAdmin allows removing it. Other
					// models treat the last position, equal to the total count, as the default
					// user.
					if (index + (currInnerIndex - 1) == 1 && !this.userModel.IsDeleteDefaultAdmin)
					{
						throw new UserOperatorException("exc_cannot_remove_default_user");	
					}
				}
				else
				{
					int totalCount = GetUserCount();
					if (index + (currInnerIndex - 1) == totalCount)
					{
						throw new UserOperatorException("exc_cannot_remove_default_user");
					}
				}
				// The window-relative index is written as an integer to the scalar purge key, not
				// to a row OID.
				bool ok = SendSetMessage(USER_LIST_REMOVE_USER, index);
				if (!ok)
				{
					throw new UserOperatorException("exc_unexpected");
				}
			}
			else
			{
				throw new UserOperatorException("exc_ctrl_edit_fail_user_not_found");
			}
		}

		public void RemoveUser(int index)
		{
			bool ok = SendSetMessage(USER_LIST_REMOVE_USER, index);
			if (!ok)
			{
				throw new UserOperatorException("exc_unexpected");
			}
		}
		#endregion
	}
}
