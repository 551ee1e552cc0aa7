using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;

namespace Fenvevo.Tests.SmallParts
{
	/// <summary>
	/// The desktop program's Main in an AppDomain of its own on an STA thread: once the device list
	/// shows, the first device is selected and a menu entry clicked; the window it opens gets its
	/// named box set to a value and its accept button pressed once; the text of the message box that
	/// follows (its caption) comes back (null if none came in time), and the program is closed.
	/// </summary>
	public class SmallPartsProgram : MarshalByRefObject
	{
		public static string Run(string[] args, string menuId, string box, string value)
		{
			string config = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvevo-tests-smallparts"));
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (SmallPartsProgram)domain.CreateInstanceAndUnwrap(
					typeof(SmallPartsProgram).Assembly.FullName, typeof(SmallPartsProgram).FullName);
				return program.ClickAndAnswer(args, menuId, box, value, 60000);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
				Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
			}
		}

		public string ClickAndAnswer(string[] args, string menuId, string box, string value, int timeoutMs)
		{
			string message = null;
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			bool clicked = false, answered = false, done = false;
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					WorkbenchForm wb = WorkbenchForm.Instance;
					List<Form> forms = Application.OpenForms.Cast<Form>().Where(f => f != wb && f.Visible).ToList();
					Form messageBox = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					if (!clicked && wb != null && wb.Visible) {
						// the add-device wizard that the workbench shows at its start is cancelled first
						forms.ForEach(f => f.Close());
						DataGridView devices = Controls(wb).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
						if (devices != null && forms.Count == 0) {
							clicked = true;
							devices.Rows[0].Selected = true;
							ToolStripMenuItem top = wb.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => Items(m.DropDownItems).OfType<KMMenuItem>().Any(i => i.ID == menuId));
							top.ShowDropDown();
							top.HideDropDown();
							KMMenuItem item = Items(top.DropDownItems).OfType<KMMenuItem>().First(i => i.ID == menuId);
							wb.BeginInvoke((Action)item.PerformClick);
						}
					} else if (!answered && messageBox == null) {
						Form dialog = forms.FirstOrDefault(f => f.Controls.Find(box, true).Length > 0);
						if (dialog != null) {
							answered = true;
							dialog.Controls.Find(box, true)[0].Text = value;
							dialog.BeginInvoke((Action)((Button)dialog.AcceptButton).PerformClick);
						}
					}
					if (!done && messageBox != null)
						message = messageBox.Text;
					done |= messageBox != null || DateTime.Now > end;
					if (!done)
						return;
					// one window a tick, the innermost first, so that each modal loop ends before its owner's
					if (forms.Count > 0)
						forms.Last().Close();
					else {
						timer.Stop();
						if (wb != null) wb.Close();
						else Application.ExitThread();
					}
				};
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
			});
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			main.Join();
			return message;
		}

		private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items) {
				yield return item;
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown != null)
					foreach (ToolStripItem inner in Items(dropDown.DropDownItems))
						yield return inner;
			}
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
