namespace Fenvevo.Core.Security.Protection
{
	/// <summary>
	/// Makes a value fit for the log: secrets reach the log only as protected text, which
	/// ProtectionService.Instance.StringProtector.Unprotect reads back.
	/// </summary>
	public static class LogProtector
	{
		public static string Protect(object value)
		{
			if (value == null)
				return "null";
			return ProtectionService.Instance.StringProtector.Protect(value.ToString());
		}
	}
}
