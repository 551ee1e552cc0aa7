using System;
using System.Threading;

namespace Fenvevo.Tests
{
	/// <summary>
	/// Unloads a program's AppDomain without holding up the run: under Mono an unload can wait for
	/// ever on a window or scheduler thread of the program, so the test goes on after 15 s.
	/// </summary>
	public static class Domains
	{
		public static void Unload(AppDomain domain)
		{
			Thread unload = new Thread(() => { try { AppDomain.Unload(domain); } catch (CannotUnloadAppDomainException) { } }) { IsBackground = true };
			unload.Start();
			unload.Join(15000);
		}
	}
}
