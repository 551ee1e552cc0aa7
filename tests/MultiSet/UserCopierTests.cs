using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.ExportImportUsers;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Tests.DeviceInfo;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>008's UserCopier as the multi-set wizard drives it, on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class UserCopierTests : MarshalByRefObject
	{
		/// <summary>
		/// The stand-in's users go into a CSV file (the wizard's source device and save-to-file), and a
		/// file of two users comes back: the one with an unknown access level is refused with the
		/// reader's "not imported" message, the other reaches the device.
		/// </summary>
		[Fact]
		public void UsersGoToACsvFileAndAFileOfTwoComesBack()
		{
			string id = DiscoveredDevice.DeviceId;
			string login = "x" + Guid.NewGuid().ToString("N").Substring(0, 8);
			IUserController controller = UserController.GetController(new UserValue("Admin", "Admin"), new AdaptorParams(DiscoveredDevice.Address), DeviceListProgram.Model);
			controller.AddUser(new UserValue("Exported", login, "secret", "x@example.com", 0, "", ""));
			string folder = Database.WorkspaceProgram.NewWorkspaceFolder();
			string exported = Path.Combine(folder, "users.csv"), imported = Path.Combine(folder, "two.csv");
			File.WriteAllLines(imported, new[] {
				"Login user name,Subname,User name,Password,E-mail address,Account ID,Access level,ID card information",
				"i" + login + ",,Imported,secret,i@example.com,,User,",
				"b" + login + ",,Refused,secret,b@example.com,,Boss," });

			InProgram(test => {
				test.Export(id, exported);
				string[] lines = File.ReadAllLines(exported);
				Assert.StartsWith("Login user name,Subname,User name,Password,E-mail address,Account ID,Access level,ID card information", lines[0]);
				Assert.Contains(lines, l => l.StartsWith("\"" + login + "\",\"\",\"Exported\","));

				List<string> messages = test.Import(id, imported);
				Assert.Contains(messages, m => m.Contains(LocalizeManager.GetLocalized("informationNotImported")));
			});
			List<string> logins = controller.GetUserList().Users.Select(u => u.UserLogin).ToList();
			Assert.Contains("i" + login, logins);
			Assert.DoesNotContain("b" + login, logins);
		}

		/// <summary>A user of the stand-in goes into an XML file (the wizard's source device and save-to-file) and, removed from the device, comes back from it.</summary>
		[Fact]
		public void AUserGoesToAnXmlFileAndBack()
		{
			string id = DiscoveredDevice.DeviceId, login = "m" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "users.xml");
			IUserController controller = UserController.GetController(new UserValue("Admin", "Admin"), new AdaptorParams(DiscoveredDevice.Address), DeviceListProgram.Model);
			UserValue user = new UserValue("Multi Set", login, "secret", "m@example.com", 0, "", "");
			controller.AddUser(user);
			InProgram(test => {
				test.Export(id, file);
				Assert.Contains(login, File.ReadAllText(file));
				controller.RemoveUser(user);
				test.Import(id, file);
			});
			Assert.Contains(controller.GetUserList().Users, u => u.UserLogin == login && u.UserName == "Multi Set");
		}

		/// <summary>A copy of the multi-set's user store (043's FakeUserController, as each device's worker takes one) keeps the model: its languages read and a quick login goes in.</summary>
		[Fact]
		public void ACopyOfTheUserStoreKeepsTheModel()
		{
			var store = new Fenvevo.Device.Services.DeviceMultiSetService.Services.FakeUserController {
				UserModel = new Fenvevo.Device.Controllers.UserController.ModelHandling.UserModel { AllLanguages = new List<string> { "en" }, MaxSipleLogins = 2 },
				AccountCodes = new List<AccountValue>() };
			var copy = (Fenvevo.Device.Services.DeviceMultiSetService.Services.FakeUserController)store.Clone();
			Assert.Equal(new[] { "en" }, copy.AllLanguages);
			copy.AddSimpleLogins(new[] { new SimpleLoginValue { ID = -1 } }, null);
			Assert.Equal(1, copy.SimpleLogins.Single().ID);
		}

		/// <summary>Runs the steps on this class in a program domain on the discovered workspace.</summary>
		private static void InProgram(Action<UserCopierTests> steps)
		{
			DeviceListProgram.OnWorkspace<UserCopierTests, bool>(DiscoveredDevice.Workspace, (program, test) => { steps(test); return true; });
		}

		/// <summary>In the program's domain: source the device, destination the file, copy.</summary>
		public void Export(string id, string file)
		{
			UserCopier copier = DeviceListProgram.Copier<UserCopier>();
			VMBCopierTests.Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			VMBCopierTests.Closing(copier.Copy);
		}

		/// <summary>In the program's domain: source the file (picked by the source file step's Browse), destination the device, copy; the progress windows' messages.</summary>
		public List<string> Import(string id, string file)
		{
			UserCopier copier = DeviceListProgram.Copier<UserCopier>();
			copier.SetDestinationDevices(new List<string> { id });
			copier.SetDestinationType(DeviceListProgram.Model);
			List<string> messages = VMBCopierTests.PickedByBrowse(copier, file);
			VMBCopierTests.Closing(copier.Copy);
			return messages;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
