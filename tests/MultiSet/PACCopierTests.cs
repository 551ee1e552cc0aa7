using System;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Device.Applications.DevicePAC;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>Multi-Set's copy of the device groups (042's PACMultiSetCopier from the wizard's copier list) on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class PACCopierTests : MarshalByRefObject
	{
		/// <summary>
		/// The stand-in's groups, with group 2426 and the group authorization on, go into a file (the
		/// wizard's source device and save-to-file); with the group removed and the authorization off,
		/// the file is copied into the stand-in, which has both back.
		/// </summary>
		[Fact]
		public void GroupsGoToAFileAndFromItBackIntoTheDevice()
		{
			string id = DiscoveredDevice.DeviceId, file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "pac.xml");
			string before = InProgram(t => t.Groups(id));
			Assert.EndsWith("False", before);
			before = before.Substring(0, before.Length - "False".Length);
			try {
				Assert.Equal(before + "False", InProgram(t => t.Export(id, file)));
				Assert.Contains("Copied26", File.ReadAllText(file));
				Assert.Equal(before + "2426=Copied26;True", InProgram(t => t.Import(id, file)));
			} finally {
				Assert.Equal(before + "False", InProgram(t => t.Restore(id)));
			}
		}

		/// <summary>In the program's domain: group 2426 added and the authorization on, the device copied to the file, both put back.</summary>
		public string Export(string id, string file)
		{
			IPACController controller = ControllerInitializer.GetPACController(id);
			controller.AddNewGroup(new GroupValue { Id = 2426, Name = "Copied26" });
			controller.SetGroupAuthorizationOnOff(true);
			controller.UnlockSecurity();
			PACMultiSetCopier copier = DeviceListProgram.Copier<PACMultiSetCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			VMBCopierTests.Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			VMBCopierTests.Closing(copier.Copy);
			return Restore(id);
		}

		/// <summary>In the program's domain: the file copied to the device; its groups after.</summary>
		public string Import(string id, string file)
		{
			PACMultiSetCopier copier = DeviceListProgram.Copier<PACMultiSetCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			copier.SetDestinationDevices(new List<string> { id });
			VMBCopierTests.Closing(() => copier.SetSourceFile(file));
			VMBCopierTests.Closing(copier.Copy);
			return Groups(id);
		}

		/// <summary>In the program's domain: group 2426 removed and the authorization off; the groups after.</summary>
		public string Restore(string id)
		{
			IPACController controller = ControllerInitializer.GetPACController(id);
			if (controller.GetGroup(2426) != null)
				controller.RemoveGroup(controller.GetGroup(2426));
			controller.SetGroupAuthorizationOnOff(false);
			controller.UnlockSecurity();
			return Groups(id);
		}

		/// <summary>In the program's domain: the device's groups (id=name;) and its group authorization, read afresh.</summary>
		public string Groups(string id)
		{
			IPACController controller = ControllerInitializer.GetPACController(id);
			controller.Reinitialize();
			string result = "";
			for (int i = 0; i < controller.GetGroupsCount(); i++)
				result += controller.GetGroupByIndex(i, false).Id + "=" + controller.GetGroupByIndex(i, false).Name + ";";
			return result + controller.GetGroupAuthorizationOnOff();
		}

		private static string InProgram(Func<PACCopierTests, string> step)
		{
			return DeviceListProgram.OnWorkspace<PACCopierTests, string>(DiscoveredDevice.Workspace, (program, test) => step(test));
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
