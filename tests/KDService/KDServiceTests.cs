using System;
using System.IO;
using System.Linq;
using System.Threading;
using Fenvevo.Device.Data.DeviceInfoData;
using Xunit;

namespace Fenvevo.Tests.KDService
{
	/// <summary>
	/// 068: a status the KD service pushes (stubs/KDService's sender) reaches the program's notification
	/// host, set up by the program's own configuration, and 045 mails it to those who watch it. (One
	/// test: Mono's WCF does not outlive a second host in another AppDomain of the same process.)
	/// </summary>
	[Collection("controllers")]
	public class KDServiceTests : MarshalByRefObject
	{
		Workspace.WorkspaceJobsProgram program;

		/// <summary>
		/// In the program's domain: the workbench on the workspace with 045's and 068's activators started
		/// as Main starts them, the mail settings saved on their Tools > Options page, and the device's
		/// "Not Connected" watched by e-mail in Device > Notification Settings (045's dialog).
		/// </summary>
		public string Start(string workspace, int smtpPort)
		{
			program = new Workspace.WorkspaceJobsProgram();
			program.Open(workspace, new[] { "028_DeviceInfo.addin", "045_Notification.addin", "060_DevicePropertiesReport.addin", "068_DeviceKDService.addin" });
			program.ListedDevices(1);
			return string.Join("|", program.SaveMailSettings("127.0.0.1", smtpPort, "fenvevo@localhost").Concat(program.SetNotificationEmail("admin@example.com")));
		}

		public string Status(string deviceId)
		{
			return Convert.ToString(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DEVICE_STATUS"));
		}

		public void Stop()
		{
			program.Stop();
		}

		/// <summary>
		/// On a copy of the wizard's workspace: "Not Connected" pushed becomes the device's status and is
		/// mailed to its watcher; "Ready" pushed, which no one watches, sends nothing more.
		/// </summary>
		[Fact]
		public void APushedStatusChangesTheDevicesStatusAndIsMailedToItsWatchers()
		{
			string workspace = Workspace.WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(), id = DiscoveredDevice.DeviceId;
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			AppDomain domain = AppDomain.CreateDomain("kds " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "Fenvevo.exe.config") });
			using (var sink = new Reports.SmtpSink()) {
				try {
					var program = (KDServiceTests)domain.CreateInstanceAndUnwrap(typeof(KDServiceTests).Assembly.FullName, typeof(KDServiceTests).FullName);
					Assert.Equal("", program.Start(workspace, sink.Port));
					Assert.Equal("Ready", program.Status(id));
					KDServiceSender.Sender.Push("net.tcp://127.0.0.1:8731/KDServiceClient", id, "FALSE", -1);
					for (int i = 0; i < 100 && program.Status(id) != "Not Connected"; i++) Thread.Sleep(100);
					Assert.Equal("Not Connected", program.Status(id));
					string mail = sink.WaitFor(1, 20000);
					Assert.NotNull(mail);
					Assert.Contains("To: admin@example.com", mail);
					Assert.Contains("127.0.0.1", mail);
					KDServiceSender.Sender.Push("net.tcp://127.0.0.1:8731/KDServiceClient", id, "TRUE", -1);
					for (int i = 0; i < 100 && program.Status(id) != "Ready"; i++) Thread.Sleep(100);
					Assert.Equal("Ready", program.Status(id));
					Assert.Null(sink.WaitFor(2, 3000));
					program.Stop();
				} finally {
					Fenvevo.Tests.Domains.Unload(domain);
				}
			}
		}
	}
}
