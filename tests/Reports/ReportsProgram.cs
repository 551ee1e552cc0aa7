using System;
using System.Collections.Generic;
using System.IO;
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
				foreach (Codon codon in AddInTree.GetTreeNode("/Fenvevo/Activators").Codons)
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

		/// <summary>
		/// The workbench with one device quick view of the workspace (as the user saves a view of the
		/// device list), listing the devices by id with the columns given.
		/// </summary>
		public void ShowDeviceView(string viewId, string name, string deviceIds, string columns)
		{
			var view = new Properties();
			view.Set("Id", viewId);
			view.Set("Name", name);
			view.Set("Type", Fenvevo.Core.Workbench.QuickView.QUICKVIEW_TYPE_DEVICE);
			view.Set("ManagerView", "DeviceInfo_MV_General");
			view.Set("Devices", deviceIds);
			view.Set("Columns", columns);
			view.Set("SortColumn", "DISPLAY_NAME");
			Fenvevo.Core.Services.Configuration.Configuration.WorkspaceProperty.Properties.Set(viewId, view);
			new Fenvevo.Core.Workbench.WorkbenchForm().InitializeWorkbench();
		}

		/// <summary>Saves the view's report settings as the settings dialog does, then sends the report now.</summary>
		public void SendReport(string viewId, string emailAddresses)
		{
			var report = new Fenvevo.Device.Applications.DevicePropertiesReport.Data.ReportSettingsValue(viewId);
			report.EmailAddresses = emailAddresses;
			Fenvevo.Device.Applications.DevicePropertiesReport.Data.ReportMemoryDB.SaveReportSettings(report);
			Fenvevo.Device.Applications.DevicePropertiesReport.ExportData.SendDataByReport(viewId);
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
