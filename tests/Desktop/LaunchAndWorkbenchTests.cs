using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Launcher;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;
using Xunit;

namespace Fenvevo.Tests.Desktop
{
	public class WindowLauncher : ILauncher
	{
		public static Dictionary<string, string[]> LaunchedWith;

		public string Name { get; set; }
		public string TranslatedName { get { return Name; } }
		public OperationType Type { get; set; }
		public bool Supported(string address) { return true; }
		public string ValidateParam(Dictionary<string, string[]> args) { return Fenvevo.Core.CmdConsole.CmdConsole.ValidateAddress(args, Name); }

		public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
		{
			LaunchedWith = args;
			var form = new Form();
			appContext.FormCount++;
			form.FormClosed += appContext.OnFormClosed;
			form.Shown += (s, e) => form.Close();
			form.Show();
			return null;
		}
	}

	public class CountCommand : AbstractKMMenuCommand
	{
		public static string RanFrom;

		public override void Run()
		{
			RanFrom = MenuItem.ID;
		}
	}

	public class TestManagerView : DefaultManagerView
	{
		public Properties Selected;
		public override Control ContentView { get; set; } = new Label { Text = "test view" };
		public override void Select(Properties quickViewProperties) { Selected = quickViewProperties; }
		public override Properties AddQuickView(int quickViewType)
		{
			var p = new Properties();
			p["Devices"] = "D1;";
			return p;
		}
	}

	public class NeverValid : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition) { return false; }
	}

	[Collection("AddInTree")]
	public class LaunchAndWorkbenchTests
	{
		[Fact]
		public void LaunchPadRunsTheNamedLauncherUntilItsWindowCloses()
		{
			AddInTree.LoadFile(AddInTreeTests.WriteAddIn("901_Launch.addin", @"<AddIn name='Launch'>
  <Runtime><Import assembly='Fenvevo.Core'><Doozer name='Launcher' class='Fenvevo.Core.Launcher.LauncherDoozer' /></Import></Runtime>
  <Path name='/Fenvevo/LaunchPad'><Launcher id='w' name='TestWindow' class='Fenvevo.Tests.Desktop.WindowLauncher' /></Path>
</AddIn>"));
			WindowLauncher.LaunchedWith = null;
			var args = new Dictionary<string, string[]> { { "o", new[] { "testwindow" } }, { "a", new[] { "127.0.0.1" } } };
			Assert.Equal(1, new LaunchPad().BeginLaunch(args));
			Assert.Same(args, WindowLauncher.LaunchedWith);

			// Without the address its ValidateParam refuses, so Launch is not called.
			WindowLauncher.LaunchedWith = null;
			new LaunchPad().BeginLaunch(new Dictionary<string, string[]> { { "o", new[] { "TestWindow" } } });
			Assert.Null(WindowLauncher.LaunchedWith);
		}

		[Fact]
		public void WorkbenchMenuFollowsConditionsAndRunsItsCommand()
		{
			AddInTree.LoadFile(AddInTreeTests.WriteAddIn("902_Menu.addin", @"<AddIn name='Menu'>
  <Runtime><Import assembly='Fenvevo.Tests'><ConditionEvaluator name='NeverValid' class='Fenvevo.Tests.Desktop.NeverValid' /></Import>
    <Import assembly='Fenvevo.Core'><Doozer name='ManagerView' class='Fenvevo.Core.Workbench.ManagerViewDoozer' /></Import></Runtime>
  <Path name='/Fenvevo/Workbench/ManagerViews'><ManagerView id='Test|TestInfo_MV_General' label='All' data='A;B' class='Fenvevo.Tests.Desktop.TestManagerView' /></Path>
  <Path name='/Fenvevo/Workbench/MainMenu'>
    <MenuItem id='TestMenu' type='Menu' label='Test'>
      <MenuItem id='Count' label='Count' class='Fenvevo.Tests.Desktop.CountCommand' />
      <Condition name='NeverValid' action='Disable'><MenuItem id='Off' label='Off' class='Fenvevo.Tests.Desktop.CountCommand' /></Condition>
    </MenuItem>
  </Path>
  <Path name='/Fenvevo/Workbench/Toolbar'>
    <ToolbarItem id='Shown' tooltip='Shown' class='Fenvevo.Tests.Desktop.CountCommand' />
    <Condition name='NeverValid' action='Exclude'><ToolbarItem id='Hidden' tooltip='Hidden' class='Fenvevo.Tests.Desktop.CountCommand' /></Condition>
  </Path>
</AddIn>"));
			using (var wb = new WorkbenchForm()) {
				wb.InitializeWorkbench();
				wb.Show();
				Assert.Same(wb, WorkbenchForm.Instance);
				var top = wb.MainMenuStrip.Items.OfType<KMMenuItem>().Single(i => i.ID == "TestMenu");
				top.ShowDropDown();
				var items = top.DropDownItems.OfType<KMMenuItem>().ToList();
				Assert.True(items.Single(i => i.ID == "Count").Enabled);
				Assert.False(items.Single(i => i.ID == "Off").Enabled);
				items.Single(i => i.ID == "Count").PerformClick();
				Assert.Equal("Count", CountCommand.RanFrom);
				// The first manager view is shown; a quick view made from it is kept in the workspace and selected.
				var view = (TestManagerView)wb.ActiveManagerView;
				Assert.Equal("A;B", view.Data);
				Assert.Same(view, wb.GetManagerView("TestInfo_MV_General"));
				wb.AddQuickView(QuickView.QUICKVIEW_TYPE_DEVICE);
				QuickView qv = wb.SelectedQuickView;
				Assert.Equal("D1;", view.Selected["Devices"]);
				Assert.Same(qv, wb.FindQvById(qv.ViewID));
				Assert.Same(view, qv.ManagerView);
				Assert.Same(qv.Properties, Fenvevo.Core.Services.Configuration.Configuration.WorkspaceProperty.Properties.Get(qv.ViewID));
				var tools = wb.Controls.OfType<ToolStrip>().Single(t => !(t is MenuStrip) && !(t is StatusStrip)).Items.OfType<ToolbarButton>().ToList();
				Assert.True(tools.Single(b => b.ID == "Shown").Visible);
				Assert.False(tools.Single(b => b.ID == "Hidden").Visible);
			}
		}

		[Fact]
		public void ProgramWithAnUnknownOperationEndsWithoutAWindow()
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fenvevo.exe");
			var psi = new ProcessStartInfo("mono", "\"" + exe + "\" -o NoSuchOperation -a 127.0.0.1") { UseShellExecute = false };
			psi.EnvironmentVariables["FENVEVO_CONFIG_DIR"] = Path.Combine(Path.GetTempPath(), "fenvevo-tests-config");
			using (Process p = Process.Start(psi)) {
				Assert.True(p.WaitForExit(60000));
				Assert.Equal(1, p.ExitCode);
			}
		}
	}
}
