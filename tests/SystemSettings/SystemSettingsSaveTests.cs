using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.SystemSettings.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Xunit;

namespace Fenvevo.Tests.SystemSettings
{
	/// <summary>The system settings dialog (053) from the program's start: values changed, applied, read back.</summary>
	[Collection("controllers")]
	public class SystemSettingsSaveTests : MarshalByRefObject
	{
		/// <summary>
		/// `Fenvevo.exe -o SystemSettings -a 127.0.0.1` on the discovered stand-in: the printing jobs' first status
		/// column (job display section, 30402) and the job log's number of records (log history section, 30503)
		/// changed and applied (the records above the box's own maximum of 100, in the range the model gives); a new window shows both. The stand-in's values are put back.
		/// </summary>
		[Fact]
		public void AppliedJobDisplayColumnAndJobLogRecordsAreReadBackByANewWindow()
		{
			string[] args = { "-o", "SystemSettings", "-a", "127.0.0.1", "-w", SystemSettingsProgram.NewWorkspace() };
			IMultiSetStatefulDeviceController device = SystemSettingsProgram.StandIn();
			string column = (string)((ArrayList)((RequestResult)device.GetProperty(30402)).getValue())[0];
			int records = ((RequestResult)device.GetProperty(30503)).IntegerValue;
			string newColumn = column == "Total printed pages" ? "Color/Black & White" : "Total printed pages";
			int newRecords = records == 500 ? 501 : 500;
			try {
				Assert.Equal(column + "|" + records, Run(args, newColumn, newRecords, null));
				Assert.Equal(newColumn + "|" + newRecords, Run(args, null, 0, null));
			} finally {
				device.SetProperty(30402, new ArrayList { column });
				device.SetProperty(30503, records);
			}
		}

		/// <summary>
		/// The weekly timer section (30000, device_setting's system_setting TIMER): Monday's power on switched
		/// On at a new time and applied; the stand-in holds it. The stand-in's days are put back.
		/// </summary>
		[Fact]
		public void AppliedWeeklyTimerDayIsHeldByTheStandIn()
		{
			string[] args = { "-o", "SystemSettings", "-a", "127.0.0.1", "-w", SystemSettingsProgram.NewWorkspace() };
			IMultiSetStatefulDeviceController device = SystemSettingsProgram.StandIn();
			IList days = (IList)((RequestResult)device.GetProperty(30000)).getValue();
			EnergySavingTimer monday = days.Cast<EnergySavingTimer>().First(d => d.DayOfTheWeek == "MONDAY");
			string time = monday.OnTimerTime == "7:30" ? "6:45" : "7:30";
			try {
				Run(args, null, 0, time);
				// read through a new controller: the first one's cache keeps the value it read for some seconds
				IList held = (IList)((RequestResult)SystemSettingsProgram.StandIn().GetProperty(30000)).getValue();
				monday = held.Cast<EnergySavingTimer>().First(d => d.DayOfTheWeek == "MONDAY");
				Assert.Equal("True " + time, monday.OnTimerEnabled + " " + monday.OnTimerTime);
			} finally {
				device.SetProperty(30000, days);
			}
		}

		/// <summary>The program run in an AppDomain of its own: what the dialog shows once loaded, then (column given) the two values changed and applied, or (onTime given) Monday's power on.</summary>
		private static string Run(string[] args, string column, int records, string onTime)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (SystemSettingsSaveTests)domain.CreateInstanceAndUnwrap(
					typeof(SystemSettingsSaveTests).Assembly.FullName, typeof(SystemSettingsSaveTests).FullName);
				return program.Shown(args, column, records, onTime);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		public string Shown(string[] args, string column, int records, string onTime)
		{
			string shown = null;
			bool applied = false;
			DateTime end = DateTime.Now.AddSeconds(60);
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					SystemSettingsDlg dialog = Application.OpenForms.OfType<SystemSettingsDlg>().FirstOrDefault();
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
						box.Close(); // the restart notice after the apply
					PropertiesPanel panel = dialog == null ? null : Find<PropertiesPanel>(dialog).First();
					JobDisplaySettings display = panel == null ? null : panel.Sections.OfType<JobDisplaySettings>().FirstOrDefault();
					ReportSection log = panel == null ? null : panel.Sections.OfType<ReportSection>().FirstOrDefault();
					WeeklyTimerSettingsSection weekly = panel == null ? null : panel.Sections.OfType<WeeklyTimerSettingsSection>().FirstOrDefault();
					if (shown == null && onTime != null && weekly != null && weekly.GetPropertyById(30000).IsPropertyRendered) {
						Control day = dialog.Controls.Find("weeklyTimerControlMonday", true)[0];
						((RadioButton)day.Controls.Find("radioButtonPowerOnOn", true)[0]).Checked = true;
						((DateTimePicker)day.Controls.Find("dateTimePickerOnTimer", true)[0]).Value = DateTime.Today.Add(TimeSpan.Parse(onTime));
						shown = onTime;
						Button apply = Find<Button>(dialog).First(b => b.Text == "Apply");
						dialog.BeginInvoke((MethodInvoker)delegate { apply.PerformClick(); applied = true; });
					} else if (shown == null && onTime == null && display != null && log != null && display.GetPropertyById(30402).IsPropertyRendered && log.GetPropertyById(30503).IsPropertyRendered) {
						ComboBox combo = (ComboBox)dialog.Controls.Find("comboBoxPrintingJobsColumn1", true)[0];
						NumericUpDown number = (NumericUpDown)dialog.Controls.Find("numericUpDownJobLogHistoryNumberOfRecords", true)[0];
						shown = combo.Text + "|" + number.Value;
						if (column == null) {
							end = DateTime.Now;
						} else {
							combo.SelectedIndex = combo.FindStringExact(column);
							number.Value = records;
							Button apply = Find<Button>(dialog).First(b => b.Text == "Apply");
							dialog.BeginInvoke((MethodInvoker)delegate { apply.PerformClick(); applied = true; });
						}
					} else if (applied && !dialog.IsAnyProprtyChanged) {
						end = DateTime.Now;
					}
					if (DateTime.Now >= end) {
						timer.Stop();
						if (dialog != null) dialog.Close(); else Application.ExitThread();
					}
				};
				timer.Start();
				Type program = System.Reflection.Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { args });
			});
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			main.Join();
			return shown;
		}

		private static System.Collections.Generic.IEnumerable<T> Find<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls) {
				if (c is T)
					yield return (T)c;
				foreach (T inner in Find<T>(c))
					yield return inner;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
