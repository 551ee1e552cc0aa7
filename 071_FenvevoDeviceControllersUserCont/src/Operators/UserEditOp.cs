/*
 * Updates one existing user row on the device over SNMP, field by field. EditUser first reads the
 * login stored at the given row index and goes on only if it equals the user's current login, so
 * an index that points at another user is rejected. It then writes name, email, authority and
 * kana, then the new login, the password and the account code, each through the inherited
 * SendSetMessage. A field is written only when the UserModel reports it as supported, and an
 * unsupported field counts as success. The index is sent as given, so the caller must pass the row
 * number the device currently addresses.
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
	internal class UserEditOp : UserOperator
	{
		#region variables
		private UserModel userModel;
		#endregion

		#region constructor
		public UserEditOp(Dictionary<string, string> mibDictionary, UserModel userModel)
			: base(mibDictionary)
		{
			this.userModel = userModel;
		}
		#endregion

		#region public methods
		public void EditUser(UserValue user, int index)
		{
			string login = SendGetMessage(USER_LOGIN, index);
			if (login.Equals(user.UserLogin))
			{
				Log.Debug("UserControler: EditUser: index = " + index.ToString());
				// A false result from any write stops the edit with a field-specific
				// UserOperatorException; fields written before it stay changed, because nothing
				// here reverts them.
				bool result = userModel.IsNameSupported() ? SendSetMessage(USER_NAME, user.UserName, index) : true;
				Log.Debug("UserControler: EditUser: IsNameSupported = " + result.ToString());
				if (!result)
				{
					throw new UserOperatorException(ResourceService.GetString("exc_edit_fail_user_name"));
				}


				result = userModel.IsEmailSupported() ? SendSetMessage(USER_EMAIL, user.UserEmail, index) : true;
				Log.Debug("UserControler: EditUser: IsEmailSupported = " + result.ToString());
				if (!result)
				{
					throw new UserOperatorException(ResourceService.GetString("exc_edit_fail_email"));
				}

				result = userModel.IsAuthoritySupported() ? SendSetMessage(USER_AUTHORITY, user.UserAuthority, index) : true;
				Log.Debug("UserControler: EditUser: IsAuthoritySupported = " + result.ToString());
				if (!result)
				{
					throw new UserOperatorException(ResourceService.GetString("exc_edit_fail_authority"));
				}

				result = userModel.IsNameKanaSupported() ? SendSetMessage(USER_NAME_KANA, user.UserNameKana, index) : true;
				Log.Debug("UserControler: EditUser: IsNameKanaSupported = " + result.ToString());
				if (!result)
				{
					throw new UserOperatorException(ResourceService.GetString("exc_edit_fail_kana"));
				}

				// The login is rewritten only when a new one is given and it differs from the
				// stored one; for example, stored "abc" and new "abc" sends nothing.
				if (user.UserNewLogin != null)
				{
					if (!login.Equals(user.UserNewLogin))
					{
						result = userModel.IsLoginSupported() ? SendSetMessage(USER_LOGIN, user.UserNewLogin, index) : true;
						Log.Debug("UserControler: EditUser: IsLoginSupported = " + result.ToString());
						if (!result)
						{
							throw new UserOperatorException(ResourceService.GetString("exc_edit_fail_login"));
						}
					}
				}

				// The password goes out only when the value object flags a change, so an edit that
				// leaves it alone does not overwrite it on the device.
				if (user.IsChangePassword)
				{
					result = userModel.IsPasswordSupported() ? SendSetMessage(USER_PASSWORD, user.UserPassword, index) : true;
					Log.Debug("UserControler: EditUser: IsPasswordSupported = " + result.ToString());
					if (!result)
					{
						throw new UserOperatorException(ResourceService.GetString("exc_edit_fail_pass"));
					}
				}

				result = userModel.IsAccountCodeSupported() ? SendSetMessage(USER_ACCOUNT_CODE, user.UserAccountCode, index) : true;
				Log.Debug("UserControler: EditUser: IsAccountCodeSupported = " + result.ToString());
				if (!result)
				{
					throw new UserOperatorException(ResourceService.GetString("exc_edit_fail_set_acc_code"));
				}
			}
			else
			{
				throw new UserOperatorException(ResourceService.GetString("exc_edit_fail_cannot_find"));
			}
		}
		#endregion
	}
}
