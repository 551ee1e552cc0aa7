/*
 * Drives the workbench's device list, custom views, export, map and options through
 * DeviceListProgram on a workspace, and checks the results both inside the program and in the
 * files it wrote. Most tests start from a copy of the workspace that discovery filled with one
 * device. Each lambda runs its steps in the program's domain and closes the workbench, and only
 * plain values come back for the assertions.
 */
using System.Collections.Generic;
using System.IO;
using Fenvevo.Tests.Database;
using Xunit;

namespace Fenvevo.Tests.DeviceInfo
{
	/// <summary>The device list's custom views (028), export (029), map (032) and polling options (030), from the workbench's menus.</summary>
	public class DeviceViewsTests
	{
		/// <summary>A copy of the workspace the Add Device wizard's discovery wrote (DiscoveredDevice).</summary>
		static string WorkspaceWithADevice()
		{
			// A copy, so that changes made by one test never reach another test's workspace.
			return Workspace.WorkspaceJobsProgram.CopyOfDiscoveredWorkspace();
		}

		/// <summary>The shown device list takes the stand-in once Add Device's discovery and polling wrote it, and drops it once Device > Delete deleted it, with no other view shown.</summary>
		[Fact]
		public void TheListFollowsDiscoveryAndDeletion()
		{
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			int[] rows = DeviceListProgram.OnWorkspace(workspace, p => {
				p.StartWorkbench(workspace);
				int before = p.RowsWhen(0);
				p.AddDeviceWithTheWizard();
				int found = p.RowsWhen(1);
				p.SelectAll(null);
				p.DeleteSelected();
				int[] result = { before, found, p.RowsWhen(0) };
				p.CloseWorkbench();
				return result;
			});
			// Trace: 0 rows before, 1 after the wizard discovered the device, and 0 again after
			// Device > Delete.
			Assert.Equal(new[] { 0, 1, 0 }, rows);
		}

		[Fact]
		public void ACustomViewKeepsTheDevicesSelectedUntilTheyAreRemovedFromIt()
		{
			string workspace = WorkspaceWithADevice();
			string[] devices = DeviceListProgram.OnWorkspace(workspace, p => {
				p.StartWorkbench(workspace);
				// The general view must list exactly the discovered device.
				Assert.Equal(1, p.SelectAll("Device|DeviceInfo_MV_General"));
				// Removing needs a custom view.
				p.ClickMenu("Device", "DeviceInfo_RemoveFromView", null, null, null);
				Assert.Equal(1, p.SelectAll(null));
				Assert.True(p.ClickToolbar("DeviceInfo_AddManualView"));
				string listed = p.QuickViewDevices();
				Assert.Equal(1, p.SelectAll(null));
				// A non-null result shows the menu command ran, and the device then leaves the
				// view, so the quick view reports "none".
				Assert.NotNull(p.ClickMenu("Device", "DeviceInfo_RemoveFromView", null, null, null));
				string[] result = { listed, p.QuickViewDevices() };
				p.CloseWorkbench();
				return result;
			});
			Assert.Equal(new[] { DiscoveredDevice.DeviceId, "none" }, devices);
		}

		[Fact]
		public void TheWorkbenchTellsTheMakersConnectedDevicesByTheDeviceList()
		{
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			bool[][] told = DeviceListProgram.OnWorkspace(workspace, p => {
				p.AddDevice("dev-1", "127.0.0.21", new Dictionary<string, string> { { "DISPLAY_NAME", "Front office" } });
				p.AddDevice("dev-2", "127.0.0.22", new Dictionary<string, string> { { "BRAND_NAME", "Jalrovik" }, { "DEVICE_STATUS", "Ready" } });
				p.AddDevice("dev-3", "127.0.0.23", new Dictionary<string, string> { { "BRAND_NAME", "JALROVIK Caldaza" }, { "DEVICE_STATUS", "Not Connected" } });
				p.StartWorkbench(workspace);
				bool[][] result = { p.JalrovikAndConnected("dev-1"), p.JalrovikAndConnected("dev-2"), p.JalrovikAndConnected("dev-3"), p.JalrovikAndConnected("no-such-device") };
				p.CloseWorkbench();
				return result;
			});
			// Trace: dev-1 has no brand and no status, giving false, true; dev-2's brand and Ready
			// give true, true; dev-3's brand in other letter case with an extra word still counts,
			// but "Not Connected" does not; an unknown id gives false, false.
			Assert.Equal(new[] { new[] { false, true }, new[] { true, true }, new[] { true, false }, new[] { false, false } }, told);
		}

		[Fact]
		public void ExportDevicesWritesTheDevicesToTheFileChosen()
		{
			string workspace = WorkspaceWithADevice();
			string file = Path.Combine(workspace, "devices.xml");
			List<string> messages = DeviceListProgram.OnWorkspace(workspace, p => {
				// The "&" in the name has to be escaped in the exported XML.
				p.AddDevice("dev-2", "127.0.0.22", new Dictionary<string, string> { { "DISPLAY_NAME", "Copy & Print" } });
				p.StartWorkbench(workspace);
				List<string> shown = p.ClickMenu("File", "DeviceInfoExport_Devices", file, null, null);
				p.CloseWorkbench();
				return shown;
			});
			Assert.NotNull(messages);
			// the values are escaped: the file is XML with both devices' names
			var written = new System.Xml.XmlDocument();
			// XmlDocument.Load throws on an unescaped "&", so loading the file succeeds only if
			// the values were escaped.
			written.Load(file);
			Assert.Contains("STANDIN0000001", written.InnerText);
			Assert.Contains("Copy & Print", written.InnerText);
		}

		[Fact]
		public void TheMapShowsTheDevicesOnItsBackgroundAndKeepsItsZoomInTheWorkspace()
		{
			string workspace = WorkspaceWithADevice();
			string picture = Path.Combine(workspace, "floor.bmp");
			// A 400 by 300 bitmap is written as the map's background picture.
			using (var floor = new System.Drawing.Bitmap(400, 300)) floor.Save(picture, System.Drawing.Imaging.ImageFormat.Bmp);
			List<string> onMap = DeviceListProgram.OnWorkspace(workspace, p => {
				p.StartWorkbench(workspace);
				p.SelectAll("Device|DeviceMap_MV_Map");
				// Zooming waits for a background.
				Assert.Null(p.ClickMenu("View", "DeviceMap_ZoomIn", null, null, null));
				Assert.NotNull(p.ClickMenu("View", "DeviceMap_ImportBackground", null, "tbxBG", picture));
				Assert.NotNull(p.ClickMenu("View", "DeviceMap_ZoomIn", null, null, null));
				List<string> ids = p.MapDeviceIds();
				p.CloseWorkbench();
				return ids;
			});
			Assert.Equal(new List<string> { DiscoveredDevice.DeviceId }, onMap);
			var saved = new Fenvevo.Core.Services.Configuration.WorkspaceProperty(Path.Combine(workspace, "workspace.xml"));
			// After one zoom-in, workspace.xml must hold a MapZoom of 125 in its DeviceMap
			// section; 0 is the default if the section or the key is missing.
			Assert.Equal(125, saved.Properties.Get<ICSharpCode.Core.Properties>("DeviceMap", null).Get("MapZoom", 0));
		}

		[Fact]
		public void ThePollingIntervalSetInTheOptionsIsKept()
		{
			string workspace = WorkspaceWithADevice();
			DeviceListProgram.OnWorkspace(workspace, p => {
				p.StartWorkbench(workspace);
				// The Options dialog's status interval box is set to 10 and confirmed.
				p.ClickMenu("Tools", "Options", null, "nStatusInterval", "10");
				p.CloseWorkbench();
				return 0;
			});
			// A second run on the same workspace must read 10 back for PID_STATUS, which shows the
			// setting was saved and not only held in memory.
			Assert.Equal(10, DeviceListProgram.OnWorkspace(workspace, p => p.PollingInterval("PID_STATUS")));
		}
	}
}
