using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Fenvevo.Tests.DeviceControl
{
	/// <summary>
	/// From the program's start on the device the add-device wizard found: Device > Device Jobs (031)
	/// lists the stand-in's running print job and cancels it, and a stored job (over job_management); Device > Restart Device (067) and Remote
	/// Shutdown (046, through 070) log in and send their request, which the stand-in notes; a wrong
	/// administrator password is refused.
	/// </summary>
	[Collection("controllers")]
	public class DeviceControlTests
	{
		/// <summary>The stand-in's job tables as stubs/device/jobs.mib has them (a test before may have cancelled the job).</summary>
		private static void FreshJobTables()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs/device/controllers/start")))
				dir = Path.GetDirectoryName(dir);
			string state = Path.Combine(DeviceMenuProgram.StandInDir, "device-mib.state");
			if (File.Exists(state))
				File.WriteAllLines(state, File.ReadAllLines(state).Where(l => !l.StartsWith(".1.3.6.1.4.1.1347.99.30.")).ToArray());
			using (Process start = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(dir, "stubs/device/controllers/start") + "\"") { UseShellExecute = false }))
				start.WaitForExit();
		}

		private const string JOB_SERVICE = "http://127.0.0.1:9090/ws/km-wsdl/log/job_management";

		[Fact]
		public void DeviceJobsListsTheRunningJobAndCancelsIt()
		{
			FreshJobTables();
			string jobsLog = Path.Combine(DeviceMenuProgram.StandInDir, "jobs.log");
			int mark = File.Exists(jobsLog) ? File.ReadAllText(jobsLog).Length : 0;
			// a stored job on the stand-in's job_management (the store jobs list, read over it, is the third)
			Controllers.JobControllerTests.LogService("delete_all_store_job_status", "", JOB_SERVICE);
			Controllers.JobControllerTests.LogService("add_store_job_status", "<job_status><common><job_number>41</job_number><job_name>stored-scan.pdf</job_name><job_kind>BOX</job_kind><user_name>Admin</user_name>" +
				"<account_name>Sales</account_name><status>WAITING</status><pages>2</pages><start_time><year>126</year><month>11</month><day>14</day><hour>9</hour><minute>0</minute><second>0</second></start_time></common></job_status>", JOB_SERVICE);
			var grids = DeviceMenuProgram.Run("DeviceJobs", new[] { "Cancel job", "Yes", "OK", "~2", "#0", "Cancel job", "Yes", "OK" }, "DeviceJobs", null, null);
			Assert.Contains(grids, g => g.StartsWith("21|Printing|Printer|quarterly-report.pdf|Admin|Sales|"));
			Assert.Contains("cancel job (cancel id 7021", File.ReadAllText(jobsLog).Substring(mark));
			// the stored job cancelled through job_management: the list read again holds no job
			Assert.Contains(grids, g => g.StartsWith("41|") && g.Contains("|stored-scan.pdf|"));
			Assert.Equal(new[] { "", "pressed: 8" }, grids.Skip(grids.Count - 2));
		}

		[Fact]
		public void RestartDeviceSendsTheRestartToTheDevice()
		{
			string log = Path.Combine(DeviceMenuProgram.StandInDir, "device_control.log");
			File.Delete(log);
			DeviceMenuProgram.Run("DeviceRestart", new[] { "Next", "Finish" }, null, "device_control.log", "restart_device requested by Admin");
			Assert.Contains("restart_device requested by Admin", File.ReadAllText(log));
		}

		/// <summary>
		/// The connection's administrator password is not the stand-in's: the restart's login is refused,
		/// the administrator check that follows refuses it too and asks for a login (012's LoginDialog),
		/// which the user declines; the restart ends failed (067's rst_result_failed), its header says so
		/// (complete_with_errors) and nothing reaches the device.
		/// </summary>
		[Fact]
		public void RestartRefusesAWrongAdministratorPassword()
		{
			string log = Path.Combine(DeviceMenuProgram.StandInDir, "device_control.log");
			File.Delete(log);
			DiscoveredDevice.Connection(c => { c.Login.UserAccessPassword = "not-the-device's"; return Convert.ToString(Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.UpdateConnection(c)); });
			try {
				string failed = "|" + Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("rst_result_failed") + "|";
				string header = "^" + Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("complete_with_errors");
				var grids = DeviceMenuProgram.Run("DeviceRestart", new[] { "Next", "Finish", "Cancel", header }, "*", null, failed);
				Assert.Equal("pressed: 4", grids.Last());
				Assert.Contains(grids, g => g.Contains(failed));
				Assert.False(File.Exists(log) && File.ReadAllText(log).Contains("restart_device"));
			} finally {
				DiscoveredDevice.Connection(c => { c.Login.UserAccessPassword = "Admin"; return Convert.ToString(Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.UpdateConnection(c)); });
			}
		}

		[Fact]
		public void RemoteShutdownSendsTheShutdownToTheDevice()
		{
			string log = Path.Combine(DeviceMenuProgram.StandInDir, "device_control.log");
			File.Delete(log);
			DeviceMenuProgram.Run("DeviceRemoteShutdown", new[] { "Finish" }, null, "device_control.log", "shutdown_device requested by Admin");
			Assert.Contains("shutdown_device requested by Admin", File.ReadAllText(log));
		}
	}
}
