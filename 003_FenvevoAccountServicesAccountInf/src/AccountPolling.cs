using System;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
	/// <summary>
	/// The account polling service. The files here use only its polling-property flags, which
	/// PollingExecutiveContext merges and subtracts per device.
	/// </summary>
	public class AccountPolling
	{
		[Flags]
		public enum AccountPollingProperties
		{
			None = 0
		}
	}
}
