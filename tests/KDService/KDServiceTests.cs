using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.Notification;
using Fenvevo.Device.Data.DeviceInfoData;
using ICSharpCode.Core;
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
		readonly List<IActivator> activators = new List<IActivator>();

		/// <summary>
		/// In the program's domain: the workspace opened, the mail settings saved on their page, 045's
		/// and 068's activators started as Main starts them, and the device's "Not Connected" watched by
		/// e-mail (2 = e-mail, 128 = "Not Connected") as 045's settings dialog stores it on OK.
		/// </summary>
		public void Start(string workspace, int smtpPort, string deviceId)
		{
			PropertyService.InitializeService(workspace, "Fenvevo");
			WorkspaceManager.Instance.Open(workspace);
			Reports.ReportsProgram.SaveMailSettings(smtpPort);
			foreach (string name in new[] { "045_Notification.addin", "068_DeviceKDService.addin" }) {
				AddIn addin = AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", name));
				foreach (Codon codon in AddInTree.GetTreeNode("/Fenvevo/Activators").Codons)
					if (codon.AddIn == addin) activators.Add((IActivator)codon.BuildItem(null, new ArrayList()));
			}
			var args = new Dictionary<string, string[]>();
			foreach (IActivator a in activators) a.Initialize(args);
			foreach (IActivator a in activators) a.Start(args);
			var watch = new NotificationSettingsDetail { DeviceId = deviceId, NotificationType = 2, Email1 = "admin@example.com", MonitoredErrors = 128 };
			NotificationController.Instance().SetNotificationSettings(new[] { watch }, false);
		}

		public string Status(string deviceId)
		{
			return Convert.ToString(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DEVICE_STATUS"));
		}

		public void Stop()
		{
			for (int i = activators.Count - 1; i >= 0; i--) activators[i].Stop(new Dictionary<string, string[]>());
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
					program.Start(workspace, sink.Port, id);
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
