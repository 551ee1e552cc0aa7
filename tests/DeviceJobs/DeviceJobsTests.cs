using System;
using System.Collections.Generic;
using Fenvevo.Tests.Database;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.DeviceJobs
{
	/// <summary>The device job windows (035, 037, 067, 074), opened from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class DeviceJobsTests
	{
		private static string[] Args(params string[] args)
		{
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			Assert.True(DeviceListProgram.OnWorkspace(workspace, p => p.AddDevice("standin", "127.0.0.1", new Dictionary<string, string> {
				{ "DISPLAY_NAME", "Stand-in" }, { "DEVICE_STATUS", "Ready" }, { "MODEL_NAME", DeviceListProgram.Model }, { "SUPPORT_STORED_JOB", "Yes" }, { "SUPPORT_VMB", "Yes" } })));
			var all = new List<string>(args) { "-w", workspace };
			return all.ToArray();
		}

		/// <summary>`Fenvevo.exe -o StoredJobs -a 127.0.0.1` lists the stand-in's stored job.</summary>
		[Fact]
		public void StoredJobsLauncherListsTheStandInsStoredJobs()
		{
			var rows = DeviceJobsProgram.Run(Args("-o", "StoredJobs", "-a", "127.0.0.1"), null, "DeviceStoredJobs");
			Assert.Contains(rows, r => r.StartsWith("report.pdf|admin|3|") && r.EndsWith("|J0001"));
		}

		/// <summary>037's mailbox window (which no command opens) on the stand-in lists its mailbox.</summary>
		[Fact]
		public void VirtualMailboxWindowListsTheStandInsMailbox()
		{
			var rows = DeviceJobsProgram.Run(Args(), "VMB", "DeviceVMB");
			Assert.Contains(rows, r => r.Contains("Box1"));
		}
	}
}
