namespace Fenvevo.Core.Security.Protection
{
	/// <summary>The password protector as an object of its own (073's certificate controller protects
	/// the passwords it logs with one): ProtectionService's password protection.</summary>
	public class PasswordProtector : IPasswordProtector
	{
		public string Protect(string password)
		{
			return ProtectionService.Instance.PasswordProtector.Protect(password);
		}

		public string Unprotect(string protectedPassword)
		{
			return ProtectionService.Instance.PasswordProtector.Unprotect(protectedPassword);
		}
	}
}
