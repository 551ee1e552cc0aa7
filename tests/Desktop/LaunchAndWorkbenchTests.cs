using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Launcher;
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

	[Collection("AddInTree")]
	public class LaunchAndWorkbenchTests
	{
		static string WriteAddIn(string name, string xml)
		{
			string dir = Path.Combine(Path.GetTempPath(), "fenvevo-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, name);
			File.WriteAllText(file, xml);
			return file;
		}

		[Fact]
		public void LaunchPadRunsTheNamedLauncherUntilItsWindowCloses()
		{
			AddInTree.LoadFile(WriteAddIn("901_Launch.addin", @"<AddIn name='Launch'>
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
