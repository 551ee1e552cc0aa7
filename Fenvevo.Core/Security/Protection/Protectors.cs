namespace Fenvevo.Core.Security.Protection
{
	/// <summary>Protects the passwords the program stores.</summary>
	public interface IPasswordProtector
	{
		string Protect(string password);
		string Unprotect(string protectedPassword);
	}

	/// <summary>Protects other secret text (login names, community names).</summary>
	public interface IStringProtector
	{
		string Protect(string text);
		string Unprotect(string protectedText);
	}

	/// <summary>Protects whole files or blocks of data.</summary>
	public interface IDataProtector
	{
		byte[] Protect(byte[] data);
		byte[] Unprotect(byte[] protectedData);
	}
}
