/*
 * Writes an edited user's fields to one row of the device user table over SNMP. EditUser first
 * reads the login stored at the given index and writes nothing unless it equals the user's current
 * login. It then sets name, email, authority, kana, the new login, the password and the account
 * code in that order, skipping any field that the UserModel reports as unsupported. The first set
 * the device rejects throws a UserOperatorException naming that field, and fields written before
 * it stay changed on the device.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Controllers.UserController.SNMP.Operators
{
	internal class UserEditOp : UserOperator
	{
		private UserModel userModel;

		public UserEditOp(Dictionary<string, string> mibDictionary, UserModel userModel)
			: base(mibDictionary)
		{
			this.userModel = userModel;
		}

		#region public methods
		/// <summary>
		/// Edits user on device.
		/// </summary>
		public void EditUser(UserValue user, int index)
		{
			// A timeout on this read throws. A device error yields an empty string, which fails
			// the match and ends in the cannot-find exception.
			string login = SendGetMessage(USER_LOGIN, index);

			if (login.Equals(user.UserLogin))
			{
				Log.Debug("UserControler: EditUser: index = " + index);

				#region Name
				// An unsupported field counts as success, so nothing is sent and no exception
				// follows. isNameOk is reused as the status flag for every later field.
				bool isNameOk = userModel.IsNameSupported() ? SendSetMessage(USER_NAME, user.UserName, index) : true;

				Log.Debug("UserControler: EditUser: IsNameSupported = " + isNameOk);

				if (!isNameOk) throw new UserOperatorException("exc_edit_fail_user_name");
				#endregion Name

				#region email
				isNameOk = userModel.IsEmailSupported() ? SendSetMessage(USER_EMAIL, user.UserEmail, index) : true;

				Log.Debug("UserControler: EditUser: IsEmailSupported = " + isNameOk);

				if (!isNameOk) throw new UserOperatorException("exc_edit_fail_email");
				#endregion email

				#region authority
				isNameOk = userModel.IsAuthoritySupported() ? SendSetMessage(USER_AUTHORITY, user.UserAuthority, index) : true;

				Log.Debug("UserControler: EditUser: IsAuthoritySupported = " + isNameOk);

				if (!isNameOk) throw new UserOperatorException("exc_edit_fail_authority");
				#endregion authority

				#region kana
				isNameOk = userModel.IsNameKanaSupported() ? SendSetMessage(USER_NAME_KANA, user.UserNameKana, index) : true;

				Log.Debug("UserControler: EditUser: IsNameKanaSupported = " + isNameOk);

				if (!isNameOk) throw new UserOperatorException("exc_edit_fail_kana");
				#endregion kana

				#region Login
				// The login is changed only after name, email, authority and kana. It is sent only
				// when a new login is given and differs from the one read above; a null new login
				// keeps the current one.
				if (user.UserNewLogin != null && !login.Equals(user.UserNewLogin))
				{
					isNameOk = userModel.IsLoginSupported() ? SendSetMessage(USER_LOGIN, user.UserNewLogin, index) : true;

					Log.Debug("UserControler: EditUser: IsLoginSupported = " + isNameOk);

					if (!isNameOk) throw new UserOperatorException("exc_edit_fail_login");
				}
				#endregion Login

				#region Password
				if (user.IsChangePassword)  // set password only if user wish to change it 
				{
					isNameOk = userModel.IsPasswordSupported() ? SendSetMessage(USER_PASSWORD, user.UserPassword, index) : true;

					Log.Debug("UserControler: EditUser: IsPasswordSupported = " + isNameOk);

					if (!isNameOk) throw new UserOperatorException("exc_edit_fail_pass");
				}
				#endregion Password

				#region Account code
				// An empty account code goes out as a single NUL through SendSetMessage, and the
				// indexed getters turn a lone NUL back into an empty string.
				isNameOk = userModel.IsAccountCodeSupported() ? SendSetMessage(USER_ACCOUNT_CODE, user.UserAccountCode, index) : true;

				Log.Debug("UserControler: EditUser: IsAccountCodeSupported = " + isNameOk);

				if (!isNameOk) throw new UserOperatorException("exc_edit_fail_set_acc_code");
				#endregion Account code
			}
			else
			{
				throw new UserOperatorException("exc_edit_fail_cannot_find");
			}
		}
		#endregion public methods
	}
}
