/*
 * Builds the list of account codes read from the device over SNMP. It reads the entry count, then
 * for each index from 1 to that count reads the name and, only when the name is non-empty, the
 * code, keeping pairs where both are non-empty. A fixed "Other" entry is appended last, so the
 * returned list is never empty.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Controllers.UserController.SNMP.Operators
{
	internal class UserAccountCodesOp : UserOperator
	{
		public UserAccountCodesOp(Dictionary<string, string> mibDictionary)
			: base (mibDictionary)
		{
		}

		#region public methods
		/// <summary>
		/// Gets account codes from device.
		/// </summary>
		/// <returns>account codes list</returns>
		public List<AccountValue> GetAccountCodes()
		{
			var result = new List<AccountValue>();

			// A device error makes SendGetIntMessage return -1, so the loop is skipped and only
			// the "Other" entry is returned.
			int accountCount = GetAccountCount();
			for (int i = 1; i <= accountCount; ++i)
			{
				string name = GetAccountName(i);
				if (name != null && !string.Empty.Equals(name))
				{
					string code = GetAccountCode(i);
					if (code != null && !code.Equals(string.Empty))
					{
						result.Add(new AccountValue(code, name));
					}
				}
			}

			result.Add(new AccountValue("Other", "Other"));

			return result;
		}
		#endregion public methods

		#region private methods
		private int GetAccountCount()
		{
			int res = SendGetIntMessage(KEY_ACNT_NUMBER);
			return res;
		}

		private string GetAccountCode(int index)
		{
			string res = SendGetMessage(KEY_ACNT_CODE, index);
			return res;
		}

		private string GetAccountName(int index)
		{
			string res = SendGetMessage(KEY_ACNT_NAME, index);
			return res;
		}
		#endregion private methods
	}
}
