using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DocumentBox;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using ICSharpCode.Core;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.DocumentBox
{
	/// <summary>
	/// The document box window (038 on 020's controller) and the multi-set box copy (042, 043), from the
	/// program's start on the discovered stand-in device (stubs/device/document_box.py).
	/// </summary>
	[Collection("controllers")]
	public class DocumentBoxTests : MarshalByRefObject
	{
		const string FormType = "DocumentBoxForm";

		/// <summary>Device > Document Box on the device selected in the device list shows the stand-in's
		/// boxes under their kinds (the other tests open the window with its launcher, `-o DocumentBox`).</summary>
		[Fact]
		public void DeviceMenuCommandListsTheBoxesOfTheDevice()
		{
			var log = Run("menu", "-w", DiscoveredDevice.Workspace);
			Assert.Contains("0001 : Scans", log);
			Assert.Contains("0002 : Private", log);
			Assert.Contains("0001 : Fax", log);
		}

		/// <summary>A box with a password added in the window with the box dialog (its password boxes hide
		/// what is typed) is on the device, opened, renamed, then deleted (the administrator's login
		/// reaches it without its password).</summary>
		[Fact]
		public void BoxIsAddedRenamedAndDeletedOnTheDevice()
		{
			var log = Run("edit", "-o", "DocumentBox", "-a", DiscoveredDevice.Address, "-w", DiscoveredDevice.Workspace);
			Assert.DoesNotContain("password shown", log);
			Assert.Equal(new[] { "added:Added box", "renamed:Renamed box", "deleted" }, log.Take(3).ToArray());
			Assert.DoesNotContain(Boxes(), b => b.BoxName == "Renamed box" || b.BoxName == "Added box");
		}

		/// <summary>The box dialog refuses a password its checker refuses (not printable ASCII): after its
		/// message the dialog stays open with what was typed, nothing sent to the device.</summary>
		[Fact]
		public void BoxPasswordTheCheckerRefusesIsRefused()
		{
			var log = Run("password", "-o", "DocumentBox", "-a", DiscoveredDevice.Address, "-w", DiscoveredDevice.Workspace);
			Assert.Contains("refused", log);
			Assert.DoesNotContain(Boxes(), b => b.BoxName == "Refused box");
		}

		/// <summary>The window's Download of the stand-in's scanned document, saved in its save dialog, gives its bytes.</summary>
		[Fact]
		public void DocumentIsDownloadedIntoAFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "docbox-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try {
				var log = Run("download:" + folder, "-o", "DocumentBox", "-a", DiscoveredDevice.Address, "-w", DiscoveredDevice.Workspace);
				string name = log.Single(l => l.StartsWith("downloaded:")).Substring("downloaded:".Length);
				string stored = Path.Combine(Environment.GetEnvironmentVariable("FENVEVO_DEVICE_DIR") ?? "/tmp/fenvevo-device", "document_box", "user_box_0001", name);
				Assert.Equal(File.ReadAllBytes(stored), File.ReadAllBytes(Path.Combine(folder, "scan.tif")));
			} finally {
				Directory.Delete(folder, true);
			}
		}

		/// <summary>The multi-set box copier (as the wizard runs it: destination, CSV source file, Finish)
		/// puts the file's box on the stand-in.</summary>
		[Fact]
		public void MultiSetCopiesTheBoxesOfACsvFileToTheDevice()
		{
			string name = "CSV " + Guid.NewGuid().ToString("N").Substring(0, 6);
			string csv = Path.Combine(Path.GetTempPath(), name.Replace(' ', '_') + ".csv");
			File.WriteAllText(csv, "BoxType,BoxName,BoxNumber\nuser_box," + name + ",\n");
			string workspace = DiscoveredDevice.Workspace;
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DocumentBoxTests)domain.CreateInstanceAndUnwrap(typeof(DocumentBoxTests).Assembly.FullName, typeof(DocumentBoxTests).FullName);
				Assert.True(program.CopyBoxes(workspace, csv));
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
				File.Delete(csv);
			}
			BoxValue copied = Boxes().Single(b => b.BoxName == name);
			Assert.Equal(BoxKind.user_box, copied.BoxType);
			var remove = new BoxListValue();
			remove.Addbox(copied);
			Controller().removeBox(remove);
		}

		/// <summary>The multi-set's box store (043) refuses a fax box past the model's fax box limit, and says so.</summary>
		[Fact]
		public void MultiSetBoxStoreSaysAFaxBoxPastTheLimitIsNotAdded()
		{
			var store = new Fenvevo.Device.Services.DeviceMultiSetService.Services.FakeDocBoxController { GetMaxFaxBox = 1 };
			Assert.True(store.AddBox(new BoxValue { BoxType = BoxKind.fax_box, BoxNumber = 1 }));
			Assert.False(store.AddBox(new BoxValue { BoxType = BoxKind.fax_box, BoxNumber = 2 }));
			Assert.Single(store.Boxes.Boxes);
		}

		/// <summary>The multi-set box copier (source the device, destination a file) writes the stand-in's
		/// public box without a password and its fax polling box, as the file's reader reads them.</summary>
		[Fact]
		public void MultiSetWritesTheBoxesOfTheDeviceToAFile()
		{
			string file = Path.Combine(Path.GetTempPath(), "boxes-" + Guid.NewGuid().ToString("N") + ".xml");
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DocumentBoxTests)domain.CreateInstanceAndUnwrap(typeof(DocumentBoxTests).Assembly.FullName, typeof(DocumentBoxTests).FullName);
				program.ExportBoxes(DiscoveredDevice.Workspace, file);
				string xml = File.ReadAllText(file);
				Assert.Contains("<BoxPermission>public</BoxPermission>", xml.Split(new[] { "</BoxValue>" }, StringSplitOptions.None).Single(b => b.Contains("<BoxName>Scans</BoxName>")));
				Assert.Contains("<BoxType>fax_polling_box</BoxType>", xml);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
				File.Delete(file);
			}
		}

		/// <summary>In the program's domain: source the device, destination the file, copy.</summary>
		public void ExportBoxes(string workspace, string file)
		{
			WorkspaceManager.Instance.Open(workspace);
			string id = DeviceConnection.Instance.GetDeviceIDByIP(DiscoveredDevice.Address);
			var copier = DeviceListProgram.Copier<DocumentBoxCopier>();
			copier.SetDestinationType(Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(id));
			WithProgressClosedWhenFinished(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			WithProgressClosedWhenFinished(copier.Copy);
		}

		/// <summary>The stand-in's boxes, read through 020's controller as the device user.</summary>
		static List<BoxValue> Boxes()
		{
			return Controller().getBoxList().Boxes;
		}

		static IDocumentBoxController Controller()
		{
			IDocumentBoxController controller = DocumentBoxController.GetController("Stand-in MFP", null);
			controller.setServer("Stand-in MFP", DiscoveredDevice.Address);
			controller.login("Admin", "Admin", false);
			return controller;
		}

		/// <summary>In the program's domain: the copy as the wizard's steps and Finish run it.</summary>
		public bool CopyBoxes(string workspace, string csv)
		{
			WorkspaceManager.Instance.Open(workspace);
			string id = DeviceConnection.Instance.GetDeviceIDByIP(DiscoveredDevice.Address);
			var copier = DeviceListProgram.Copier<DocumentBoxCopier>();
			copier.SetDestinationDevices(new List<string> { id });
			copier.SetDestinationType(Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(id));
			if (!copier.IsSupportedByDestination)
				return false;
			copier.SetSourceFile(csv);
			WithProgressClosedWhenFinished(copier.Copy);
			return true;
		}

		static List<string> Run(string script, params string[] args)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DocumentBoxTests)domain.CreateInstanceAndUnwrap(typeof(DocumentBoxTests).Assembly.FullName, typeof(DocumentBoxTests).FullName);
				return program.RunScript(script, args, 90000);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		readonly List<string> log = new List<string>();
		string step = "open";
		Form boxDialog;

		/// <summary>
		/// In the program's domain: Main with args on an STA thread; every half second the script's next
		/// step acts on the document box window as a user does (through its own handlers and dialogs).
		/// Returns what the steps saw, and the box tree's nodes at the end.
		/// </summary>
		public List<string> RunScript(string script, string[] args, int timeoutMs)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			bool done = false;
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate {
					if (done) {
						foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
							open.Close();
						Application.ExitThread();
						return;
					}
					Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "BaseDiscoverDlg");
					if (wizard != null) {
						wizard.Close();
						return;
					}
					try {
						done = Step(script) || DateTime.Now > end;
					} catch (Exception e) {
						log.Add("error: " + e);
						done = true;
					}
					if (done) {
						Form form = Find(FormType);
						if (form != null)
							foreach (TreeNode node in All(Field<TreeView>(form, "treeView1").Nodes))
								log.Add(node.Text);
					}
				};
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
				timer.Dispose();
			});
			main.SetApartmentState(ApartmentState.STA);
			main.IsBackground = true;
			main.Start();
			if (!main.Join(timeoutMs + 60000))
				throw new TimeoutException("The program did not end.");
			return log;
		}

		/// <summary>One step of the script; true once the script is through.</summary>
		bool Step(string script)
		{
			if (script == "menu" && step == "open") {
				// the device list shows the device: select it, then Device > Document Box
				DataGridView list = WorkbenchForm.Instance == null || !WorkbenchForm.Instance.Visible ? null
					: Controls(WorkbenchForm.Instance).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
				if (list == null)
					return false;
				list.Rows[0].Selected = true;
				ToolStripMenuItem command = WorkbenchForm.Instance.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
					.SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
					.First(i => i.Text == ResourceService.GetString("menu_document_box"));
				step = "menu";
				command.PerformClick();
				return false;
			}
			Form window = Find(FormType);
			TreeView tree = window == null ? null : Field<TreeView>(window, "treeView1");
			if (tree == null || tree.Nodes.Count == 0)
				return false;
			Form dialog = Find("UpdateBox");
			Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
			if (script == "menu")
				return true;
			if (script.StartsWith("download:")) {
				// the document selected in the box, the window's Download button, its save dialog answered
				// with a file in the folder; through once the download's progress window has closed
				Select(tree, "0001 : Scans");
				DataGridView documents = Field<DataGridView>(window, "dataGridView1");
				Form save = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
				if (step == "open" && documents.Rows.Count > 0) {
					documents.Rows[0].Selected = true;
					step = "download";
					Later(window, Field<ToolStripButton>(window, "toolStripButton5").PerformClick);
				} else if (step == "download" && save != null) {
					Controls(save).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(script.Substring("download:".Length), "scan.tif");
					step = "saved";
					Later(save, ((Button)save.AcceptButton).PerformClick);
				} else if (step == "saved" && save == null && Find("LoadingWindow") == null) {
					log.Add("downloaded:" + Field<DocumentListValue>(window, "docList").Documents[0].DocumentName);
					return true;
				}
				return false;
			}
			switch (step) {
				case "open":
				case "menu":
					Select(tree, ResourceService.GetString("custom_box"));
					step = "add";
					Invoke(window, "AddBoxClick");
					return false;
				case "add":
					if (dialog == null)
						return false;
					if (Field<TextBox>(dialog, "tbNewPassword").PasswordChar == '\0' || Field<TextBox>(dialog, "tbConfirmPassword").PasswordChar == '\0')
						log.Add("password shown");
					Field<TextBox>(dialog, "tbName").Text = script == "password" ? "Refused box" : "Added box";
					// a shared box has a password (for "password" one that is not printable ASCII)
					Field<CheckBox>(dialog, "chckShared").Checked = true;
					Field<TextBox>(dialog, "tbNewPassword").Text = Field<TextBox>(dialog, "tbConfirmPassword").Text = script == "password" ? "p\u00e4ss" : "5678";
					step = script == "password" ? "refused" : "added";
					boxDialog = dialog;
					Later(dialog, Field<Button>(dialog, "button2").PerformClick);
					return false;
				case "refused":
					if (message == null)
						return false;
					// the box dialog's own message; once it is closed the dialog stays open with its input
					// and no box accepted
					message.Close();
					step = "still open";
					return false;
				case "still open":
					if (message != null)
						return false;
					log.Add(!boxDialog.IsDisposed && boxDialog.Visible && Field<TextBox>(boxDialog, "tbName").Text == "Refused box"
						&& Field<BoxValue>(boxDialog, "boxEdited") == null ? "refused" : "accepted");
					Later(boxDialog, boxDialog.Close);
					return true;
				case "added":
					if (dialog != null || message != null || !Select(tree, "Added box"))
						return false;
					log.Add("added:Added box");
					step = "rename";
					Invoke(window, "BoxPropertiesClick");
					return false;
				case "rename":
					if (dialog == null)
						return false;
					Field<TextBox>(dialog, "tbName").Text = "Renamed box";
					step = "renamed";
					Later(dialog, Field<Button>(dialog, "button2").PerformClick);
					return false;
				case "renamed":
					if (dialog != null || !Select(tree, "Renamed box"))
						return false;
					log.Add("renamed:Renamed box");
					step = "delete";
					Invoke(window, "DeleteBoxClick");
					return false;
				case "delete":
					if (message == null)
						return false;
					Later(message, Controls(message).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick);
					step = "deleted";
					return false;
				case "deleted":
					if (message != null || All(tree.Nodes).Any(n => n.Text.EndsWith("Renamed box")))
						return false;
					log.Add("deleted");
					return true;
			}
			return false;
		}

		static Form Find(string type)
		{
			return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type);
		}

		/// <summary>Selects the first node whose text ends with text, as a click on it does.</summary>
		static bool Select(TreeView tree, string text)
		{
			TreeNode node = All(tree.Nodes).FirstOrDefault(n => n.Text.EndsWith(text));
			if (node == null)
				return false;
			if (tree.SelectedNode != node)
				tree.SelectedNode = node;
			return true;
		}

		static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes) {
				yield return node;
				foreach (TreeNode inner in All(node.Nodes))
					yield return inner;
			}
		}

		static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>The window's handler, run from the message loop (a dialog it opens runs its own loop,
		/// in which the script's next steps come).</summary>
		static void Invoke(Control owner, string handler)
		{
			Later(owner, () => owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty }));
		}

		static void Later(Control owner, Action action)
		{
			owner.BeginInvoke(action);
		}

		static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in Controls(c))
					yield return inner;
			}
		}

		/// <summary>Runs a copier's step, which shows its progress window, and closes the window once the
		/// work has finished (or after a guard time).</summary>
		static void WithProgressClosedWhenFinished(Action work)
		{
			DateTime started = DateTime.Now;
			var closer = new System.Windows.Forms.Timer { Interval = 200 };
			closer.Tick += delegate {
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
					Control[] stop = form.Controls.Find("btnStop", true);
					if (form is LoadingWindow && stop.Length > 0 && stop[0].Enabled && stop[0].Text == ResourceService.GetString("close")
						|| DateTime.Now - started > TimeSpan.FromSeconds(60))
						form.Close();
				}
			};
			closer.Start();
			try {
				work();
			} finally {
				closer.Stop();
				closer.Dispose();
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
