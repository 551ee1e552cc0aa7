/*
 * Defines three management types with explicit integer values, Unknown being -1.
 */
namespace Fenvevo.Account.Controllers.AccountController.ValueObjects {
	public enum ManagementTypes {
		/// <summary>
		/// Being zero, this is what an uninitialized field holds, not Unknown.
		/// </summary>
		On_Device = 0,
		Job_Accounting_Server = 1,
		Unknown = -1
	}
}
