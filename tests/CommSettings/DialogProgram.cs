using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Services.DeviceConnection;
using ICSharpCode.Core;

namespace Fenvevo.Tests.CommSettings
{
	/// <summary>
	/// The desktop program's Main run with a launcher's arguments in an AppDomain of its own (an STA
	/// thread, as the program runs). Once the launcher's window shows, its control "waitFor" has a
	/// text and its OK button is enabled (the window has loaded), the texts of the controls named are read, the edits typed in, and the button named pressed;
	/// the window closes itself (or is closed when the time is up). Message boxes are closed, their
	/// texts kept under "message".
	/// </summary>
	public class DialogProgram : MarshalByRefObject
	{
		public static Dictionary<string, string> Run(string[] args, string formType, string waitFor, string[] read,
			Dictionary<string, string> edits, string button)
		{
			return InDomain(p => p.RunDialog(args, formType, waitFor, read, edits, new[] { button }, 60000));
		}

		/// <summary>
		/// As Run, but first expands the collapsed sections that hold the controls named, and reads
		/// them once each has a text and shows (the sections load when they are expanded).
		/// </summary>
		public static Dictionary<string, string> RunSections(string[] args, string formType, string[] read, string button)
		{
			return InDomain(p => p.RunDialog(args, formType, null, read, new Dictionary<string, string>(), new[] { button }, 60000));
		}

		/// <summary>
		/// As Run, with steps done one a tick in the innermost window once the launcher's window shows:
		/// "name=text" types into the control of that name (a radio button of that name is checked, a
		/// list's item chosen), "name" clicks the button of that name; a finished progress window is
		/// closed. Ends once the launcher's window is closed.
		/// </summary>
		public static Dictionary<string, string> RunSteps(string[] args, string formType, params string[] steps)
		{
			return InDomain(p => p.RunDialog(args, formType, null, new string[0], new Dictionary<string, string>(), steps, 60000));
		}

		/// <summary>The SNMP read community of the device's primary connection, as the workspace keeps it.</summary>
		public static string ReadCommunity(string workspace, string deviceId)
		{
			return InDomain(p => p.StoredReadCommunity(workspace, deviceId));
		}

		private static T InDomain<T>(Func<DialogProgram, T> action)
		{
			string config = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvevo-tests-dialogs"));
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				return action((DialogProgram)domain.CreateInstanceAndUnwrap(typeof(DialogProgram).Assembly.FullName, typeof(DialogProgram).FullName));
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
				Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
			}
		}

		public string StoredReadCommunity(string workspace, string deviceId)
		{
			WorkspaceManager.Instance.Open(workspace);
			return DeviceConnection.Instance.GetPrimaryConnection(deviceId).Settings.ReadCommunity;
		}

		public Dictionary<string, string> RunDialog(string[] args, string formType, string waitFor, string[] read,
			Dictionary<string, string> edits, string[] steps, int timeoutMs)
		{
			var values = new Dictionary<string, string>();
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			bool pressed = false;
			int done = 0;
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) {
						values["message"] = string.Join(" ", Controls(box).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
						box.Close();
					}
					// a progress window that has finished is closed, as a user does
					foreach (Form progress in Application.OpenForms.OfType<LoadingWindow>().ToList())
						foreach (Button stop in progress.Controls.Find("btnStop", true).OfType<Button>().Where(b => b.Enabled && b.Text == ResourceService.GetString("close")))
							stop.PerformClick();
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType);
					if (form == null) {
						if (DateTime.Now > end || pressed) { timer.Stop(); Application.ExitThread(); }
						return;
					}
					if (DateTime.Now > end) { timer.Stop(); values["timeout"] = form.Text; form.Dispose(); Application.ExitThread(); return; }
					Control ok = form.AcceptButton as Control;
					if (waitFor == null && !pressed) {
						foreach (string name in read)
							for (Control c = Find(form, name); c != null; c = c.Parent)
								if (c is CollapsiblePanel) ((CollapsiblePanel)c).Collapsed = false;
						if (read.Any(name => Find(form, name).Text.Length == 0 || !Find(form, name).Visible)) return;
					}
					if (pressed || done == 0 && ((waitFor != null && Find(form, waitFor).Text.Length == 0) || (ok != null && !ok.Enabled))) return;
					if (done == 0) {
						foreach (string name in read) values[name] = Find(form, name).Text;
						foreach (KeyValuePair<string, string> edit in edits) Find(form, edit.Key).Text = edit.Value;
					}
					string[] step = steps[done].Split(new[] { '=' }, 2);
					Control control = Application.OpenForms.Cast<Form>().SkipWhile(f => f != form).Last().Controls.Find(step[0], true).FirstOrDefault();
					if (control == null) return;
					pressed = ++done == steps.Length;
					if (step.Length == 2 && control is RadioButton) ((RadioButton)control).Checked = true;
					else if (step.Length == 2 && control is ComboBox) ((ComboBox)control).SelectedItem = step[1];
					else if (step.Length == 2 && control is PasswordTextBox) ((PasswordTextBox)control).Text = step[1];
					else if (step.Length == 2) control.Text = step[1];
					else control.BeginInvoke((Action)((Button)control).PerformClick);
				};
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
			});
			main.SetApartmentState(ApartmentState.STA);
			main.IsBackground = true;
			main.Start();
			if (!main.Join(timeoutMs + 60000))
				throw new TimeoutException("The program did not end.");
			return values;
		}

		private static Control Find(Control form, string name)
		{
			return form.Controls.Find(name, true).First();
		}

		private static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in Controls(c))
					yield return inner;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
