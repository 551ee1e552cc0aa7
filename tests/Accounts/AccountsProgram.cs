using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Account.Applications.CounterReport;
using Fenvevo.Account.Applications.CounterReport.Data;
using Fenvevo.Account.Applications.DeviceAccounts.Gui;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;

namespace Fenvevo.Tests.Workspace
{
	/// <summary>
	/// 066's accounts window as its toolbar command (Device Accounts) opens it on the device selected in the
	/// device list, and 001's account counter report, in the program as WorkspaceJobsProgram starts it.
	/// </summary>
	public partial class WorkspaceJobsProgram
	{
		/// <summary>
		/// Device Accounts (toolbar) on the listed device; in its window: Add, the id "12ab", OK (the message box
		/// answered), the id 4711 named Test, OK; the row 4711 selected, Delete, Yes; Close. Comes back: the
		/// window's rows ("id|name|print|copy|scan|fax", ';' between them) when it opens, the message, the rows
		/// after the add and after the delete.
		/// </summary>
		public List<string> AddAndDeleteAnAccount()
		{
			var seen = new List<string>();
			Func<Form, string> rows = f => string.Join(";", f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
				.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
			SelectTheListedDevices();
			Drive(seen, () => ClickToolbar("DeviceAccounts"),
				f => f is DeviceAccounts && Done(() => { seen.Add(rows(f)); Press(f, "Add"); }),
				f => f is AddAccountDlg && Done(() => { f.Controls.OfType<TextBox>().First().Text = "12ab"; Press(f, "OK"); }),
				f => IsMessageBox(f) && Done(() => { seen.Add(MessageOf(f)); f.Close(); }),
				f => f is AddAccountDlg && Done(() => {
					f.Controls.OfType<TextBox>().First().Text = "4711";
					f.Controls.OfType<TextBox>().Last().Text = "Test";
					Press(f, "OK");
				}),
				f => f is DeviceAccounts && Done(() => {
					seen.Add(rows(f));
					foreach (ListViewItem item in f.Controls.OfType<ListView>().Single().Items) item.Selected = item.Text == "4711";
					Press(f, "Delete");
				}),
				f => IsMessageBox(f) && Done(() => f.DialogResult = DialogResult.Yes),
				f => f is DeviceAccounts && Done(() => { seen.Add(rows(f)); Press(f, "Close"); }));
			return seen;
		}

		/// <summary>
		/// An account counter report of the listed device mailing the addresses, saved as 001 keeps it (no window
		/// of the program writes one), then the workbench's auto-start run as Main runs it once the workbench
		/// shows (001's schedules the saved reports), and the report's job run now.
		/// </summary>
		public void ReportTheAccountCounters(string emailAddresses)
		{
			SelectTheListedDevices();
			ReportMemoryDB.SaveReportSettings(new ReportSettingsValue { ReportId = workbench.ActiveManagerView.SelectedItemIds[0], ReportName = "Account counters",
				LastReport = DateTime.Now, ReportMode = CounterReportMode.Daily, Time = DateTime.Now, WeekDay = DayOfWeek.Monday, MonthDay = 1,
				EmailAddresses = emailAddresses, EmailSubject = "Account counter report", FileFormat = FileFormat.CSV });
			var args = new Dictionary<string, string[]>();
			foreach (IActivator a in AddInTree.BuildItems<IActivator>("/Fenvevo/Workbench/AutoStart", workbench, false)) {
				a.Owner = workbench;
				a.Initialize(args);
				a.Start(args);
			}
			Quartz.IScheduler scheduler = Fenvevo.Core.Services.Scheduler.SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
			foreach (Quartz.JobKey job in scheduler.GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<Quartz.JobKey>.AnyGroup()).Result)
				if (job.Name.StartsWith("AccountCounterReportSchedule")) scheduler.TriggerJob(job).Wait();
		}

		/// <summary>All devices of the device list selected, as the user selects them in its view.</summary>
		void SelectTheListedDevices()
		{
			ListedDevices(1);
			workbench.SelectManagerView("Device|DeviceInfo_MV_General");
			Application.DoEvents();
			workbench.ActiveManagerView.SelectAll();
		}

		/// <summary>
		/// Runs the click that opens a window, the steps answering the windows as they show: each step is given
		/// the innermost shown window (the workbench aside) every 300 ms until it says it is done; a message box
		/// that no step takes is closed, its text kept in seen as "unexpected: text". Once all are done, or after
		/// a minute, the windows left are closed, the innermost first.
		/// </summary>
		static void Drive(List<string> seen, Action click, params Func<Form, bool>[] steps)
		{
			int step = 0, ticks = 0;
			var timer = new Timer { Interval = 300 };
			Func<List<Form>> shown = () => Application.OpenForms.Cast<Form>().Where(f => f != Fenvevo.Core.Workbench.WorkbenchForm.Instance && f.Visible).ToList();
			timer.Tick += delegate {
				List<Form> forms = shown();
				if (step < steps.Length && ++ticks < 200) {
					if (forms.Count == 0) return;
					if (steps[step](forms.Last())) step++;
					else if (IsMessageBox(forms.Last())) {
						seen.Add("unexpected: " + MessageOf(forms.Last()));
						forms.Last().Close();
					}
				} else if (forms.Count > 0) {
					if (step < steps.Length && ticks++ == 200) seen.Add("left at step " + step + ": " + forms.Last().GetType().Name);
					forms.Last().Close();
				}
			};
			timer.Start();
			click();
			// a window the click shows without waiting for it (modeless) is answered here
			for (int i = 0; i < 2000 && (step < steps.Length && ticks < 200 || shown().Count > 0); i++, System.Threading.Thread.Sleep(30))
				Application.DoEvents();
			timer.Stop();
		}

		static bool Done(Action action)
		{
			action();
			return true;
		}

		/// <summary>Clicks the window's button of that text once the current tick is over.</summary>
		static void Press(Form form, string text)
		{
			Button button = All(form).OfType<Button>().First(b => b.Visible && b.Text.Replace("&", "") == text);
			form.BeginInvoke((Action)button.PerformClick);
		}

		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in All(c))
					yield return inner;
			}
		}

		static bool IsMessageBox(Form form)
		{
			return form.GetType().Name == "MessageBoxForm";
		}

		/// <summary>Mono's message box draws its text, kept in its field msgbox_text.</summary>
		static string MessageOf(Form box)
		{
			return (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
		}
	}
}
