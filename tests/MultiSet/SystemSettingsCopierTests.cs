using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>Multi-Set's system settings copy (043's SystemSettingsService), on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class SystemSettingsCopierTests : MarshalByRefObject
	{
		/// <summary>
		/// In one program session, the stand-in's system settings go into a file (source the device, save to file); the file's
		/// maximum number of job log records (30503) is changed and the file copied into the stand-in,
		/// which then holds the changed value.
		/// </summary>
		[Fact]
		public void SystemSettingsGoToAFileAndFromItIntoTheStandIn()
		{
			string workspace = DiscoveredDevice.Workspace;
			string id = DiscoveredDevice.DeviceId;
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "system.xml");
			var adaptorParams = new AdaptorParams(DiscoveredDevice.Address);
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			IDeviceController controller = DeviceController.GetController(DeviceListProgram.Model, adaptorParams);
			string was = Value(controller);
			try {
				string other = was == "900" ? "800" : "900";
				string[] messages = InProgram(workspace, test => {
					string[] exported = test.Export(id, file);
					Assert.True(File.Exists(file), string.Join("\n", exported));
					XmlDocument document = new XmlDocument();
					document.Load(file);
					XmlElement records = (XmlElement)document.SelectSingleNode("/DeviceSystemSettings_v5_2/Property[@id='30503']");
					Assert.True(records != null, File.ReadAllText(file) + string.Join("\n", exported));
					Assert.Equal(was, records.GetAttribute("value"));
					records.SetAttribute("value", other);
					document.Save(file);
					return test.Import(id, file);
				});
				// read through a new controller: the first one's cache keeps the value it read for some seconds
				Assert.True(other == Value(DeviceController.GetController(DeviceListProgram.Model, adaptorParams)), string.Join("\n", messages));
			} finally {
				controller.SetProperty(30503, was);
			}
		}

		static string Value(IDeviceController controller)
		{
			return ((RequestResult)controller.GetProperty(30503)).getValue().ToString();
		}

		/// <summary>The steps in one program session on the workspace.</summary>
		private static T InProgram<T>(string workspace, Func<SystemSettingsCopierTests, T> step)
		{
			return DeviceListProgram.OnWorkspace<SystemSettingsCopierTests, T>(workspace, (program, test) => {
				program.StartWorkbench(workspace, new[] { "042_MultiSet.addin" });
				return step(test);
			});
		}

		/// <summary>In the program's domain: source the device, destination the file, copy; the windows' messages.</summary>
		public string[] Export(string id, string file)
		{
			var copier = DeviceListProgram.Copier<SystemSettingsMultiSetCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			if (!copier.IsSupportedAsSourceDevice(id))
				return new[] { "Multi-Set does not offer the stand-in as the source" };
			List<string> messages = VMBCopierTests.Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			return messages.Concat(VMBCopierTests.Closing(copier.Copy)).ToArray();
		}

		/// <summary>In the program's domain: source the file, destination the device, copy; the windows' messages.</summary>
		public string[] Import(string id, string file)
		{
			var copier = DeviceListProgram.Copier<SystemSettingsMultiSetCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			copier.SetDestinationDevices(new List<string> { id });
			if (!copier.IsSupportedByDestination)
				return new[] { "Multi-Set does not offer the copy for the stand-in's model" };
			List<string> messages = VMBCopierTests.Closing(() => copier.SetSourceFile(file));
			copier.PreCopy();
			return messages.Concat(VMBCopierTests.Closing(copier.Copy)).ToArray();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
