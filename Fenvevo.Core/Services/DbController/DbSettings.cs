using System;
using System.Configuration;

namespace Fenvevo.Core.Services.DbController
{
	/// <summary>
	/// The Firebird server the workspaces live on. Read from the program's appSettings
	/// (Firebird.DataSource, Firebird.Port, Firebird.User, Firebird.Password) or from the
	/// environment variables of the same names with '_' for '.', else the local server.
	/// </summary>
	public static class DbSettings
	{
		public static string DataSource { get { return Read("Firebird.DataSource", "localhost"); } }
		public static int Port { get { return int.Parse(Read("Firebird.Port", "3050")); } }
		public static string User { get { return Read("Firebird.User", "SYSDBA"); } }
		public static string Password { get { return Read("Firebird.Password", "masterkey"); } }

		internal static string Read(string key, string defaultValue)
		{
			string value = Environment.GetEnvironmentVariable(key.Replace('.', '_'));
			if (string.IsNullOrEmpty(value))
				value = ConfigurationManager.AppSettings[key];
			return string.IsNullOrEmpty(value) ? defaultValue : value;
		}
	}
}
