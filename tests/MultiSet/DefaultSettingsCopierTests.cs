using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.DeviceInfo;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>042's default settings copier (on 043's file and copy task), on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class DefaultSettingsCopierTests : MarshalByRefObject
	{
		/// <summary>
		/// In one program session, the stand-in's default settings go into a file (source device, save to file);
		/// the file's eco print (5022) is changed and the file copied into the stand-in, which then holds the changed value.
		/// </summary>
		[Fact]
		public void DefaultSettingsGoFromAFileIntoTheStandIn()
		{
			string workspace = DiscoveredDevice.Workspace;
			string id = DiscoveredDevice.DeviceId;
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "defaults.xml");
			IDeviceController controller = DeviceController.GetController(DeviceListProgram.Model, new AdaptorParams(DiscoveredDevice.Address));
			string was = ((RequestResult)controller.GetProperty(5022)).getValue().ToString();
			try {
				string other = was == "On" ? "Off" : "On";
				string[] messages = InProgram(workspace, test => {
					// the copy to the file alone ends with its count, as the system settings' does
					string[] exported = test.Export(id, file);
					string copied = LocalizeManager.GetLocalized("MsSnmpCopyDone");
					Assert.True(exported.Any(m => m.StartsWith(copied.Substring(0, copied.IndexOf('{')))), string.Join("\n", exported));
					XmlDocument document = new XmlDocument();
					document.Load(file);
					XmlElement ecoPrint = (XmlElement)document.SelectSingleNode("//Property[@id='5022']");
					Assert.NotNull(ecoPrint);
					Assert.Equal(was, ecoPrint.GetAttribute("value"));
					ecoPrint.SetAttribute("value", other);
					document.Save(file);
					return test.Import(id, file);
				});
				// past the controller's cache, which may still hold the value read first
				controller.ClearCache();
				Assert.True(other == ((RequestResult)controller.GetProperty(5022)).getValue().ToString(), string.Join("\n", messages));
				// each property's row names it (the action's text) and a success shows the success icon
				Assert.Contains(messages, m => m.Split('|').Contains("Success"));
				Assert.All(messages.Where(m => m.Split('|').Contains("Success")), m => Assert.StartsWith(ProgressSenderIconList.successfully + "|", m));
				Assert.DoesNotContain(messages, m => m.Contains("msPropertySet"));
			} finally {
				controller.SetProperty(5022, was);
			}
		}

		/// <summary>The steps in one program session on the workspace (the default settings' sections loaded).</summary>
		private static T InProgram<T>(string workspace, Func<DefaultSettingsCopierTests, T> step)
		{
			return DeviceListProgram.OnWorkspace<DefaultSettingsCopierTests, T>(workspace, (program, test) => {
				program.StartWorkbench(workspace, new[] { "027_DeviceDefaultProperties.addin" });
				return step(test);
			});
		}

		/// <summary>In the program's domain: source the device, destination the file, copy; the copy window's messages.</summary>
		public string[] Export(string id, string file)
		{
			DefaultSettingsCopier copier = DeviceListProgram.Copier<DefaultSettingsCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			VMBCopierTests.Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			return VMBCopierTests.Closing(copier.Copy).ToArray();
		}

		/// <summary>In the program's domain: source the file, destination the device, copy; the copy window's messages.</summary>
		public string[] Import(string id, string file)
		{
			DefaultSettingsCopier copier = DeviceListProgram.Copier<DefaultSettingsCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			copier.SetDestinationDevices(new List<string> { id });
			if (!copier.IsSupportedByDestination)
				return new[] { "Multi-Set does not offer the copy for the stand-in's model" };
			VMBCopierTests.Closing(() => copier.SetSourceFile(file));
			copier.PreCopy();
			return VMBCopierTests.Closing(copier.Copy).ToArray();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
