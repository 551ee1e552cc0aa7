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
	/// One start of the desktop program in its own AppDomain: the workspace, the mail settings
	/// pointing at the test's SMTP sink (saved on their page), and the activators of the named .addin
	/// files initialized and started as Main does.
	/// </summary>
	public partial class ReportsProgram : MarshalByRefObject, IDisposable
	{
		AppDomain domain;
		public ReportsProgram Inside;
		readonly List<IActivator> activators = new List<IActivator>();
		string workspace;

		public static ReportsProgram Start(string workspace, int smtpPort, params string[] addins)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "Fenvevo.exe.config") });
			var inside = (ReportsProgram)domain.CreateInstanceAndUnwrap(typeof(ReportsProgram).Assembly.FullName, typeof(ReportsProgram).FullName);
			inside.Open(workspace, smtpPort, addins);
			return new ReportsProgram { domain = domain, Inside = inside };
		}

		public void Open(string workspace, int smtpPort, string[] addins)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			this.workspace = workspace;
			PropertyService.InitializeService(workspace, "Fenvevo");
			SaveMailSettings(smtpPort);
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

		/// <summary>The mail settings saved on their Tools > Options page (060's node from its add-in): this machine's server at the port, a sender.</summary>
		public static void SaveMailSettings(int smtpPort)
		{
			AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "060_DevicePropertiesReport.addin"));
			IOptionNode page = AddInTree.BuildItems<IOptionNode>("/Fenvevo/Workbench/Options", null).OfType<Fenvevo.Device.Applications.DevicePropertiesReport.MailSettingsOptionNode>().Single();
			Control panel = (Control)page.GetTreeNode().Tag;
			panel.Controls.Find("tbServer", true)[0].Text = "127.0.0.1";
			((NumericUpDown)panel.Controls.Find("nudPort", true)[0]).Value = smtpPort;
			panel.Controls.Find("tbSenderAddress", true)[0].Text = "fenvevo@localhost";
			if (!page.Save()) throw new InvalidOperationException("the mail settings page refused the settings");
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
