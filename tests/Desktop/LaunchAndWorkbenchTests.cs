/*
 * Starts the built program executable under mono as a separate process, with an operation it does
 * not know, and requires the process to exit within 60 seconds. Because a window would keep it
 * running, the timeout is what detects a program that opened one.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Fenvevo.Tests.Desktop
{
	[Collection("AddInTree")]
	public class LaunchAndWorkbenchTests
	{
		[Fact]
		public void ProgramWithAnUnknownOperationEndsWithoutAWindow()
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fenvevo.exe");
			var psi = new ProcessStartInfo("mono", "\"" + exe + "\" -o NoSuchOperation -a 127.0.0.1") { UseShellExecute = false };
			// The child uses a config directory under temp, which keeps its settings apart from
			// other runs' configuration.
			psi.EnvironmentVariables["FENVEVO_CONFIG_DIR"] = Path.Combine(Path.GetTempPath(), "fenvevo-tests-config");
			using (Process p = Process.Start(psi)) {
				// WaitForExit returns false if 60000 ms pass first, which fails the test.
				// Disposing the Process does not end the child.
				Assert.True(p.WaitForExit(60000));
			}
		}
	}
}
