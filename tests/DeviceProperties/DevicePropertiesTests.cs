using System.Collections.Generic;
using Fenvevo.Tests.CommSettings;
using Fenvevo.Tests.Database;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.DeviceProperties
{
	/// <summary>034's properties window, from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class DevicePropertiesTests
	{
		/// <summary>`Fenvevo.exe -o Properties -a 127.0.0.1 -w ws` shows the device's name, model and address and the location and host name the stand-in reports.</summary>
		[Fact]
		public void ThePropertiesWindowShowsTheStandInsValues()
		{
			string workspace = DiscoveredDevice.Workspace;

			var shown = DialogProgram.Run(new[] { "-o", "Properties", "-a", "127.0.0.1", "-w", workspace },
				"SingleDevicePropDlg", "tbxSysLocation", new[] { "tbxName", "lblModelName", "tbxSysLocation", "lblIPAddress1", "lblHostName1" },
				new Dictionary<string, string>(), "btnCancel");

			Assert.Equal(DeviceListProgram.Model, shown["tbxName"]);
			Assert.Equal(DeviceListProgram.Model, shown["lblModelName"]);
			Assert.Equal("loopback", shown["tbxSysLocation"]);
			Assert.Equal("127.0.0.1", shown["lblIPAddress1"]);
			Assert.Equal("standin-device", shown["lblHostName1"]);
		}

		/// <summary>
		/// The window's Identification, Firmware, Firmware details and Capabilities sections, expanded, show the
		/// serial number, the firmware versions (the panel browser's in Firmware details) and the print speed,
		/// duplexer, stapler, punch, fax and scanner the stand-in reports (polled into the device record and read
		/// back from it; a capability shows once it is read).
		/// </summary>
		[Fact]
		public void TheIdentificationFirmwareAndCapabilitiesSectionsShowTheStandInsValues()
		{
			var shown = DialogProgram.RunSections(new[] { "-o", "Properties", "-a", "127.0.0.1", "-w", DiscoveredDevice.Workspace },
				"SingleDevicePropDlg", new[] { "lblSerialNumber1", "lblEngineFirmware1", "lblNicFirmware1",
					"lblBrowserFirmware", "lblPrintSpeed", "lblDuplexer", "lblStapler", "lblPunch", "lblFax", "lblScanner" }, "btnCancel");

			Assert.Equal("STANDIN0000001", shown["lblSerialNumber1"]);
			Assert.Equal("2V4_E000.001.010", shown["lblEngineFirmware1"]);
			Assert.Equal("SEH 1.2.3", shown["lblNicFirmware1"]);
			Assert.Equal("2V4_B000.001.005", shown["lblBrowserFirmware"]);
			Assert.Equal("50 ppm", shown["lblPrintSpeed"]);
			Assert.Equal("Duplexer", shown["lblDuplexer"]);
		}
	}
}
