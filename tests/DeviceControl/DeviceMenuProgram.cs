using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;

namespace Fenvevo.Tests.DeviceControl
{
	/// <summary>
	/// The desktop program's Main on DiscoveredDevice's workspace, in an AppDomain of its own on an STA
	/// thread: once the device list shows, the device is selected and a Device menu entry clicked (only
	/// an enabled one clicks); then the buttons named are pressed one after the other as they show
	/// (enabled) in the program's windows, message boxes included. It ends once all are pressed and
	/// the stand-in's log holds the text looked for (without a log: the window's grid holds it, or
	/// no message box is left), or the time is up. Comes back: each new content of the named window's grid ("a|b|c" a row,
	/// rows ';'-joined; "*": the innermost window with a grid), then "pressed: N" (the steps done).
	/// </summary>
	public class DeviceMenuProgram : MarshalByRefObject
	{
		/// <summary>The stand-in device's state and logs (stubs/device/start's).</summary>
		public static string StandInDir
		{
			get { return Environment.GetEnvironmentVariable("FENVEVO_DEVICE_DIR") ?? "/tmp/fenvevo-device"; }
		}

		public static List<string> Run(string menuId, string[] buttons, string formType, string log, string logText)
		{
			string workspace = DiscoveredDevice.Workspace;
			string config = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", Path.Combine(Path.GetTempPath(), "fenvevo-tests-devicecontrol"));
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DeviceMenuProgram)domain.CreateInstanceAndUnwrap(
					typeof(DeviceMenuProgram).Assembly.FullName, typeof(DeviceMenuProgram).FullName);
				return program.ClickThrough(new[] { "-w", workspace }, menuId, buttons, formType,
					log == null ? null : Path.Combine(StandInDir, log), logText, 90000);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
				Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
			}
		}

		public List<string> ClickThrough(string[] args, string menuId, string[] buttons, string formType, string log, string logText, int timeoutMs)
		{
			var grids = new List<string>();
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			bool clicked = false, done = false;
			int pressed = 0;
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					WorkbenchForm wb = WorkbenchForm.Instance;
					List<Form> forms = Application.OpenForms.Cast<Form>().Where(f => f != wb && f.Visible).ToList();
					if (!done && !clicked && wb != null && wb.Visible) {
						// the add-device wizard that the workbench shows at its start is cancelled first
						forms.ForEach(f => f.Close());
						DataGridView devices = Controls(wb).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
						if (devices == null || forms.Count > 0)
							return;
						clicked = true;
						devices.Rows[0].Selected = true;
						ToolStripMenuItem top = wb.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => Items(m.DropDownItems).OfType<KMMenuItem>().Any(i => i.ID == menuId));
						top.ShowDropDown();
						top.HideDropDown();
						KMMenuItem item = Items(top.DropDownItems).OfType<KMMenuItem>().First(i => i.ID == menuId);
						wb.BeginInvoke((Action)item.PerformClick);
						return;
					}
					// the start's add-device wizard, where it shows only after the menu was clicked (a loaded machine)
					forms.Where(f => f.GetType().Name == "BaseDiscoverDlg").ToList().ForEach(f => { f.Close(); forms.Remove(f); });
					Form window = forms.LastOrDefault(f => (formType == "*" || f.GetType().Name == formType) && Controls(f).OfType<DataGridView>().Any());
					DataGridView grid = window == null ? null : Controls(window).OfType<DataGridView>().FirstOrDefault();
					if (grid != null) {
						string rows = string.Join(";", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)))));
						if (grids.Count == 0 || grids[grids.Count - 1] != rows)
							grids.Add(rows);
					}
					bool messageBox = forms.Any(f => f.GetType().Name == "MessageBoxForm");
					if (!done && pressed < buttons.Length) {
						// the innermost window's button (or tool button) first; "=text" types into its text box, "#n" selects its grid's row n, "!text" clicks the row holding text, "+text" ticks a check box
						string step = buttons[pressed];
						TextBox box = forms.AsEnumerable().Reverse().SelectMany(f => Controls(f).OfType<TextBox>()).FirstOrDefault(b => b.Visible && b.Enabled);
						if (step.StartsWith("=") && box != null) {
							pressed++;
							box.Text = step.Substring(1);
						} else if (step.StartsWith("+") && forms.SelectMany(f => Controls(f).OfType<CheckBox>()).Any(c => c.Visible && c.Text == step.Substring(1))) {
							// "+text" ticks the check box of that text
							pressed++;
							forms.SelectMany(f => Controls(f).OfType<CheckBox>()).First(c => c.Visible && c.Text == step.Substring(1)).Checked = true;
						} else if (step.StartsWith("+") && forms.SelectMany(f => Controls(f).OfType<RadioButton>()).Any(c => c.Visible && c.Text == step.Substring(1))) {
							// "+text" checks the radio button of that text
							pressed++;
							forms.SelectMany(f => Controls(f).OfType<RadioButton>()).First(c => c.Visible && c.Text == step.Substring(1)).Checked = true;
						} else if (step.StartsWith("~") && forms.SelectMany(f => Controls(f).OfType<ListBox>()).Any(l => l.Visible && l.Items.Count > int.Parse(step.Substring(1)))) {
							// "~n" selects item n of a list box
							pressed++;
							forms.SelectMany(f => Controls(f).OfType<ListBox>()).First(l => l.Visible && l.Items.Count > int.Parse(step.Substring(1))).SelectedIndex = int.Parse(step.Substring(1));
						} else if (step.StartsWith("@") && forms.Any(f => f.GetType().Name == "DialogForm")) {
							// "@path" answers Mono's file dialog (its form DialogForm) with the path
							pressed++;
							Form dialog = forms.Last(f => f.GetType().Name == "DialogForm");
							Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = step.Substring(1);
							dialog.BeginInvoke((Action)((Button)dialog.AcceptButton).PerformClick);
						} else if (step.StartsWith("#") && grid != null && grid.Rows.Count > int.Parse(step.Substring(1))) {
							pressed++;
							grid.ClearSelection();
							grid.Rows[int.Parse(step.Substring(1))].Selected = true;
						} else if (step.StartsWith("!") && grid != null && grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == step.Substring(1)))) {
							// "!text" clicks the grid's row holding that text, as the mouse gives the click to the grid
							pressed++;
							grid.ClearSelection();
							DataGridViewCell cell = grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => Convert.ToString(c.Value) == step.Substring(1));
							System.Drawing.Rectangle at = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
							var click = new MouseEventArgs(MouseButtons.Left, 1, at.X + 5, at.Y + 5, 0);
							foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
								typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
						} else if (step.StartsWith("^") && forms.SelectMany(f => Controls(f).OfType<Label>()).Any(l => l.Visible && l.Text == step.Substring(1))) {
							// "^text" waits until a label shows that text (a progress window's header)
							pressed++;
						} else if (step.StartsWith("?") && messageBox) {
							// "?button" notes the message box's text (Mono draws it: field msgbox_text), then presses its button
							Form message = forms.Last(f => f.GetType().Name == "MessageBoxForm");
							grids.Add("message: " + message.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(message));
							step = buttons[pressed] = step.Substring(1);
						}
						Button button = forms.AsEnumerable().Reverse().SelectMany(f => Controls(f).OfType<Button>())
							.FirstOrDefault(b => b.Visible && b.Enabled && b.Text.Replace("&", "") == step);
						ToolStripItem tool = forms.AsEnumerable().Reverse().SelectMany(f => Controls(f).OfType<ToolStrip>()).SelectMany(t => t.Items.Cast<ToolStripItem>())
							.FirstOrDefault(i => i.Visible && i.Enabled && i.Text.Replace("&", "") == step);
						if (button != null) {
							pressed++;
							button.BeginInvoke((Action)button.PerformClick);
						} else if (tool != null) {
							pressed++;
							tool.Owner.BeginInvoke((Action)tool.PerformClick);
						}
					} else if (!done) {
						// a log the program itself still writes is refused to a reader (Mono: sharing violation): read at a later tick
						try {
							done = log != null ? File.Exists(log) && File.ReadAllText(log).Contains(logText)
								: logText != null ? grids.Count > 0 && grids[grids.Count - 1].Contains(logText) : !messageBox;
						} catch (IOException) {
						}
					}
					if (!done && DateTime.Now < end)
						return;
					done = true;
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
			main.IsBackground = true;
			main.Start();
			if (!main.Join(timeoutMs + 60000))
				throw new TimeoutException("The program did not end.");
			grids.Add("pressed: " + pressed);
			return grids;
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
