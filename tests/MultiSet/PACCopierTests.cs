using System;
using System.IO;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePAC;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>Multi-Set's copy of the device groups (043's PACService, as the wizard runs it) from a file to the discovered stand-in.</summary>
	[Collection("controllers")]
	public class PACCopierTests : MarshalByRefObject
	{
		/// <summary>In the workspace's domain: the copy's result when a file is given, then the device's groups and group authorization; restore removes the group and turns the authorization off.</summary>
		public string Run(string workspace, string deviceId, string file, uint restore)
		{
			new DiscoveredDevice().Open(workspace);
			string result = "";
			if (file != null) {
				PACService service = new PACService();
				service.SetDestinationType(DiscoveredDevice.Columns("MODEL_NAME"));
				object read = Step(p => service.SetSourceFile(file, p));
				if (!service.IsInitialized)
					return "read: " + read;
				service.AddDestinationDevice(deviceId);
				result = Convert.ToString(Step(service.Copy)) + "|";
			}
			IPACController controller = ControllerInitializer.GetPACController(deviceId);
			if (restore != 0) {
				controller.RemoveGroup(controller.GetGroup((int)restore));
				controller.SetGroupAuthorizationOnOff(false);
				controller.UnlockSecurity();
			}
			for (int i = 0; i < controller.GetGroupsCount(); i++)
				result += controller.GetGroupByIndex(i, false).Id + "=" + controller.GetGroupByIndex(i, false).Name + ";";
			return result + controller.GetGroupAuthorizationOnOff();
		}

		private static object Step(Action<UpdateProgressParams> step)
		{
			ServiceMessageSaver sender = new ServiceMessageSaver();
			UpdateProgressParams updateParams = new UpdateProgressParams(sender, new ManualResetEvent(false), false);
			step(updateParams);
			return updateParams.FinishEvent.WaitOne(60000) ? sender.Result : "timed out";
		}

		private static string InProgram(string file, uint restore)
		{
			AppDomain domain = AppDomain.CreateDomain("pac " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var test = (PACCopierTests)domain.CreateInstanceAndUnwrap(typeof(PACCopierTests).Assembly.FullName, typeof(PACCopierTests).FullName);
				return test.Run(DiscoveredDevice.Workspace, DiscoveredDevice.DeviceId, file, restore);
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		[Fact]
		public void MultiSetCopiesTheGroupsOfAFileToTheDevice()
		{
			string before = InProgram(null, 0);
			Assert.EndsWith("False", before);
			before = before.Substring(0, before.Length - "False".Length);
			string file = Path.Combine(Path.GetTempPath(), "pac-" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(file, "<?xml version=\"1.0\"?><PACGroups_v5_2 group-authorization=\"True\"><Group id=\"2426\" name=\"Copied24\" /></PACGroups_v5_2>");
			try {
				Assert.Equal("|" + before + "2426=Copied24;True", InProgram(file, 0));
			} finally {
				File.Delete(file);
				Assert.Equal(before + "False", InProgram(null, 2426));
			}
		}
	}
}
