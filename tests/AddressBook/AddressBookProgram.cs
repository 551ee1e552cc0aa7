/*
 * Runs the desktop program's Main inside a fresh AppDomain on an STA thread and drives it like a
 * user, recording what its windows show. A WinForms timer created on that thread ticks every 500
 * ms and hands each tick to Step, which moves the named scenario on by one action. Each tick finds
 * forms by their type name, clicks buttons and toolbar items through BeginInvoke, and reads grid
 * rows and message-box text into seen. The step, waits, keyRows, lastCount and steady fields carry
 * a scenario's position from tick to tick. Once Step returns true, or the deadline passes, the
 * next tick closes the open forms and ends the message loop, and the list goes back across the
 * domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Tests.DeviceNetworkSettings;

namespace Fenvevo.Tests.AddressBook
{
	/// <summary>
	/// The desktop program's Main in an AppDomain of its own, driven as a user does on the shared
	/// discovered-device workspace: the address-book window opened by the launcher or the Device
	/// menu, its buttons and dialogs used. What the windows showed comes back ("a|b|c" a grid row,
	/// message texts).
	/// </summary>
	public class AddressBookProgram : MarshalByRefObject
	{
		public static List<string> Run(string[] args, string scenario)
		{
			// Environment variables are process-wide, so the new domain sees the temporary config
			// folder too; the earlier value is restored in finally even when the run throws.
			string config = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fenvevo-tests-addressbook"));
			// The domain gets this test's base directory so it can load this assembly and the
			// program's assemblies; the Guid keeps each domain name unique.
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				// AddressBookProgram derives from MarshalByRefObject, so this returns a proxy and
				// RunInside runs inside the new domain; 120000 ms gives the scenario two minutes.
				var program = (AddressBookProgram)domain.CreateInstanceAndUnwrap(typeof(AddressBookProgram).Assembly.FullName, typeof(AddressBookProgram).FullName);
				return program.RunInside(args, scenario, 120000);
			} finally {
				Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		/// <summary>
		/// Everything the scenario records, in order; the tests match on its prefixes, such as
		/// "rows: " and "message: ".
		/// </summary>
		private readonly List<string> seen = new List<string>();
		/// <summary>
		/// step is the current scenario's position; waits counts ticks spent waiting for a slow
		/// result and is reset where a new wait begins.
		/// </summary>
		private int step, waits;
		/// <summary>
		/// Holds the thread that keeps the loader entered in closeload until the group dialog has
		/// been closed.
		/// </summary>
		private readonly ManualResetEvent release = new ManualResetEvent(false);
		/// <summary>
		/// Stops a tick from entering Step while an earlier tick's Step is still running, which can
		/// happen if code called from Step pumps messages.
		/// </summary>
		private bool busy;

		public List<string> RunInside(string[] args, string scenario, int timeoutMs)
		{
			// done is shared by the timer's closure; it is set on one tick, and the forms are
			// closed on the next.
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			bool done = false;
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					if (done) {
						// Forms are closed newest first so dialogs go before their owners; ToList
						// is needed because closing a form changes OpenForms during the loop.
						foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
							open.Close();
						Application.ExitThread();
						return;
					}
					if (busy) return;
					busy = true;
					try {
						// The discovery wizard is closed whenever it shows, and no step runs on
						// that tick.
						Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "BaseDiscoverDlg");
						if (wizard != null)
							wizard.Close();
						else
							done = Step(scenario) || DateTime.Now > end;
					} catch (Exception e) {
						// An exception from a step ends the run; its text stays in seen for the
						// test's failure message.
						seen.Add("exception: " + e);
						done = true;
					} finally {
						busy = false;
					}
				};
				timer.Start();
				// Main is non-public, so it is invoked by reflection on this thread, where the
				// timer was created; the timer only ticks while a message loop runs on this
				// thread.
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
				timer.Dispose();
			});
			// WinForms dialogs need a single-threaded apartment; as a background thread it cannot
			// keep the process alive if it hangs.
			main.SetApartmentState(ApartmentState.STA);
			main.IsBackground = true;
			main.Start();
			// The join allows one extra minute beyond the scenario timeout for the forms to close
			// and Main to return.
			if (!main.Join(timeoutMs + 60000))
				throw new TimeoutException("The program did not end.");
			return seen;
		}

		/// <summary>One tick of the scenario; true once it is over.</summary>
		private bool Step(string scenario)
		{
			// The window is looked up again on each tick; it is null until it has opened.
			Form book = Open("AddressBookForm");
			switch (scenario) {
				case "menu":
					if (step == 0) {
						// Step 0 waits until a device is listed, records whether the menu item is
						// enabled, then clicks it; later ticks only wait for the rows to settle.
						KMMenuItem item = DeviceMenuItem("AddressBook");
						if (item == null) return false;
						seen.Add("enabled: " + item.Enabled);
						step = 1;
						item.PerformClick();
						return false;
					}
					return ReadRows(book);
				case "launcher":
					return ReadRows(book);
				case "emptyname":
					if (book == null) return false;
					if (step == 0) {
						step = 1;
						Click(book, "buttonAddGroup");
						return false;
					}
					// After Add Group, OK is pressed with the name left empty; the refusal's text
					// is kept next to the localized text the code uses, so the test can compare
					// the two.
					Form group = Open("GroupSettings");
					Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					if (message != null) {
						seen.Add("message: " + message.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(message));
						seen.Add("code's message: " + LocalizeManager.GetLocalized("SomeFieldsIncorrect"));
						message.Close();
						group.Close();
						return true;
					}
					// Setting step to 2 makes OK be pressed only once while the message box is
					// awaited.
					if (group != null && step == 1) {
						step = 2;
						Press((Button)Find(group, "btnOk"));
					}
					return false;
				case "edit":
					return Edit(book);
				case "keys":
					return Keys(book);
				case "closeload":
					Form list = Open("AddressBookIndividualForm"), books = Open("AddressBookPersonalGroupForm"), settings = Open("GroupSettings");
					if (list == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "LoadingWindow")) return false;
					// The book window's private loader object, and its base type's private lock,
					// are read by reflection; loader stays null until that window exists.
					object loader = books == null ? null : books.GetType().GetField("loaderSyncObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(books);
					object lockObject = loader == null ? null : loader.GetType().BaseType.GetField("lockObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loader);
					// TryEnter only probes whether the lock is free; if it was taken, it is
					// released at once.
					bool free = lockObject != null && Monitor.TryEnter(lockObject);
					if (free) Monitor.Exit(lockObject);
					// Step 0 selects the first book and opens it with View; step 1 waits until the
					// loader has been free on at least three ticks, then holds the loader on
					// another thread and clicks Add Group; step 2 closes the dialog and releases
					// that thread.
					if (step == 0) {
						DataGridView rows = Controls(list).OfType<DataGridView>().First();
						if (rows.Rows.Count == 0) return false;
						rows.Rows[0].Selected = true;
						step++; Click(list, "toolStripView");
					} else if (step == 1 && free && ++waits > 2) {
						// a slow device: the group dialog's load waits for the loader until the dialog is closed
						new Thread(() => { loader.GetType().GetMethod("Enter").Invoke(loader, null); release.WaitOne(); loader.GetType().GetMethod("Exit").Invoke(loader, null); }).Start();
						// waits is reset here so step 3 can count up to 10 ticks for the loader to
						// come free.
						step++; waits = 0; Click(books, "toolStripButtonAddGroup");
					} else if (step == 2 && settings != null) { step++; settings.Close(); release.Set(); }
					else if (step == 3 && settings == null && (free || ++waits >= 10)) { seen.Add("loader free: " + free); return true; }
					// Step 3 ends the run once the dialog is gone and either the loader is free or
					// ten ticks have passed, recording which of the two it was.
					return false;
				case "sharing":
					Form indv = Open("AddressBookIndividualForm"), edit = Open("EditIndvAddForm");
					if (indv == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "LoadingWindow")) return false;
					if (step == 0) { step++; Click(indv, "toolStripButtonAddAddressBook"); }
					if (edit == null) return false;
					ComboBox sharing = (ComboBox)Find(edit, "cmbIndvAddSharing");
					// FindIndex returns -1 when no item has that text, and a SelectedIndex of -1
					// clears the selection.
					sharing.SelectedIndex = sharing.Items.Cast<object>().ToList().FindIndex(i => sharing.GetItemText(i) == "On (by specified users)");
					seen.Add("user list enabled: " + Find(edit, "btnIndvAddLocalUserList").Enabled);
					return true;
				case "accountsread":
					Form bookList = Open("AddressBookIndividualForm"), added = Open("EditIndvAddForm");
					Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					if (step == 0) {
						KMMenuItem item = DeviceMenuItem("IndividualAddressBook");
						if (item == null) return false;
						step++; item.PerformClick();
					} else if (step == 1 && bookList != null && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "LoadingWindow")) {
						step++; Click(bookList, "toolStripButtonAddAddressBook");
					} else if (step == 2 && added != null && added.Visible) {
						// the account database opened once while its server answers, then it
						// stops answering (its server's port closed) when OK reads the accounts
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Fenvevo.Account.Data.AccountInfoData.AccountInfoMemoryDB).TypeHandle);
						// MouseClick only queues the click, so the port change below is already in
						// place when OK actually runs.
						step++; Find(added, "tbIndvAddName").Text = "Crew book"; MouseClick((Button)Find(added, "buttonOK"));
						// Starting and stopping a listener on port 0 gives a local port with
						// nothing listening on it; the old value is kept in databasePort for step
						// 3.
						var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
						closed.Start();
						databasePort = Environment.GetEnvironmentVariable("Firebird_Port");
						Environment.SetEnvironmentVariable("Firebird_Port", ((System.Net.IPEndPoint)closed.LocalEndpoint).Port.ToString());
						closed.Stop();
					} else if (step == 3 && (shown != null || ++waits > 20)) {
						Environment.SetEnvironmentVariable("Firebird_Port", databasePort);
						if (shown == null) return true;
						seen.Add("message: " + shown.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shown));
						step++; shown.Close();
					} else if (step == 4 && shown == null) {
						// Whether the dialog is still visible after the error box closes is what
						// the test checks.
						seen.Add("dialog open: " + (added != null && added.Visible));
						if (added == null) return true;
						step++; Press((Button)Find(added, "buttonCancel"));
					} else if (step == 5 && added == null && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "LoadingWindow")) {
						step++; bookList.Close();
					} else if (step == 6 && bookList == null)
						return true;
					return false;
				case "filter":
					if (book == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "LoadingWindow")) return false;
					Form keys = Open("OneTouchKey"), add = Open("PropertiesOneTouchKey");
					// The offered grid is null until the key dialog opens.
					DataGridView offered = add == null ? null : Controls(add).OfType<DataGridView>().First();
					if (step == 0) { step++; Click(book, "buttonOneTouchKeys"); }
					else if (step == 1 && keys != null && Controls(keys).OfType<DataGridView>().First().Rows.Count > 0) { step++; Click(keys, "toolStripButtonAddOneTouchKey"); }
					else if (offered != null && offered.Rows.Count > 1) {
						// The filter is set to its third entry, and the rows are read straight
						// after the selection changes.
						Controls(add).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripComboBox>()).First(c => c.Name == "toolStripComboBoxContactGroupFilter").SelectedIndex = 2;
						Rows(offered); return true;
					}
					return false;
			}
			return true;
		}

		/// <summary>
		/// Adds a contact (number 5 picked, name and e-mail) and a group holding it, renames both, then deletes both,
		/// each change through the window's buttons and dialogs; after each the grid's rows.
		/// </summary>
		private bool Edit(Form book)
		{
			// One action per tick, and nothing happens while a loading window shows. The four row
			// snapshots are taken after the contact is added, after the group is added, after both
			// renames and after the delete.
			if (book == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "LoadingWindow")) return false;
			Form item = Open("EditItemForm"), group = Open("GroupSettings"), pick = Open("AddGroupMembers");
			Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
			DataGridView grid = Controls(book).OfType<DataGridView>().First();
			switch (step) {
				case 0: step++; Click(book, "buttonAddContact"); break;
				// Each case that needs a dialog leaves step unchanged until that dialog exists, so
				// it retries on the next tick.
				case 1: if (item == null || !AddressRefusalTests.Loaded(item)) break; step++; ((ComboBox)Find(item, "cmbxNumber")).SelectedItem = "5"; Find(item, "textBoxName").Text = "Carol"; Find(item, "textBoxMail").Text = "carol@example.com"; Ok(item); break;
				case 2: step++; Rows(grid); Click(book, "buttonAddGroup"); break;
				case 3: if (group == null) break; step++; Find(group, "txtName").Text = "Crew"; Click(group, "toolStripButton_Add"); break;
				case 4: if (pick == null) break; step++; DataGridView members = Controls(pick).OfType<DataGridView>().First(); members.Rows[0].Selected = true; Ok(pick); break;
				// OK on the group waits until the member picker has closed.
				case 5: if (group == null || pick != null) break; step++; Press((Button)Find(group, "btnOk")); break;
				case 6: step++; Rows(grid); Select(grid, "Carol"); Click(book, "buttonEdit"); break;
				case 7: if (item == null || !AddressRefusalTests.Loaded(item)) break; step++; Find(item, "textBoxName").Text = "Caroline"; Ok(item); break;
				case 8: step++; Select(grid, "Crew"); Click(book, "buttonEdit"); break;
				case 9: if (group == null) break; step++; Find(group, "txtName").Text = "Crew 2"; Press((Button)Find(group, "btnOk")); break;
				case 10: step++; Rows(grid); foreach (DataGridViewRow row in grid.Rows) row.Selected = true; Click(book, "buttonDelete"); break;
				// The message box's private buttons array is read to find its Yes button; it may
				// hold null entries.
				case 11: if (message == null) break; step++; Press(((Button[])message.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(message)).First(b => b != null && b.Text.Replace("&", "") == "Yes")); break;
				// Gives the delete up to 20 ticks to empty the grid; rows are recorded either way.
				case 12: if (grid.Rows.Count > 0 && ++waits < 20) break; Rows(grid); return true; // the delete's answer may come some ticks after the Yes
			}
			return false;
		}

		/// <summary>
		/// The Firebird_Port value from before the accountsread scenario changed it.
		/// </summary>
		private string databasePort;

		/// <summary>
		/// The key count before an action, so a later tick can tell whether a row was added or one
		/// has gone missing.
		/// </summary>
		private int keyRows;

		/// <summary>
		/// The one-touch keys opened from the window's toolbar; once listed, a key added for the first
		/// destination the key dialog offers; the keys listed again; the first key clicked (twice, as a
		/// user clicks the selected row again), renamed in its dialog from the Edit button; the keys
		/// listed again.
		/// </summary>
		private bool Keys(Form book)
		{
			if (book == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "LoadingWindow")) return false;
			Form keys = Open("OneTouchKey"), add = Open("PropertiesOneTouchKey");
			DataGridView grid = keys == null ? null : Controls(keys).OfType<DataGridView>().First();
			switch (step) {
				case 0: step++; Click(book, "buttonOneTouchKeys"); break;
				// Waits until the keys have loaded and the grid is enabled again, then records the
				// count before the add.
				case 1: if (grid == null || grid.Rows.Count == 0 || !grid.Enabled) break; step++; Rows(grid); keyRows = grid.Rows.Count; Click(keys, "toolStripButtonAddOneTouchKey"); break;
				case 2:
					DataGridView offered = add == null ? null : Controls(add).OfType<DataGridView>().First();
					if (offered == null || offered.Rows.Count == 0) break;
					step++; Rows(offered); offered.Rows[0].Selected = true; Press((Button)Find(add, "btnOk")); break;
				// Waits up to 40 ticks for an extra row; Front desk is clicked twice so that the
				// second click lands on a row that is already selected.
				case 3: if ((grid.Rows.Count <= keyRows || !grid.Enabled) && ++waits < 40) break; step++; Rows(grid); keyRows = grid.Rows.Count; ClickRow(grid, "Front desk"); ClickRow(grid, "Front desk"); break;
				case 4:
					ToolStripItem edit = Controls(keys).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "toolStripButtonEditOneTouchKey");
					seen.Add("edit enabled: " + edit.Enabled);
					if (!edit.Enabled) return true;
					// If Edit is disabled, the run ends here with "edit enabled: False" recorded.
					step++; waits = 0; Click(keys, edit.Name); break;
				case 5: if (add == null) break; step++; Find(add, "txtOneTouchKeyName").Text = "Front office"; Press((Button)Find(add, "btnOk")); break;
				case 6:
					bool renamed = grid.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[1].Value) == "Front office");
					// Waits (up to 40 ticks) for the new name to appear with no row lost and the
					// grid enabled again.
					if ((!renamed || grid.Rows.Count < keyRows || !grid.Enabled) && ++waits < 40) break;
					Rows(grid); return true;
			}
			return false;
		}

		/// <summary>A left click on the name cell of the row of that name, as the mouse gives it to the grid.</summary>
		private static void ClickRow(DataGridView grid, string name)
		{
			// Column 1 holds the name; First throws if no row has that name.
			int row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == name).Index;
			System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(1, row, false);
			// The point lies 5 pixels inside the cell's top-left corner, in grid coordinates; the
			// protected mouse handlers are called directly, so the grid reacts as it would to a
			// real click.
			var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
			foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
		}

		private void Rows(DataGridView grid)
		{
			seen.Add("rows: " + string.Join("; ", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue))))));
		}

		private static void Select(DataGridView grid, string name)
		{
			// Rows with any other name are deselected.
			foreach (DataGridViewRow row in grid.Rows)
				row.Selected = Convert.ToString(row.Cells[1].Value) == name;
		}

		/// <summary>Clicks after this tick (a dialog the click opens runs its own message loop).</summary>
		private static void Ok(Form form)
		{
			// Finds the button by its localized caption.
			Press(Controls(form).OfType<Button>().First(b => b.Text == LocalizeManager.GetLocalized("OK")));
		}

		private static void Press(Button button)
		{
			// The click is queued so that Step returns first; a modal dialog opened by the click
			// then runs its loop outside this tick.
			button.BeginInvoke((Action)button.PerformClick);
		}

		/// <summary>As a mouse click: what the click handler throws reaches the program's thread-exception handler.</summary>
		private static void MouseClick(Button button)
		{
			button.BeginInvoke((Action)delegate {
				// The exception goes to the Application.ThreadException handler instead of ending
				// the tick.
				try { button.PerformClick(); } catch (Exception e) { Application.OnThreadException(e); }
			});
		}

		private static void Click(Form form, string name)
		{
			ToolStripItem item = Controls(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == name);
			// The toolbar item is searched for by Name in every nested ToolStrip of the form.
			form.BeginInvoke((Action)item.PerformClick);
		}

		/// <summary>
		/// ReadRows state: the previous tick's row count (-1 for no grid) and how many ticks in a
		/// row it has not changed.
		/// </summary>
		private int lastCount = -1, steady;

		/// <summary>
		/// The workbench menu's item of this id, once the device list shows a device: the first row selected and
		/// the item's menu opened and closed, so its enabled state is the one a user sees; null before.
		/// </summary>
		private static KMMenuItem DeviceMenuItem(string id)
		{
			DataGridView devices = Workbench();
			if (devices == null || devices.Rows.Count == 0) return null;
			devices.Rows[0].Selected = true;
			// Items walks every nested menu level, so the id can be found at any depth.
			KMMenuItem item = Items(WorkbenchForm.Instance.MainMenuStrip.Items).OfType<KMMenuItem>().First(i => i.ID == id);
			((ToolStripMenuItem)item.OwnerItem).ShowDropDown();
			((ToolStripMenuItem)item.OwnerItem).HideDropDown();
			return item;
		}

		/// <summary>The window's rows once they have stayed the same for a second.</summary>
		private bool ReadRows(Form book)
		{
			// With counts 3, 5, 5, 5 on successive ticks, steady becomes 0, 0, 1, 2, and the rows
			// are read on the fourth tick, which is three ticks (one second apart) at the same
			// count.
			DataGridView grid = book == null ? null : Controls(book).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
			int count = grid == null ? -1 : grid.Rows.Count;
			steady = count == lastCount ? steady + 1 : 0;
			lastCount = count;
			if (grid == null || steady < 2) return false;
			Rows(grid);
			return true;
		}

		private static DataGridView Workbench()
		{
			// Null until the workbench form exists and is visible.
			if (WorkbenchForm.Instance == null || !WorkbenchForm.Instance.Visible) return null;
			return Controls(WorkbenchForm.Instance).OfType<DataGridView>().FirstOrDefault();
		}

		private static Form Open(string type)
		{
			// Matches the short type name only; the first open form of that type wins.
			return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type);
		}

		private static Control Find(Control parent, string name)
		{
			// First throws when no control has that name; the tick catches this and ends the run.
			return Controls(parent).First(c => c.Name == name);
		}

		private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
		{
			// Depth-first, each item before its drop-down items.
			foreach (ToolStripItem i in items) {
				yield return i;
				var menu = i as ToolStripDropDownItem;
				if (menu != null)
					foreach (ToolStripItem inner in Items(menu.DropDownItems))
						yield return inner;
			}
		}

		/// <summary>
		/// Pre-order: each control before its children.
		/// </summary>
		private static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in Controls(c))
					yield return inner;
			}
		}

		/// <summary>
		/// A null lease means the proxy never expires during a long run across the domain boundary.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
