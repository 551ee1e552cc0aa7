using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Applications.CounterReport;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Account.Applications.DeviceAccounts;
using ICSharpCode.Core;
using AccountInfo = Fenvevo.Account.Applications.AccountInfo.AccountInfo;

namespace Fenvevo.Tests.Accounts
{
	/// <summary>
	/// The accounts window (066) and the account counter report (001) on the device the add-device
	/// wizard's discovery found (DiscoveredDevice), in an AppDomain of their own: the window is made
	/// as DeviceAccountsCommand makes it, from the device's properties AccountInfo reads.
	/// </summary>
	public class AccountsProgram : MarshalByRefObject
	{
		public static T Run<T>(Func<AccountsProgram, T> work)
		{
			AppDomain domain = AppDomain.CreateDomain("accounts " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var inside = (AccountsProgram)domain.CreateInstanceAndUnwrap(typeof(AccountsProgram).Assembly.FullName, typeof(AccountsProgram).FullName);
				inside.Open(DiscoveredDevice.Workspace);
				return work(inside);
			} finally {
				Domains.Unload(domain);
			}
		}

		string id;
		UIController controller;
		Fenvevo.Account.Applications.DeviceAccounts.Gui.DeviceAccounts window;

		public void Open(string workspace)
		{
			new DiscoveredDevice().Open(workspace);
			id = new DiscoveredDevice().IdOf(DiscoveredDevice.Address);
			var info = AccountInfo.Instance;
			controller = new UIController(null, new List<DeviceContent> { new DeviceContent(false, id, info.GetPropertyById(id, "DISPLAY_NAME"),
				info.GetPropertyById(id, "IP_ADDRESS"), info.GetPropertyById(id, "HOST_NAME")) });
			window = new Fenvevo.Account.Applications.DeviceAccounts.Gui.DeviceAccounts(controller, id, info.GetPropertyById(id, "MODEL_NAME"));
		}

		/// <summary>The window's rows ("id|name|print|copy|scan|fax"), read again from the device.</summary>
		public List<string> Rows()
		{
			Assert(window.RefreshAccounts());
			return window.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
				.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
		}

		public void Add(string accountId, string name) { controller.AddAccount(id, accountId, name); }

		public void Delete(string accountId) { controller.DeleteAccounts(id, new[] { accountId }); }

		/// <summary>OK in the add-account dialog with the id typed: the message shown (null when
		/// none) and whether the dialog closed.</summary>
		public string TypeAccountId(string accountId)
		{
			using (var dialog = new Fenvevo.Account.Applications.DeviceAccounts.Gui.AddAccountDlg()) {
				dialog.Controls.OfType<TextBox>().First().Text = accountId;
				string message = null;
				var answer = new Timer { Interval = 200 };
				answer.Tick += delegate {
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) {
						answer.Stop();
						// Mono's message box draws its text, kept in its field msgbox_text
						message = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
						box.Close();
					}
				};
				answer.Start();
				dialog.Show();
				Application.DoEvents();
				dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				answer.Stop();
				return message + "|" + dialog.DialogResult;
			}
		}

		/// <summary>An account counter report of the device saved and its cron job (ExportData.Start)
		/// run now, with the mail settings saved on their page pointing at the sink's port.</summary>
		public void ReportNow(int smtpPort)
		{
			Reports.ReportsProgram.SaveMailSettings(smtpPort);
			ReportMemoryDB.SaveReportSettings(new ReportSettingsValue { ReportId = id, ReportName = "Account counters", LastReport = DateTime.Now,
				ReportMode = CounterReportMode.Daily, Time = DateTime.Now, WeekDay = DayOfWeek.Monday, MonthDay = 1,
				EmailAddresses = "boss@example.com", EmailSubject = "Account counter report", FileFormat = FileFormat.CSV });
			var scheduler = Fenvevo.Core.Services.Scheduler.SchedulerManagerFactory.GetSchedulerManager();
			try {
				ExportData.Start();
				foreach (Quartz.JobKey job in scheduler.GetDefaultScheduler().GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<Quartz.JobKey>.AnyGroup()).Result)
					scheduler.GetDefaultScheduler().TriggerJob(job).Wait();
				System.Threading.Thread.Sleep(15000);
			} finally {
				scheduler.Shutdown();
			}
		}

		static void Assert(bool value)
		{
			if (!value) throw new InvalidOperationException("the accounts could not be read");
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
