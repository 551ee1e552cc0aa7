using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Data.DeviceInfoData;
using ICSharpCode.Core;

namespace Fenvevo.Tests.Reports
{
	/// <summary>
	/// One start of the desktop program in its own AppDomain: a new workspace, the mail settings
	/// pointing at the test's SMTP sink, and the activators of the named .addin files initialized
	/// and started as Main does.
	/// </summary>
	public partial class ReportsProgram : MarshalByRefObject, IDisposable
	{
		AppDomain domain;
		public ReportsProgram Inside;
		readonly List<IActivator> activators = new List<IActivator>();
		string workspace;

		public static ReportsProgram Start(int smtpPort, params string[] addins)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			var inside = (ReportsProgram)domain.CreateInstanceAndUnwrap(typeof(ReportsProgram).Assembly.FullName, typeof(ReportsProgram).FullName);
			inside.Open(Database.WorkspaceProgram.NewWorkspaceFolder(), smtpPort, addins);
			return new ReportsProgram { domain = domain, Inside = inside };
		}

		public void Open(string workspace, int smtpPort, string[] addins)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			this.workspace = workspace;
			PropertyService.InitializeService(workspace, "Fenvevo");
			var mail = new Properties();
			mail.Set("Server", "127.0.0.1");
			mail.Set("Port", smtpPort);
			mail.Set("SenderAddress", "fenvevo@localhost");
			mail.Set("SenderName", "Fenvevo");
			PropertyService.Set("MAIL_SETTINGS_PROPERTY", mail);
			WorkspaceManager.Instance.Open(workspace);
			var args = new Dictionary<string, string[]>();
			foreach (string addin in addins) {
				AddIn a = AddInTree.LoadFile(Path.Combine(dir, "AddIns", addin));
				AddInTreeNode node = AddInTree.GetTreeNode("/Fenvevo/Activators", false);
				foreach (Codon codon in node == null ? new List<Codon>() : node.Codons)
					if (codon.AddIn == a) activators.Add((IActivator)codon.BuildItem(null, new System.Collections.ArrayList()));
			}
			foreach (IActivator a in activators) a.Initialize(args);
			foreach (IActivator a in activators) a.Start(args);
		}

		/// <summary>Saves a device, or updates it, with the given values (by column name).</summary>
		public void SaveDevice(string deviceId, Dictionary<string, object> properties)
		{
			ObjectEntry device = new ObjectEntry(deviceId);
			foreach (KeyValuePair<string, object> p in properties) device.Properties.Add(DeviceInfoDBConstant.GetPropertyName(p.Key), p.Value);
			DeviceInfoMemoryDB.SaveDeviceInfoEntry(device, false, DeviceInfoMemoryDB.GetDeviceInfoEntry(deviceId) != null);
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>Stops the activators and the job scheduler, as the program's exit does.</summary>
		public void Stop()
		{
			for (int i = activators.Count - 1; i >= 0; i--) activators[i].Stop(new Dictionary<string, string[]>());
			Fenvevo.Core.Services.Scheduler.SchedulerManagerFactory.GetSchedulerManager().Shutdown();
			if (Fenvevo.Core.Workbench.WorkbenchForm.Instance != null) Fenvevo.Core.Workbench.WorkbenchForm.Instance.Dispose();
		}

		public void Dispose()
		{
			if (domain == null) return;
			Inside.Stop();
			Fenvevo.Tests.Domains.Unload(domain);
		}
	}
}
