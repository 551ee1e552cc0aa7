using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Controllers.CloudAccessController;
using Xunit;

namespace Fenvevo.Tests.DeviceJobs
{
	/// <summary>The device job windows (035, 037, 067, 074), opened from the program's start against the stand-in device.</summary>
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
			var rows = DeviceJobsProgram.Run(Args("-o", "StoredJobs", "-a", "127.0.0.1"), null, "DeviceStoredJobs");
			Assert.Contains(rows, r => r.StartsWith("report.pdf|admin|3|") && r.EndsWith("|J0001"));
		}

		/// <summary>074's cloud access window on the stand-in lists its connections.</summary>
		[Fact]
		public void CloudAccessWindowListsTheStandInsConnections()
		{
			var adaptorParams = new Fenvevo.Core.Adaptors.AdaptorParams("127.0.0.1");
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "admin";
			var cloud = new CloudAccessController(DeviceJobsProgram.Model, adaptorParams);
			var connection = new List<CloudAccessObj> { new CloudAccessObj {
				CloudId = (int)(DateTime.Now.Ticks % 100000) + 1, CloudName = "jobs", CloudSubName = "", CloudHostName = "jobs.example", CloudPortNumber = 8443 } };
			cloud.AddCloudAccessConnection(connection);
			try {
				var rows = DeviceJobsProgram.Run(Args(), "CloudAccess", "CloudAccessForm");
				Assert.Contains(connection[0].CloudId + "|jobs|", rows);
			} finally {
				cloud.RemoveCloudAccessConnection(connection);
			}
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
