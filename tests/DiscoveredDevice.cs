using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Applications.AddDeviceWizard.Gui;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using ICSharpCode.Core;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The stand-in device as the program itself adds it, once a test run: the stand-in started
	/// (stubs/device/users/start), a new workspace opened in an AppDomain of its own with the
	/// activators of the connections (047), the discovery (051) and the polling (063), the add-device
	/// wizard's discovery (009's DiscoveryProgressDlg, run as its scheduled AddDeviceJob runs it
	/// without a workbench) with the wizard's defaults on the range 127.0.0.1-127.0.0.2, and 063's
	/// initial polling of the device found. Device-job tests run the program on Workspace: the
	/// device's record and connection are the ones discovery and polling wrote, so they fail when
	/// that path breaks. The workspace is shared by the run: a test that changes the device's record or
	/// connection sets them back.
	/// </summary>
	public class DiscoveredDevice : MarshalByRefObject
	{
		public const string Address = "127.0.0.1";

		static readonly Lazy<string> workspace = new Lazy<string>(Discover, LazyThreadSafetyMode.ExecutionAndPublication);

		/// <summary>The workspace folder with the discovered stand-in (discovered on first use).</summary>
		public static string Workspace
		{
			get { return workspace.Value; }
		}

		/// <summary>The discovered device's id in Workspace.</summary>
		public static string DeviceId
		{
			get { return OnWorkspace(p => p.IdOf(Address)); }
		}

		/// <summary>Columns of the discovered device's record, '|' between them.</summary>
		public static string Columns(params string[] columns)
		{
			return OnWorkspace(p => p.ColumnsOf(Address, columns));
		}

		/// <summary>A value of the discovered device's primary connection.</summary>
		public static string Connection(Func<Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionInfo, string> value)
		{
			return OnWorkspace(p => p.OfConnection(value));
		}

		public string OfConnection(Func<Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionInfo, string> value)
		{
			return value(DeviceConnection.Instance.GetPrimaryConnection(IdOf(Address)));
		}

		private static T OnWorkspace<T>(Func<DiscoveredDevice, T> work)
		{
			AppDomain domain = AppDomain.CreateDomain("workspace " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var inside = (DiscoveredDevice)domain.CreateInstanceAndUnwrap(typeof(DiscoveredDevice).Assembly.FullName, typeof(DiscoveredDevice).FullName);
				inside.Open(Workspace);
				return work(inside);
			} finally {
				Domains.Unload(domain);
			}
		}

		private static string Discover()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs/device/users/start")))
				dir = Path.GetDirectoryName(dir);
			using (Process start = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(dir, "stubs/device/users/start") + "\"") { UseShellExecute = false }))
				start.WaitForExit(60000);
			string folder = Database.WorkspaceProgram.NewWorkspaceFolder();
			AppDomain domain = AppDomain.CreateDomain("discovery " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			string error;
			try {
				error = ((DiscoveredDevice)domain.CreateInstanceAndUnwrap(typeof(DiscoveredDevice).Assembly.FullName, typeof(DiscoveredDevice).FullName)).Run(folder);
			} finally {
				Domains.Unload(domain);
			}
			if (error != null)
				throw new InvalidOperationException("The add-device discovery of the stand-in failed: " + error);
			return folder;
		}

		public void Open(string folder)
		{
			PropertyService.InitializeService(folder, "Fenvevo");
			WorkspaceManager.Instance.Open(folder);
		}

		public string IdOf(string address)
		{
			return DeviceConnection.Instance.GetDeviceIDByIP(address);
		}

		public string ColumnsOf(string address, string[] columns)
		{
			return string.Join("|", Array.ConvertAll(columns, c => Convert.ToString(DeviceInfoMemoryDB.GetPropertyByColumnName(IdOf(address), c))));
		}

		/// <summary>In the discovery's domain: discovery and initial polling into the folder's workspace; null, or what went wrong.</summary>
		public string Run(string folder)
		{
			Open(folder);
			var activators = new List<IActivator>();
			foreach (string name in new[] { "047_DeviceConnection.addin", "051_SnmpDiscovery.addin", "063_DeviceInfoPolling.addin" }) {
				AddIn addin = AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", name));
				foreach (Codon codon in AddInTree.GetTreeNode("/Fenvevo/Activators").Codons)
					if (codon.AddIn == addin) activators.Add((IActivator)codon.BuildItem(null, new ArrayList()));
			}
			var args = new Dictionary<string, string[]>();
			foreach (IActivator a in activators) a.Initialize(args);
			foreach (IActivator a in activators) a.Start(args);
			try {
				DiscoveryParameters parameters = DiscoveryParameters.Default;
				parameters.Mode = DiscoveryMode.ByRange;
				parameters.Ranges.Add(new IPRange(Address, "127.0.0.2"));
				int found = 0;
				Thread dialog = new Thread(() => {
					DiscoveryProgressDlg dlg = new DiscoveryProgressDlg();
					dlg.Parameters = parameters;
					Application.Run(dlg);
					found = dlg.FoundDeviceCount;
				});
				dialog.SetApartmentState(ApartmentState.STA);
				dialog.IsBackground = true;
				dialog.Start();
				if (!dialog.Join(180000)) return "the discovery did not end";
				if (found != 1) return "devices found: " + found;
				// the initial polling writes the record, then the connection, then the device's polling items
				for (int i = 0; i < 600; i++, Thread.Sleep(100)) {
					string id = IdOf(Address);
					if (id != null && Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling.Manager.GetPollingItem(id, "PID_STATUS") != null)
						return DeviceInfoMemoryDB.GetDeviceInfoEntry(id) == null ? "no record of " + id : null;
				}
				return "no initial polling";
			} finally {
				for (int i = activators.Count - 1; i >= 0; i--) activators[i].Stop(args);
				Fenvevo.Core.Services.Scheduler.SchedulerManagerFactory.GetSchedulerManager().Shutdown();
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
