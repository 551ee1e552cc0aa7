using System;
using System.Collections.Generic;
using System.Net;
using ICSharpCode.Core;

namespace Fenvevo.Core.CmdConsole
{
	/// <summary>Checks of the command-line parameters of a launch (-o operation -a address ...).</summary>
	public static class CmdConsole
	{
		/// <summary>Null when "a" holds an address; else the message that tells what is wrong.</summary>
		public static string ValidateAddress(Dictionary<string, string[]> args, string operation)
		{
			string[] a;
			if (!args.TryGetValue("a", out a) || a.Length == 0 || string.IsNullOrEmpty(a[0])) {
				return string.Format(ResourceService.GetString("param_err_missing_required_param"), "a", operation);
			}
			return null;
		}

		/// <summary>Writes a launch error where a command-line user sees it.</summary>
		public static void WriteError(string message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
