using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Workspace;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Fenvevo.Tests.Workspace
{
	/// <summary>The workspace jobs of the File menu, the migration of an older workspace, and the mail settings page with the device list report it mails, from the program's start.</summary>
	[Collection("controllers")]
	public class WorkspaceJobsTests
	{
		[Fact]
		public void AnExportedWorkspaceImportsIntoANewWorkspace()
		{
			string exportFile = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), WorkspaceManager.ExportFileName);
			// read once: each read opens the fixture's workspace in a domain of its own
			string id = DiscoveredDevice.DeviceId;
			using (var run = WorkspaceJobsProgram.Start(WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(),
				"026_DeviceInfoData.addin", "028_DeviceInfo.addin", "045_Notification.addin", "047_DeviceConnection.addin", "060_DevicePropertiesReport.addin", "063_DeviceInfoPolling.addin")) {
				Assert.Empty(run.Inside.SaveMailSettings("127.0.0.1", 25, "fenvevo@localhost"));
				Assert.Equal(1, run.Inside.ListedDevices(1));
				Assert.Empty(run.Inside.SetNotificationEmail("admin@example.com"));
				Assert.Equal("admin@example.com", run.Inside.NotificationEmail(id));
				Assert.Empty(run.Inside.ClickMenu("File", "ExportWorkspace", exportFile));
			}
			using (var run = WorkspaceJobsProgram.Start(Database.WorkspaceProgram.NewWorkspaceFolder(),
				"026_DeviceInfoData.addin", "028_DeviceInfo.addin", "045_Notification.addin", "047_DeviceConnection.addin", "063_DeviceInfoPolling.addin")) {
				Assert.Empty(run.Inside.ClickMenu("File", "ImportWorkspace", exportFile));
				Assert.Equal(1, run.Inside.ListedDevices(1));
				Assert.Equal("admin@example.com", run.Inside.NotificationEmail(id));
			}
		}

		/// <summary>Notification settings read from a file replace the stored ones, also those of a device already stored.</summary>
		[Fact]
		public void NotificationSettingsReadFromAFileReplaceTheStoredOnes()
		{
			string id = DiscoveredDevice.DeviceId;
			using (var run = WorkspaceJobsProgram.Start(WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(), "045_Notification.addin")) {
				Assert.Empty(run.Inside.SaveMailSettings("127.0.0.1", 25, "fenvevo@localhost"));
				Assert.Equal(1, run.Inside.ListedDevices(1));
				Assert.Empty(run.Inside.SetNotificationEmail("admin@example.com"));
				Assert.Equal("admin@example.com", run.Inside.NotificationEmailReadBack(id));
			}
		}

		/// <summary>A polling item's schedules as the workspace export writes and the import reads them: one removed from the middle leaves the others.</summary>
		[Fact]
		public void PollingSchedulesAfterARemovedOneAreExportedAndImported()
		{
			var item = new Fenvevo.Device.Services.DeviceInfoPolling.Api.PollingItem("dev", "PID_STATUS");
			foreach (string cron in new[] { "0 0 * * * ?", "0 15 * * * ?", "0 30 * * * ?" })
				item.AddSchedule(new Fenvevo.Device.Services.DeviceInfoPolling.Api.ItemSchedule(cron));
			item.RemoveSchedule(1);
			var imported = new Fenvevo.Device.Services.DeviceInfoPolling.Api.PollingItem(item.ToProperties());
			Assert.Equal(2, imported.ScheduleCount());
			Assert.Equal("0 30 * * * ?", imported.GetSchedule(1).CronExpression);
		}

		[Theory]
		[InlineData("1.6")]
		[InlineData("1.4", "ALTER TABLE DEV_DEVICE_INFO DROP HYPAS_EMB_API", "ALTER TABLE DEV_DEVICE_INFO DROP FIRMWARE_PANEL_BROWSER")]
		public void AWorkspaceOfAnOlderVersionIsMigratedWhenTheProgramOpensIt(string version, params string[] older)
		{
			// Version 1.6 had no serial sub-unit table and no AVAILABLE_BOX column, 1.4 nor the HyPAS and panel browser columns (055's migration adds them).
			string workspace = WorkspaceJobsProgram.CopyOfDiscoveredWorkspace();
			// not enlisted: a test before may leave the test thread's ambient transaction scope completed
			var database = new FbConnectionStringBuilder(FirebirdDbController.GetConnectionString(Path.Combine(workspace, WorkspaceManager.DatabaseFileName))) { Enlist = false };
			using (var connection = new FbConnection(database.ConnectionString)) {
				connection.Open();
				foreach (string sql in new[] { "DROP TABLE DEV_SERIAL_SUBUNIT", "ALTER TABLE DEV_DEVICE_INFO DROP AVAILABLE_BOX" }.Concat(older))
					new FbCommand(sql, connection).ExecuteNonQuery();
			}
			var properties = new WorkspaceProperty(Path.Combine(workspace, "workspace.xml"));
			properties.Set(WorkspaceManager.VersionProperty, version);
			properties.Save();
			DeviceInfo.DeviceListProgram.Run("-o RefreshProperties -a 127.0.0.1 -w \"" + workspace + "\"");
			Assert.Equal(WorkspaceManager.CurrentVersion, new WorkspaceProperty(Path.Combine(workspace, "workspace.xml")).Get(WorkspaceManager.VersionProperty, ""));
			using (var run = WorkspaceJobsProgram.Start(workspace, "028_DeviceInfo.addin", "047_DeviceConnection.addin"))
				Assert.Equal(1, run.Inside.ListedDevices(1));
		}

		[Fact]
		public void RefreshWorkspaceReadsTheClearedDetailsAgainFromTheDevice()
		{
			string workspace = WorkspaceJobsProgram.CopyOfDiscoveredWorkspace();
			using (var run = WorkspaceJobsProgram.Start(workspace, "028_DeviceInfo.addin", "047_DeviceConnection.addin", "055_WorkspaceMigration.addin", "063_DeviceInfoPolling.addin")) {
				Assert.Equal(1, run.Inside.ListedDevices(1));
				Assert.Empty(run.Inside.ClickMenu("File", "RefreshWorkspace", null));
			}
			// 055 cleared the toner level and the address book's support (the Address Book command's condition) out of the database, 028's refresh read them again from the stand-in and saved them
			string deviceId = DiscoveredDevice.DeviceId;
			Assert.Equal("75|Yes", DeviceInfo.DeviceListProgram.OnWorkspace(workspace, p => p.Get(deviceId, "TONER_LEVEL_BLACK") + "|" + p.Get(deviceId, "SUPPORT_ADDRESS_BOOK")));
		}

		[Fact]
		public void MailSettingsSavedOnTheirPageMailTheDeviceListReport()
		{
			using (var sink = new Reports.SmtpSink())
			using (var run = WorkspaceJobsProgram.Start(WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(),
				"028_DeviceInfo.addin", "047_DeviceConnection.addin", "060_DevicePropertiesReport.addin")) {
				Assert.Equal(new List<string> { "Device properties report message mail settings option not configured" },
					run.Inside.SaveMailSettings("", sink.Port, "fenvevo@localhost"));
				Assert.Empty(run.Inside.SaveMailSettings("127.0.0.1", sink.Port, "fenvevo@localhost"));
				run.Inside.ReportTheDeviceList("boss@example.com");
				string mail = sink.WaitFor(1, 60000);
				Assert.NotNull(mail);
				Assert.Contains("To: boss@example.com", mail);
				Match attachment = Regex.Match(mail, @"filename=[^\r\n]*\.csv[^\r\n]*\r?\n\r?\n(?<data>[A-Za-z0-9+/=\r\n]+)");
				Assert.True(attachment.Success, mail);
				string csv = Encoding.UTF8.GetString(Convert.FromBase64String(attachment.Groups["data"].Value.Replace("\r", "").Replace("\n", "")));
				Assert.Contains("127.0.0.1", csv);
			}
		}

		/// <summary>041's reader lets go of the .kv3 file it has read (Import File reads it to check it, then again to import it):
		/// the file can be opened for writing after.</summary>
		[Fact]
		public void AKv3FileIsFreeOnceItIsRead()
		{
			string kv3 = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "free.kv3");
			WriteKv3(kv3, new[] { "127.0.0.1" });
			Assert.True(new Fenvevo.Device.Applications.Kv3Import.NV4_KV3Data().load(kv3));
			using (File.Open(kv3, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
		}

		/// <summary>A .kv3 file as 041's reader reads it: version 5.0, each device with one connection, no folders.</summary>
		internal static void WriteKv3(string file, string[] addresses)
		{
			using (var w = new BinaryWriter(File.Create(file), Encoding.ASCII)) {
				w.Write("5.0");
				w.Write(addresses.Length);
				for (int i = 0; i < addresses.Length; i++) {
					w.Write("Stand-in MFP 1000");
					w.Write(new byte[3]);
					w.Write(Encoding.ASCII.GetBytes(("KV3DEV" + (i + 1)).PadRight(18, '\0')));
					w.Write(new byte[2 + 2 + 4 + 1 + 4]);
					w.Write(1);
					w.Write(new byte[4 + 1 + 4]);
					w.Write(System.Net.IPAddress.Parse(addresses[i]).GetAddressBytes());
					w.Write("");
					w.Write("public");
					w.Write("private");
					w.Write(new byte[2]);
					w.Write(new byte[] { 0x00, 0xC0, 0xEE, 0x00, 0x00, (byte)(0x11 + i) });
					w.Write(new byte[2 + 3]);
					w.Write(0);
					w.Write(0);
					w.Write(new byte[6]);
				}
				w.Write(0);
			}
		}
	}
}
