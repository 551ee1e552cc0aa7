using System.Linq;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Tests.DeviceControl;
using Xunit;

namespace Fenvevo.Tests.DeviceVMB
{
	/// <summary>The virtual mailboxes window (037 on 019's controller), from the program's start on the device the wizard found.</summary>
	[Collection("controllers")]
	public class DeviceVMBTests
	{
		/// <summary>Device > Virtual Mailboxes… lists the stand-in's Box1; a mailbox added with the window's
		/// Add is on the device and listed after the reload; clicked, Remove asks about it by name and number.</summary>
		[Fact]
		public void DeviceMenuCommandListsTheMailboxesAndAddsOne()
		{
			var grids = DeviceMenuProgram.Run("DeviceVMBs", new[] { "Add", "=Menu box", "OK", "!Menu box", "Remove", "?No" }, "DeviceVMB", null, "Menu box");
			IVMBController controller = VMBController.GetController(new SnmpParams(DiscoveredDevice.Address), new TcpParams(DiscoveredDevice.Address), "Stand-in MFP 1000", new[] { "Admin", "Admin" });
			controller.Reinitialize();
			var boxes = Enumerable.Range(0, controller.GetVMBCount()).Select(controller.GetVMBByIndex).ToList();
			// the stand-in put back: the mailbox added goes
			foreach (var added in boxes.Where(b => b.Name == "Menu box"))
				controller.RemoveVMB(added);
			Assert.Contains(grids, g => g.StartsWith("1|Box1|"));
			Assert.Contains(grids, g => g.Contains("|Menu box|"));
			Assert.Contains(boxes, b => b.Name == "Menu box");
			int id = boxes.First(b => b.Name == "Menu box").ID;
			Assert.Contains("message: VMB (Menu box) with mailbox number (" + id + ") will be permanently deleted. Are you sure?", grids);
		}
	}
}
