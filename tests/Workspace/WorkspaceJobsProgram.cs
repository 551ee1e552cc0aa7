using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Tests.Workspace
{
	/// <summary>
	/// The desktop program on a workspace in an AppDomain of its own, its Main run as the program starts
	/// (DeviceListProgram.StartWorkbench); its menus clicked as a user clicks them, on the workbench's thread.
	/// </summary>
	public partial class WorkspaceJobsProgram : MarshalByRefObject, IDisposable
	{
		AppDomain domain;
		public WorkspaceJobsProgram Inside;
		DeviceInfo.DeviceListProgram program;
		WorkbenchForm workbench;

		public static WorkspaceJobsProgram Start(string workspace, params string[] addins)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			var inside = (WorkspaceJobsProgram)domain.CreateInstanceAndUnwrap(typeof(WorkspaceJobsProgram).Assembly.FullName, typeof(WorkspaceJobsProgram).FullName);
			var program = new WorkspaceJobsProgram { domain = domain, Inside = inside };
			try {
				inside.Open(workspace, addins);
			} catch {
				program.Dispose();
				throw;
			}
			return program;
		}

		/// <summary>A new workspace folder holding a copy of the discovered stand-in's workspace database.</summary>
		public static string CopyOfDiscoveredWorkspace()
		{
			string folder = Database.WorkspaceProgram.NewWorkspaceFolder();
			string database = Path.Combine(folder, WorkspaceManager.DatabaseFileName);
			File.Copy(Path.Combine(DiscoveredDevice.Workspace, WorkspaceManager.DatabaseFileName), database);
			System.Diagnostics.Process.Start("chmod", "666 " + database).WaitForExit();
			return folder;
		}

		/// <summary>Main on the workspace; the add-ins named are among the ones it loads.</summary>
		public void Open(string workspace, string[] addins)
		{
			program = new DeviceInfo.DeviceListProgram();
			program.StartWorkbench(workspace);
			workbench = WorkbenchForm.Instance;
		}

		/// <summary>
		/// Clicks the menu entry, answering the windows it opens: a file dialog with the path, message
		/// boxes by closing them. The texts of the message boxes.
		/// </summary>
		public List<string> ClickMenu(string menu, string id, string path)
		{
			return Click(menu, id, form => {
				if (form.GetType().Name != "DialogForm") return false;
				form.Controls.OfType<ComboBox>().First(c => c.Text == "" || c.Text == WorkspaceManager.ExportFileName).Text = path;
				((Button)form.AcceptButton).PerformClick();
				return true;
			});
		}

		/// <summary>
		/// Tools > Options, the mail settings page filled (server, port and sender address) and OK
		/// pressed; Cancel when the dialog stays open. The texts of the message boxes.
		/// </summary>
		public List<string> SaveMailSettings(string server, int port, string senderAddress)
		{
			bool pressed = false;
			return Click("Tools", "Options", form => {
				if (!(form is OptionsDialog)) return false;
				if (pressed) {
					((Button)form.CancelButton).PerformClick();
					return true;
				}
				TreeView pages = form.Controls.OfType<TreeView>().Single();
				pages.SelectedNode = pages.Nodes.Cast<TreeNode>().Single(n => n.Text == "Mail Settings");
				form.Controls.Find("tbServer", true)[0].Text = server;
				((NumericUpDown)form.Controls.Find("nudPort", true)[0]).Value = port;
				form.Controls.Find("tbSenderAddress", true)[0].Text = senderAddress;
				pressed = true;
				// pressed after this tick: the message box it may open is answered by the next ones
				form.BeginInvoke((Action)(() => ((Button)form.AcceptButton).PerformClick()));
				return true;
			});
		}

		List<string> Click(string menu, string id, Func<Form, bool> answer)
		{
			return program.OnWorkbench(() => {
				var top = workbench.MainMenuStrip.Items.OfType<KMMenuItem>().Single(i => i.ID == menu);
				top.ShowDropDown();
				var item = top.DropDownItems.OfType<KMMenuItem>().Single(i => i.ID == id);
				top.HideDropDown();
				var messages = new List<string>();
				var timer = new System.Windows.Forms.Timer { Interval = 300 };
				timer.Tick += delegate {
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != workbench && f.Visible).ToList()) {
						if (form.GetType().Name == "MessageBoxForm") {
							// Mono's message box draws its text (field msgbox_text) rather than showing it in a control
							messages.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
							form.Close();
						} else {
							answer(form);
						}
					}
				};
				timer.Start();
				item.PerformClick();
				timer.Stop();
				return messages;
			});
		}

		/// <summary>The devices the device list shows, once it holds at least the count (waiting up to three minutes).</summary>
		public int ListedDevices(int count)
		{
			return program.OnWorkbench(() => {
				IManagerView view = workbench.GetManagerView("Device|DeviceInfo_MV_General");
				var waited = System.Diagnostics.Stopwatch.StartNew();
				do {
					view.Select(null);
					Application.DoEvents();
					view.SelectAll();
					if (view.SelectedItemCount >= count) break;
					Thread.Sleep(500);
				} while (waited.Elapsed.TotalMinutes < 3);
				return view.SelectedItemCount;
			});
		}

		/// <summary>
		/// Device > Notification Settings on all the devices the device list shows, as a user sets it: 045's
		/// dialog with e-mail ticked (the mail settings must be saved first), the address typed, "Not
		/// Connected" watched, OK; Cancel when the dialog stays open. The texts of the message boxes.
		/// </summary>
		public List<string> SetNotificationEmail(string email)
		{
			program.OnWorkbench(() => {
				workbench.SelectManagerView("Device|DeviceInfo_MV_General");
				Application.DoEvents();
				workbench.ActiveManagerView.SelectAll();
				return 0;
			});
			bool pressed = false;
			return Click("Device", "NotificationSettings", form => {
				if (form.GetType().Name != "NotificationSettingsDialog") return false;
				if (pressed) {
					((Button)form.Controls.Find("btnCancel", true)[0]).PerformClick();
					return true;
				}
				((CheckBox)form.Controls.Find("ckxEmail", true)[0]).Checked = true;
				form.Controls.Find("tbxAddress", true)[0].Text = email;
				((CheckBox)form.Controls.Find("ckxNotConnected", true)[0]).Checked = true;
				pressed = true;
				form.BeginInvoke((Action)(() => ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick()));
				return true;
			});
		}

		/// <summary>The notification settings written to a file and read back from it, as 045's workspace export and import do; then the device's e-mail address.</summary>
		public string NotificationEmailReadBack(string deviceId)
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			program.OnWorkbench(() => {
				var settings = Fenvevo.Device.Applications.Notification.NotificationController.Instance().DataSet;
				settings.WriteXml(file);
				settings.ReadXml(file);
				return 0;
			});
			return NotificationEmail(deviceId);
		}

		/// <summary>The notification e-mail address of the device (by its id).</summary>
		public string NotificationEmail(string deviceId)
		{
			return program.OnWorkbench(() => Fenvevo.Device.Applications.Notification.NotificationController.Instance().GetNotificationSettings(new[] { deviceId })[0].Email1);
		}

		/// <summary>
		/// As the user reports the device list on the workbench: all its devices into a custom view
		/// (toolbar), the view's counter report settings (toolbar) mailing the addresses, OK; then the
		/// report job the dialog's OK scheduled is run now.
		/// </summary>
		public void ReportTheDeviceList(string emailAddresses)
		{
			program.OnWorkbench(() => {
				workbench.SelectManagerView("Device|DeviceInfo_MV_General");
				Application.DoEvents();
				workbench.ActiveManagerView.SelectAll();
				ClickToolbar("DeviceInfo_AddManualView");
				var answer = new System.Windows.Forms.Timer { Interval = 300 };
				answer.Tick += delegate {
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DevicePropertiesReportSettings").ToList()) {
						answer.Stop();
						form.Controls.Find("tbEmail", true)[0].Text = emailAddresses;
						((Button)form.AcceptButton).PerformClick();
					}
				};
				answer.Start();
				ClickToolbar("AddCounterReport");
				answer.Stop();
				Quartz.IScheduler scheduler = Fenvevo.Core.Services.Scheduler.SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
				foreach (Quartz.JobKey job in scheduler.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<Quartz.JobKey>.AnyGroup()).Result)
					scheduler.TriggerJob(job).Wait();
				return 0;
			});
		}

		/// <summary>Clicks the toolbar button once the workbench has enabled it (it follows its conditions every second).</summary>
		void ClickToolbar(string id)
		{
			ToolbarButton button = workbench.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolbarButton>()).Single(b => b.ID == id);
			for (int i = 0; i < 30 && !button.Enabled; i++, Thread.Sleep(100))
				Application.DoEvents();
			button.PerformClick();
			Application.DoEvents();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>Closes the workbench: Main stops the activators and the job scheduler, as the program's exit does.</summary>
		public void Stop()
		{
			if (program != null) program.CloseWorkbench();
		}

		public void Dispose()
		{
			if (domain == null) return;
			try {
				Inside.Stop();
			} finally {
				Domains.Unload(domain);
			}
		}
	}
}
