using System;
using System.Linq;
using Xunit;

namespace Fenvevo.Tests.DeviceJobs
{
	/// <summary>The stored jobs window (035), opened from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class DeviceJobsTests
	{
		private static string[] Args(params string[] args)
		{
			return args.Concat(new[] { "-w", DeviceJobsProgram.Workspace() }).ToArray();
		}

		/// <summary>`Fenvevo.exe -o StoredJobs -a 127.0.0.1` lists the stand-in's stored job.</summary>
		[Fact]
		public void StoredJobsLauncherListsTheStandInsStoredJobs()
		{
			var rows = DeviceJobsProgram.Run(Args("-o", "StoredJobs", "-a", "127.0.0.1"), "DeviceStoredJobs");
			Assert.Contains(rows, r => r.StartsWith("report.pdf|admin|3|") && r.EndsWith("|J0001"));
		}
	}
}
