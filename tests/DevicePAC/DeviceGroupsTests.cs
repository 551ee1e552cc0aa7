/*
 * Tests for the DevicePAC add-in's groups window and its restrictions section. The first starts
 * the workspace program with three add-ins loaded and has its inside add and delete a group, then
 * checks the four strings it reports. The second builds a RestrictionsSection on a PACModel that
 * supports EcoPrint and combination, invokes its private Prohibit All handler by reflection, and
 * reads the resulting values from child controls found by name.
 */
using System;
using System.Reflection;
using Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Tests.Workspace;
using Xunit;

namespace Fenvevo.Tests.DevicePAC
{
	/// <summary>033's groups window, opened by Device > Device Groups on the stand-in the wizard added.</summary>
	[Collection("controllers")]
	public class DeviceGroupsTests
	{
		[Fact]
		public void TheGroupsWindowRefusesAGroupWithoutANameAndAddsAndDeletesOne()
		{
			using (var run = WorkspaceJobsProgram.Start(WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(),
				"028_DeviceInfo.addin", "047_DeviceConnection.addin", "033_DevicePAC.addin")) {
				// As the assertions expect, seen holds four entries: the groups before, the
				// refusal for the group without a name, the groups after the add, and the groups
				// after the delete.
				var seen = run.Inside.AddAndDeleteAGroup("2424", "Test24");
				// The message joins every entry, so a wrong count shows all of them.
				Assert.True(seen.Count == 4, string.Join("\n", seen));
				string before = seen[0];
				Assert.Contains("The device did not take the group.", seen[1]);
				// Groups are joined by ';' as number|name, with no separator when the list starts
				// empty: before "" gives "2424|Test24", and before "1|A" gives "1|A;2424|Test24".
				Assert.Equal((before == "" ? "" : before + ";") + "2424|Test24", seen[2]);
				Assert.Equal(before, seen[3]);
			}
		}

		/// <summary>A group's Prohibit All on a model with EcoPrint and combination but no duplex restricts both.</summary>
		[Fact]
		public void ProhibitAllRestrictsEcoPrintAndCombineOnAModelWithoutDuplex()
		{
			using (var section = new RestrictionsSection { Model = new PACModel { SupportCopyEcoPrint = true, SupportCopyCombination = true } }) {
				// The handler is private, so it is found with NonPublic and Instance flags and
				// called with a null sender.
				typeof(RestrictionsSection).GetMethod("buttonProhibitAll_Click", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(section, new object[] { null, EventArgs.Empty });
				Assert.Equal(1, ((RestrictionComboBoxControl)section.Controls.Find("restrictionControlEcoPrint", true)[0]).Value);
				// The two controls end on different values, 1 for EcoPrint and 2 for the combine
				// control.
				Assert.Equal(2, ((RestrictionComboBoxControl)section.Controls.Find("restrictionComboBoxControl1", true)[0]).Value);
			}
		}
	}
}
