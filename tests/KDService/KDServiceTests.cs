using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Data.DeviceInfoData;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests.KDService
{
	/// <summary>068: a status the KD service pushes (stubs/KDService's sender) reaches the program's notification host, set up by the program's own configuration.</summary>
	[Collection("controllers")]
	public class KDServiceTests : MarshalByRefObject
	{
		readonly List<IActivator> activators = new List<IActivator>();

		/// <summary>In the program's domain: the workspace opened and 068's activator started as Main starts it.</summary>
		public void Start(string workspace)
		{
			PropertyService.InitializeService(workspace, "Fenvevo");
			WorkspaceManager.Instance.Open(workspace);
			AddIn addin = AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "068_DeviceKDService.addin"));
			foreach (Codon codon in AddInTree.GetTreeNode("/Fenvevo/Activators").Codons)
				if (codon.AddIn == addin) activators.Add((IActivator)codon.BuildItem(null, new ArrayList()));
			foreach (IActivator a in activators) a.Start(new Dictionary<string, string[]>());
		}

		public string Status(string deviceId)
		{
			return Convert.ToString(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DEVICE_STATUS"));
		}

		public void Stop()
		{
			foreach (IActivator a in activators) a.Stop(new Dictionary<string, string[]>());
		}

		[Fact]
		public void APushedStatusChangesTheDevicesStatus()
		{
			string workspace = DiscoveredDevice.Workspace, id = DiscoveredDevice.DeviceId;
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			AppDomain domain = AppDomain.CreateDomain("kds " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "Fenvevo.exe.config") });
			try {
				var program = (KDServiceTests)domain.CreateInstanceAndUnwrap(typeof(KDServiceTests).Assembly.FullName, typeof(KDServiceTests).FullName);
				program.Start(workspace);
				Assert.Equal("Ready", program.Status(id));
				KDServiceSender.Sender.Push("net.tcp://127.0.0.1:8731/KDServiceClient", id, "FALSE", -1);
				for (int i = 0; i < 100 && program.Status(id) != "Not Connected"; i++) Thread.Sleep(100);
				Assert.Equal("Not Connected", program.Status(id));
				// the shared workspace's device as it was
				KDServiceSender.Sender.Push("net.tcp://127.0.0.1:8731/KDServiceClient", id, "TRUE", -1);
				for (int i = 0; i < 100 && program.Status(id) != "Ready"; i++) Thread.Sleep(100);
				program.Stop();
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}
	}
}
