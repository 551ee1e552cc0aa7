using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Tests.Database;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.Toolkit
{
	/// <summary>The user list's multi-set copy in XML against the stand-in device, and the readers' rules.</summary>
	[Collection("controllers")]
	public class MultiSetServiceTests : MarshalByRefObject
	{
		/// <summary>A user of the stand-in goes into an XML file (008's copier from the wizard's list) and, removed from the device, comes back from it.</summary>
		[Fact]
		public void UserListGoesFromTheStandInToAFileAndBack()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs/device/users/start")))
				dir = Path.GetDirectoryName(dir);
			using (var start = System.Diagnostics.Process.Start("bash", "\"" + Path.Combine(dir, "stubs/device/users/start") + "\""))
				start.WaitForExit(60000);
			string login = "m" + Guid.NewGuid().ToString("N").Substring(0, 8);
			IUserController controller = UserController.GetController(new UserValue("Admin", "Admin"), new AdaptorParams("127.0.0.1"), DeviceListProgram.Model);
			UserValue user = new UserValue("Multi Set", login, "secret", "m@example.com", 0, "", "");
			controller.AddUser(user);

			string workspace = DiscoveredDevice.Workspace;
			string file = Path.Combine(WorkspaceProgram.NewWorkspaceFolder(), "users.xml");
			AppDomain domain = AppDomain.CreateDomain("workspace " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DeviceListProgram)domain.CreateInstanceAndUnwrap(typeof(DeviceListProgram).Assembly.FullName, typeof(DeviceListProgram).FullName);
				program.Open(workspace);
				string id = DiscoveredDevice.DeviceId;
				var test = (MultiSet.UserCopierTests)domain.CreateInstanceAndUnwrap(typeof(MultiSet.UserCopierTests).Assembly.FullName, typeof(MultiSet.UserCopierTests).FullName);

				test.Export(id, file);
				Assert.Contains(login, File.ReadAllText(file));
				controller.RemoveUser(user);
				test.Import(id, file);
				Assert.Contains(controller.GetUserList().Users, u => u.UserLogin == login && u.UserName == "Multi Set");
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		/// <summary>A user CSV with columns of other names is read once its columns are mapped onto the reader's in the mapping window.</summary>
		[Fact]
		public void MappingWindowReadsAFileWithOtherColumnNames()
		{
			string file = Path.Combine(Path.GetTempPath(), "users-" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllLines(file, new[] { "Name,Login,Mail,Level", "JaneDoe,jane,\"jane@example.com\",Administrator" });
			UserListService service = new UserListService();
			service.SetDestinationType(DeviceListProgram.Model);
			using (var window = new Fenvevo.Device.Applications.CommonMultiSet.MappingWindow(ref service, file)) {
				window.Show();
				((System.Windows.Forms.ComboBox)window.Controls.Find("cmbColumn0", false)[0]).SelectedItem = "Login";
				((System.Windows.Forms.ComboBox)window.Controls.Find("cmbColumn2", false)[0]).SelectedItem = "Name";
				((System.Windows.Forms.ComboBox)window.Controls.Find("cmbColumn6", false)[0]).SelectedItem = "Level";
				((System.Windows.Forms.Button)window.Controls.Find("btnOk", false)[0]).PerformClick();
				Assert.Equal(System.Windows.Forms.DialogResult.OK, window.DialogResult);
				UserValue jane = ((UserListService)window.GetCurrentService).FakeUserController.GetUserList().Users.Single();
				Assert.Equal(new object[] { "jane", "JaneDoe", "", 1 }, new object[] { jane.UserLogin, jane.UserName, jane.UserEmail ?? "", jane.UserAuthority });
			}
			File.Delete(file);
		}
	}
}
