using Xunit;

namespace Fenvevo.Tests.HyPAS
{
	/// <summary>039's HyPAS window and 022's controller on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class HyPASTests
	{
		/// <summary>Device > HyPAS Applications on the device selected in the list.</summary>
		[Fact]
		public void WindowListsTheStandInsApplications()
		{
			var grids = DeviceControl.DeviceMenuProgram.Run("HyPAS", new string[0], "HyPASDlg", null, "HS0001|Stand-in Scan|1.00|");
			Assert.Contains(grids, g => g.StartsWith("HS0001|Stand-in Scan|1.00|"));
		}

		/// <summary>A package that needs no key: installed unlicensed, activated without a key,
		/// deactivated, uninstalled; the device's list follows each step. The device knows no key, so
		/// an activation that brings one is refused (1/11: invalid activation key) and changes nothing.</summary>
		[Fact]
		public void PackageIsInstalledActivatedDeactivatedAndUninstalled()
		{
			string file = HyPASProgram.Package("HT0001", "Test App", "2.10", false);
			var steps = HyPASProgram.Run(p => new[] {
				p.Install(file), string.Join(";", p.Applications()),
				p.Activate("HT0001", "ABCD-1234"), p.Activate("HT0001", ""), string.Join(";", p.Applications()),
				p.Deactivate("HT0001"), string.Join(";", p.Applications()),
				p.Uninstall("HT0001"), string.Join(";", p.Applications()) });
			Assert.Equal("0/0", steps[0]);
			Assert.Contains("HT0001|2.10|eNotActivated", steps[1]);
			Assert.Equal("1/11", steps[2]);
			Assert.Equal("0/0", steps[3]);
			Assert.Contains("HT0001|2.10|Official", steps[4]);
			Assert.Equal("0/0", steps[5]);
			Assert.Contains("HT0001|2.10|eNotActivated", steps[6]);
			Assert.Equal("0/0", steps[7]);
			// the list was read (the seeded application is there) and the uninstalled one is not in it
			Assert.Contains("HS0001|", steps[8]);
			Assert.DoesNotContain("HT0001", steps[8]);
		}
	
		/// <summary>A file that is no package is refused by the window with the code's message, and
		/// nothing reaches the device.</summary>
		[Fact]
		public void FileThatIsNoPackageIsRefusedWithTheCodesMessage()
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "hypas-notes.txt");
			System.IO.File.WriteAllText(file, "notes, not a package");
			var result = HyPASProgram.Run(p => new[] { p.InstallFromWindow(file), string.Join(";", p.Applications()) });
			Assert.Equal(Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("hypas_invalid_package_file"), result[0]);
			Assert.Equal("HS0001|1.00|Official", result[1]);
		}
	
		/// <summary>Device > HyPAS Wizard... on the device selected in the list: Uninstall, an application
		/// installed on a device, the device, the application installed before (the second of the device's
		/// list), Finish: the progress dialog reports it done and the device no longer has it.</summary>
		[Fact]
		public void WizardUninstallsAnApplicationChosenFromTheDevice()
		{
			string file = HyPASProgram.Package("HW0001", "Wizard App", "1.0", false);
			Assert.Equal("0/0", HyPASProgram.Run(p => p.Install(file)));
			string success = "|" + Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("hypas_result_success") + "|";
			var grids = DeviceControl.DeviceMenuProgram.Run("HyPASWizard", new[] { "+Uninstall", "Next", "+An application installed on a device", "Next", "Next", "~1", "Next", "Finish" },
				"HyPASProgressDlg", null, success);
			Assert.Contains(grids, g => g.Contains(success));
			string apps = System.IO.File.ReadAllText(System.IO.Path.Combine(DeviceControl.DeviceMenuProgram.StandInDir, "hypas.json"));
			Assert.Contains("HS0001", apps);
			Assert.DoesNotContain("HW0001", apps);
		}
	}
}
