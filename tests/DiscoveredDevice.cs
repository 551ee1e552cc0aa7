using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.AddDeviceWizard.Gui;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using ICSharpCode.Core;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The stand-in device as the program itself adds it, once a test run: the stand-in started
	/// (stubs/device/users/start), a new workspace opened in an AppDomain of its own with the
	/// activators of the connections (047), the discovery (051), the polling (063) and the add-device
	/// wizard (009), the wizard opened by 009's workbench auto-start and answered page by page as a
	/// user does (Custom, the range 127.0.0.1-127.0.0.2, the defaults, Finish), its discovery, and
	/// 063's initial polling of the device found. Device-job tests run the program on Workspace: the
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

		/// <summary>In the discovery's domain: the wizard's discovery and initial polling into the folder's workspace; null, or what went wrong.</summary>
		public string Run(string folder)
		{
			Open(folder);
			var activators = new List<IActivator>();
			foreach (string name in new[] { "047_DeviceConnection.addin", "051_SnmpDiscovery.addin", "063_DeviceInfoPolling.addin", "009_AddDeviceWizard.addin" }) {
				AddIn addin = AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", name));
				foreach (Codon codon in AddInTree.GetTreeNode("/Fenvevo/Activators").Codons)
					if (codon.AddIn == addin) activators.Add((IActivator)codon.BuildItem(null, new ArrayList()));
			}
			// the wizard's auto-start, as Main builds it for the workbench
			IActivator wizard = (IActivator)AddInTree.BuildItems("/Fenvevo/Workbench/AutoStart", null, true)[0];
			var args = new Dictionary<string, string[]>();
			foreach (IActivator a in activators) a.Initialize(args);
			foreach (IActivator a in activators) a.Start(args);
			try {
				string error = "the wizard started no discovery";
				Thread ui = new Thread(() => {
					// the wizard opens as it does when the workbench starts on a new workspace, and is
					// answered as a user does: Custom, the range mode, 127.0.0.1-127.0.0.2, the defaults, Finish
					var driver = new System.Windows.Forms.Timer { Interval = 300 };
					driver.Tick += delegate { driver.Stop(); if (Answer()) driver.Start(); };
					driver.Start();
					wizard.Initialize(args);
					wizard.Start(args);
					driver.Stop();
					foreach (Form form in Application.OpenForms)
						if (form is DiscoveryProgressDlg) {
							Application.Run(new ApplicationContext(form));
							int found = ((DiscoveryProgressDlg)form).FoundDeviceCount;
							error = found == 1 ? null : "devices found: " + found;
							break;
						}
				});
				ui.SetApartmentState(ApartmentState.STA);
				ui.IsBackground = true;
				ui.Start();
				if (!ui.Join(180000)) return "the discovery did not end";
				if (error != null) return error;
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

		private static int answers;

		/// <summary>One answer to the Add Device wizard's page on show; false once the wizard is gone (closed after 20 answers).</summary>
		internal static bool Answer()
		{
			Form dialog = null;
			foreach (Form form in Application.OpenForms)
				if (form.GetType().Name == "BaseDiscoverDlg") dialog = form;
			if (dialog == null || ++answers > 20) {
				if (dialog != null) dialog.Close();
				return false;
			}
			var controls = new List<Control>();
			Collect(dialog, controls);
			Func<string, Control> named = n => controls.Find(c => c.Name == n);
			if (named("buttonCustomMode") != null) {
				((Button)named("buttonCustomMode")).PerformClick();
				return true;
			}
			if (named("textBoxStartIP") != null) {
				named("textBoxStartIP").Text = Address;
				named("textBoxEndIP").Text = "127.0.0.2";
				((Button)named("buttonAdd")).PerformClick();
			}
			Control modes = controls.Find(c => c.GetType().Name == "SelectDiscoveryModeControl");
			if (modes != null) {
				var radios = new List<Control>();
				Collect(modes, radios);
				((RadioButton)radios.FindAll(c => c is RadioButton)[2]).Checked = true;
			}
			((Button)controls.Find(c => c is Button && (c.Text == "Next >" || c.Text == "Finish"))).PerformClick();
			return true;
		}

		private static void Collect(Control parent, List<Control> controls)
		{
			foreach (Control c in parent.Controls) {
				controls.Add(c);
				Collect(c, controls);
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
