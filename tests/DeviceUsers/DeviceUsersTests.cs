using System;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Tests.Database;
using Fenvevo.Tests.DeviceInfo;
using Fenvevo.Tests.DeviceJobs;
using Xunit;

namespace Fenvevo.Tests.DeviceUsers
{
	/// <summary>The device users window (036 on 071's UserController), from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class DeviceUsersTests : MarshalByRefObject
	{
		/// <summary>A user added through the controller reaches the stand-in, and `-o Users -a 127.0.0.1` lists it.</summary>
		[Fact]
		public void UsersLauncherListsTheUserAddedOnTheStandIn()
		{
			// the device's Command Center login, which the window's login check posts to
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!System.IO.File.Exists(System.IO.Path.Combine(dir, "stubs/device/users/start")))
				dir = System.IO.Path.GetDirectoryName(dir);
			using (var start = System.Diagnostics.Process.Start("bash", "\"" + System.IO.Path.Combine(dir, "stubs/device/users/start") + "\""))
				start.WaitForExit(60000);
			string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
			IUserController controller = UserController.GetController(new UserValue("Admin", "Admin"), new AdaptorParams("127.0.0.1"), DeviceListProgram.Model);
			controller.AddUser(new UserValue("Test User", login, "secret", "t@example.com", 0, "", ""));
			Assert.Throws<Fenvevo.Device.Controllers.UserController.Exceptions.UserControllerException>(
				() => controller.AddUser(new UserValue("Again", login, "", "", 0, "", "")));

			string workspace = DiscoveredDevice.Workspace;
			var rows = DeviceJobsProgram.Run(new[] { "-o", "Users", "-a", "127.0.0.1", "-w", workspace }, "DeviceUsers");
			Assert.Contains(rows, r => r.Contains(login) && r.Contains("Test User"));
		}

		/// <summary>The window's column sort (042's comparator) puts a user without a name before the named ones
		/// (a null counted as equal to every name left "b" before "a").</summary>
		[Fact]
		public void SortByNameTakesAUserWithoutANameFirst()
		{
			var users = new List<UserValue> { new UserValue("b", "u1", "", "", 0, "", ""), new UserValue(null, "u2", "", "", 0, "", ""), new UserValue("a", "u3", "", "", 0, "", "") };
			users.Sort(new Fenvevo.Device.Applications.MultiSet.Gui.AlphaNumericComparator(System.Windows.Forms.SortOrder.Ascending, Fenvevo.Device.Applications.MultiSet.Gui.SortFields.UserName));
			Assert.Equal(new[] { null, "a", "b" }, users.ConvertAll(u => u.UserName));
		}

		/// <summary>Device > Device Users: the user clicked (the list's second row, not the one the window
		/// selects after loading) is the one Remove User takes off the device.</summary>
		[Fact]
		public void RemoveUserTakesTheUserClicked()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			IUserController controller = UserController.GetController(new UserValue("Admin", "Admin"), new AdaptorParams("127.0.0.1"), DeviceListProgram.Model);
			// the two first rows of the list (sorted by login)
			controller.AddUser(new UserValue("First", "0a" + tag, "", "", 0, "", ""));
			controller.AddUser(new UserValue("Second", "0b" + tag, "", "", 0, "", ""));
			Fenvevo.Tests.DeviceControl.DeviceMenuProgram.Run("DeviceUsers", new[] { "#1", "Remove User", "Yes", "Refresh" }, "DeviceUsers", null, "0a" + tag);
			var logins = controller.GetUserList().Users.ConvertAll(u => u.UserLogin);
			foreach (string login in new[] { "0a" + tag, "0b" + tag })
				if (logins.Contains(login))
					controller.RemoveUser(new UserValue("", login, "", "", 0, "", ""));
			Assert.Contains("0a" + tag, logins);
			Assert.DoesNotContain("0b" + tag, logins);
		}
	}
}
