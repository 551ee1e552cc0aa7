using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Tests.DeviceInfo
{
	/// <summary>
	/// A workspace with devices in it, made and read in an AppDomain of its own (the device caches are
	/// static), and the desktop program run on it as a user runs it.
	/// </summary>
	public class DeviceListProgram : MarshalByRefObject
	{
		public const string Model = "Stand-in MFP 1000";

		/// <summary>Opens the workspace in a new AppDomain, runs the action there on it, and unloads it.</summary>
		public static T OnWorkspace<T>(string workspace, Func<DeviceListProgram, T> action)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DeviceListProgram)domain.CreateInstanceAndUnwrap(typeof(DeviceListProgram).Assembly.FullName, typeof(DeviceListProgram).FullName);
				program.Open(workspace);
				return action(program);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		/// <summary>As OnWorkspace, the steps given the program and a TTest made in its domain (a class of the tests whose methods run in the program).</summary>
		public static TResult OnWorkspace<TTest, TResult>(string workspace, Func<DeviceListProgram, TTest, TResult> steps)
		{
			return OnWorkspace(workspace, program => steps(program, (TTest)program.Make(typeof(TTest))));
		}

		/// <summary>An object of the type, made in this program's domain.</summary>
		public object Make(Type type)
		{
			return Activator.CreateInstance(type);
		}

		/// <summary>Runs Fenvevo.exe with the arguments on the workspace's folder; its exit code.</summary>
		public static int Run(string arguments)
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fenvevo.exe");
			var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false };
			psi.EnvironmentVariables["FENVEVO_CONFIG_DIR"] = Path.Combine(Path.GetTempPath(), "fenvevo-tests-deviceinfo");
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(psi)) {
				if (!p.WaitForExit(120000)) {
					p.Kill();
					return -1;
				}
				return p.ExitCode;
			}
		}

		/// <summary>The workspace, with the settings file in its folder.</summary>
		public void Open(string workspace)
		{
			PropertyService.InitializeService(workspace, "Fenvevo");
			WorkspaceManager.Instance.Open(workspace);
		}

		/// <summary>A device of the list with its values (by column name) and its connection at the address.</summary>
		public bool AddDevice(string deviceId, string ipAddress, Dictionary<string, string> values)
		{
			ObjectEntry device = new ObjectEntry(deviceId);
			device.Properties.Add(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS"), ipAddress);
			foreach (KeyValuePair<string, string> v in values)
				device.Properties.Add(DeviceInfoDBConstant.GetPropertyName(v.Key), v.Value);
			DeviceInfoMemoryDB.SaveDeviceInfoEntry(device, false, false);
			ConnectionInfo connection = DeviceConnection.Instance.GetDefautConnection();
			connection.DeviceId = deviceId;
			connection.MacAddress = "00C0EE000001";
			connection.IpAddress = ipAddress;
			connection.ModelName = Model;
			return DeviceConnection.Instance.UpdateConnection(connection);
		}

		/// <summary>The Multi-Set copier of the type as the wizard's settings page has it: built from the list the program's add-ins register at /Fenvevo/DeviceMultiSet/Copiers.</summary>
		public static T Copier<T>()
		{
			if (AddInTree.GetTreeNode("/Fenvevo/DeviceMultiSet/Copiers", false) == null)
				AddInTree.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns"));
			return AddInTree.BuildItems("/Fenvevo/DeviceMultiSet/Copiers", null, false).OfType<T>().Single();
		}

		public string Get(string deviceId, string column)
		{
			object value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, column);
			return value == null ? null : value.ToString();
		}

		WorkbenchForm workbench;
		System.Threading.Thread main;
		bool drivingWizard;

		/// <summary>The workbench on the workspace as Main starts it (StartWorkbench(workspace)); the add-ins named are among the ones Main loads.</summary>
		public void StartWorkbench(string workspace, string[] addins)
		{
			StartWorkbench(workspace);
		}

		/// <summary>
		/// The desktop program's Main on the workspace (`Fenvevo.exe -w workspace`), on an STA thread of its own
		/// as the program runs: all its add-ins loaded, their activators and workspace hooks started, the
		/// workbench shown and its auto-start run; the Add Device wizard the auto-start opens at every start is
		/// cancelled, as a user does. The workbench's calls below run on the program's thread; the program
		/// ends with CloseWorkbench, or when its domain is unloaded.
		/// </summary>
		public void StartWorkbench(string workspace)
		{
			string config = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			// the program's settings and log in the workspace's folder
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", workspace);
			var shown = new System.Threading.ManualResetEvent(false);
			main = new System.Threading.Thread(() => {
				var timer = new Timer { Interval = 100 };
				int quiet = 0, ticks = 0;
				bool wizardClosed = false;
				timer.Tick += delegate {
					WorkbenchForm wb = WorkbenchForm.Instance;
					if (wb == null || !wb.Visible) return;
					List<Form> others = Application.OpenForms.Cast<Form>().Where(f => f != wb && f.Visible).ToList();
					// the auto-start's wizard is closed whenever it shows (also late, on a loaded machine), but for
					// the one AddDeviceWithTheWizard opens
					if (!drivingWizard)
						others.Where(f => f.GetType().Name == "BaseDiscoverDlg").ToList().ForEach(f => { f.Close(); wizardClosed = true; });
					if (workbench != null) return;
					// shown once the auto-start's wizard is closed (at most 60 s are waited for it) and no other window is left
					quiet = others.Count == 0 && (wizardClosed || ++ticks > 600) ? quiet + 1 : 0;
					if (quiet < 2) return;
					workbench = wb;
					shown.Set();
				};
				timer.Start();
				Type program = System.Reflection.Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { new[] { "-w", workspace } });
				timer.Dispose();
			});
			main.SetApartmentState(System.Threading.ApartmentState.STA);
			main.IsBackground = true;
			main.Start();
			bool started = shown.WaitOne(120000);
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
			if (!started) throw new TimeoutException("The workbench did not show.");
			// a program left running holds its domain's unload (Domains.Unload gives up after 15 s)
			AppDomain.CurrentDomain.DomainUnload += delegate { CloseWorkbench(); };
		}

		/// <summary>Runs the work on the workbench's thread (at once when there is no workbench or the caller is on it).</summary>
		public T OnWorkbench<T>(Func<T> work)
		{
			if (workbench == null || !workbench.InvokeRequired) return work();
			return (T)workbench.Invoke(work);
		}

		/// <summary>Shows the manager view (null: the one shown) and selects all its items.</summary>
		public int SelectAll(string viewId)
		{
			return OnWorkbench(() => {
				if (viewId != null) workbench.SelectManagerView(viewId);
				Application.DoEvents();
				workbench.ActiveManagerView.SelectAll();
				Application.DoEvents();
				return workbench.ActiveManagerView.SelectedItemCount;
			});
		}

		/// <summary>
		/// Clicks the menu entry (menu id, entry id) if it is enabled, answering the windows it opens: a
		/// file dialog with the path, another dialog by setting its named box (a number or a text) to the
		/// value and pressing its OK, message boxes by closing them. The captions of the message boxes, or
		/// null when the entry was not enabled.
		/// </summary>
		public List<string> ClickMenu(string menu, string id, string path, string box, string value)
		{
			return OnWorkbench(() => {
				var top = workbench.MainMenuStrip.Items.OfType<KMMenuItem>().Single(i => i.ID == menu);
				top.ShowDropDown();
				var item = top.DropDownItems.OfType<KMMenuItem>().Single(i => i.ID == id);
				top.HideDropDown();
				if (!item.Enabled) return null;
				var messages = new List<string>();
				var answer = new Timer { Interval = 300 };
				answer.Tick += delegate {
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != workbench && f.Visible).ToList()) {
						Control[] named = box == null ? new Control[0] : form.Controls.Find(box, true);
						if (form.GetType().Name == "DialogForm") {
							form.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;
							((Button)form.AcceptButton).PerformClick();
						} else if (named.Length > 0) {
							if (named[0] is NumericUpDown) ((NumericUpDown)named[0]).Value = decimal.Parse(value);
							else named[0].Text = value;
							((Button)form.AcceptButton).PerformClick();
						} else if (form.GetType().Name == "MessageBoxForm") {
							messages.Add(form.Text);
							form.Close();
						}
					}
				};
				answer.Start();
				item.PerformClick();
				answer.Stop();
				return messages;
			});
		}

		/// <summary>Clicks the toolbar button once the workbench has enabled it (it follows its conditions every second).</summary>
		public bool ClickToolbar(string id)
		{
			return OnWorkbench(() => {
				ToolbarButton button = workbench.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolbarButton>()).Single(b => b.ID == id);
				for (int i = 0; i < 30 && !button.Enabled; i++) {
					System.Threading.Thread.Sleep(100);
					Application.DoEvents();
				}
				if (!button.Enabled) return false;
				button.PerformClick();
				Application.DoEvents();
				return true;
			});
		}

		/// <summary>The devices listed by the selected quick view.</summary>
		public string QuickViewDevices()
		{
			return OnWorkbench(() => workbench.SelectedQuickView.Properties["Devices"]);
		}

		/// <summary>What the workbench's evaluators tell of the device: whether it is the maker's, whether it is connected.</summary>
		public bool[] JalrovikAndConnected(string deviceId)
		{
			return OnWorkbench(() => new[] { new JalrovikPrinterConditionEvaluator().IsJalrovik(deviceId), new ConnectedDeviceConditionEvaluator().IsConnected(deviceId) });
		}

		public List<string> MapDeviceIds()
		{
			return OnWorkbench(() => Fenvevo.Device.Applications.DeviceMap.Gui.DeviceMap.Instance.AllDeviceIds);
		}

		public int PollingInterval(string pollingId)
		{
			return Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling.Manager.GetPollingRecord(pollingId).CycleDuration;
		}

		/// <summary>Add Device (toolbar), the wizard answered as a user answers it (DiscoveredDevice.Answer); its discovery runs on the workbench.</summary>
		public void AddDeviceWithTheWizard()
		{
			OnWorkbench(() => {
				var driver = new Timer { Interval = 300 };
				driver.Tick += delegate { driver.Stop(); if (DiscoveredDevice.Answer()) driver.Start(); };
				driver.Start();
				drivingWizard = true;
				ClickToolbar("AddDevice");
				drivingWizard = false;
				driver.Stop();
				return 0;
			});
		}

		/// <summary>Device > Delete on the devices selected, its question answered Yes.</summary>
		public void DeleteSelected()
		{
			OnWorkbench(() => {
				var top = workbench.MainMenuStrip.Items.OfType<KMMenuItem>().Single(i => i.ID == "Device");
				top.ShowDropDown();
				var item = top.DropDownItems.OfType<KMMenuItem>().Single(i => i.ID == "DeviceInfo_Delete");
				top.HideDropDown();
				var yes = new Timer { Interval = 300 };
				yes.Tick += delegate {
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
						box.DialogResult = DialogResult.Yes;
				};
				yes.Start();
				item.PerformClick();
				yes.Stop();
				return 0;
			});
		}

		/// <summary>The rows of the shown device list once it has the count of them (the window's messages handled up to 60 s).</summary>
		public int RowsWhen(int count)
		{
			return OnWorkbench(() => {
				DataGridView grid = null;
				for (int i = 0; i < 600 && (grid == null || grid.Rows.Count != count); i++) {
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
					grid = Grids(workbench).FirstOrDefault();
				}
				return grid == null ? -1 : grid.Rows.Count;
			});
		}

		private static IEnumerable<DataGridView> Grids(Control parent)
		{
			foreach (Control c in parent.Controls)
				foreach (DataGridView g in (c is DataGridView ? new[] { (DataGridView)c } : new DataGridView[0]).Concat(Grids(c)))
					yield return g;
		}

		/// <summary>
		/// Closes the program's windows, the innermost first (a modal one ends before its owner), then the
		/// workbench: Main ends (its activators stopped, its settings saved). Waits up to a minute.
		/// </summary>
		public void CloseWorkbench()
		{
			if (main == null) return;
			var waited = System.Diagnostics.Stopwatch.StartNew();
			while (main.IsAlive && waited.ElapsedMilliseconds < 60000) {
				try {
					OnWorkbench(() => {
						Form inner = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != workbench);
						if (inner != null) inner.Close();
						else workbench.Close();
						return 0;
					});
				} catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException) {
					// the workbench is gone: Main is ending
				}
				main.Join(1000);
			}
			main = null;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
