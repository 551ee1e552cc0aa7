using System;
using System.IO;
using System.Linq;
using Fenvevo.Tests.DeviceControl;
using Xunit;

namespace Fenvevo.Tests.FirmwareUpgrade
{
	/// <summary>
	/// From the program's start on the device the add-device wizard found: Device > Firmware Upgrade (064) with a
	/// firmware file made for the stand-in's model upgrades it through 049 and 021's WiseCore3
	/// upgrader, which reads the new version back; a file for another model is refused.
	/// </summary>
	[Collection("controllers")]
	public class FirmwareUpgradeTests
	{
		private const string VersionOid = ".1.3.6.1.4.1.1347.99.6.1.1";

		/// <summary>A firmware file: 1024 bytes, its version at offset 84, as 021's Firmware.Parse reads it.</summary>
		private static string FirmwareFile(string name, string version)
		{
			string dir = Path.Combine(Path.GetTempPath(), "fenvevo-tests-firmware-" + name);
			Directory.CreateDirectory(dir);
			byte[] data = new byte[1024];
			System.Text.Encoding.ASCII.GetBytes(version.PadRight(16)).CopyTo(data, 84);
			string file = Path.Combine(dir, name + ".bin");
			File.WriteAllBytes(file, data);
			return file;
		}

		/// <summary>The stand-in's system firmware (its SNMP state), set.</summary>
		private static void SetDeviceVersion(string version)
		{
			SetDeviceValue(VersionOid, "string " + version);
		}

		private static void SetDeviceValue(string oid, string value)
		{
			string state = Path.Combine(DeviceMenuProgram.StandInDir, "device-mib.state");
			File.WriteAllLines(state, File.ReadAllLines(state).Where(l => !l.StartsWith(oid + " "))
				.Concat(new[] { oid + " " + value }).ToArray());
		}

		/// <summary>DeviceMenuProgram's click-through; comes back its last line and the program's log.</summary>
		private static string Run(string[] steps, string log, string logText)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string config = Path.Combine(Path.GetTempPath(), "fenvevo-tests-devicecontrol");
			string programLog = Path.Combine(config, "fenvevo.log");
			try { File.Delete(programLog); } catch (IOException) { }
			string previous = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
			Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", config);
			// the program's configuration (the HTTP server's address and port) without its WCF service, as the
			// other tests' program domains have none: Mono's listener of 068's KD client host, opened in a
			// domain that is then unloaded, crashes the test host
			var settings = System.Xml.Linq.XDocument.Load(Path.Combine(dir, "Fenvevo.exe.config"));
			settings.Root.Element("system.serviceModel").Remove();
			Directory.CreateDirectory(config);
			settings.Save(Path.Combine(config, "Fenvevo.exe.config"));
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(config, "Fenvevo.exe.config") });
			try {
				var program = (DeviceMenuProgram)domain.CreateInstanceAndUnwrap(typeof(DeviceMenuProgram).Assembly.FullName, typeof(DeviceMenuProgram).FullName);
				var grids = program.ClickThrough(new[] { "-w", DiscoveredDevice.Workspace }, "FirmwareUpgrade", steps, null,
					log == null ? null : log.Replace("fenvevo.log", programLog), logText, 240000);
				return grids.Last() + "\n" + File.ReadAllText(programLog);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
				Environment.SetEnvironmentVariable("FENVEVO_CONFIG_DIR", previous);
			}
		}

		[Fact]
		public void UpgradeOfTheStandInsModelTakesTheNewVersion()
		{
			SetDeviceVersion("2V4_S000.001.100");
			try {
				string file = FirmwareFile("standin", "2V4_S000.001.200");
				string deviceLog = Path.Combine(DeviceMenuProgram.StandInDir, "firmware.log");
				int mark = File.Exists(deviceLog) ? File.ReadAllText(deviceLog).Length : 0;
				string log = Run(new[] { "+I have read the warning.", "Next", "=" + file, "Next", "Upgrade" }, "fenvevo.log", "WiseCore3FirmwareUpgrader succeeded");
				Assert.Contains("WiseCore3FirmwareUpgrader succeeded", log);
				// the program lives on after the upgrade (012's handler logs what ends it)
				Assert.DoesNotContain("Unhandled exception", log);
				Assert.Contains("system firmware 2V4_S000.001.100 -> 2V4_S000.001.200", File.ReadAllText(deviceLog).Substring(mark));
			} finally {
				SetDeviceVersion("2V4_S000.001.100");
			}
		}

		/// <summary>hrPrinterDetectedErrorState's first octet 0x84: a paper jam (0x04) with low paper (0x80).</summary>
		[Fact]
		public void ADeviceWithAPaperJamAndLowPaperIsNotUpgraded()
		{
			const string errorStateOid = ".1.3.6.1.2.1.25.3.5.1.2.1";
			string deviceLog = Path.Combine(DeviceMenuProgram.StandInDir, "firmware.log");
			long before = File.Exists(deviceLog) ? new FileInfo(deviceLog).Length : 0;
			SetDeviceValue(errorStateOid, "octet 84");
			try {
				string file = FirmwareFile("jammed", "2V4_S000.001.200");
				string log = Run(new[] { "+I have read the warning.", "Next", "=" + file, "Next", "Upgrade" }, "fenvevo.log", "WiseCore3FirmwareUpgrader failed");
				Assert.Contains("does not allow an upgrade: Paper Jam", log);
				Assert.Equal(before, File.Exists(deviceLog) ? new FileInfo(deviceLog).Length : 0);
			} finally {
				SetDeviceValue(errorStateOid, "octet 00");
			}
		}

		/// <summary>021's HTTP server lets go of a file it served: the file can be written again at once.</summary>
		[Fact]
		public void AServedFirmwareFileCanBeReplaced()
		{
			string file = FirmwareFile("served", "2V4_S000.001.200");
			var server = Fenvevo.Device.Controllers.FirmwareController.HttpServer.HttpServerAgentFactory.GetHttpServerAgent();
			server.StartServer(new Fenvevo.Device.Controllers.FirmwareController.HttpServer.HttpServerBindingParams {
				Address = "127.0.0.1", Port = 18089, RepositoryPath = Path.GetDirectoryName(file) }, System.Net.IPAddress.Loopback);
			try {
				Assert.Equal(1024, new System.Net.WebClient().DownloadData("http://127.0.0.1:18089/served.bin").Length);
			} finally {
				server.StopServer();
			}
			File.WriteAllBytes(file, new byte[1024]);
		}

		/// <summary>With the address setting localhost and no target, the server binds this machine's own address
		/// (asked by its ping only: a test sends nothing past loopback).</summary>
		[Fact]
		public void AServerForNoTargetListensOnTheHostsAddress()
		{
			var server = Fenvevo.Device.Controllers.FirmwareController.HttpServer.HttpServerAgentFactory.GetHttpServerAgent();
			server.StartServer(new Fenvevo.Device.Controllers.FirmwareController.HttpServer.HttpServerBindingParams {
				Address = "localhost", Port = 18091 }, null);
			try {
				Assert.True(server.PingServer());
			} finally {
				server.StopServer();
			}
		}

		/// <summary>The HTTP and the TFTP server answer their ping while they listen.</summary>
		[Fact]
		public void ListeningServersAnswerTheirPing()
		{
			var server = Fenvevo.Device.Controllers.FirmwareController.HttpServer.HttpServerAgentFactory.GetHttpServerAgent();
			server.StartServer(new Fenvevo.Device.Controllers.FirmwareController.HttpServer.HttpServerBindingParams {
				Address = "127.0.0.1", Port = 18090 }, System.Net.IPAddress.Loopback);
			var tftp = Fenvevo.Device.Controllers.FirmwareController.TftpServer.TftpServerAgent.Instance;
			tftp.StartServer(new Fenvevo.Device.Controllers.FirmwareController.TftpServer.TftpServerBindingParams {
				Address = "127.0.0.1", Port = 18069 }, System.Net.IPAddress.Loopback);
			try {
				Assert.True(server.PingServer());
				Assert.True(tftp.PingServer());
			} finally {
				server.StopServer();
				tftp.StopServer();
			}
		}

		[Fact]
		public void AFileForAnotherModelIsRefused()
		{
			string deviceLog = Path.Combine(DeviceMenuProgram.StandInDir, "firmware.log");
			long before = File.Exists(deviceLog) ? new FileInfo(deviceLog).Length : 0;
			string file = FirmwareFile("other", "2V6_S000.001.200");
			string log = Run(new[] { "+I have read the warning.", "Next", "=" + file, "Next", "OK" }, null, null);
			// the wizard's "firmware file does not match" box was there to be closed, and nothing reached the device
			Assert.StartsWith("pressed: 5", log);
			Assert.Equal(before, File.Exists(deviceLog) ? new FileInfo(deviceLog).Length : 0);
		}
	}
}
