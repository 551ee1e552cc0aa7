using System;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.DevicePAC;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Xunit;

namespace Fenvevo.Tests.DevicePAC
{
	/// <summary>033's groups window's calls on the discovered stand-in, through the PAC controller ControllerInitializer gives, with 033's activator started.</summary>
	[Collection("controllers")]
	public class DeviceGroupsTests : MarshalByRefObject
	{
		/// <summary>In the workspace's domain: the device's groups (id=name, in order) after the step, or the step's error.</summary>
		public string Groups(string workspace, string deviceId, string add, uint id, bool delete)
		{
			new DiscoveredDevice().Open(workspace);
			// 033's activator, as Main starts it: it registers the strings the window shows
			AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "033_DevicePAC.addin"));
			var args = new Dictionary<string, string[]>();
			foreach (IActivator activator in AddInTree.BuildItems<IActivator>("/Fenvevo/Activators", null)) {
				activator.Initialize(args);
				activator.Start(args);
			}
			Assert.True(SNMPPACController.CheckSupportedModel(Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId)));
			IPACController controller = ControllerInitializer.GetPACController(deviceId);
			try {
				if (add != null)
					controller.AddNewGroup(new GroupValue { Id = id, Name = add });
				if (delete)
					controller.RemoveGroup(controller.GetGroup((int)id));
			} catch (PACControllerException e) {
				return "refused: " + e.Message;
			}
			controller = ControllerInitializer.GetPACController(deviceId);
			string groups = "";
			for (int i = 0; i < controller.GetGroupsCount(); i++)
				groups += controller.GetGroupByIndex(i, false).Id + "=" + controller.GetGroupByIndex(i, false).Name + ";";
			return groups;
		}

		private static string InProgram(string add, uint id, bool delete)
		{
			AppDomain domain = AppDomain.CreateDomain("groups " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var test = (DeviceGroupsTests)domain.CreateInstanceAndUnwrap(typeof(DeviceGroupsTests).Assembly.FullName, typeof(DeviceGroupsTests).FullName);
				return test.Groups(DiscoveredDevice.Workspace, DiscoveredDevice.DeviceId, add, id, delete);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		[Fact]
		public void AGroupIsAddedToTheDeviceAndDeleted()
		{
			string before = InProgram(null, 0, false);
			Assert.Equal(before + "2424=Test24;", InProgram("Test24", 2424, false));
			Assert.Equal(before, InProgram(null, 2424, true));
		}

		[Fact]
		public void AGroupWithoutANameIsRefused()
		{
			string before = InProgram(null, 0, false);
			Assert.Equal("refused: The device did not take the group.", InProgram("", 2425, false));
			Assert.Equal(before, InProgram(null, 0, false));
		}
	}
}
